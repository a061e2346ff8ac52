/*
 * A controller derived from ComponentController with one empty Index action.
 */
using System.Web.Mvc;

namespace BlogMVC.Web.Controllers
{
    public class PostComponentController : ComponentController
    {
        /// <summary>
        /// The body is empty and returns void, so this method produces nothing.
        /// </summary>
        public void Index()
        { }
    }
}
