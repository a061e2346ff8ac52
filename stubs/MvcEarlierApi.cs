// Stand-in for the ASP.NET MVC APIs of an earlier version that MVC 3 lacks: HtmlHelper.RenderUserControl,
// object.UpdateFrom and ComponentController. The rendering is handed on to MVC 3's Html.Partial and the
// value conversion to MVC's own ValueProviderResult.
using System.Collections.Specialized;
using System.Globalization;
using System.Web.Mvc.Html;

namespace System.Web.Mvc
{
    public static class EarlierMvcExtensions
    {
        /// <summary>
        /// Renders the user control at virtualPath with data as its model and returns the markup.
        /// propertySettings is not applied: MVC 3 renders a control by its path and model only.
        /// </summary>
        public static string RenderUserControl(this HtmlHelper helper, string virtualPath, object data, object propertySettings)
        {
            return helper.Partial(virtualPath, data).ToHtmlString();
        }

        /// <summary>
        /// Sets the public properties of target that the form names; an empty field gives null where
        /// the property can hold null and leaves a property that can't unchanged.
        /// </summary>
        public static void UpdateFrom(this object target, NameValueCollection values)
        {
            foreach (var property in target.GetType().GetProperties())
            {
                string value = values[property.Name];
                if (value == null || !property.CanWrite)
                    continue;
                object converted = value.Length == 0 ? null : new ValueProviderResult(value, value, CultureInfo.CurrentCulture).ConvertTo(property.PropertyType);
                if (converted != null || !property.PropertyType.IsValueType || Nullable.GetUnderlyingType(property.PropertyType) != null)
                    property.SetValue(target, converted, null);
            }
        }
    }

    public abstract class ComponentController
    {
    }
}
