/*
 * Exposes the five values of an end-of-day parameters XML document as typed properties. Each value
 * is read or written through the base class's ReadParameter and WriteParameter at a fixed XPath
 * under the Params element. The parameterless constructor starts from a skeleton with every
 * element present but empty, and the other constructor takes caller-supplied XML. Getters convert
 * the stored text back to string, int, Guid or DateTime, and setters store the string form.
 */
using System;
using System.Xml.XPath;

namespace Garvidor.Architectural.LorbeRex.Exporters
{
    /// <summary>
    /// Wrapper for a XML based parameters (extraParametersXml variety) used for populating
    /// the MIPropertyEndOfDayMessageEnvelope.
    /// Here is an example of a of the xml string represented by this class.
    /// <Params>
    ///     <DataFormatVersion>VERSION</DataFormatVersion>
    ///     <Version>
    ///         <BatchID>A3D7E4ED-F194-44FA-8974-5A96D274B6F8</BatchID>
    ///         <DataDate>2007-09-25T00:00:00</DataDate>
    ///         <NumberExported>0</NumberExported>
    ///         <NumberErrors>0</NumberErrors>
    ///     </Version>
    /// </Params>
    /// </summary>
    public class MIPropertyEndOfDayEnvelopeParameters : MessageEnvelopeHeaderParameterWrapper
    {
        /// <summary>
        /// Skeleton holding every element addressed by the XPath constants below; the parameterless
        /// constructor uses it.
        /// </summary>
        private const string EMPTY_CONTENT = @"<Params><DataFormatVersion/><Version><BatchID/><DataDate/><NumberExported/><NumberErrors/></Version></Params>";

        private const string XPATH_DATA_FORMAT_VERSION = @"Params/DataFormatVersion";
        private const string XPATH_VERSION_BATCHID = @"Params/Version/BatchID";
        private const string XPATH_VERSION_DATADATE = @"Params/Version/DataDate";
        private const string XPATH_VERSION_NUMEXPORTED = @"Params/Version/NumberExported";
        private const string XPATH_VERSION_NUMERRORS = @"Params/Version/NumberErrors";

        public MIPropertyEndOfDayEnvelopeParameters()
            : base(EMPTY_CONTENT)
        {}

        public MIPropertyEndOfDayEnvelopeParameters(string extraParametersXml)
            : base(extraParametersXml)
        { }

        public string DataFormatVersion
        {
            get { return ReadParameter(XPATH_DATA_FORMAT_VERSION, string.Empty); }
            set 
            {
                // Empty is rejected as well as null, and both raise ArgumentNullException.
                if (string.IsNullOrEmpty(value)) { throw new ArgumentNullException("DataFormatVersion"); }
                WriteParameter(XPATH_DATA_FORMAT_VERSION, value);
            }
        }

        public int NumberOfExports
        {
            // "0" is passed as the fallback. Stored text that is not a whole number makes
            // Convert.ToInt32 throw FormatException.
            get { return Convert.ToInt32(ReadParameter(XPATH_VERSION_NUMEXPORTED, "0")); }
            set { WriteParameter(XPATH_VERSION_NUMEXPORTED, value.ToString()); }
        }

        public int NumberOfErrors
        {
            get { return Convert.ToInt32(ReadParameter(XPATH_VERSION_NUMERRORS, "0")); }
            set { WriteParameter(XPATH_VERSION_NUMERRORS, value.ToString()); }
        }

        public Guid VersionBatchId
        {
            // Stored text must be in a form the Guid constructor accepts, otherwise it throws
            // FormatException.
            get { return new Guid(ReadParameter(XPATH_VERSION_BATCHID, Guid.Empty.ToString())); }
            set { WriteParameter(XPATH_VERSION_BATCHID, value.ToString()); }
        }

        public DateTime DataDate
        {
            // The fallback passed is the current local time in sortable "s" form, which
            // DateTime.Parse can read back.
            get { return DateTime.Parse(ReadParameter(XPATH_VERSION_DATADATE, DateTime.Now.ToString("s"))); }
            // Written in sortable "s" form with no time zone or fractional seconds. For example,
            // 3:05 pm on some day becomes yyyy-MM-ddT15:05:00, which the getter's DateTime.Parse
            // reads back.
            set { WriteParameter(XPATH_VERSION_DATADATE, value.ToString("s"));}
        }
    }
}
