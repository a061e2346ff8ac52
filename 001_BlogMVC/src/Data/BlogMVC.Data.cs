/*
 * Maps two blog tables for LINQ to SQL queries and defines a base class that validates itself.
 * BlogDataContext exposes one table of blogs and one of posts, and each instance gets a new
 * connection built from configuration. ContentItem runs Castle validation on whatever derived
 * object calls Validate.
 */
using Castle.Components.Validator;
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using BlogMVC.Data.Models;

/// <summary>
/// The blog database, on the connection string "BlogMVC" through the factory that its provider
/// name registers.
/// </summary>
class BlogDataContext : DataContext
{
    public BlogDataContext() : base(CreateConnection()) { }

    public Table<bmv_Blog> bmv_Blogs { get { return GetTable<bmv_Blog>(); } }
    public Table<bmv_Post> bmv_Posts { get { return GetTable<bmv_Post>(); } }

    /// <summary>
    /// Reads the "BlogMVC" connection string entry and creates the connection through the factory
    /// for its provider name. The connection is not opened here; the DataContext opens it when a
    /// query runs.
    /// </summary>
    private static IDbConnection CreateConnection()
    {
        ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["BlogMVC"];
        DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
        connection.ConnectionString = settings.ConnectionString;
        return connection;
    }
}

namespace BlogMVC.Data.Models
{
    [Table(Name = "bmv_Blogs")]
    public class bmv_Blog
    {
        /// <summary>
        /// The database assigns BlogId, so it stays zero on a new object until changes are
        /// submitted.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int BlogId { get; set; }
        [Column(CanBeNull = false)]
        public string BlogName { get; set; }
    }

    [Table(Name = "bmv_Posts")]
    public class bmv_Post
    {
        /// <summary>
        /// Not database-generated, so the caller must set a Guid before insert or it stays
        /// Guid.Empty.
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public Guid PostId { get; set; }
        [Column]
        public int BlogId { get; set; }
        [Column(CanBeNull = false)]
        public string PostCaption { get; set; }
        [Column]
        public DateTime PostDateTime { get; set; }
        [Column]
        public string FriendlyUrl { get; set; }
        [Column]
        public string PostText { get; set; }
    }
}

namespace BlogMVC.Data
{
    public class ContentItem
    {
        /// <summary>
        /// Returns null when the object passes, otherwise the error summary; each call builds a
        /// fresh registry, so nothing is cached between calls.
        /// </summary>
        public ErrorSummary Validate()
        {
            var validateRunner = new ValidatorRunner(true, new CachedValidationRegistry());
            if (!validateRunner.IsValid(this))
                return validateRunner.GetErrorSummary(this);
            return null;
        }
    }
}
