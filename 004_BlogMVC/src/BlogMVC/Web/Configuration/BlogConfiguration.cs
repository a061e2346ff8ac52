using System.Configuration;
using System.Web.Configuration;
using System.Web.UI.WebControls;
using System.Web;

namespace BlogMVC.Web.Configuration
{
    /// <summary>
    /// Holds the folder and naming settings for a site hosting several blogs. The three folder
    /// properties always return either "" or a path ending in "/", so callers can join them without
    /// adding separators.
    /// </summary>
    public class BlogConfiguration
    {
        private string _DefaultBlogName;

        public string DefaultBlogName
        {
            get { return _DefaultBlogName; }
            set { _DefaultBlogName = value; }
        }

        /// <summary>
        /// Default: ""
        /// Folder location that contains all other folders and file to run this idea. 
        /// Most common is the site root
        /// </summary>
        private string _RootDirectory = "";
        public string RootDirectory
        {
            // An unset or empty root yields "" instead of "/", so joined paths stay relative;
            // "site" becomes "site/", "site/" is left unchanged.
            get { return string.IsNullOrEmpty(_RootDirectory) ? "" : VirtualPathUtility.AppendTrailingSlash(_RootDirectory); }
            set { _RootDirectory = value; }
        }

        /// <summary>
        /// Default ""
        /// Location relative to the RootDirectory location that contains all 
        /// subfolder of blogs.
        /// The most common is "Blogs/" 
        /// </summary>
        private string _MultiBlogRootDirectory = "";
        public string MultiBlogRootDirectory
        {
            // Same rule as RootDirectory: "Blogs" is returned as "Blogs/", and null or "" is
            // returned as "".
            get { return string.IsNullOrEmpty(_MultiBlogRootDirectory) ? "" : VirtualPathUtility.AppendTrailingSlash(_MultiBlogRootDirectory); }
            set { _MultiBlogRootDirectory = value; }
        }


        /// <summary>
        /// Unlike the other folders this has a non-empty default, so the admin area resolves to
        /// "Blog/" until it is overridden.
        /// </summary>
        private string _BlogAdminRoot = "Blog/";

        public string BlogAdminRoot
        {
            get { return string.IsNullOrEmpty(_BlogAdminRoot) ? "" : VirtualPathUtility.AppendTrailingSlash(_BlogAdminRoot); }
            set { _BlogAdminRoot = value; }
        }

        /// <summary>
        /// Default: null
        /// The name of the default theme/skin to use
        /// </summary>
        private string _Theme;
        public string Theme
        {
            get { return _Theme; }
            set { _Theme = value; }
        }

        

        /// <summary>
        /// Default: null
        /// The base folder used by the view engine to find the rest 
        /// of the view file.
        /// A common value is "Views".
        /// </summary>
        private string _ViewRootFolder;

        public string ViewRootFolder
        {
            get { return _ViewRootFolder; }
            set { _ViewRootFolder = value; }
        }

    }
}
