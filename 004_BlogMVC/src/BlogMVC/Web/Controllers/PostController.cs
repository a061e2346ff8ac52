/*
 * Serves blog post pages. The list actions build a BlogViewData for a blog chosen by id, by name,
 * or by name plus an archive year, month and day, and all of them render the Index view; Show
 * finds one post by its date and friendly URL. Index with no id and Archive fall back to the
 * default blog name from _config, which is declared outside this class. Create binds a new post
 * from the posted form and stamps it with a new id and the server's current time. On a validation
 * or save failure it puts the errors and the post in TempData and redirects to New, which reads
 * the post back to refill the form.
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
    public class PostController : BaseController
    {

        private BlogService _blogService;
        /// <summary>
        /// Field initializers run before the constructor body, so rep is already set when the
        /// constructor hands it to BlogService; each controller instance gets its own repository.
        /// </summary>
        private SqlBlogRepository rep = new SqlBlogRepository();

        public PostController()
        {
            _blogService = new BlogService(rep);
        }

        #region GET ACTIONS

        /// <summary>
        /// Posts of blog id, or of the configured default blog when no id is given
        /// </summary>
        public ActionResult Index(int? id)
        {
            if (!id.HasValue)
                return MultiIndex(_config.DefaultBlogName);

            BlogViewData viewData = new BlogViewData();
            viewData.Blog = _blogService.GetBlog(id.Value);

            return View("Index", viewData);
        }

        public ActionResult Archive(string year, string month, string day)
        {
            return MultiArchive(_config.DefaultBlogName, year, month, day);
        }

        public ActionResult MultiIndex(string blogName)
        {
            BlogViewData viewData = new BlogViewData();
            viewData.Blog = _blogService.GetBlog(blogName);

            return View("Index", viewData);
        }

        public ActionResult MultiArchive(string blogName, string year, string month, string day)
        {
            BlogViewData viewData = new BlogViewData();
            viewData.Blog = _blogService.GetBlog(blogName, year, month, day);

            return View("Index", viewData);
        }

        public ActionResult Show(int year, int month, int day, string friendlyUrl)
        {
            PostViewData viewData = new PostViewData();
            viewData.Post = _blogService.GetPost(year, month, day, friendlyUrl);
            viewData.Blog = _blogService.GetBlog(viewData.Post.BlogId);

            return View("Show", viewData);
        }

        public ActionResult New(int id)
        {
            PostViewData view = new PostViewData();
            view.Blog = _blogService.GetBlog(id);
            // TempData keeps the post only for the request that follows Create's redirect; on any
            // other visit a blank post for blog id is shown.
            view.Post = (Post)TempData["post"] ?? new Post(id, null);

            return View("New", view);
        }
        #endregion

        #region POST ACTIONS

        /// <summary>
        /// Handles saving a new post
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create()
        {
            Post post = new Post();
            // UpdateFrom fills the properties whose names match form fields, such as BlogId and
            // Caption; PostId and PostTime are overwritten next, so values for them in the form
            // have no effect.
            post.UpdateFrom(this.Request.Form);
            post.PostId = Guid.NewGuid();
            post.PostTime = DateTime.Now;

            var errors = post.Validate();
            // A null result from Validate is taken to mean the post is valid.
            if (errors != null)
            {
                TempData["errors"] = errors.ErrorMessages;
                TempData["post"] = post;

                // The redirect keeps the same blog id, so New shows that blog's form with the
                // rejected post and errors taken from TempData.
                return RedirectToAction("New", new { id = post.BlogId });
            }

            try
            {
                _blogService.AddPost(post);
            }
            catch (Exception ex)
            {
                // A failed save is handled like a failed validation, with the exception message as
                // the only error shown.
                TempData["errors"] = new string[] { ex.Message };
                TempData["post"] = post;
                return RedirectToAction("New", new { id = post.BlogId });
            }

            PostViewData viewData = new PostViewData();
            viewData.Post = post;

            return View("Create", viewData);
        }
        #endregion
    }
}
