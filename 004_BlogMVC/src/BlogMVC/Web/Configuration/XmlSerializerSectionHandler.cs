#region Using Directives
using System;
using System.Linq;
using System.Configuration;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
#endregion

namespace BlogMVC.Web.Configuration
{
    /// <summary>
    /// Configuration file section handler that deserializes custom
    /// configuration sections defined in the web.config file into
    /// the type named by the section's type attribute.
    /// </summary>
    public class XmlSerializerSectionHandler : IConfigurationSectionHandler
    {
        /// <summary>
        /// Reads the type name from the section's type attribute and
        /// deserializes the section into an instance of that type.
        /// </summary>
        /// <param name="parent">Unused</param>
        /// <param name="configContext">Unused</param>
        /// <param name="section">The XmlNode section that we will use to pull
        /// the type name value from (i.e. the @type) which is then used to 
        /// deserialize the XmlNode into an object of that type.</param>
        /// <returns></returns>
        public object Create(object parent, object configContext, XmlNode section)
        {            
            // Handles a section whose type attribute names the class to build. For example, a
            // BlogConfiguration element is turned into a BlogConfiguration object.
            XPathNavigator nav = section.CreateNavigator();
            string typename = (string) nav.Evaluate("string(@type)");       
            // The name must be assembly-qualified unless the type lives in the calling assembly or
            // mscorlib. An unknown name gives null, and the serializer constructor then throws.
            Type t = Type.GetType(typename);

            XmlSerializer ser = new XmlSerializer(t);            
            
            // The element name must match the root the serializer expects for the type. The type
            // attribute is not a member of that type.
            return  ser.Deserialize( new XmlNodeReader(section) );
            
        }
    }
}
