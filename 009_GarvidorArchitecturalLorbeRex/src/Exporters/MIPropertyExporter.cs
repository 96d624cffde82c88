/*
 * Sends MI property data to a queue with six version headers. MIPropertyMessageEnvelopeParameters
 * reads and writes those values in the client's extra parameters XML at fixed Params paths.
 * MIPropertyMessageEnvelope caches them in fields and writes them through AddHeader under
 * $-prefixed tokens. MIPropertyExporter.Process copies each value from the first to the second
 * before queueing the envelope text as the other exporters do. Both classes reject empty strings
 * and Guid.Empty on write, so extra XML lacking DataFormatVersion or any of the three Guids makes
 * Process throw.
 */
using System;
using Garvidor.Architectural.LorbeRex.Configuration;
using Garvidor.Architectural.LorbeRex.Data;
using Garvidor.Architectural.LorbeRex.Entities;
using Garvidor.Architectural.LorbeRex.Queue;

namespace Garvidor.Architectural.LorbeRex.Exporters
{
	/// <summary>
	/// Getters pass ReadParameter a default (empty string, Guid.Empty text or the current time);
	/// setters reject empty values except for the two dates.
	/// </summary>
	public class MIPropertyMessageEnvelopeParameters : MessageEnvelopeHeaderParameterWrapper
	{
		// This is the empty value content that instantiates the document.
		// Needed for ReadParameter to work so that it can safely read from an empty document
		// when no values have been written out.  Also serves to instantiate Params as the rootnode.
		private static readonly string EMPTY_CONTENT = "<Params>" +
													   "<DataFormatVersion/>" +
													   "<Version>" +
														"<ID/>" + 
														"<CreatedBy/>" + 
														"<BatchID/>" + 
														"<VersionDateTime/>" + 
														"<ExportDateTime/>" +
													   "</Version>" +
													   "</Params>";

		/// <summary>
		/// Paths start at Params and follow the element layout of EMPTY_CONTENT.
		/// </summary>
		private const string XPATH_DATA_FORMAT_VERSION	= "Params/DataFormatVersion";
		private const string XPATH_VERSION_ID			= "Params/Version/ID";
		private const string XPATH_VERSION_CREATEDBY	= "Params/Version/CreatedBy";
		private const string XPATH_VERSION_BATCHID		= "Params/Version/BatchID";
		private const string XPATH_VERSION_DATETIME		= "Params/Version/VersionDateTime";
		private const string XPATH_VERSION_EXPORTED_DATETIME	= "Params/Version/ExportDateTime";

		public MIPropertyMessageEnvelopeParameters() : base(EMPTY_CONTENT)
		{
		}

		/// <summary>
		/// Takes the client's XML as sent; values are found only where it uses the same Params
		/// layout.
		/// </summary>
		public MIPropertyMessageEnvelopeParameters(string extraParametersXml) : base(extraParametersXml)
		{
		}

		public string DataFormatVersion 
		{
			get { return this.ReadParameter(XPATH_DATA_FORMAT_VERSION, string.Empty); }
			set 
			{
				if (string.IsNullOrEmpty(value))
					throw new System.ArgumentNullException("DataFormatVersion");
				else
					this.WriteParameter(XPATH_DATA_FORMAT_VERSION, value);
			}
		}

		/// <summary>
		/// Parsed with new Guid, so present but malformed text throws FormatException; Guid.Empty
		/// is both the read default and a rejected write.
		/// </summary>
		public Guid VersionId
		{
			get 
			{
				string val = XPATH_VERSION_ID;
				string defaultGuid = Guid.Empty.ToString();
				return new Guid(this.ReadParameter(val, defaultGuid));
			}
			set
			{
				Guid g = Guid.Empty;
				if (g.CompareTo(value) == 0)
					throw new ArgumentException("VersionId should not be an empty Guid.");
				else
					this.WriteParameter(XPATH_VERSION_ID, value.ToString());
			}
		}

		/// <summary>
		/// Same parsing and rules as VersionId, at Params/Version/CreatedBy.
		/// </summary>
		public Guid VersionCreatedBy
		{
			get 
			{
				string val = XPATH_VERSION_CREATEDBY;
				string defaultGuid = Guid.Empty.ToString();
				return new Guid(this.ReadParameter(val, defaultGuid));
			}
			set
			{
				Guid g = Guid.Empty;
				if (g.CompareTo(value) == 0)
					throw new ArgumentException("VersionCreatedBy should not be an empty Guid.");
				else
					this.WriteParameter(XPATH_VERSION_CREATEDBY, value.ToString());
			}
		}

