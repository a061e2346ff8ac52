#region Using Directives
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;
#endregion

namespace BlogMVC.Web.Views.Home
{
    public partial class About : ViewPage
    {
    }
}
