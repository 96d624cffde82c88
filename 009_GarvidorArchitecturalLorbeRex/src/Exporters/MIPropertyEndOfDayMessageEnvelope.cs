/*
 * Holds the end-of-day message's header values as typed properties, backed both by private fields
 * and by the envelope's header pairs keyed on the $-prefixed tokens. Each setter updates the field
 * and also writes the header through AddHeader. The getters for format version, batch id and date
 * consult the header only while their field still holds its unset value. The two counters instead
 * re-read the header on every get, and a non-empty header value overwrites the field.
 */
using System;

namespace Garvidor.Architectural.LorbeRex.Exporters
{
    /// <summary>
    /// This message envelope repesents the following data...
    /// 
    /// MSG TYPE: MI_PROPERTY_ENDOFDAY
    /// BODY:
    /// <MI_PROPERTY_ENDOFDAY>
    ///     <VERSION>
    ///         <BATCHID></BATCHID>
    ///         <DATADATE></DATADATE>
    ///         <NUMEXPORTED></NUMEXPORTED>
    ///         <NUMERRORS></NUMERRORS>
    ///     </VERSION>
    /// </MI_PROPERTY_ENDOFDAY>
    /// </summary>
	[MsgTypeIdentifier("MSGTYPE_MI_PROPERTY_ENDOFDAY")]
    public class MIPropertyEndOfDayMessageEnvelope : MessageEnvelope
    {
        //** NOTE: These tokens are used for header parameters in the IMessageEnvelope config file.
        public const string MSG_MIP_DATA_FORMAT_VERSION_TOKEN =     @"$DataFormatVersion";
        /// <summary>
        /// These tokens are the keys used with both HeaderPairs and AddHeader, so a getter only
        /// finds what a setter stored under the same token.
        /// </summary>
        public const string MSG_MIP_VERSION_BATCH_ID_TOKEN =        @"$VersionBatchID";
        public const string MSG_MIP_VERSION_DATADATE_TOKEN =        @"$DataDate";
        public const string MSG_MIP_NUMBER_EXPORTED_TOKEN =         @"$NumberExported";
        public const string MSG_MIP_NUMBER_ERRORS_TOKEN =           @"$NumberErrors";

        //** Minimum set of properties that we need to support.
        private string m_dataFormatVersion;
        /// <summary>
        /// Guid.Empty, DateTime.MinValue and a null or empty string act as "not yet set" markers
        /// that send the getters to the header.
        /// </summary>
        private Guid m_versionBatchId;
        private DateTime m_DataDate;
        private int m_NumberOfErrors;             //** Specifies the number of estimates that were sent with an error.
        private int m_NumberOfExports;             //** Indicates the number of Estimates that where sent successfully.

        /// <summary>
        /// Initialises an instance of MIPropertyEnvelope.
        /// </summary>
        /// <param name="envelopeTemplate">If specified this template is used when constructing output envelops.</param>
        public MIPropertyEndOfDayMessageEnvelope(string envelopeTemplate) : base(envelopeTemplate)
        {
            // MinValue is the marker the DataDate getter tests. The counters start at 0 and keep
            // that value only while their headers are null or empty.
            m_DataDate = DateTime.MinValue;
            m_NumberOfErrors = 0;
            m_NumberOfExports = 0;
        }

        public string DataFormatVersion
        {
            get 
            {
                // Once the field is non-empty the header is no longer consulted, so a later header
                // change made without this setter is not seen.
                if (string.IsNullOrEmpty(m_dataFormatVersion))
                {
                    string val = this.HeaderPairs[MSG_MIP_DATA_FORMAT_VERSION_TOKEN];
                    m_dataFormatVersion = val;
                }
                return m_dataFormatVersion;
            }
            set 
            {
                // Empty is rejected as well as null, and both raise ArgumentNullException.
                if (string.IsNullOrEmpty(value)) { throw new ArgumentNullException("DataFormatVersion"); }

                m_dataFormatVersion = value;
                AddHeader(MSG_MIP_DATA_FORMAT_VERSION_TOKEN, value, false);
            }
        }

        public Guid VersionBatchId
        {
            get 
            {
                // Setting the property to Guid.Empty puts the getter back into header lookup.
                // Header text that is not a valid Guid makes the Guid constructor throw.
                if (Guid.Empty.CompareTo(m_versionBatchId) == 0)
                {
                    string val = this.HeaderPairs[MSG_MIP_VERSION_BATCH_ID_TOKEN];
                    if (!string.IsNullOrEmpty(val))
                    {
                        m_versionBatchId = new Guid(val);
                    }
                }
                return m_versionBatchId;
            }
            set 
            { 
                m_versionBatchId = value;
                AddHeader(MSG_MIP_VERSION_BATCH_ID_TOKEN, value.ToString(), false);
            }
        }

        public int NumberOfExports
        {
            get 
            {
                // Read on every call, so a non-empty header value replaces the field and the field
                // is returned only when the header is null or empty. Non-numeric text makes
                // Convert.ToInt32 throw FormatException.
                string val = this.HeaderPairs[MSG_MIP_NUMBER_EXPORTED_TOKEN];
                if (!string.IsNullOrEmpty(val))
                {
                    m_NumberOfExports = Convert.ToInt32(val); 
                }
                return m_NumberOfExports;
            }
            set 
            { 
                m_NumberOfExports = value; 
                AddHeader(MSG_MIP_NUMBER_EXPORTED_TOKEN, value.ToString(), false);
            }
        }

        public int NumberOfErrors
        {
            get 
            {
                // Same per-call header read as NumberOfExports.
                string val = this.HeaderPairs[MSG_MIP_NUMBER_ERRORS_TOKEN];
                if (!string.IsNullOrEmpty(val))
                {
                    m_NumberOfErrors = Convert.ToInt32(val);
                }
                return m_NumberOfErrors;
            }
            set 
            { 
                m_NumberOfErrors = value; 
                AddHeader(MSG_MIP_NUMBER_ERRORS_TOKEN, value.ToString(), false);
            }
        }

        public DateTime DataDate
        {
            get 
            {
                // Setting DataDate to DateTime.MinValue re-enables the header lookup.
                // DateTime.Parse throws FormatException on text it cannot read.
                if (DateTime.MinValue.CompareTo(m_DataDate) == 0)
                {
                    string val = this.HeaderPairs[MSG_MIP_VERSION_DATADATE_TOKEN];
                    if (!string.IsNullOrEmpty(val))
                    {
                        m_DataDate = DateTime.Parse(val);
                    }
                }
                return m_DataDate;
            }
            set 
            { 
                m_DataDate = value;
                // Stored in sortable "s" form, the text DateTime.Parse reads back in the getter.
                // The DateTimeKind and any fraction of a second are dropped.
                AddHeader(MSG_MIP_VERSION_DATADATE_TOKEN, value.ToString("s"), false);
            }
        }
    }
}
