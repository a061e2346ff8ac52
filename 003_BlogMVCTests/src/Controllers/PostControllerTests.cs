/*
 * Runs PostController actions directly and reads the posts list from the BlogViewData model
 * through PostsOf, or from PostViewData for a single post. The expected records are blog 1 "First
 * Blog", with "hello-world" on 2008-10-05, "routing-in-mvc" on 2008-10-20 and "linq-to-sql" in
 * 2008 outside October, and "Second Blog" with only "second-blog-opens". The Create test checks a
 * full round trip: post a form, list the new blog's posts, then find the post again by its date
 * and friendly URL.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web.Mvc;
using BlogMVC;
using BlogMVC.Data;
using BlogMVC.Data.DataAccess;
using BlogMVC.Services;
using BlogMVC.Web.Models;
using BlogMVC.Web.Controllers;

namespace BlogMVC.Tests.Controllers
{
    [TestClass]
    public class PostControllerTests
    {
        [TestMethod]
        public void Index() {
            // Arrange
            PostController controller = new PostController();

            // Act
            ViewResult result = controller.Index(1) as ViewResult;

            // Assert

            //Cast the the result object as a ViewResult which has a value specific to the 
            //controller's method that is called. In this case, the Index page.
            ViewDataDictionary viewData = result.ViewData;
            Assert.IsNotNull(result.ViewName);
        }

        /// <summary>
        /// Throws InvalidCastException if the action redirects or uses a model other than
        /// BlogViewData.
        /// </summary>
        private static IList<Post> PostsOf(ActionResult result)
        {
            return ((BlogViewData)((ViewResult)result).ViewData.Model).Blog.Posts;
        }

        [TestMethod]
        public void Index_WithoutId_GivesTheDefaultBlogsPosts()
        {
            // A null id is expected to fall back to the default blog, which these tests take to be
            // "First Blog".
            var result = (ViewResult)new PostController().Index(null);

            Assert.AreEqual("First Blog", ((BlogViewData)result.ViewData.Model).Blog.BlogName);
            Assert.IsTrue(PostsOf(result).Any(p => p.FriendlyUrl == "linq-to-sql"));
        }

        [TestMethod]
        public void Archive_NarrowsToTheYearMonthOrDay()
        {
            var controller = new PostController();

            // Empty month and day strings leave that part unfiltered, and
            // CollectionAssert.AreEqual also checks order; for example "2008" returns all three
            // posts, "10" drops linq-to-sql, and "05" leaves only hello-world.
            CollectionAssert.AreEqual(new[] { "linq-to-sql", "routing-in-mvc", "hello-world" },
                PostsOf(controller.Archive("2008", "", "")).Select(p => p.FriendlyUrl).ToArray());
            CollectionAssert.AreEqual(new[] { "routing-in-mvc", "hello-world" },
                PostsOf(controller.Archive("2008", "10", "")).Select(p => p.FriendlyUrl).ToArray());
            CollectionAssert.AreEqual(new[] { "hello-world" },
                PostsOf(controller.Archive("2008", "10", "05")).Select(p => p.FriendlyUrl).ToArray());
        }

        [TestMethod]
        public void MultiIndex_GivesTheNamedBlogsPostsNewestFirst()
        {
            // Single throws if "Second Blog" has zero posts or more than one.
            var posts = PostsOf(new PostController().MultiIndex("Second Blog"));

            Assert.AreEqual("second-blog-opens", posts.Single().FriendlyUrl);
            posts = PostsOf(new PostController().MultiIndex("First Blog"));
            // Both lists hold the same Post objects, so the assertion fails only when the returned
            // order differs from newest PostTime first.
            CollectionAssert.AreEqual(posts.OrderByDescending(p => p.PostTime).ToList(), posts.ToList());
        }

        [TestMethod]
        public void Show_FindsThePostByItsDateAndFriendlyUrl()
        {
            var result = (ViewResult)new PostController().Show(2008, 10, 20, "routing-in-mvc");

            var viewData = (PostViewData)result.ViewData.Model;
            Assert.AreEqual("Routing in MVC", viewData.Post.Caption);
            Assert.AreEqual("First Blog", viewData.Blog.BlogName);
        }

        [TestMethod]
        public void Create_SavesThePostAndTheBlogListsIt()
        {
            // A new blog starts with no posts, so after Create the Index call below must list
            // exactly one post, which lets Single check it.
            Blog blog = new BlogService(new SqlBlogRepository()).CreateBlog("Blog With A New Post");
            var form = new NameValueCollection { { "BlogId", blog.BlogId.ToString() }, { "Caption", "New Post" }, { "FriendlyUrl", "new-post" }, { "PostText", "Text" } };

            var result = (ViewResult)FormContext.Post(new PostController(), form).Create();

            Assert.AreEqual("Create", result.ViewName);
            Post listed = PostsOf(new PostController().Index(blog.BlogId)).Single();
            Assert.AreEqual("New Post", listed.Caption);
            // The creation date is not known in advance, so the year, month and day come from the
            // stored PostTime; getting back the same PostId proves that Show finds a post by date
            // plus friendly URL.
            Post shown = ((PostViewData)((ViewResult)new PostController().Show(listed.PostTime.Year, listed.PostTime.Month, listed.PostTime.Day, "new-post")).ViewData.Model).Post;
            Assert.AreEqual(listed.PostId, shown.PostId);
        }

        [TestMethod]
        public void Create_WithoutCaption_ReturnsToTheFormWithTheError()
        {
            // Caption is empty while BlogId and FriendlyUrl are filled in, so only the missing
            // caption should produce an error.
            var form = new NameValueCollection { { "BlogId", "2" }, { "Caption", "" }, { "FriendlyUrl", "no-caption" } };
            var controller = FormContext.Post(new PostController(), form);

            var result = (RedirectToRouteResult)controller.Create();

            Assert.AreEqual("New", result.RouteValues["action"]);
            // The id must come back as the int 2; Assert.AreEqual compares with object Equals, so
            // the string "2" from the form would fail here.
            Assert.AreEqual(2, result.RouteValues["id"]);
            Assert.AreEqual(1, ((string[])controller.TempData["errors"]).Length);
        }
    }
}
