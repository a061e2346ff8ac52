using System.Linq;
using BlogMVC.Data;

namespace BlogMVC.Data.DataAccess
{
    public class SqlBlogRepository : IBlogRepository
    {
        public IQueryable<Blog> GetBlogs()
        {
            var db = new BlogDataContext();
            // Deferred: SQL runs only when enumerated, so filters like WithId added first still
            // execute in the database.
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
            // Projected into plain Post objects, so results are not change-tracked.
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
    }
}
