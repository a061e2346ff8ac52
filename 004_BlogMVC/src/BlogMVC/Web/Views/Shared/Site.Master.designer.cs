namespace BlogMVC.Web.Views.Shared
{
    public partial class Site
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
