#region Using Directives
using System.Web.Mvc;
#endregion

namespace BlogMVC.Web.Views.BlogPost
{
    public partial class Index : ViewPage<Models.BlogViewData>
    {
    }
}
