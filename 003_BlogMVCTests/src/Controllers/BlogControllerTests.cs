/*
 * Runs BlogController actions directly and checks what they return: it casts each ActionResult to
 * ViewResult or RedirectToRouteResult, then reads the view name, route values, TempData and the
 * BlogViewData model. The read tests expect stored blogs named "First Blog" and "Second Blog",
 * with blog 1 owning the "hello-world" post. The write tests pass form fields through
 * FormContext.Post, call the action, then read the result back through a new BlogService over
 * SqlBlogRepository. When input is rejected, the action should redirect to New and put the
 * messages in TempData["errors"].
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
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
    public class BlogControllerTests
    {
        [TestMethod]
        public void Index()
        {
            // Arrange
            BlogController controller = new BlogController();

            // Act
            ViewResult result = controller.Index() as ViewResult;

            // Assert

            //Cast the the result object as a ViewResult which has a value specific to the 
            //controller's method that is called. In this case, the Index page.
            ViewDataDictionary viewData = result.ViewData;
           Assert.AreEqual("Blog MVC Front Page", viewData["Title"]);
           Assert.IsNotNull(result.ViewName);
           
        }

        [TestMethod]
        public void Index_ListsTheBlogs()
        {
            // A direct cast throws InvalidCastException if Index returns a redirect, so the test
            // fails at the cause rather than later on a null result from an "as" cast.
            var result = (ViewResult)new BlogController().Index();

            var blogs = ((BlogViewData)result.ViewData.Model).Blogs;
            Assert.IsTrue(blogs.Any(b => b.BlogName == "First Blog"));
            Assert.IsTrue(blogs.Any(b => b.BlogName == "Second Blog"));
        }

        [TestMethod]
        public void Show_GivesTheBlogWithItsPosts()
        {
            // Id 1 is expected to be the stored "First Blog", the same record the other tests look
            // up by name.
            var result = (ViewResult)new BlogController().Show(1);

            Blog blog = ((BlogViewData)result.ViewData.Model).Blog;
            Assert.AreEqual("Show", result.ViewName);
            Assert.AreEqual("First Blog", blog.BlogName);
            Assert.IsTrue(blog.Posts.Any(p => p.FriendlyUrl == "hello-world"));
            // All is true for an empty list, so the Any check above is what proves posts exist;
            // this line only proves that no other blog's posts are mixed in.
            Assert.IsTrue(blog.Posts.All(p => p.BlogId == 1));
        }

        [TestMethod]
        public void Create_SavesTheBlog()
        {
            // FormContext.Post takes the controller and the posted field values and returns that
            // same controller, ready for the action call.
            var controller = FormContext.Post(new BlogController(), new NameValueCollection { { "BlogName", "Created Blog" } });

            var result = (ViewResult)controller.Create();

            Blog blog = ((BlogViewData)result.ViewData.Model).Blog;
            Assert.AreEqual("Create", result.ViewName);
            // The name is read back through a separate service and repository, so this passes only
            // if Create stored the blog where SqlBlogRepository reads it, not just placed it in
            // the model.
            Assert.AreEqual("Created Blog", new BlogService(new SqlBlogRepository()).GetBlog(blog.BlogId).BlogName);
        }

        [TestMethod]
        public void Create_WithAnEmptyName_ReturnsToTheFormWithTheError()
        {
            var controller = FormContext.Post(new BlogController(), new NameValueCollection { { "BlogName", "" } });

            // An empty name must end in a redirect, not a rendered view; the cast throws if Create
            // renders instead.
            var result = (RedirectToRouteResult)controller.Create();

            Assert.AreEqual("New", result.RouteValues["action"]);
            // Exactly one message is expected, the one for the empty BlogName.
            Assert.AreEqual(1, ((string[])controller.TempData["errors"]).Length);
        }

        [TestMethod]
        public void Edit_AfterAFailedUpdate_ShowsTheEditedBlog()
        {
            var controller = new BlogController();
            // Preloading TempData["blog"] stands for what a rejected update leaves behind, and
            // Edit must show that unsaved name rather than the stored one.
            controller.TempData["blog"] = new Blog(1, "Edited Name");

            var result = (ViewResult)controller.Edit(1);

            Assert.AreEqual("Edited Name", ((BlogViewData)result.ViewData.Model).Blog.BlogName);
        }

        [TestMethod]
        public void Update_RenamesTheBlog()
        {
            var service = new BlogService(new SqlBlogRepository());
            // The test renames a blog it creates itself, so the seeded blogs that other tests find
            // by name keep their names.
            Blog blog = service.CreateBlog("Blog To Rename");
            var controller = FormContext.Post(new BlogController(), new NameValueCollection { { "BlogName", "Renamed Blog" } });

            var result = (RedirectToRouteResult)controller.Update(blog.BlogId);

            Assert.AreEqual("Index", result.RouteValues["action"]);
            Assert.AreEqual("Renamed Blog", service.GetBlog(blog.BlogId).BlogName);
        }
    }
}
