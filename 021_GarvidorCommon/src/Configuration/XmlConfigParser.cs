/*
 * Parses XML text into a SettingsCollection built from every Setting element in the document,
 * naming each key after its enclosing elements. ParseConfig loads the document, resets the
 * settings field and lets LoadSettings fill it. Because that state lives in a field, one instance
 * handles one parse at a time.
 */
using System;
using System.IO;
using System.Xml;

namespace Garvidor.Common.Configuration
{
    public class XmlConfigParser : IConfigParser
    {
        #region IConfigParser Members

        const String myFileType = "xml";
        const String SettingElementXPath = "//Setting";
        const String NameAttribute = "Name";
        const String ValueAttribute = "Value";
        private SettingsCollection settings;

        public bool CanHandle(string fileType)
        {
            return fileType.Equals(myFileType, StringComparison.InvariantCultureIgnoreCase);
        }

        public SettingsCollection ParseConfig(TextReader configText)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the document are not
            // fetched.
            doc.XmlResolver = null;
            try
            {
                doc.Load(configText);
            }
            catch (XmlException ex)
            {
                throw new InvalidConfigurationException("Configuration file was not a valid XML document", ex);
            }
            
            settings = new SettingsCollection(); 

            LoadSettings(doc); 

            return settings;
        }

        private void LoadSettings(XmlDocument doc)
        {
            // The XPath matches Setting elements at any depth; element names are case-sensitive,
            // so "setting" is not matched.
            foreach (XmlElement node in doc.SelectNodes(SettingElementXPath))
            {
                if (!node.HasAttribute(NameAttribute) || !node.HasAttribute(ValueAttribute))
                {
                    throw new InvalidConfigurationException("Setting element found without Name/Value attributes");
                }
                
                string currentPath = node.GetAttribute(NameAttribute);

                XmlElement parent = (XmlElement)node.ParentNode;
                // The root's name is left out, so <Config><Db><Setting Name="Host"
                // Value="x"/></Db></Config> gives the key "Db.Host".
                while (parent != null && parent != doc.DocumentElement)
                {
                    currentPath = parent.Name + "." + currentPath;
                    
                    parent = (XmlElement)parent.ParentNode;
                }

                try
                {
                    // A repeated dotted name makes Add throw, which is reported as a configuration
                    // error; a Setting directly under the root keeps its bare Name.
                    settings.Add(currentPath, node.GetAttribute(ValueAttribute));
                }
                catch (ArgumentException ex)
                {
                    throw new InvalidConfigurationException("Duplicate value added: " + currentPath, ex);
                }
            }
        }

        #endregion
    }
}
