using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.UI.WebControls;



    /// <summary>
    /// Provides an application helper.
    /// </summary>
    public static class AppHelper
    {
        /// <summary>
        /// A virtual mapping to the content root directory.
        /// </summary>
        public static string ContentRoot
        {
            get
            {
                var virtualContentDir = "~/Content";
                // Resolved per call against the application root, so an app hosted at /blog yields
                // "/blog/Content" and ImageUrl("logo.png") yields "/blog/Content/Images/logo.png".
                string absContentDir =
                    System.Web.VirtualPathUtility.ToAbsolute(virtualContentDir);

                return absContentDir;
            }
        }

        public static string ImageRoot
        {
            get
            {
                return string.Format("{0}/{1}", ContentRoot, "Images");
            }
        }

        public static string CssRoot
        {
            get
            {
                return string.Format("{0}/{1}", ContentRoot, "CSS");
            }
        }

        /// <summary>
        /// Gets the absolute path to an image.
        /// </summary>
        /// <param name="imageFile">The file name of the image.</param>
        /// <returns>A string containing the absolute path to an image.</returns>
        public static string ImageUrl(string imageFile)
        {
            return string.Format("{0}/{1}", ImageRoot, imageFile);
        }

        /// <summary>
        /// Gets the absolute path to a CSS document.
        /// </summary>
        /// <param name="cssFile">The file name of the CSS document.</param>
        /// <returns>A string containing the absolute path to a CSS document.</returns>
        public static string CssUrl(string cssFile)
        {
            return string.Format("{0}/{1}", CssRoot, cssFile);
        }

        public static string RenderBlogControl(this HtmlHelper helper,
                            string controlName, object data)
        {
            return helper.RenderBlogControl(controlName, data, null);
        }

        public static string RenderBlogControl(this HtmlHelper helper,
                            string controlName, object data, object propertySettings)
        {
            string controlSource = 
                string.Format("~/Views/Shared/{0}", controlName);
            // The control name must include its extension, for example "BlogList.ascx", since
            // nothing is appended.
            string resolveSource = System.Web.VirtualPathUtility.ToAbsolute(controlSource);

            return  helper.RenderUserControl(resolveSource, data, propertySettings);
        }
        
        public static bool UserIsLoggedIn()
        {
            var rc = false;

            // Outside a request this reports not signed in instead of throwing.
            if (HttpContext.Current != null)
                rc = HttpContext.Current.User.Identity.IsAuthenticated;

            return rc;
        }

        /// <summary>
        /// Returns the signed-in name, else a valid id from the "shopper" cookie, else a new GUID;
        /// without a request context every call yields a different GUID.
        /// </summary>
        public static string GetUserName()
        {
            // create the cart_id
            var shopperName = Guid.NewGuid().ToString();

            if (HttpContext.Current == null)
                return shopperName;

            if (HttpContext.Current.User.Identity.IsAuthenticated)
            {
                shopperName = HttpContext.Current.User.Identity.Name;
            }
            else
            {
                // if they have a cookie holding a cart id, use that for the cart id
                var shopperCookie = HttpContext.Current.Request.Cookies["shopper"];
                // A malformed cookie value is discarded and replaced rather than reused.
                if (shopperCookie != null && IsCartId(shopperCookie.Value))
                {
                    shopperName = shopperCookie.Value;
                }
            }

            // save it in the response
            HttpContext.Current.Response.Cookies["shopper"].Value = shopperName;
            // Rewritten on every call, so the twelve-month expiry slides forward; signed-in users
            // get their login name stored here.
            HttpContext.Current.Response.Cookies["shopper"].Expires = DateTime.Now.AddMonths(12);

            return shopperName;
        }

        /// <summary>
        /// Only non-empty strings the Guid constructor accepts count; parse failures return false
        /// instead of throwing.
        /// </summary>
        private static bool IsCartId(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            try
            {
                new Guid(value);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }
    }
