/*
 * Gives a controller a ControllerContext whose Request.Form is a supplied collection, so actions
 * that read the posted form can run without a web server. Only Request and Form are overridden;
 * any other member falls to HttpContextBase or HttpRequestBase, whose defaults throw
 * NotImplementedException.
 */
using System.Collections.Specialized;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace BlogMVC.Tests.Controllers
{
    /// <summary>
    /// A request that posts the given form fields to a controller.
    /// </summary>
    public class FormContext : HttpContextBase
    {
        private readonly HttpRequestBase _request;

        private FormContext(NameValueCollection form)
        {
            _request = new FormRequest(form);
        }

        public override HttpRequestBase Request { get { return _request; } }

        public static T Post<T>(T controller, NameValueCollection form) where T : Controller
        {
            // The RouteData is empty, so the action sees no route values.
            controller.ControllerContext = new ControllerContext(new FormContext(form), new RouteData(), controller);
            return controller;
        }

        private class FormRequest : HttpRequestBase
        {
            private readonly NameValueCollection _form;

            public FormRequest(NameValueCollection form)
            {
                _form = form;
            }

            public override NameValueCollection Form { get { return _form; } }
        }
    }
}
