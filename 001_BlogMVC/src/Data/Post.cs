/*
 * A blog post's stored fields; the two-argument constructor sets only the owning blog and caption,
 * leaving id, time, URL and text for callers to set.
 */
using System;

namespace BlogMVC.Data
{
    public class Post : ContentItem
    {
        public Guid PostId { get; set; }
        public int BlogId { get; set; }
        public string Caption { get; set; }
        public DateTime PostTime { get; set; }
        public string FriendlyUrl { get; set; }
        public string PostText { get; set; }

        public Post() { }

        public Post(int blogId, string caption)
        {
            BlogId = blogId;
            Caption = caption;
        }
    }
}
