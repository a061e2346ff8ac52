/*
 * Holds a blog's id and name as a ContentItem; the public Posts list is left unset by both
 * constructors.
 */
using System.Collections.Generic;

namespace BlogMVC.Data
{
    public class Blog : ContentItem
    {
        public IList<Post> Posts;
        public int BlogId { get; set; }
        public string BlogName { get; set; }

        public Blog() { }

        public Blog(int blogId, string blogName)
        {
            BlogId = blogId;
            BlogName = blogName;
        }
    }
}
