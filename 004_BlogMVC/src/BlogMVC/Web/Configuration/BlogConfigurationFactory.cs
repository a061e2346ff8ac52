#region Using Directives
using System.Linq;
using System.Configuration;
using BlogMVC.Exceptions;

#endregion

namespace BlogMVC.Web.Configuration
{
    /// <summary>
    /// Class that retrieves the blog configuration settings
    /// from the web.config file.
    /// </summary>
    public class BlogConfigurationFactory
    {

        /// <summary>
        /// Reads the blog configuration section from the
        /// web.config file. Throws if BlogAdminRoot and
        /// RootDirectory are the same.
        /// </summary>
        /// <returns>Returns the blog configuration</returns>
        public static BlogConfiguration GetConfiguration()
        {
            // *** This gets the right configuration sections
            // *** from the blog configuration in web.config
            BlogConfiguration config = (BlogConfiguration) ConfigurationManager.GetSection("BlogConfiguration");
          

            // Two unset values also count as equal and throw. If the section is missing, config is
            // null and this comparison fails first.
            if (config.BlogAdminRoot == config.RootDirectory)
                throw new BlogMVCException("Configuration BlogAdminRoot cannot be the same as Configuration RootDirectory");


            return config;
        }        
    }
}
