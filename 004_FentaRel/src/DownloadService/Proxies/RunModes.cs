namespace FentaRel.DownloadService.Proxies {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Defines a possible FentaRel running modes.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/FentaRel.DataContracts")]
    [GeneratedCode("System.Xml", "4.0.30319.233")]
    public enum RunModes {
        /// <summary>
        /// Used for downloading and synchronizing files with dynamic service.
        /// </summary>
        Normal = 0,

        /// <summary>
        /// Downloads only one test file. Useful for testing a configuration parameters.
        /// </summary>
        Testing = 1,

        /// <summary>
        /// Downloads only one test file. Useful for testing a configuration parameters.
        /// </summary>
        TestingSmall = 2,

        /// <summary>
        /// Downloads only one test file. Useful for testing a configuration parameters.
        /// </summary>
        TestingLarge = 3
    }
}
