/*
 * Storage contract for blogs and posts: two queryable reads, blog creation by name, and add or
 * update writes.
 */
using System.Linq;

namespace BlogMVC.Data.DataAccess
{
    public interface IBlogRepository
    {
        IQueryable<Blog> GetBlogs();
        IQueryable<Post> GetBlogPosts();
        Blog CreateBlog(string blogName);
        void AddBlog(Blog blog);
        void UpdateBlog(Blog blog);
        void AddPost(Post post);
        void UpdatePost(Post post);
    }
}
