#region Using Directives
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
#endregion

namespace BlogMVC.Web.Views.Shared
{
    public partial class Site : ViewMasterPage
    {
    }
}
