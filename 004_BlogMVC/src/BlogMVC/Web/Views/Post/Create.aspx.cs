#region Using Directives
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Mvc;
#endregion

namespace BlogMVC.Web.Views.Post
{
    public partial class Create : ViewPage<Models.PostViewData>
    {
    }
}
