/*
 * Builds the route table from the blog configuration, prefixing the single-blog routes with
 * RootDirectory and the multi-blog routes with MultiBlogRootDirectory. Routes are tried in the
 * order they are added, so the archive and multi-blog patterns come before the
 * {controller}/{action}/{id} catch-all, which would otherwise match a URL like "blog/Archive/2008"
 * as controller, action and id.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Routing;
using BlogMVC.Web.Configuration;

namespace BlogMVC.Web.Route
{
    public class RouteManager
    {

        public static void RegisterRoutes(RouteCollection routes)
        {
            BlogConfiguration configuration = BlogConfigurationFactory.GetConfiguration();

            // The prefix is joined directly to the pattern, so a RootDirectory of "blog/" yields
            // "blog/Archive/{year}/{month}/{day}". The empty defaults let "blog/Archive" or
            // "blog/Archive/2008" match as well, and HomeController redirects to this route by
            // name.
            routes.MapRoute(
                "PostArchive",
                configuration.RootDirectory + "Archive/{year}/{month}/{day}",
                new
                {
                    controller = "Post",
                    action = "Archive",
                    year = "",
                    month = "",
                    day = "",

                }
            );

            // Four segments after Archive exceed PostArchive's pattern, so those URLs fall through
            // to this route; year, month and day have no defaults here and must all be present.
            routes.MapRoute("PostShow",
                configuration.RootDirectory + "Archive/{year}/{month}/{day}/{friendlyUrl}",
                new
                {
                    controller = "Post",
                    action = "Show",
                    friendlyUrl = ""
                }
            );


            //***  MULTIBLOG CONFIGURATION
            // *** Multiblog Item Routes
            routes.MapRoute(
                "MultiPostIndex",
                configuration.MultiBlogRootDirectory + "{blogName}/Index",
                new
                {
                    controller = "Post",
                    blogName = "",
                    action = "MultiIndex",
                    year = "",
                    month = "",
                    day = ""
                }  // Parameter defaults
            );

            // Same archive pattern as PostArchive, with the blog name as an extra leading segment.
            routes.MapRoute("MultiPostArchive",
                configuration.MultiBlogRootDirectory + "{blogName}/Archive/{year}/{month}/{day}",
                new
                {
                    controller = "Post",
                    blogName = "",
                    action = "MultiArchive",
                    year = "",
                    month = "",
                    day = ""
                }
            );

            // Lists blogs through BlogController.Index rather than the Post controller.
            routes.MapRoute("MultiBlogList",
                configuration.MultiBlogRootDirectory + "List",

                new
                {
                    controller = "Blog",
                    blogName = "",
                    action = "Index",
                    year = "",
                    month = "",
                    day = ""
                }
            );

            
            // global catch all using ID as extension
            routes.MapRoute(
                "Default",                                          // Route name
                "{controller}/{action}/{id}",                           // URL with parameters

                new
                {
                    controller = "Post",
                    action = "Index",
                    id = ""
                }  // Parameter defaults
            );
        }


    }
}
