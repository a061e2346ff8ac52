#region Using Directives
using System.Web.Mvc;
#endregion

namespace BlogMVC.Web.Views.Home
{
    public partial class ShowMessage : ViewPage
    {
    }
}
