/*
 * Sits between callers and an IBlogRepository, narrowing the repository's blog and post sequences
 * through BlogFilters and PostFilters and passing writes straight through. Each read fetches the
 * full sequence again and ends in Single, so a lookup matching no row or several throws instead of
 * returning null. Blog lookups attach that blog's posts to the returned Blog, and GetLatestPost
 * builds on the name lookup. The repository given to the constructor is the only state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BlogMVC.Data;
using BlogMVC.Data.DataAccess;
using BlogMVC.Data.Filters;

namespace BlogMVC.Services
{
    public class BlogService
    {
        /// <summary>
        /// Set once by the constructor and used by every method; it is never null after
        /// construction.
        /// </summary>
        IBlogRepository _repository = null;

        public BlogService(IBlogRepository repository)
        {
            _repository = repository;
            // A null repository fails here, at construction, rather than on the first read or
            // write.
            if (_repository == null)
                throw new InvalidOperationException("Repository cannot be null");
        }

        public IList<Blog> GetBlogs()
        {
            return _repository.GetBlogs().ToList();
        }

        public Blog GetBlog(int blogId)
        {
            // Single throws when the id matches no blog or several; posts are attached in the
            // order the repository returns them, unlike the name-based overloads.
            Blog b = BlogFilters.WithId(_repository.GetBlogs(), blogId).Single();
            IList<Post> posts = PostFilters.Having(_repository.GetBlogPosts(), blogId).ToList();
            b.Posts = posts; 
            return b; 
        }

        public Blog GetBlog(string blogName)
        {
            Blog blog = null; 
            IList<Post> posts;

            try
            {
                blog = BlogFilters.WithName(_repository.GetBlogs(), blogName).Single();
                // Posts are sorted by PostTime descending, so the newest comes first.
                posts = PostFilters.Having(_repository.GetBlogPosts(), blog.BlogId).OrderByDescending(p => p.PostTime).ToList();
                blog.Posts = posts;
            }
            catch (Exception ex) 
            {  throw ex; }

            return blog; 
        }

        public Blog GetBlog(string blogName, string year, string month, string day)
        {
            Blog blog = null;
            IList<Post> posts;

            try
            {
                blog = BlogFilters.WithName(_repository.GetBlogs(), blogName).Single();
                // The date parts go to the filter as strings, unparsed; the result is still sorted
                // newest first.
                posts = PostFilters.Having(_repository.GetBlogPosts(), blog.BlogId, year, month, day).OrderByDescending(p => p.PostTime).ToList();
                blog.Posts = posts;
            }
            catch (Exception ex) 
            {  throw ex; }

            return blog;
        }

        /// <summary>
        /// Get a single post. 
        /// Either by GUID primary key, or friendly url composite key.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Post GetPost(Guid id)
        {
            Post p = PostFilters.WithId(_repository.GetBlogPosts(), id).Single();
            return p; 
        }

        public Post GetPost(int year, int month, int day, string friendlyUrl)
        {
            // Throws ArgumentOutOfRangeException for a date that cannot exist, such as month 13 or
            // day 30 of month 2, before the repository is queried.
            DateTime postDate = new DateTime(year, month, day);
            Post p = PostFilters.WithPostDateAndFriendlyUrl(_repository.GetBlogPosts(), postDate, friendlyUrl).Single();
            return p;
        }

        public Blog CreateBlog(string blogName)
        {
            return _repository.CreateBlog(blogName);
        }

        /// <summary>
        /// Insert a new row into the Blog table
        /// </summary>
        /// <param name="blog"></param>
        public void AddBlog(Blog blog)
        {
            _repository.AddBlog(blog); 
        }

        public void UpdateBlog(Blog blog)
        {
            _repository.UpdateBlog(blog); 
        }

        /// <summary>
        /// Insert a new row into the Post table
        /// </summary>
        /// <param name="post"></param>
        public void AddPost(Post post)
        {
            _repository.AddPost(post); 
        }

        public void UpdatePost(Post post)
        {
            _repository.UpdatePost(post);
        }

        /// <summary>
        /// Get the latest post of the named blog. 
        /// </summary>
        /// <param name="blogName"></param>
        /// <returns></returns>
        public Post GetLatestPost(string blogName)
        { 
            // we need the blog and all it's posts.
            Blog blog = GetBlog(blogName);
            // GetBlog has already thrown unless exactly one blog has this name, and the posts
            // passed here are sorted newest first.
            return PostFilters.Latest(blog.Posts.AsQueryable());
        }
    }
}
