/*
 * Declares setting an authentication cookie for a user and signing out, as an interface.
 */
using System.Web;

namespace MvcPreview4Sample.Controllers
{
    public interface IFormsAuthentication
    {
        // Methods
        void SetAuthCookie(string userName, bool createPersistentCookie);
        void SignOut();
    }
}
