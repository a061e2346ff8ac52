/*
 * Checks that SqlBlogRepository.GetBlogs returns a query that can still be filtered. A Where on
 * BlogId is applied to the IQueryable before ToList, so the test needs the stored data to hold
 * blog 1 named "First Blog".
 */
using BlogMVC.Data;
using BlogMVC.Data.DataAccess;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Linq;
using System.Collections.Generic;
using BlogMVC.Data.Filters;
using System;



namespace BlogMVC.Tests.Data
{
    [TestClass]
    public class SqlBlogRepositoryTests
    {
        public SqlBlogRepositoryTests()
        {
        }

        private TestContext testContextInstance;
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

        [TestMethod]
        public void SqlBlogRepository_ShouldReturn_IQueryable()
        {
            //Arrange
            SqlBlogRepository repository = new SqlBlogRepository();
            //Act
            IQueryable<Blog> blogs = repository.GetBlogs();
            //Assert

            Assert.IsNotNull(blogs);
            // The Where filter runs on the returned IQueryable, and ToList runs the query; with id
            // 1 exactly one blog is expected.
            IList<Blog> blogList = blogs.Where(o => o.BlogId == 1).ToList();
            Assert.AreEqual(1, blogList.Count);
            Assert.AreEqual("First Blog", blogList[0].BlogName);

        }
    }
}
