/*
 * Declares an empty view page class that adds nothing to ViewPage's behavior.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BlogMVC.Data.Models;
using System.Web.Mvc;

namespace BlogMVC.Web.Views.Post
{
    public class Index : System.Web.Mvc.ViewPage
    {
    }
}
