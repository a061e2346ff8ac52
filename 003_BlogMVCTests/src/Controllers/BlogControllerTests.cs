using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Linq;
using System.Web.Mvc;
using BlogMVC;
using BlogMVC.Web.Controllers;


namespace BlogMVC.Tests.Controllers
{
    [TestClass]
    public class BlogControllerTests
    {
        [TestMethod]
        public void Index()
        {
            // Arrange
            BlogController controller = new BlogController();

            // Act
            ViewResult result = controller.Index() as ViewResult;

            // Assert

            //Cast the the result object as a ViewResult which has a value specific to the 
            //controller's method that is called. In this case, the Index page.
            ViewDataDictionary viewData = result.ViewData;
           // The controller has to set this exact title in ViewData, so a change to the wording
           // breaks the test.
           Assert.AreEqual("Blog MVC Front Page", viewData["Title"]);
           // Calls controller.Index() with no arguments, so it needs the action to set ViewName
           // itself; an empty name would leave this null.
           Assert.IsNotNull(result.ViewName);
           
        }
    }
}
