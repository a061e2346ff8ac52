#region Using Directives
using System.Web.Mvc;
using System.Web.Security;
#endregion

namespace MvcPreview4Sample.Views.Account
{
    public partial class Register : ViewPage
    {
    }
}
