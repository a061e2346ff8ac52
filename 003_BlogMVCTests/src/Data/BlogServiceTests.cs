/*
 * The first three tests run through SqlBlogRepository and depend on the rows already in its
 * database; the UpdatePost test also adds a blog and a post to it. The filter test runs Having
 * over an in-memory list with LINQ to Objects, which exercises the same start and end range that
 * the database query gets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BlogMVC.Data;
using BlogMVC.Data.DataAccess;
using BlogMVC.Data.Filters;
using BlogMVC.Services;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace BlogMVC.Tests.Data
{
    /// <summary>
    /// BlogService over SqlBlogRepository on the seeded database, and the archive filter's rules.
    /// </summary>
    [TestClass]
    public class BlogServiceTests
    {
        /// <summary>
        /// MSTest makes a new class instance for each test, so every test gets its own service and
        /// repository.
        /// </summary>
        private readonly BlogService _service = new BlogService(new SqlBlogRepository());

        [TestMethod]
        public void GetLatestPost_GivesTheNewestPostOfTheBlog()
        {
            Assert.AreEqual("a-new-year", _service.GetLatestPost("First Blog").FriendlyUrl);
        }

        [TestMethod]
        public void GetPost_FindsThePostById()
        {
            Post post = _service.GetPost(new Guid("0c7a1d5e-8b2f-4f1e-9a6d-3e1f2b4c5d01"));

            Assert.AreEqual("Hello World", post.Caption);
            Assert.AreEqual(new DateTime(2008, 10, 5, 9, 30, 0), post.PostTime);
        }

        [TestMethod]
        public void UpdatePost_SavesThePostsChanges()
        {
            Blog blog = _service.CreateBlog("Blog With An Edited Post");
            // PostId is fixed before adding so the test can fetch the same post by that id after
            // the update.
            var post = new Post(blog.BlogId, "Before") { PostId = Guid.NewGuid(), PostTime = new DateTime(2009, 3, 1), FriendlyUrl = "before" };
            _service.AddPost(post);
            post.Caption = "After";

            _service.UpdatePost(post);

            Assert.AreEqual("After", _service.GetPost(post.PostId).Caption);
        }

        [TestMethod]
        public void Having_NarrowsByYearMonthAndDayWithinTheBlog()
        {
            var posts = new List<Post>
            {
                new Post(1, "new year's eve") { PostTime = new DateTime(2008, 12, 31, 23, 59, 59) },
                new Post(1, "new year") { PostTime = new DateTime(2009, 1, 1) },
                new Post(1, "end of february") { PostTime = new DateTime(2008, 2, 29, 12, 0, 0) },
                new Post(2, "other blog") { PostTime = new DateTime(2008, 12, 31) }
            }.AsQueryable();
            Func<string, string, string, string[]> captions =
                (year, month, day) => posts.Having(1, year, month, day).Select(p => p.Caption).ToArray();

            // With an empty year, only the blog filter applies, so just the blog 2 post drops out,
            // and the order of the list is kept.
            CollectionAssert.AreEqual(new[] { "new year's eve", "new year", "end of february" }, captions("", "", ""));
            CollectionAssert.AreEqual(new[] { "new year's eve", "end of february" }, captions("2008", "", ""));
            // Year 2008 and month 12 give start 2008-12-01 and end 2009-01-01, so 23:59:59 on the
            // 31st is inside and midnight on 2009-01-01 is outside, because end is exclusive.
            CollectionAssert.AreEqual(new[] { "new year's eve" }, captions("2008", "12", ""));
            // Month 02 moves start to 2008-02-01, and day 29 moves it to 2008-02-29 with end
            // 2008-03-01, so the noon post on the leap day matches.
            CollectionAssert.AreEqual(new[] { "end of february" }, captions("2008", "02", "29"));
            // A day with no posts gives an empty array, not null.
            CollectionAssert.AreEqual(new string[0], captions("2008", "03", "01"));
        }
    }
}
