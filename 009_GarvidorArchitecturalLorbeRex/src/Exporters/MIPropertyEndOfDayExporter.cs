/*
 * Sends end-of-day data to a queue along the same path as the other exporters. It applies optional
 * transforms and builds an envelope by reflection from the data type's envelope type and template.
 * It copies header values from the client's extra parameters, then calls Put on the configured
 * queue. It reads nothing from the payload for its headers and draws no sequence number.
 */
using System;
using Garvidor.Architectural.LorbeRex.Configuration;
using Garvidor.Architectural.LorbeRex.Data;
using Garvidor.Architectural.LorbeRex.Entities;
using Garvidor.Architectural.LorbeRex.Queue;

namespace Garvidor.Architectural.LorbeRex.Exporters
{
	public class MIPropertyEndOfDayExporter : IMessageHandler 
	{
		/// <summary>
		/// Returns the provider's Put result, or ConfigurationError when the queue settings are
		/// incomplete.
		/// </summary>
		public ResultBase Process(LorbeRexPersistence persistence, DataTypeDefinition dataTypeDef, SystemDefinition systemDef, string dataToProcess, string extraParametersXml) 
		{
			ExportResult result = new ExportResult();

			// Transform the root XML
			TransformationService svc = new TransformationService(dataTypeDef);
			// Without transforms the client's XML is enveloped unchanged.
			if (svc.HasTransformsToProcess) 
				dataToProcess = svc.ProcessTransForms(persistence, dataToProcess);

			// Wrap the payload with the Envelope
			Type envelopeType = System.Type.GetType(dataTypeDef.MessageEnvelopeType, true);

			// find the envelope parameters constructor, pass the envelope template xml in
			System.Reflection.ConstructorInfo ctor = envelopeType.GetConstructor(	System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, 
				null, 
				new Type[] {typeof (string)}, 
				null);
			// Succeeds only if the configured envelope type is MIPropertyEndOfDayMessageEnvelope
			// or derives from it.
			MIPropertyEndOfDayMessageEnvelope envelope = (MIPropertyEndOfDayMessageEnvelope) ctor.Invoke( new object[] { dataTypeDef.MessageTemplate } );

			// Parse out custom parameters in the extra parameters from the client and set those values onto the envelope
			if (extraParametersXml != null && extraParametersXml.Length > 0)
			{
				// Five values are copied from the wrapper; without extra XML none of these headers
				// is set here.
				MIPropertyEndOfDayEnvelopeParameters extraParameters = new MIPropertyEndOfDayEnvelopeParameters(extraParametersXml);
				envelope.DataFormatVersion = extraParameters.DataFormatVersion;
				envelope.VersionBatchId = extraParameters.VersionBatchId;
				envelope.DataDate = extraParameters.DataDate;
				envelope.NumberOfErrors = extraParameters.NumberOfErrors;
				envelope.NumberOfExports = extraParameters.NumberOfExports;
			}

			// set the transformed and enveloped payload onto the envelope message body
			envelope.MessageBody = dataToProcess;

			// Look up the queue provider instance
			if (dataTypeDef.DataTypeDefQueueDef != null &&
				dataTypeDef.DataTypeDefQueueDef.QueueDefinition != null)
			{
				QueueDefinition queueDef = dataTypeDef.DataTypeDefQueueDef.QueueDefinition;

				// Checked in order with an early return, so the result names the first missing
				// setting: provider type, then its type string, then connection string.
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

				// throwOnError true, so an unresolvable provider type throws instead of returning
				// null.
				Type queueType = System.Type.GetType(queueDef.QueueProviderType.TypeString, true);

				ctor = queueType.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
					null,
					System.Type.EmptyTypes,
					null);
				// Requires a public parameterless constructor on the provider type.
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
		/// Tells callers which class parses this handler's extra parameters XML.
		/// </summary>
		public Type HeaderParameterWrapperType
		{
			get { return typeof(MIPropertyEndOfDayEnvelopeParameters); }
		}
	}
}
