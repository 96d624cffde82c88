/*
 * Holds the outcome of one VIN lookup as plain get/set properties and converts it to a small XML
 * document and back. ToXml writes every property as a child element of a VINResult root, using
 * enum member names for ResultCode and MatchType. FromXml reads the same element names into an
 * existing instance, so the two methods must keep their element names in step. The file also
 * declares MatchTypeAttribute, which tags fields such as VINResultCode members with a match type.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// VIN lookup result data
    /// </summary>
    [Serializable]
    public class VINResult
    {
        public VINResult()
        {
            // A new result starts as OK, so a lookup that assigns no code, as for the service's
            // success code, reports OK.
            this.m_resultCode = VINResultCode.OK;
        }
        #region Fields

        private VINResultCode m_resultCode;
        private string m_message;
        private string m_vin;
        private string m_manufacturer;
        private string m_model;
        private string m_submodel;
        private string m_modelOptions;
        private string m_version;
        /// <summary>
        /// The constructor never sets this field, so it holds the enum's zero value until a caller
        /// assigns it.
        /// </summary>
        private Entities.MatchTypeEnum m_matchType;

        #endregion

        #region Properties

        public string Message
        {
            get { return m_message; }
            set { m_message = value; }
        }

        /// <summary>
        /// Result code
        /// </summary>
        public VINResultCode ResultCode
        {
            get { return m_resultCode; }
            set { m_resultCode = value; }
        }
        /// <summary>
        /// VIN Number
        /// </summary>
        public string VIN
        {
            get { return m_vin; }
            set { m_vin = value; }
        }
        //Manuf
        public string Manufacturer
        {
            get { return m_manufacturer; }
            set { m_manufacturer = value; }
        }
        //Description
        public string Model
        {
            get { return m_model; }
            set { m_model = value; }
        }

        //same as "SUBMODEL"
        public string SubModel
        {
            get { return m_submodel; }
            set { m_submodel = value; }
        }

        //OPTIONS 
        public string ModelOptions
        {
            get { return m_modelOptions; }
            set { m_modelOptions = value; }
        }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        public string Version
        {
            get { return m_version; }
            set { m_version = value; }
        }

        public Entities.MatchTypeEnum MatchType
        {
            get { return m_matchType; }
            set { m_matchType = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds the XML in a memory stream and returns it as a string, with an XML declaration
        /// naming UTF-8 and two-space indentation. Null or empty string properties are written as
        /// empty elements, so a property that was null comes back from FromXml as an empty string.
        /// </summary>
        public string ToXml()
        {
            using (Stream s = new MemoryStream())
            {
                XmlTextWriter writer = new XmlTextWriter(s, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;
                writer.IndentChar = ' ';

                //Write the XML
                writer.WriteStartDocument();
                writer.WriteStartElement("VINResult");

                writer.WriteElementString("Message", string.IsNullOrEmpty(Message) ? string.Empty : Message);
                // Writes the member name, for example NoModel, not the service code string held in
                // EnumMember; FromXml parses that same name back.
                writer.WriteElementString("ResultCode", ResultCode.ToString());
                writer.WriteElementString("VIN", string.IsNullOrEmpty(VIN) ? string.Empty : VIN);
                writer.WriteElementString("Manufacturer", string.IsNullOrEmpty(Manufacturer) ? string.Empty : Manufacturer);
                writer.WriteElementString("Model", string.IsNullOrEmpty(Model) ? string.Empty : Model);
                writer.WriteElementString("SubModel", string.IsNullOrEmpty(SubModel) ? string.Empty : SubModel);
                writer.WriteElementString("ModelOptions", string.IsNullOrEmpty(ModelOptions) ? string.Empty : ModelOptions);
                writer.WriteElementString("Version", string.IsNullOrEmpty(Version) ? string.Empty : Version);
                writer.WriteElementString("MatchType", MatchType.ToString());
                
                writer.WriteEndElement(); //close root

                // Pushes buffered output into the stream; without it the read below could miss the
                // end of the document.
                writer.Flush();

                //seek for beginning
                s.Seek(0, SeekOrigin.Begin);
                // The stream was rewound to its start so the reader sees the whole document, which
                // it decodes as UTF-8 to match the writer.
                StreamReader reader = new StreamReader(s);
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Loads the contents of the results from an xml string
        /// </summary>
        /// <param name="xml">The XML.</param>
        public void FromXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, DTDs and external entities named in the input are not fetched
            // while loading.
            doc.XmlResolver = null;
            // Malformed input makes LoadXml throw XmlException before any property is changed.
            doc.LoadXml(xml);

            // Takes the first VINResult element anywhere in the document; if there is none,
            // parentNode is null and the first SelectSingleNode call below throws
            // NullReferenceException.
            XmlNode parentNode = doc.SelectSingleNode("//VINResult");

            XmlNode node = null;
            // Each element is optional: a missing one leaves that property as it was, so loading
            // into an instance already in use can mix old and new values.
            if ((node = parentNode.SelectSingleNode("Message")) != null)
            {
                Message = node.InnerText;
            }

            if ((node = parentNode.SelectSingleNode("ResultCode")) != null)
            {
                // Enum.Parse is case-sensitive and also accepts a number string such as 1107. An
                // unknown or empty name throws ArgumentException partway through the load, with
                // the properties read before it already set.
                ResultCode = (VINResultCode)Enum.Parse(typeof(VINResultCode), node.InnerText);
            }

            if ((node = parentNode.SelectSingleNode("VIN")) != null)
            {
                VIN = node.InnerText;
            }

            if ((node = parentNode.SelectSingleNode("Manufacturer")) != null)
            {
                Manufacturer = node.InnerText;
            }

            if ((node = parentNode.SelectSingleNode("Model")) != null)
            {
                Model = node.InnerText;
            }

            if ((node = parentNode.SelectSingleNode("SubModel")) != null)
            {
                SubModel = node.InnerText;
            }

            if ((node = parentNode.SelectSingleNode("ModelOptions")) != null)
            {
                ModelOptions = node.InnerText;
            }

            if ((node = parentNode.SelectSingleNode("Version")) != null)
            {
                Version = node.InnerText;
            }
            if ((node = parentNode.SelectSingleNode("MatchType")) != null)
            {
                // Parsed under the same rules as ResultCode, so the name that ToXml wrote comes
                // back as the same member.
                MatchType = (Garvidor.Enterprise.Entities.MatchTypeEnum)Enum.Parse(typeof(Garvidor.Enterprise.Entities.MatchTypeEnum), node.InnerText);
            }
        }
        #endregion
    }

    /// <summary>
    /// Custom attribute for defining Match Type UI
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class MatchTypeAttribute : Attribute
    {
        private readonly Entities.MatchTypeEnum _matchType; 

        public Entities.MatchTypeEnum MatchType
        { 
            get
            { 
                return _matchType; 
            } 
        } 

        /// <summary>
        /// Stores the match type given where the attribute is applied; AllowMultiple is false, so a
        /// field carries at most one.
        /// </summary>
        public MatchTypeAttribute(Entities.MatchTypeEnum matchType)
        { 
            _matchType = matchType; 
        } 
    }
}