		/// <summary>
		/// Same parsing and rules as VersionId, at Params/Version/BatchID.
		/// </summary>
		public Guid VersionBatchId
		{
			get 
			{
				string val = XPATH_VERSION_BATCHID;
				string defaultGuid = Guid.Empty.ToString();
				return new Guid(this.ReadParameter(val, defaultGuid));
			}
			set
			{
				Guid g = Guid.Empty;
				if (g.CompareTo(value) == 0)
					throw new ArgumentException("VersionBatchId should not be an empty Guid.");
				else
					this.WriteParameter(XPATH_VERSION_BATCHID, value.ToString());
			}
		}

		/// <summary>
		/// A missing value defaults to now in the 's' pattern (yyyy-MM-ddTHH:mm:ss), which drops
		/// fractional seconds; writes use the same pattern, so a round trip also loses them.
		/// </summary>
		public DateTime VersionDateTime
		{
			get 
			{
				string val = XPATH_VERSION_DATETIME;
				string defaultDateTime = System.DateTime.Now.ToString("s");
				return DateTime.Parse(this.ReadParameter(val, defaultDateTime));
			}
			set
			{
				this.WriteParameter(XPATH_VERSION_DATETIME, value.ToString("s"));
			}
		}

		/// <summary>
		/// Same defaulting and format as VersionDateTime, at Params/Version/ExportDateTime.
		/// </summary>
		public DateTime VersionExportDateTime
		{
			get 
			{
				string val = XPATH_VERSION_EXPORTED_DATETIME;
				string defaultDateTime = System.DateTime.Now.ToString("s");
				return DateTime.Parse(this.ReadParameter(val, defaultDateTime));
			}
			set
			{
				this.WriteParameter(XPATH_VERSION_EXPORTED_DATETIME, value.ToString("s"));
			}
		}
	}

	/// <summary>
	/// Each setter caches its value in a field and also passes it to AddHeader; each getter returns
	/// the field, consulting HeaderPairs only while the field still holds its default.
	/// </summary>
	[MsgTypeIdentifier("MSGTYPE_MI_PROPERTY_EXPORT")]
	public class MIPropertyMessageEnvelope : MessageEnvelope
	{
		/// <summary>
		/// Header keys: setters hand them to AddHeader and getters look them up in HeaderPairs.
		/// </summary>
		public const string MSG_MIP_DATA_FORMAT_VERSION_TOKEN = "$DataFormatVersion";
		public const string MSG_MIP_VERSION_ID_TOKEN = "$VersionID";
		public const string MSG_MIP_VERSION_CREATED_BY_TOKEN = "$VersionCreatedBy";
		public const string MSG_MIP_VERSION_BATCH_ID_TOKEN = "$VersionBatchID";
		public const string MSG_MIP_VERSION_DATETIME_TOKEN = "$VersionDateTime";
		public const string MSG_MIP_VERSION_EXPORT_DATETIME_TOKEN = "$VersionExportDateTime";

		/// <summary>
		/// Defaults here (null, Guid.Empty, DateTime.MinValue) mean not yet known and send the
		/// getters to HeaderPairs.
		/// </summary>
		private string			m_dataFormatVersion;
		private Guid			m_versionId;
		private Guid			m_versionCreatedBy;
		private Guid			m_versionBatchId;
		private DateTime		m_versionDateTime;
		private DateTime		m_versionExporDateTime;

		/// <summary>
		/// MinValue is the not-yet-read marker the two date getters compare against.
		/// </summary>
		public MIPropertyMessageEnvelope(string envelopeTemplate) : base(envelopeTemplate) 
		{
			// initialize custom properties to a safe value;
			m_versionDateTime = DateTime.MinValue;
			m_versionExporDateTime = DateTime.MinValue;
		}

		public string DataFormatVersion 
		{
			get 
			{
				// An empty cache is refilled from the header on every get until a non-empty value
				// turns up.
				if (string.IsNullOrEmpty(m_dataFormatVersion))
				{
					string val = HeaderPairs[MSG_MIP_DATA_FORMAT_VERSION_TOKEN];
					m_dataFormatVersion = val;
				}

				return m_dataFormatVersion;
			}
			set 
			{
				// Null or empty throws ArgumentNullException before anything is cached or added.
				if (string.IsNullOrEmpty(value))
					throw new ArgumentNullException("DataFormatVersion");

				m_dataFormatVersion = value;

				this.AddHeader(MSG_MIP_DATA_FORMAT_VERSION_TOKEN, value, false);
			}
		}

