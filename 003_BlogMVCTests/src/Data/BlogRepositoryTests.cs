using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using BlogMVC.Data;
using BlogMVC.Data.DataAccess;
using BlogMVC.Services;
using BlogMVC.Data.Filters;

namespace BlogMVC.Tests.Data
{
    [TestClass]
    public class BlogRepositoryTests
    {

        private TestContext testContextInstance;
        private IBlogRepository _repostitory;
        private BlogService _service;
        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }
        

        /// <summary>
        /// Runs before every test, so each test gets a fresh in-memory repository and a service
        /// built on it, with no shared state.
        /// </summary>
        [TestInitialize]
        public void Setup() {
            //instantiate respository and service
            _repostitory = new TestBlogRepository();
            // The service reads through the repository it is given, so its results here come from
            // TestBlogRepository's fixed sample data.
            _service = new BlogService(_repostitory);
         
         }

        [TestMethod]
        public void Blog_GetBlogs_IsValid()
        {


            //Arrange
            IBlogRepository repository = new TestBlogRepository();
            //Assert

            Assert.IsNotNull(repository.GetBlogs());
        }

        [TestMethod]
        public void BlogService_Can_Get_Blogs() {
            //Arrange
            
            //Act
            IList<Blog> blogList = _service.GetBlogs();

            //Assert
            Assert.IsTrue(blogList.Count > 0);
        }

        /// <summary>
        /// TestBlogRepository creates ids 0 to 2, so WithId(1) should match exactly one blog.
        /// </summary>
        [TestMethod]
        public void Repository_Returns_Single_Blog_ById()
        {
            //Arrange
            //Get a list of blogs from the blog repository
            //and filter it to retrieve a single blog by id
            IList<Blog> blogs = _repostitory.GetBlogs().WithId(1).ToList();

            //Assert
            Assert.AreEqual(1, blogs.Count);
        }

        /// <summary>
        /// Id 1 is inside the 0 to 2 range that the sample repository creates; an id outside it
        /// gives no such guarantee.
        /// </summary>
        [TestMethod]
        public void Service_Returns_Single_Blog_ById()
        {
            //Arrange

            //Act 
            //Get a service object instance and use it to get a single Blog by id
            Blog testBlog = _service.GetBlog(1);

            //Assert
            Assert.IsNotNull(testBlog);
        }

        /// <summary>
        /// Only checks that a blog comes back; the name passed in is not compared against anything.
        /// </summary>
        [TestMethod]
        public void Blog_CanCreateBlog()
        {
            //Arrange
            
            //Act
            Blog testBlog = _service.CreateBlog("Blog1");

            //Assert
            Assert.IsNotNull(testBlog);
        }

        /// <summary>
        /// Depends on GetBlog attaching the ten sample posts from GetBlogPosts to the blog it
        /// returns.
        /// </summary>
        [TestMethod]
        public void Post_VerifyBlogHasPosts()
        {
            //Arrange

            //Act 

            //Assert
            Blog blog = _service.GetBlog(1);
            // The order matters, since the first post has to be the one built with i = 0.
            IList<Post> testPosts = blog.Posts;

            //should have 10 posts
            Assert.AreEqual(10, testPosts.Count);

            //first post caption should contain the post number
            Assert.AreEqual("Post 0", testPosts[0].Caption);
        }
    }
}
