/*
 * Registers routes once at application start. Requests for .axd resources are excluded first, then
 * the blog routes are added from configuration, since routes are tried in the order they are
 * added.
 */
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Routing;
using System.Web.Mvc;
using BlogMVC.Web.Route;
using BlogMVC.Web.Configuration;

namespace BlogMVC.Web
{
    public class GlobalApplication : HttpApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            RouteManager.RegisterRoutes(routes);
        }

        protected void Application_Start()
        {                                    
            RegisterRoutes(RouteTable.Routes);

            // *** Determine whether RouteDebugger is on
            string RouteDebuggerOn = System.Configuration.ConfigurationManager.AppSettings["RouteDebuggerOn"];

            bool RouteDebuggerIsOn = false;
            if (!string.IsNullOrEmpty(RouteDebuggerOn))
                RouteDebuggerIsOn = bool.Parse(RouteDebuggerOn);
        }        
    }
}
