using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Linq;
using System.Web.Mvc;
using BlogMVC;
using BlogMVC.Web.Controllers;

namespace BlogMVC.Tests.Controllers
{
    [TestClass]
    public class HomeControllerTest
    {
        [TestMethod]
        public void Index()
        {
            // Arrange
            HomeController controller = new HomeController();

            // Act
            ViewResult result = controller.Index(null) as ViewResult;

            // Assert

            //Cast the the result object as a ViewResult which has a value specific to the 
            //controller's method that is called. In this case, the Index page.
            ViewDataDictionary viewData = result.ViewData;
            // Both strings have to match the controller's ViewData values exactly.
            Assert.AreEqual("Home Page", viewData["Title"]);
            Assert.AreEqual("Welcome to Blog MVC.NET", viewData["Message"]);
        }

        [TestMethod]
        public void About()
        {
            // Arrange
            HomeController controller = new HomeController();

            // Act
            ViewResult result = controller.About() as ViewResult;

            // Assert

            ViewDataDictionary viewData = result.ViewData;
            // Only the title is checked for the About page, and a result that is not a ViewResult
            // fails on null here.
            Assert.AreEqual("About Page", viewData["Title"]);
        }

        [TestMethod]
        public void Index_WithBlogParams_RedirectsToTheArchive()
        {
            var result = (RedirectToRouteResult)new HomeController().Index("2008/10");

            Assert.AreEqual("PostArchive", result.RouteName);
            Assert.AreEqual("2008", result.RouteValues["year"]);
            Assert.AreEqual("10", result.RouteValues["month"]);
        }
    }
}
