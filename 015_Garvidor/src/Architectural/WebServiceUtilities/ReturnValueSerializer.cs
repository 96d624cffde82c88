/*
 * Converts a ReturnValue to and from XML shaped as a returnvalue element holding one value element
 * per key. Each value element carries the key in a name attribute and the text in a value
 * attribute. Serialize(ResultPopulator) runs caller code that fills a ReturnValue and turns any
 * exception it throws into the three exception entries. On the receiving side, GetException or
 * PropagateException turn those entries back into a RemoteException.
 */
using System;
using System.IO;
using System.Xml;

namespace Garvidor.Architectural.WebServiceUtilities
{
    public class ReturnValueSerializer
    {
        private const string ValueElementName = "value";
        private const string KeyAttributeName = "name";
        private const string ValueAttributeName = "value";
        private const string RootElementName = "returnvalue";

        public ReturnValue Deserialize(string result)
        {
            var ret = new ReturnValue();

            using (var reader = new StringReader(result))
            {
                var document = new XmlDocument();
                // With no resolver, external entities and DTDs referenced by the text are not
                // fetched.
                document.XmlResolver = null;
                document.Load(reader);
                
                // Matches value elements at any depth. When a name repeats, the later element
                // overwrites the earlier one.
                foreach (XmlElement element in document.GetElementsByTagName(ValueElementName))
                {
                    string key = element.GetAttribute(KeyAttributeName);
                    // A missing value attribute restores a null, mirroring Serialize, which omits
                    // the attribute for null values.
                    ret[key] = element.HasAttribute(ValueAttributeName)?element.GetAttribute("value"):null;
                }
            }
            return ret;
        }

        public string Serialize(ReturnValue result)
        {
            var stringWriter = new StringWriter();
            var outXml = new XmlTextWriter(stringWriter);

            outXml.WriteStartDocument();
            outXml.WriteStartElement(RootElementName);

            foreach (string key in result.Keys)
            {
                outXml.WriteStartElement(ValueElementName);
                outXml.WriteAttributeString(KeyAttributeName, key);
                string value = result[key];
                if (value != null)
                {
                    outXml.WriteAttributeString(ValueAttributeName, value);
                }
                outXml.WriteEndElement();
            }

            outXml.WriteEndElement();
            outXml.WriteEndDocument();
            
            return stringWriter.ToString();
        }

        public string Serialize(ResultPopulator populator)
        {
            var result = new ReturnValue();
            try
            {
                // Entries set before an exception stay in the result alongside the exception
                // entries.
                populator(result);
            }
            catch (Exception e)
            {
                SetException(result, e);
            }

            return Serialize(result);
        }

        public virtual void SetException(ReturnValue result, Exception exception)
        {
            result[ReturnValue.ExceptionMessageKey] = exception.Message;
            // Setting ExceptionType is what makes Success false on the receiving side.
            result[ReturnValue.ExceptionTypeKey] = exception.GetType().FullName;
            result[ReturnValue.ExceptionDescriptionKey] = exception.ToString();
        }

        public Exception GetException(ReturnValue result)
        {
            return result.Success ? null : CreateException(result);
        }

        /// <summary>
        /// Expects all three entries that SetException writes; a missing one makes the indexer
        /// throw KeyNotFoundException.
        /// </summary>
        protected virtual Exception CreateException(ReturnValue result)
        {
            return new RemoteException(result[ReturnValue.ExceptionMessageKey], result[ReturnValue.ExceptionTypeKey], result[ReturnValue.ExceptionDescriptionKey]);
        }

        public void PropagateException(ReturnValue result)
        {
            if (!result.Success)
            {
                throw GetException(result);
            }
        }
    }

    public delegate void ResultPopulator(ReturnValue result);
}
