/*
 * Serves the blog post index page by rendering the Index view.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace BlogMVC.Web.Controllers
{
    public class BlogPostController : Controller
    {
        // GET: /BlogPost/

        public ActionResult Index()
        {
            // Naming the view explicitly keeps it rendered if the action is renamed.
            return View("Index");
        }

    }
}
