using BlogMVC.Data;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace BlogMVC.Tests.Data
{
    [TestClass]
    public class BlogTests
    {
        public BlogTests()
        {
        }

        private TestContext testContextInstance;
        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }

        /// <summary>
        /// Checks that the constructor stores both of its arguments unchanged.
        /// </summary>
        [TestMethod]
        public void Blog_ShouldHave_RequiredFields() {

            //Arrange
            Blog blog = new Blog(1, "Blog Name");

            //Assert
            Assert.AreEqual(1, blog.BlogId);
            // The name has to match exactly, with no trimming or change of case.
            Assert.AreEqual("Blog Name", blog.BlogName);

        }

        [TestMethod]
        public void Blog_Name_IsValid() {
            //Arrange
            Blog blog = new Blog(1, "ABC");

            //Assert
            Assert.IsNotNull(blog.BlogName);
        }
    }
}
