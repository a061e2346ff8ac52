/*
 * Splits a slash-separated path into its segments and pads with nulls up to four entries;
 * "2008/07" gives ["2008","07",null,null], while five or more segments are all kept.
 */
using System;
using System.Linq; 
using System.Web;
using System.Collections;

namespace BlogMVC.Web.Helpers
{
    public class PostHelper
    {

        public static string[] GetBlogParams(string blogParams)
        {
            string[] blogArgs = blogParams.Split('/');

            ArrayList argList = new ArrayList(4);
            foreach (string arg in blogArgs)
                argList.Add(arg);

            for (int i = argList.Count; i < 4; i++)
                argList.Add(null);

            return (string[])argList.ToArray(typeof(string));
        }
    
    }
}
