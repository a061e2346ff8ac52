using System.Linq;

namespace BlogMVC.Data.Filters
{
    public static class BlogFilters
    {
        /// <summary>
        /// Applies a filter to the query 
        /// to only return a blog with a specific blog id
        /// </summary>
        /// <param name="qry">The query to filter</param>
        /// <param name="blogId">The blog id to filter on</param>
        /// <returns>A new query with the filter applied</returns>
        public static IQueryable<Blog> WithId(this IQueryable<Blog> qry, int blogId)
        {
            // Against a GetBlogs query this becomes SQL; an unknown id yields an empty result, not
            // an error.
            return qry.Where(p => p.BlogId == blogId);
        }

        public static IQueryable<Blog> WithName(this IQueryable<Blog> qry, string blogName)
        {
            return qry.Where(p => p.BlogName == blogName);
        }
    }
}
