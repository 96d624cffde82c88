/*
 * Forwards the data unchanged to the queue configured for the data type. It first checks that the
 * queue definition, its provider type string and its connection string are all present. Any
 * missing piece yields an ExportResult with ConfigurationError and a message. Otherwise the
 * provider class named by the type string is created by reflection, and its Put result is returned
 * as is.
 */
using System;
using System.Reflection;

using Garvidor.Architectural.LorbeRex.Data;
using Garvidor.Architectural.LorbeRex.Entities;
using Garvidor.Architectural.LorbeRex.Queue;

namespace Garvidor.Architectural.LorbeRex.Exporters
{
    public class PassthroughExporter : IMessageHandler
    {
        #region IMessageHandler Members

        public ResultBase Process(LorbeRexPersistence persistence, DataTypeDefinition dataDef, SystemDefinition systemDef, string dataToProcess, string extraParametersXml)
        {
            ExportResult result = new ExportResult();
            // Checks run from the outermost link inward, so only the first missing piece is
            // reported.
            if (dataDef.DataTypeDefQueueDef == null)
            {
                result.ReturnCode = ExportResultEnum.ConfigurationError;
                result.Message = string.Format(@"No DataTypeDefQueueDef defined for dataType {0}.", dataDef.DataType);
            }
            else
            {
                QueueDefinition qDef = dataDef.DataTypeDefQueueDef.QueueDefinition;
                if (qDef == null || qDef.QueueProviderType == null || string.IsNullOrEmpty(qDef.QueueProviderType.TypeString))
                {
                    result.ReturnCode = ExportResultEnum.ConfigurationError;
                    // When the queue definition itself is missing, the message carries an empty
                    // queue name.
                    result.Message = string.Format(@"No QueueProviderType.TypeString defined for queue {0}.", qDef == null ? string.Empty : qDef.Name);
                }
                else
                {
                    if (string.IsNullOrEmpty(qDef.ConnectionString))
                    {
                        result.ReturnCode = ExportResultEnum.ConfigurationError;
                        result.Message = string.Format(@"No connection string defined for queue {0}.", qDef.Name);
                    }
                    else
                    {
                        // Passing true makes Type.GetType throw rather than return null when the
                        // name cannot be resolved, so a bad type name surfaces as an exception
                        // from Process, not as a result code.
                        Type t = Type.GetType(qDef.QueueProviderType.TypeString, true);
                        // Looks for a public parameterless constructor; GetConstructor returns
                        // null when the provider class has none.
                        ConstructorInfo ctr = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new Type[] { }, null);
                        IQueueProvider qProvier = (IQueueProvider)ctr.Invoke(new object[] { });
                        // The provider's result replaces the one built above, so its return code
                        // and message are what the caller sees.
                        result = qProvier.Put(qDef.ConnectionString, dataToProcess);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Passthrough exports supply no header parameter wrapper type.
        /// </summary>
        public Type HeaderParameterWrapperType
        {
            get { return null; }
        }

        #endregion
    }
}
