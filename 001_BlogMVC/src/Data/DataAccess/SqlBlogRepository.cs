/*
 * Maps Blog and Post objects to and from the bmv_Blogs and bmv_Posts tables through LINQ to SQL,
 * opening a new BlogDataContext in each method. The getters return unexecuted queries, so callers
 * can add filters before they run, while writes save immediately.
 */
using System.Linq;
using BlogMVC.Data;
using BlogMVC.Data.Models;

namespace BlogMVC.Data.DataAccess
{
    public class SqlBlogRepository : IBlogRepository
    {
        public IQueryable<Blog> GetBlogs()
        {
            var db = new BlogDataContext();
            return from c in db.bmv_Blogs
                   select new Blog
                   {
                       BlogId = c.BlogId,
                       BlogName = c.BlogName
                   };
        }

        public IQueryable<Post> GetBlogPosts()
        {
            var db = new BlogDataContext();
            return from c in db.bmv_Posts
                   select new Post()
                       {
                           BlogId = c.BlogId,
                           PostId = c.PostId,
                           FriendlyUrl = c.FriendlyUrl,
                           Caption = c.PostCaption,
                           PostTime = c.PostDateTime,
                           PostText = c.PostText
                       };
        }

        public Blog CreateBlog(string blogName)
        {
            Blog blog = new Blog { BlogName = blogName };
            // CreateBlog relies on AddBlog to set BlogId, so the returned blog carries the stored
            // row's id.
            AddBlog(blog);
            return blog;
        }

        public void AddBlog(Blog blog)
        {
            var db = new BlogDataContext();
            var row = new bmv_Blog { BlogName = blog.BlogName };
            db.bmv_Blogs.InsertOnSubmit(row);
            db.SubmitChanges();
            // Copies the row's BlogId back onto the caller's blog after SubmitChanges, so the
            // caller sees the id of the saved row.
            blog.BlogId = row.BlogId;
        }

        public void UpdateBlog(Blog blog)
        {
            var db = new BlogDataContext();
            // Single throws if no row, or more than one row, has this BlogId, so updating an
            // unknown blog fails instead of doing nothing.
            var row = db.bmv_Blogs.Single(c => c.BlogId == blog.BlogId);
            row.BlogName = blog.BlogName;
            db.SubmitChanges();
        }

        public void AddPost(Post post)
        {
            var db = new BlogDataContext();
            // Unlike AddBlog, PostId comes from the caller and nothing is read back after saving.
            db.bmv_Posts.InsertOnSubmit(new bmv_Post
            {
                PostId = post.PostId,
                BlogId = post.BlogId,
                PostCaption = post.Caption,
                PostDateTime = post.PostTime,
                FriendlyUrl = post.FriendlyUrl,
                PostText = post.PostText
            });
            db.SubmitChanges();
        }

        public void UpdatePost(Post post)
        {
            var db = new BlogDataContext();
            // Only the caption, time, URL and text are copied, and BlogId stays as stored, so an
            // update cannot move a post to another blog.
            var row = db.bmv_Posts.Single(c => c.PostId == post.PostId);
            row.PostCaption = post.Caption;
            row.PostDateTime = post.PostTime;
            row.FriendlyUrl = post.FriendlyUrl;
            row.PostText = post.PostText;
            db.SubmitChanges();
        }
    }
}
