namespace FentaRel.DownloadService.Proxies {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Defines a service response codes.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/FentaRel.DataContracts")]
    [GeneratedCode("System.Xml", "4.0.30319.233")]
    public enum MessageCodes {
        /// <summary>
        /// Successfully executed operation.
        /// </summary>
        Ok = 0,

        /// <summary>
        /// Service catch an exception while performing an operation.
        /// </summary>
        Exception = 1,

        /// <summary>
        /// Defines that a request not contains any values.
        /// </summary>
        FilesNotFound = 2,

        /// <summary>
        /// Defines that an after download computed CheckSum not matches to origin checksum file.
        /// </summary>
        InvalidHashCode = 3
    }
}
