#region Using Directives
using System.Web.Mvc;
#endregion

namespace BlogMVC.Web.Views.Blog
{
    public partial class Index : ViewPage<Models.BlogViewData>
    {
    }
}
