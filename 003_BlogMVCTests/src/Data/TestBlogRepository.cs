using System;
using System.Collections.Generic;
using System.Linq;
using BlogMVC.Data;
using BlogMVC.Data.DataAccess;

namespace BlogMVC.Tests.Data
{
    /// <summary>
    /// An in-memory IBlogRepository with fixed data: blogs 0 to 2 and posts 0 to 9, rebuilt on
    /// every call.
    /// </summary>
    public class TestBlogRepository : IBlogRepository
    {
        #region IBlogRepository Members

        public IQueryable<Blog> GetBlogs()
        {
            //instantiate a list object
            IList<Blog> blogList = new List<Blog>();

            //create 3 blog instances, one for each iteration of the loop
            for (int i = 0; i < 3; i++) {
                // Names come out as "Blog Number 0", "Blog Number 1" and "Blog Number 2".
                Blog blog = new Blog(i, String.Concat("Blog Number ", i));
                blogList.Add(blog);
            }
            return blogList.AsQueryable<Blog>();
        }

        //get a valid set of posts that we can use on the front end
        public IQueryable<Post> GetBlogPosts() {
            IList<Post> postList = new List<Post>();
            for (int i = 0; i < 10; i++) {
                // Captions follow the index, from "Post 0" to "Post 9", and the blog tests expect
                // exactly this.
                Post post = new Post(1, String.Concat("Post ", i));
                postList.Add(post);
            }
            return postList.AsQueryable<Post>();
        }

        #endregion


        /// <summary>
        /// Ignores blogName and always returns the same blog with id 2.
        /// </summary>
        public Blog CreateBlog(string blogName) {
            Blog blog = new Blog(2, "TelvoZoBlog");
            return blog;


        }

        public void AddBlog(Blog blog) { }

        public void UpdateBlog(Blog blog) { }

        public void AddPost(Post post) { }

        public void UpdatePost(Post post) { }
    }
}
