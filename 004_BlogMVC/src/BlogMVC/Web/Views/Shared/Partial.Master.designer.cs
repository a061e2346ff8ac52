namespace BlogMVC.Web.Views.Shared
{
    public partial class Partial
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder head;
        protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
