/*
 * Plain data holders that serve as models for the Blog and Post views; controllers fill only the
 * fields a view needs.
 */
using BlogMVC.Data;
using System.Collections.Generic;

namespace BlogMVC.Web.Models
{
    public class PostViewData
    {
        public Blog Blog;
        public Post Post;
    }

    public class BlogViewData
    {
        public IList<Blog> Blogs;
        public Blog Blog;

        public BlogViewData()
        {
        }
    }

}
