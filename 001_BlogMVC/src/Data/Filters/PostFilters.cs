using System;
using System.Linq;

namespace BlogMVC.Data.Filters
{
    public static class PostFilters
    {
        public static IQueryable<Post> Having(this IQueryable<Post> qry, int blogId)
        {
            return qry.Where(p => p.BlogId == blogId);
        }

        /// <summary>
        /// The posts of a blog in a year, a month of it or a day of it; an empty year, month or day
        /// means no narrowing at that level. Dates are compared as a range, so that the database
        /// needs no date functions.
        /// </summary>
        public static IQueryable<Post> Having(this IQueryable<Post> qry, int blogId, string year, string month, string day)
        {
            qry = qry.Having(blogId);
            if (string.IsNullOrEmpty(year))
                return qry;

            DateTime start = new DateTime(int.Parse(year), 1, 1);
            DateTime end = start.AddYears(1);
            if (!string.IsNullOrEmpty(month))
            {
                start = start.AddMonths(int.Parse(month) - 1);
                end = start.AddMonths(1);
                if (!string.IsNullOrEmpty(day))
                {
                    start = start.AddDays(int.Parse(day) - 1);
                    end = start.AddDays(1);
                }
            }
            return qry.Where(p => p.PostTime >= start && p.PostTime < end);
        }

        public static IQueryable<Post> WithId(this IQueryable<Post> qry, Guid postId)
        {
            return qry.Where(p => p.PostId == postId);
        }

        public static IQueryable<Post> WithPostDateAndFriendlyUrl(this IQueryable<Post> qry, DateTime postDate, string friendlyUrl)
        {
            DateTime start = postDate.Date;
            DateTime end = start.AddDays(1);
            return qry.Where(p => p.PostTime >= start && p.PostTime < end && p.FriendlyUrl == friendlyUrl);
        }

        public static Post Latest(this IQueryable<Post> qry)
        {
            return qry.OrderByDescending(p => p.PostTime).FirstOrDefault();
        }
    }
}
