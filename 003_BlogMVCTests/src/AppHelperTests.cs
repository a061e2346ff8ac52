/*
 * Checks that AppHelper.GetUserName, for a visitor whose identity has an empty name and so is
 * unauthenticated, returns the shopper cookie's value when it is a GUID, but not when it is a
 * plain word or empty. Each check builds an HttpContext by hand around a request that carries the
 * cookie, installs it as HttpContext.Current, and clears it in finally so no context leaks into
 * later tests.
 */
using System.IO;
using System.Security.Principal;
using System.Web;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace BlogMVC.Tests
{
    [TestClass]
    public class AppHelperTests
    {
        [TestMethod]
        public void GetUserName_OfAnAnonymousVisitor_TakesOnlyAnIdFromTheShopperCookie()
        {
            Assert.AreEqual("0c7a1d5e-8b2f-4f1e-9a6d-3e1f2b4c5d01", UserNameWithCookie("0c7a1d5e-8b2f-4f1e-9a6d-3e1f2b4c5d01"));
            Assert.AreNotEqual("someone", UserNameWithCookie("someone"));
            Assert.AreNotEqual("", UserNameWithCookie(""));
        }

        private static string UserNameWithCookie(string value)
        {
            var request = new HttpRequest("", "http://localhost/", "");
            request.Cookies.Add(new HttpCookie("shopper", value));
            var response = new HttpResponse(new StringWriter());
            // made before the context is set: Mono's HttpCookie(name) then reads the site's configuration
            response.Cookies.Add(new HttpCookie("shopper"));
            HttpContext.Current = new HttpContext(request, response);
            HttpContext.Current.User = new GenericPrincipal(new GenericIdentity(""), new string[0]);
            try
            {
                return BlogMVC.Web.AppHelper.GetUserName();
            }
            finally
            {
                HttpContext.Current = null;
            }
        }
    }
}
