using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Linq;
using System.Web.Mvc;
using BlogMVC;
using BlogMVC.Web.Controllers;

namespace BlogMVC.Tests.Controllers
{
    [TestClass]
    public class PostControllerTests
    {
        [TestMethod]
        public void Index() {
            // Arrange
            PostController controller = new PostController();

            // Act
            ViewResult result = controller.Index(1) as ViewResult;

            // Assert

            //Cast the the result object as a ViewResult which has a value specific to the 
            //controller's method that is called. In this case, the Index page.
            ViewDataDictionary viewData = result.ViewData;
            // Only checks that a view name was set; the view data for blog 1 is not inspected.
            Assert.IsNotNull(result.ViewName);
        }

    }
}
