using System.Collections;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using BlogMVC.Data;

namespace BlogMVC.Web.Views.Shared
{
    /// <summary>
    /// User control that renders a list of posts.
    /// </summary>
    public partial class PostList : ViewUserControl<IList<BlogMVC.Data.Post>>
    {
    }
}
