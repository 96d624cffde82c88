/*
 * Converts objects to and from XML text through XmlSerializer, and strips namespace declarations
 * with a regex. The generic reader swallows every exception and returns default(T), so callers see
 * failure only as a null result, whereas the Type-based reader lets errors propagate.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace PelveVo.Util
{
    public static class Utilities
    {
        public static string XmlSerializeToString(object objectInstance)
        {
            var sb = new StringBuilder();
            using (TextWriter writer = new StringWriter(sb))
            {
                // Serializes by runtime type, so a derived instance writes its own members; a null
                // objectInstance throws NullReferenceException here.
                var serializer = new XmlSerializer(objectInstance.GetType());
                serializer.Serialize(writer, objectInstance);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Para enviar el body completa en el string en la poeracion
        /// </summary>
        /// <param name="sourceXML"></param>
        /// <returns></returns>
        public static string RemoveAllXmlns(string sourceXML)
        {
            // Example: <a xmlns="u" xmlns:p="v"> becomes <a  >; the lazy .*? stops at the first
            // closing quote, and element prefixes such as p:x are left in place.
            return Regex.Replace(sourceXML, @"xmlns(?::[\w.-]+)?="".*?""", "");
        }

        public static object XmlDeserializeFromString(string objectData, Type type)
        {
            using (StringReader stringReader = new StringReader(objectData))
            {
                var serializer = new XmlSerializer(type);

                return serializer.Deserialize(stringReader);
            }
        }

        public static T XmlDeserializeFromString<T>(string xml)
        {
            T returnValue = default(T);

            // The outer catch absorbs anything else, such as the ArgumentNullException from
            // StringReader when xml is null.
            try
            {
                using (StringReader stringReader = new StringReader(xml))
                {
                    // XmlSerializer reports malformed input and type problems as
                    // InvalidOperationException, which this inner catch absorbs, leaving
                    // default(T).
                    try
                    {
                        var serializer = new XmlSerializer(typeof(T));

                        returnValue = (T)serializer.Deserialize(stringReader);
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }
            catch
            {
            }

            return returnValue;
        }
    }
}
