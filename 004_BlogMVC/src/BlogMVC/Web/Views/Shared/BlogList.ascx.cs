/*
 * Strongly typed view user control whose Model is a list of Blog objects.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BlogMVC.Data;

namespace BlogMVC.Web.Views.Shared
{
    public partial class BlogList
        : System.Web.Mvc.ViewUserControl<IList<BlogMVC.Data.Blog>>
    {
        /// <summary>
        /// This empty handler adds nothing beyond the base view control's behaviour.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
