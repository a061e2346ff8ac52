using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BlogMVC.Web.Configuration;

namespace BlogMVC.Web
{
    /// <summary>
    /// Builds the site's content URLs and master page paths from the application path and blog
    /// configuration. Most members need a current request: they read HttpContext.Current or resolve
    /// "~" paths.
    /// </summary>
    public static class AppHelper
    {

        /// <summary>
        /// Absolute path to the generic content directory
        /// </summary>
        public static string ContentRoot
        {
            get
            {
                // ToAbsolute swaps "~" for the application path, so an application at /weblog
                // gives "/weblog/Content".
                string appRoot = "~/Content";
                return VirtualPathUtility.ToAbsolute(appRoot);
            }
        }

        /// <summary>
        /// Absolute directory to the image directory
        /// </summary>
        public static string ImageRoot
        {
            // Example: "/weblog/Content/Images". The CSS and script roots follow the same pattern.
            get { return String.Format("{0}/{1}", AppHelper.ContentRoot, "Images"); }
        }

        /// <summary>
        /// Absolute directory to the CSS directory
        /// </summary>
        public static string CssRoot
        {
            get { return String.Format("{0}/{1}", AppHelper.ContentRoot, "CSS"); }
        }

        /// <summary>
        /// Absolute directory to the JavaScript directory
        /// </summary>
        public static string ScriptRoot
        {
            get { return String.Format("{0}/{1}", AppHelper.ContentRoot, "Script"); }
        }


        /// <summary>
        /// Retrieves base URL for site.         
        /// </summary>
        /// <example>An application at /weblog/ returns /weblog/</example>
        /// <example>An application at the site root returns /</example>
        /// <returns></returns>
        public static string GetSiteRoot()
        {
            // usually it will be something like /weblog/
         string IISApplicationRoot = System.Web.HttpContext.Current.Request.ApplicationPath;
         // The empty-string case falls back to "/". Any other path is given a trailing slash, so
         // "/weblog" becomes "/weblog/". GetThemePath relies on that slash.
         if (IISApplicationRoot == string.Empty)
             IISApplicationRoot = "/";
         else
             IISApplicationRoot = VirtualPathUtility.AppendTrailingSlash(IISApplicationRoot);

         return IISApplicationRoot;
        }

        /// <summary>
        /// Gets the current theme.
        /// 
        /// </summary>
        /// <returns>Returns the theme name or null if no theme is used</returns>
        private static string GetTheme()
        {
            BlogConfiguration config = BlogConfigurationFactory.GetConfiguration();
            return config.Theme;
        }

        /// <summary>
        /// Determines the theme path for the currently rendering theme
        /// </summary>
        /// <returns></returns>
        public static string GetThemePath()
        {
            string appPath = GetSiteRoot();
            string theme = GetTheme();
            // An empty string tells callers to use the plain master names rather than a themed
            // path.
            if (String.IsNullOrEmpty(theme))
                return "";

            // Example: root "/weblog/" and theme "Blue" give "/weblog/Themes/Blue/".
            return appPath + "Themes/" + theme + "/";
        }

        #region UrlGeneration
        public static string ImageUrl(string imageFile)
        {
            // imageFile is appended as given, with no escaping. A leading "/" produces a double
            // slash.
            string url = String.Format("{0}/{1}", AppHelper.ImageRoot, imageFile);
            return url;
        }
        public static string CssUrl(string cssFile)
        {
            string url = String.Format("{0}/{1}", AppHelper.CssRoot, cssFile);
            return url;
        }
        public static string ScriptUrl(string scriptFile)
        {
            string url = String.Format("{0}/{1}", AppHelper.ScriptRoot, scriptFile);
            return url;
        }
        #endregion

        #region RenderBlogControl
        /// <summary>
        /// Allows loading of controlName from specific relative folderName 
        /// subfolders of the configured Views folder.
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="folderName">Folder name relative to the configured Views folder. If no folder is specified the Shared folder is used.</param>
        /// <param name="controlName">Name of the primary control to be called</param>
        /// <param name="data">Data to pass to the form</param>
        /// <returns></returns>
        public static string RenderBlogControl(this HtmlHelper helper, string folderName, string controlName, object data)
        {
            return RenderBlogControl(helper, folderName, controlName, data, null);
        }
        public static string RenderBlogControl(this HtmlHelper helper, string folderName, string controlName, object data,
                                                object propertySettings)
        {

