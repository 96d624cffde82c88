using System;
using System.Xml;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Common.ReportClass.Utils
{
    //Summary
    //  HelperClass for Xml Serialisation
    public abstract class XmlSerialisationHelper
    {
        /// <summary>
        //  Private Constructor
        //  Defeat some behaviour in [VisualStudio/StyleCop/ReSharper/NDepend]
        /// </summary>
        private XmlSerialisationHelper()
        {
        }

        // <summary>
        //  Overrides the Root Element name to the specified name
        // </summary>
        public static XmlAttributeOverrides CreateXmlRootOverride(Type type, string xmlElementName)
        {
            XmlAttributeOverrides overrides = new XmlAttributeOverrides();
            XmlAttributes root = new XmlAttributes
                                     {
                                         XmlRoot = new XmlRootAttribute(xmlElementName)
                                     };
            overrides.Add(type, root);
            return overrides;
        }
        /// <summary>
        ///	Serialises the object using the specified XmlWriter,
        ///	creates attribute overrides with the specified root xml
        ///	xml element name.
        /// </summary>
        public static void SerialiseObject(object obj, string xmlElementName, XmlWriter writer)
        {
            XmlAttributeOverrides overrides = CreateXmlRootOverride(obj.GetType(), xmlElementName);

            XmlSerializer serializer = new XmlSerializer(obj.GetType(), overrides);
            serializer.Serialize(writer, obj);
        }

        /// <summary>
        /// Deserilaises the specified stream into the specified object type.
        /// </summary>
        /// <param name="type">The <see cref="Object"/> to deserialise</param>
        public static object DeserialiseObject(Type type, string xmlElementName, XmlReader reader)
        {
            #region Attempt to Deserialise the stream as a {obj} class
            XmlAttributeOverrides overrides = CreateXmlRootOverride(type, xmlElementName);

            XmlSerializer serializer = new XmlSerializer(type, overrides);
            object result = serializer.Deserialize(reader);
            #endregion

            return result;
        }
    }
}
