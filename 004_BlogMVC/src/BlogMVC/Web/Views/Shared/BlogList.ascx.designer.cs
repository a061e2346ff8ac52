namespace BlogMVC.Web.Views.Shared {
    
    
    /// <summary>
    /// BlogList class.
    /// </summary>
    /// <remarks>
    /// Auto-generated partial class. Modifications should be made to the 
    /// .ascx.cs file.
    /// </remarks>
    public partial class BlogList {
    }
}
