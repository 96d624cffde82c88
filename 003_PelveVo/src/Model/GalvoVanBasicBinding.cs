/*
 * Maps an XML description of a basic HTTP binding onto classes that XmlSerializer can fill. A
 * binding element carries its settings as attributes and has two child elements: readerQuotas, and
 * security, which holds transport and message children. Every attribute is kept as a string, so an
 * attribute absent from the XML stays null rather than taking a typed default.
 * PushSubscriptorHelper parses only the non-empty values into booleans, TimeSpans and WCF enums
 * when it builds a BasicHttpBinding, so a badly formatted value fails at that point rather than
 * during deserialization.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace PelveVo.Model
{
    /// <summary>
    /// Root element binding: readerQuotas and security are child elements, and every other setting
    /// is an attribute of binding itself.
    /// </summary>
    [Serializable]
    [XmlRoot("binding")]
    public class GalvoVanBasicBinding
    {
        [XmlElement("readerQuotas")]
        public GalvoVanBasicReaderQuotas ReaderQuotas { get; set; }

        [XmlElement("security")]
        public GalvoVanBasicSecurity Security { get; set; }

        /// <summary>
        /// Read later with Convert.ToBoolean, so "true" or "False" work while "1" throws
        /// FormatException when the binding is built.
        /// </summary>
        [XmlAttribute(AttributeName = "allowCookies")]
        public string AllowCookies { get; set; }

        [XmlAttribute(AttributeName = "bypassProxyOnLocal")]
        public string BypassProxyOnLocal { get; set; }

        /// <summary>
        /// Timeout strings go through TimeSpan.Parse: "00:01:00" is one minute, but a bare "5"
        /// means five days.
        /// </summary>
        [XmlAttribute(AttributeName = "closeTimeout")]
        public string CloseTimeout { get; set; }

        [XmlAttribute(AttributeName = "envelopeVersion")]
        public string EnvelopeVersion { get; set; }

        [XmlAttribute(AttributeName = "hostNameComparisonMode")]
        public string HostNameComparisonMode { get; set; }

        [XmlAttribute(AttributeName = "maxBufferPoolSize")]
        public string MaxBufferPoolSize { get; set; }

        [XmlAttribute(AttributeName = "maxBufferSize")]
        public string MaxBufferSize { get; set; }

        [XmlAttribute(AttributeName = "maxReceivedMessageSize")]
        public string MaxReceivedMessageSize { get; set; }

        [XmlAttribute(AttributeName = "messageEncoding")]
        public string MessageEncoding { get; set; }

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }

        [XmlAttribute(AttributeName = "openTimeout")]
        public string OpenTimeout { get; set; }

        [XmlAttribute(AttributeName = "proxyAddress")]
        public string ProxyAddress { get; set; }

        [XmlAttribute(AttributeName = "receiveTimeout")]
        public string ReceiveTimeout { get; set; }

        [XmlAttribute(AttributeName = "sendTimeout")]
        public string SendTimeout { get; set; }

        [XmlAttribute(AttributeName = "textEncoding")]
        public string TextEncoding { get; set; }

        [XmlAttribute(AttributeName = "transferMode")]
        public string TransferMode { get; set; }

        [XmlAttribute(AttributeName = "useDefaultWebProxy")]
        public string UseDefaultWebProxy { get; set; }
    }

    [XmlRoot("readerQuotas")]
    public class GalvoVanBasicReaderQuotas
    {
        [XmlAttribute(AttributeName = "maxArrayLength")]
        public string MaxArrayLength { get; set; }

        [XmlAttribute(AttributeName = "maxBytesPerRead")]
        public string MaxBytesPerRead { get; set; }

        [XmlAttribute(AttributeName = "maxDepth")]
        public string MaxDepth { get; set; }

        [XmlAttribute(AttributeName = "maxNameTableCharCount")]
        public string MaxNameTableCharCount { get; set; }

        [XmlAttribute(AttributeName = "maxStringContentLength")]
        public string MaxStringContentLength { get; set; }
    }

    [XmlRoot("transport")]
    public class GalvoVanBasicTransport
    {
        [XmlAttribute(AttributeName = "clientCredentialType")]
        public string ClientCredentialType { get; set; }

        [XmlAttribute(AttributeName = "proxyCredentialType")]
        public string ProxyCredentialType { get; set; }

        [XmlAttribute(AttributeName = "realm")]
        public string Realm { get; set; }
    }

    [XmlRoot("message")]
    public class GalvoVanBasicMessage
    {
        [XmlAttribute(AttributeName = "algorithmSuite")]
        public string AlgorithmSuite { get; set; }

        [XmlAttribute(AttributeName = "clientCredentialType")]
        public string ClientCredentialType { get; set; }
    }

    /// <summary>
    /// Mode must name a BasicHttpSecurityMode member with exact casing because it is read with a
    /// case-sensitive Enum.Parse; transport and message are optional children.
    /// </summary>
    [XmlRoot("security")]
    public class GalvoVanBasicSecurity
    {
        [XmlAttribute(AttributeName = "mode")]
        public string Mode { get; set; }

        [XmlElement("transport")]
        public GalvoVanBasicTransport Transport { get; set; }

        [XmlElement("message")]
        public GalvoVanBasicMessage Message { get; set; }
    }
}
