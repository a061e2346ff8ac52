#region Using Directives
using System.Web.Mvc;
#endregion

namespace BlogMVC.Web.Views.Blog
{
    public partial class New : ViewPage<Models.BlogViewData>
    {
    }
}
