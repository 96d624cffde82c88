/*
 * Sends an estimate payload to a queue. Process runs any transforms the TransformationService
 * reports and builds the envelope by reflection from the data type's MessageEnvelopeType and
 * MessageTemplate. It fills the envelope's headers, then hands its text to the IQueueProvider
 * named by the data type's queue definition. AddHeaderParametersToEnvelope takes the assessment
 * number and originator from the transformed payload, the Reference from the client's extra
 * parameters XML, and a fresh sequence number from DataUtils. Missing queue settings come back as
 * a ConfigurationError result rather than an exception.
 */
using System;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using Garvidor.Architectural.LorbeRex.Configuration;
using Garvidor.Architectural.LorbeRex.Data;
using Garvidor.Architectural.LorbeRex.Entities;
using Garvidor.Architectural.LorbeRex.Queue;

namespace Garvidor.Architectural.LorbeRex.Exporters
{
	/// <summary>
	/// Typed view over the client's extra parameters XML; only Params/Reference is exposed.
	/// </summary>
	public class EstimateMessageEnvelopeParameters : MessageEnvelopeHeaderParameterWrapper
	{
		// This is the empty value content that instantiates the document.
		// Needed for ReadParameter to work so that it can safely read from an empty document
		// when no values have been written out.  Also serves to instantiate Params as the rootnode.
		private static readonly string EMPTY_CONTENT = "<Params>" +
													   "<Reference/>" +
													   "</Params>";

		private const string XPATH_REFERENCE = "Params/Reference";

		public EstimateMessageEnvelopeParameters() : base(EMPTY_CONTENT)
		{
		}
		public EstimateMessageEnvelopeParameters(string extraParametersXml) : base(extraParametersXml)
		{
		}
		/// <summary>
		/// The getter passes string.Empty as ReadParameter's default; the setter rejects null or
		/// empty with ArgumentNullException.
		/// </summary>
		public string Reference
		{
			get { return this.ReadParameter(XPATH_REFERENCE, string.Empty); }
			set 
			{
				if (string.IsNullOrEmpty(value))
					throw new System.ArgumentNullException("Reference");
				else
					this.WriteParameter(XPATH_REFERENCE, value);
			}
		}
	}
	
	[MsgTypeIdentifier("MSGTYPE_ESTIMATE")]
	public class EstimateMessageEnvelope : MessageEnvelope
	{
		public EstimateMessageEnvelope(string envelopeTemplate) : base(envelopeTemplate) {}
	}

	public class EstimateExporter : IMessageHandler 
	{
		/// <summary>
		/// Every header is assigned, falling back to an empty string when an element or the extra
		/// XML is absent. A sequence number is drawn on each call, before Process checks the queue
		/// configuration, so a run that ends in ConfigurationError still consumes one.
		/// </summary>
		private void AddHeaderParametersToEnvelope(EstimateMessageEnvelope envelope, LorbeRexPersistence persistence, DataTypeDefinition dataDef, SystemDefinition systemDef, string dataToProcess, string extraParametersXml)
		{
			// Custom header information to send down depending on data type 
			EstimateMessageEnvelopeParameters extraParameters;

			string assessmentNumber = string.Empty;
			string originator = string.Empty;
			string reference = string.Empty;

			// register the MSG_ASSESSMENT_NUMBER parameter
			XmlTextReader reader = new XmlTextReader(dataToProcess, XmlNodeType.Document, null);
			// With no resolver, DTDs or external entities referenced by the payload are not
			// fetched.
			reader.XmlResolver = null;
			XPathDocument xpathDoc = new XPathDocument(reader);
			XPathNavigator navigator= xpathDoc.CreateNavigator();
			
			// The path is relative to the document root, so a payload whose root is not Assessment
			// leaves the number empty; only the first match is used.
			XPathNodeIterator iterator = navigator.Select("Assessment/AssessmentNumber");
			if (iterator.MoveNext())
				assessmentNumber = iterator.Current.Value;

			envelope.AssessmentNumber = assessmentNumber;
			
			// register the MSG_ORIGINATOR parameter
			iterator = navigator.Select("Assessment/Originator");
			if (iterator.MoveNext())
				originator = iterator.Current.Value;

			envelope.Originator = originator;

			// register the reference field set by the client
			if (extraParametersXml != null && extraParametersXml.Length > 0)
			{
				extraParameters = new EstimateMessageEnvelopeParameters(extraParametersXml);
				reference = extraParameters.Reference;
			}

			envelope.Reference = reference;

			// register the seq field
			// get next seq number from DB
			envelope.MsgSequence = DataUtils.GetNextSequenceNumber(persistence.CompanyId);

			// get the current time
			envelope.MsgCreatedTime = System.DateTime.Now;
		}
		#region IMessageHandler Members

		/// <summary>
		/// Type-loading failures throw because GetType is called with throwOnError true;
		/// configuration gaps are reported in the result instead.
		/// </summary>
		public ResultBase Process(LorbeRexPersistence persistence, DataTypeDefinition dataTypeDef, SystemDefinition systemDef, string dataToProcess, string extraParametersXml) 
		{
			ExportResult result = new ExportResult();

			// Transform the root XML
			TransformationService svc = new TransformationService(dataTypeDef);
			if (svc.HasTransformsToProcess) 
				dataToProcess = svc.ProcessTransForms(persistence, dataToProcess);

			// Wrap the payload
			Type envelopeType = System.Type.GetType(dataTypeDef.MessageEnvelopeType, true);

			// The envelope type needs a public constructor taking the template string, and must be
			// EstimateMessageEnvelope or derive from it for the cast to succeed.
			ConstructorInfo ctor = envelopeType.GetConstructor(	BindingFlags.Instance | BindingFlags.Public, 
				null, 
				new Type[] {typeof (string)}, 
				null);
			EstimateMessageEnvelope envelope = (EstimateMessageEnvelope) ctor.Invoke( new object[] { dataTypeDef.MessageTemplate } );

			// Set the header parameters to assist the handler indentifying the payload.
			AddHeaderParametersToEnvelope(envelope, persistence, dataTypeDef, systemDef, dataToProcess, extraParametersXml);

			// set the transformed and enveloped payload
			envelope.MessageBody = dataToProcess;

			// Look up the queue provider instance
			if (dataTypeDef.DataTypeDefQueueDef != null &&
				dataTypeDef.DataTypeDefQueueDef.QueueDefinition != null)
			{
				QueueDefinition queueDef = dataTypeDef.DataTypeDefQueueDef.QueueDefinition;

				// The three checks return on the first missing setting, so the message names only
				// that one.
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

				Type queueType = System.Type.GetType(queueDef.QueueProviderType.TypeString, true);

				ctor = queueType.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
					null,
					System.Type.EmptyTypes,
					null);
				// The provider type needs a public parameterless constructor and must implement
				// IQueueProvider.
				IQueueProvider queueProvider = (IQueueProvider)ctor.Invoke(null);

				// Put's result replaces the one built here, so its code and message are the
				// provider's.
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

		public Type HeaderParameterWrapperType
		{
			get { return typeof(EstimateMessageEnvelopeParameters); }
		}
		#endregion
	}
}
