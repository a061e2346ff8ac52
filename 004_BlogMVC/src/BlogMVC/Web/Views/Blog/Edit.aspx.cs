#region Using Directives
using System.Web.Mvc;
#endregion

namespace BlogMVC.Web.Views.Blog
{
    public partial class Edit : ViewPage<Models.BlogViewData>
    {
    }
}