		public Guid VersionId 
		{
			get 
			{
				Guid test = Guid.Empty;
				// A null or empty header leaves the result Guid.Empty and the cache unset, so the
				// next get looks again; malformed text throws FormatException from new Guid.
				if (test.CompareTo(m_versionId) == 0)
				{
					string val = this.HeaderPairs[MSG_MIP_VERSION_ID_TOKEN];

					if (!string.IsNullOrEmpty(val))
						m_versionId = new Guid(val);
				}

				return m_versionId;
			}
			set 
			{
				Guid g = Guid.Empty;
				// Because Guid.Empty is refused, a value set here is afterwards always served from
				// the field.
				if (g.CompareTo(value) == 0)
					throw new ArgumentException("VersionId must not be an empty Guid");

				m_versionId = value;

				this.AddHeader(MSG_MIP_VERSION_ID_TOKEN, value.ToString(), false);
			}
		}

		/// <summary>
		/// Same caching and validation as VersionId, under the created-by token.
		/// </summary>
		public Guid VersionCreatedBy 
		{
			get 
			{
				Guid test = Guid.Empty;
				if (test.CompareTo(m_versionCreatedBy) == 0)
				{
					string val = this.HeaderPairs[MSG_MIP_VERSION_CREATED_BY_TOKEN];
					if (!string.IsNullOrEmpty(val))
						m_versionCreatedBy = new Guid(val);
				}

				return m_versionCreatedBy;
			}
			set 
			{
				Guid g = Guid.Empty;
				if (g.CompareTo(value) == 0)
					throw new ArgumentException("VersionCreatedby must not be an empty Guid");

				m_versionCreatedBy = value;
				this.AddHeader(MSG_MIP_VERSION_CREATED_BY_TOKEN, value.ToString(), false);
			}
		}
		/// <summary>
		/// Same caching and validation as VersionId, under the batch id token.
		/// </summary>
		public Guid VersionBatchId 
		{
			get 
			{
				Guid test = Guid.Empty;
				if (test.CompareTo(m_versionBatchId) == 0)
				{
				
					string val = this.HeaderPairs[MSG_MIP_VERSION_BATCH_ID_TOKEN];
					if (!string.IsNullOrEmpty(val))
						m_versionBatchId = new Guid(val);
				}

				return m_versionBatchId;
			}
			set 
			{
				Guid g = Guid.Empty;
				if (g.CompareTo(value) == 0)
					throw new ArgumentException("VersionBatchId must not be an empty Guid");

				m_versionBatchId = value;

				this.AddHeader(MSG_MIP_VERSION_BATCH_ID_TOKEN, value.ToString(), false);
			}
		}
		public DateTime VersionDateTime 
		{
			get 
			{
				DateTime test = DateTime.MinValue;

				// Only a MinValue cache reads the header, parsing it with DateTime.Parse; a
				// non-empty unparsable value throws FormatException.
				if (test.CompareTo(m_versionDateTime) == 0)
				{
					string val = this.HeaderPairs[MSG_MIP_VERSION_DATETIME_TOKEN];
					if (!string.IsNullOrEmpty(val))
						m_versionDateTime = DateTime.Parse(val);
				}

				return m_versionDateTime;
			}
			// No validation: any value, MinValue included, is cached and written in the 's'
			// pattern.
			set 
			{
				m_versionDateTime = value;

				this.AddHeader(MSG_MIP_VERSION_DATETIME_TOKEN, value.ToString("s"), false);
			}
		}
		/// <summary>
		/// Same caching and format as VersionDateTime, under the export date-time token.
		/// </summary>
		public DateTime VersionExportDateTime 
		{
			get 
			{
				
				DateTime test = DateTime.MinValue;

				if (test.CompareTo(m_versionExporDateTime) == 0)
				{
				
					string val = this.HeaderPairs[MSG_MIP_VERSION_EXPORT_DATETIME_TOKEN];
					if (!string.IsNullOrEmpty(val))
						m_versionExporDateTime = DateTime.Parse(val);
				}

				return m_versionExporDateTime;
			}
			set 
			{
				m_versionExporDateTime = value;

				this.AddHeader(MSG_MIP_VERSION_EXPORT_DATETIME_TOKEN, value.ToString("s"), false);
			}
		}
	}

