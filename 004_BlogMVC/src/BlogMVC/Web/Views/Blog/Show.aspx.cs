#region Using Directives
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Mvc;
using System.Web.UI.HtmlControls;
#endregion

namespace BlogMVC.Web.Views.Blog
{
    public partial class Show : ViewPage<Models.BlogViewData>
    {
    }
}
