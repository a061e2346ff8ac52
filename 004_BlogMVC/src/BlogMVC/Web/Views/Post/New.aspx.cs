#region Using Directives
using System.Web.Mvc;
#endregion

namespace BlogMVC.Web.Views.Post
{
    public partial class New : ViewPage<Models.PostViewData>
    {
    }
}
