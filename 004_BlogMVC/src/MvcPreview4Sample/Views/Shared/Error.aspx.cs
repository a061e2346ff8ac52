#region Using Directives
using System.Web.Mvc;
#endregion

namespace MvcPreview4Sample.Views.Shared
{
    public partial class Error : ViewPage<HandleErrorInfo>
    {
    }
}