            // *** Load from configured Views folder
            BlogConfiguration Configuration = BlogConfigurationFactory.GetConfiguration();

            // Both ViewRootFolder and folderName are joined with no separator of their own.
            // ViewRootFolder must therefore end in "/" or be empty.
            folderName = String.IsNullOrEmpty(folderName) ? "Shared/" : VirtualPathUtility.AppendTrailingSlash(folderName);

            // Example: ViewRootFolder "Default/", folder "Blog" and control "BlogList.ascx" give
            // "~/Views/Default/Blog/BlogList.ascx". That becomes
            // "/weblog/Views/Default/Blog/BlogList.ascx" below.
            string viewFolder = string.Format("~/Views/{0}{1}{2}",
                     Configuration.ViewRootFolder,folderName, controlName);

            // *** Convert to an absolute path
            viewFolder = VirtualPathUtility.ToAbsolute(viewFolder);

            return helper.RenderUserControl(viewFolder, data, propertySettings);
        }
        #endregion

        #region UserIdHandling
        /// <summary>
        /// Determines whether the user is logged in based on Authentication
        /// </summary>
        /// <returns></returns>
        public static bool UserIsLoggedIn()
        {
            bool isLoggedIn = false;
            // Outside a request this reports false rather than throwing.
            if (System.Web.HttpContext.Current != null)
                isLoggedIn = System.Web.HttpContext.Current.User.Identity.IsAuthenticated;

            return isLoggedIn;
        }

        /// <summary>
        /// Returns the user name 
        /// </summary>
        /// <returns></returns>
        public static string GetUserName()
        {            
            // This is the fallback when there is no request, no signed-in user, and no usable
            // cookie. Each such call yields a different name.
            string UserName = Guid.NewGuid().ToString();
            if (System.Web.HttpContext.Current != null)
            {
                if (System.Web.HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    UserName = System.Web.HttpContext.Current.User.Identity.Name;
                }
                else
                {
                    // The cookie value is used only if it parses as a Guid. For a signed-in user
                    // the cookie holds the account name, so after sign-out that check fails and a
                    // fresh Guid is issued.
                    if (System.Web.HttpContext.Current.Request.Cookies["shopper"] != null && Guid.TryParse(System.Web.HttpContext.Current.Request.Cookies["shopper"].Value, out _))
                    {
                        UserName = System.Web.HttpContext.Current.Request.Cookies["shopper"].Value;
                    }
                }

                //creates or refreshes the cookie that identifies the user
                System.Web.HttpContext.Current.Response.Cookies["shopper"].Value = UserName;
                // Rewritten on every call, so the twelve-month expiry always counts from the
                // latest visit.
                System.Web.HttpContext.Current.Response.Cookies["shopper"].Expires = System.DateTime.Now.AddMonths(12);
            }            
            return UserName;
        }
        #endregion

        #region MasterPage Handling


        internal static string GetMasterPage()
        {
            string path = AppHelper.GetThemePath();
            // A bare "site" is left for the view engine to resolve. A themed name is a full path,
            // such as "/weblog/Themes/Blue/site.master".
            return String.IsNullOrEmpty(path) ? "site" : path + "site.master";
        }

        internal static bool IsPartialView(RouteData routeData)
        {
            // A request with no matched Route is taken to be partial view rendering.
            return (routeData.Route == null);
        }

        /// <summary>
        /// Determines the appropriate Master page to utilize based on a route and 
        /// theme setup.
        /// </summary>
        /// <returns></returns>
        internal static string GetMasterPage(RouteData routeData)
        {   
            string path = AppHelper.GetThemePath();

            // *** Check for partial view and return a Master page name accordingly
            // *** Required for MVC PartialViews
            if ( AppHelper.IsPartialView(routeData) )            
                return String.IsNullOrEmpty(path) ? "partial" : path + "partial.master";
            
            return String.IsNullOrEmpty(path) ? "site" : path + "site.master";
        }
        #endregion
    }    


}
