/*
 * Reads one message from the queue configured for the data type and acknowledges it, returning the
 * read result as an ImportResult. Configuration is checked in order: queue definition, provider
 * type, type string, then connection string. The first gap found becomes a ConfigurationError with
 * a message. When all are present, the provider class is built by reflection and Pop is called
 * twice: first with acknowledgement id 0 to read, then with the returned MessageId to acknowledge.
 */
using System;
using System.Reflection;

using Garvidor.Architectural.LorbeRex.Data;
using Garvidor.Architectural.LorbeRex.Entities;
using Garvidor.Architectural.LorbeRex.Queue;

namespace Garvidor.Architectural.LorbeRex.Importers
{
    /// <summary>
    /// MIPropertyCommandImporter is used to retrieve a message from the specified incoming queue.
    /// The message is simply an XML string containing a reference for an action that is to be taken.
    /// </summary>
    internal class MIPropertyCommandImporter : IMessageHandler
    {
        #region IMessageHandler Members

        public Type HeaderParameterWrapperType
        {
            get { return null; }
        }

        public ResultBase Process(LorbeRexPersistence persistence, DataTypeDefinition dataTypeDef, SystemDefinition systemDef, string dataToProcess, string extraParametersXml)
        {
            //** Note: the extraParametersXml is not used in this importer.
            ImportResult result = new ImportResult();

            // Both the link and the queue definition must exist. If either is missing, control
            // falls to the database error message at the end.
            if (dataTypeDef.DataTypeDefQueueDef != null && dataTypeDef.DataTypeDefQueueDef.QueueDefinition != null)
            {
                QueueDefinition qDef = dataTypeDef.DataTypeDefQueueDef.QueueDefinition;
                if (qDef.QueueProviderType == null)
                {
                    result.ReturnCode = ImportResultEnum.ConfigurationError;
                    result.Message = string.Format(@"No QueueProviderType defined for queue {0}.", qDef.Name);
                }
                else
                {
                    if (string.IsNullOrEmpty(qDef.QueueProviderType.TypeString))
                    {
                        result.ReturnCode = ImportResultEnum.ConfigurationError;
                        result.Message = string.Format(@"No QueueProviderType.TypeString defined for queue {0}.", qDef.Name);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(qDef.ConnectionString))
                        {
                            result.ReturnCode = ImportResultEnum.ConfigurationError;
                            result.Message = string.Format(@"No connection string defined for queue {0}.", qDef.Name);
                        }
                        else
                        {
                            // Same reflection pattern as the passthrough exporter: GetType throws
                            // on an unresolvable name, and the provider needs a public
                            // parameterless constructor.
                            Type t = Type.GetType(qDef.QueueProviderType.TypeString, true);
                            ConstructorInfo ctr = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new Type[] { }, null);
                            IQueueProvider qProvier = (IQueueProvider)ctr.Invoke(new object[] { });
                            // With MQQueueProvider, id 0 reads the head message without removing
                            // it and sets MessageId to its sequence number.
                            result = qProvier.Pop(qDef.ConnectionString, 0);
                            // The acknowledging call's result is discarded. With MQQueueProvider
                            // it deletes the head message only if its sequence number still equals
                            // the id; otherwise it returns AckSequenceError, which this method
                            // never sees.
                            if (result.ReturnCode == ImportResultEnum.OK) qProvier.Pop(qDef.ConnectionString, result.MessageId);
                        }
                    }
                }

            }
            else
            {
                result.ReturnCode = ImportResultEnum.ConfigurationError;
                result.Message = string.Format(@"DataType {0} does not have a queue definition defined in the database.", dataTypeDef.DataType);
            }

            return result;
        }

        #endregion
    }
}
