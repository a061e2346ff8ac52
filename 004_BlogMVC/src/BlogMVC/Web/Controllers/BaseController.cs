#region Using Directives
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BlogMVC.Data;
using BlogMVC.Services;
using BlogMVC.Exceptions;
using BlogMVC.Web.Configuration;
#endregion

namespace BlogMVC.Web.Controllers
{
    /// <summary>       
    /// Base class for handling error pages. Handles all exceptions and displays
    /// them on an error page.
    /// </summary>
    public abstract class BaseController : Controller
    {
        /// <summary>
        /// Read once per controller instance, so a configuration error surfaces when the controller
        /// is created.
        /// </summary>
        protected BlogConfiguration _config = BlogConfigurationFactory.GetConfiguration();

        /// <summary>
        /// This default is used until OnActionExecuting works out the master for the route.
        /// </summary>
        protected string _MasterPage = "site";

        /// <summary>
        /// Stores the exception and its message in TempData and
        /// displays the ShowMessage view.
        /// </summary>
        /// <param name="ex">Exception object being fired</param>
        protected ActionResult ShowError(Exception ex)
        {
            TempData["Exception"] = ex;
            TempData["Message"] = ex.Message;

            return View("ShowMessage");
        }

        /// <summary>
        /// Every view of these controllers gets the master page worked out for the request.
        /// </summary>
        protected override ViewResult View(string viewName, string masterName, object model)
        {
            // An explicit master name passed by an action still wins over the one worked out for
            // the route.
            return base.View(viewName, masterName ?? _MasterPage, model);
        }

        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            base.OnActionExecuting(filterContext);

            // Set before the action runs, because every View call inside the action reads it.
            _MasterPage = AppHelper.GetMasterPage(RouteData);
        }

        protected override void OnActionExecuted(ActionExecutedContext filterContext)
        {            
            if (filterContext.Exception != null)
            {
                Exception e = filterContext.Exception;
                // Only one level is unwrapped, enough to reach the exception thrown by the action
                // itself.
                if (e.InnerException != null)
                    e = e.InnerException;

                // Marking the exception handled stops it from propagating. The ShowMessage view
                // replaces the action's result.
                filterContext.ExceptionHandled = true;

                filterContext.Result = ShowError(e);                
            }

            base.OnActionExecuted(filterContext);
        }
    }
}
