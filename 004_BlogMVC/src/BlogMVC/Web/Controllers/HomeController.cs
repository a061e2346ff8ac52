/*
 * Serves the home, about and message pages, and redirects any non-empty blogParams to the
 * PostArchive route.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;
using BlogMVC.Web.Helpers;
using BlogMVC.Exceptions;
using BlogMVC.Web.Configuration;

namespace BlogMVC.Web.Controllers
{
    public class HomeController : Controller
    {

        public ActionResult Index(string blogParams)
        {                                                 

            // *** Check for Archive
            if (!string.IsNullOrEmpty(blogParams))
            {
                string[] parms = PostHelper.GetBlogParams(blogParams);
                // GetBlogParams pads its result to at least four entries, so this check passes for
                // any non-empty input and parms[1] and parms[2] always exist; for example,
                // "2008/07" gives year 2008, month 07 and day null.
                if (parms.Count() > 0) {
                    return RedirectToRoute("PostArchive", new { year = parms[0], month = parms[1], day = parms[2] });
                }
            }

            ViewData["Title"] = "Home Page";
            ViewData["PageCaption"] = "MVC Blog.NET";
            ViewData["Message"] = "Welcome to Blog MVC.NET";
            return View();
        }

        public ActionResult About()
        {
            ViewData["Title"] = "About Page";
            return View();
        }

        public ActionResult ShowMessage()
        {
            return View();
        }


    }
}
