/*
 * Handles listing, showing, creating and editing blogs through a BlogService backed by a
 * SqlBlogRepository. When validation or a save fails, the action puts the messages into TempData,
 * adds the half-filled Blog only for validation failures, and redirects to New or Edit. Those
 * actions read TempData["blog"] back before falling back to an empty or stored Blog. Exceptions
 * that escape an action become the ShowMessage view through BaseController, whose View override
 * also supplies the master page.
 */
#region Using Directives
using System;
using BlogMVC.Web.Models;
using System.Web.Mvc;
using BlogMVC.Data;
using BlogMVC.Data.DataAccess;
using BlogMVC.Services;
#endregion

namespace BlogMVC.Web.Controllers
{
    public class BlogController : BaseController
    {

        private BlogService _blogService;
        /// <summary>
        /// Each controller instance creates its own repository, and the constructor hands it to the
        /// service.
        /// </summary>
        private SqlBlogRepository rep = new SqlBlogRepository();

        public BlogController() 
        {
            _blogService = new BlogService(rep);
        }

        #region GET ACTIONS

        /// <summary>
        /// Action for 'Index'
        /// </summary>        
        public ActionResult Index()
        {            
            BlogViewData viewData = new BlogViewData();
            viewData.Blogs = _blogService.GetBlogs();
                        
            ViewData["Title"] = "Blog MVC Front Page";                     

            return View("Index", viewData);
        }

        /// <summary>
        /// Action to show a single blog
        /// </summary>
        public ActionResult Show(int id)
        {
            BlogViewData viewData = new BlogViewData();
            viewData.Blog = _blogService.GetBlog(id);

            return View("Show", viewData);
        }

        public ActionResult New()
        {
            BlogViewData view = new BlogViewData();
            // A Blog left by a failed Create validation is shown again with the user's input;
            // otherwise the form starts empty.
            view.Blog = (Blog)TempData["blog"] ?? new Blog();
            
            return View(view);
        }
        #endregion

        #region POST ACTIONS

        /// <summary>
        /// Handles saving a new blog
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create()
        {
            Blog blog = new Blog();
            blog.UpdateFrom(this.Request.Form);
            
            var errors = blog.Validate();
            // A null result means the blog passed validation; only a non-null result is read for
            // ErrorMessages.
            if (errors != null) {

                TempData["errors"] = errors.ErrorMessages;
                TempData["blog"] = blog;

                return RedirectToAction("New");
            }

            try
            {
                _blogService.AddBlog(blog);
            }
            catch (Exception ex)
            {
                // Only the message is stored here, not the Blog, so New redisplays an empty form
                // alongside the error.
                TempData["errors"] = new string[] { ex.Message };
                return RedirectToAction("New");
            }  

            BlogViewData viewData = new BlogViewData();
            viewData.Blog = blog;

            return View("Create", viewData);
        }

        public ActionResult Edit(int id)
        {
            BlogViewData view = new BlogViewData();
            view.Blog = (Blog)TempData["blog"] ?? _blogService.GetBlog(id);

            return View("Edit", view);            
        }

        public ActionResult Update(int id)
        {                        
            // *** Retrieve the Blog from storage
            Blog blog = _blogService.GetBlog(id);

            blog.UpdateFrom(this.Request.Form);
            
            var errors = blog.Validate();
            if (errors != null)
            {
                TempData["errors"] = errors.ErrorMessages;
                TempData["blog"] = blog;

                // The id is passed back so Edit reloads the same record, preferring the invalid
                // Blog kept in TempData over the stored one.
                return RedirectToAction("Edit", new { id });
            }

            try
            {
                _blogService.UpdateBlog(blog);
            }
            catch (Exception ex)
            {
                TempData["errors"] = new string[] { ex.Message };
                return RedirectToAction("Edit", new { id });
            }       

            return RedirectToAction("Index");
        }
        #endregion
    }
}
