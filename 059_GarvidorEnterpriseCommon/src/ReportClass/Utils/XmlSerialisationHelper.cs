using System;
using System.Collections.Generic;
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

        private static readonly Dictionary<Type, Dictionary<string, XmlSerializer>> serializerCache = new Dictionary<Type, Dictionary<string, XmlSerializer>>();
        private static readonly object serializerCacheLock = new object();

        private static XmlSerializer GetSerializer(Type type, string xmlElementName, XmlAttributeOverrides overrides)
        {
            lock (serializerCacheLock)
            {
                Dictionary<string, XmlSerializer> byName;
                if (!serializerCache.TryGetValue(type, out byName))
                {
                    byName = new Dictionary<string, XmlSerializer>();
                    serializerCache.Add(type, byName);
                }
                string key = xmlElementName ?? string.Empty;
                XmlSerializer serializer;
                if (!byName.TryGetValue(key, out serializer))
                {
                    serializer = new XmlSerializer(type, overrides);
                    byName.Add(key, serializer);
                }
                return serializer;
            }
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

            XmlSerializer serializer = GetSerializer(obj.GetType(), xmlElementName, overrides);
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

            XmlSerializer serializer = GetSerializer(type, xmlElementName, overrides);
            object result = serializer.Deserialize(reader);
            #endregion

            return result;
        }
    }
}