	public class MIPropertyExporter : IMessageHandler 
	{
		/// <summary>
		/// Copies all six header values when extra XML is present and none otherwise; queue lookup
		/// and ConfigurationError results match the other exporters.
		/// </summary>
		public ResultBase Process(LorbeRexPersistence persistence, DataTypeDefinition dataTypeDef, SystemDefinition systemDef, string dataToProcess, string extraParametersXml) 
		{
			ExportResult result = new ExportResult();

			// Transform the root XML
			TransformationService svc = new TransformationService(dataTypeDef);
			if (svc.HasTransformsToProcess) 
				dataToProcess = svc.ProcessTransForms(persistence, dataToProcess);

			// Wrap the payload with the Envelope
			Type envelopeType = System.Type.GetType(dataTypeDef.MessageEnvelopeType, true);

			// find the envelope parameters constructor, pass the envelope template xml in
			System.Reflection.ConstructorInfo ctor = envelopeType.GetConstructor(	System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, 
				null, 
				new Type[] {typeof (string)}, 
				null);
			// Succeeds only if the configured envelope type is MIPropertyMessageEnvelope or
			// derives from it.
			MIPropertyMessageEnvelope envelope = (MIPropertyMessageEnvelope) ctor.Invoke( new object[] { dataTypeDef.MessageTemplate } );

			// Parse out custom parameters in the extra parameters from the client and set those values onto the envelope
			if (extraParametersXml != null && extraParametersXml.Length > 0)
			{
				// Missing dates arrive as the current time, but a missing DataFormatVersion or
				// Guid value throws during the copy, so no partial envelope is queued.
				MIPropertyMessageEnvelopeParameters extraParameters = new MIPropertyMessageEnvelopeParameters(extraParametersXml);
				envelope.DataFormatVersion = extraParameters.DataFormatVersion;
				envelope.VersionBatchId = extraParameters.VersionBatchId;
				envelope.VersionCreatedBy = extraParameters.VersionCreatedBy;
				envelope.VersionDateTime = extraParameters.VersionDateTime;
				envelope.VersionExportDateTime = extraParameters.VersionExportDateTime;
				envelope.VersionId = extraParameters.VersionId;
			}


			// set the transformed and enveloped payload onto the envelope message body
			envelope.MessageBody = dataToProcess;

			// Look up the queue provider instance
			if (dataTypeDef.DataTypeDefQueueDef != null &&
				dataTypeDef.DataTypeDefQueueDef.QueueDefinition != null)
			{
				QueueDefinition queueDef = dataTypeDef.DataTypeDefQueueDef.QueueDefinition;

				// Checked in order with an early return, so the result names only the first
				// missing setting.
				if (queueDef.QueueProviderType == null)
				{
					result.ReturnCode = ExportResultEnum.ConfigurationError;
					result.Message = string.Format("No QueueProviderType defined for queue {0}.", queueDef.Name);

					return result;
				}

				if (string.IsNullOrEmpty(queueDef.QueueProviderType.TypeString))
				{
					result.ReturnCode = ExportResultEnum.ConfigurationError;
					result.Message = string.Format("No QueueProviderType.TypeString defined for queue {0}.", queueDef.Name);

					return result;
				}

				if (string.IsNullOrEmpty(queueDef.ConnectionString))
				{
					result.ReturnCode = ExportResultEnum.ConfigurationError;
					result.Message = string.Format("No connection string defined for queue {0}.", queueDef.Name);

					return result;
				}

				// throwOnError true: an unresolvable provider type throws instead of returning
				// null.
				Type queueType = System.Type.GetType(queueDef.QueueProviderType.TypeString, true);

				ctor = queueType.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
					null,
					System.Type.EmptyTypes,
					null);
				// The provider type needs a public parameterless constructor and must implement
				// IQueueProvider.
				IQueueProvider queueProvider = (IQueueProvider)ctor.Invoke(null);

				// place the payload on the queue!
				result = queueProvider.Put(queueDef.ConnectionString, envelope.ToString());
			}
			else
			{
				result.ReturnCode = ExportResultEnum.ConfigurationError;
				result.Message = string.Format("DataType {0} does not have a queue definition defined in the database.",
					dataTypeDef.DataType);
			}

			return result;
		}

		/// <summary>
		/// Names the class that parses this handler's extra parameters XML.
		/// </summary>
		public Type HeaderParameterWrapperType
		{
			get { return typeof(MIPropertyMessageEnvelopeParameters); }
		}
	}
}
