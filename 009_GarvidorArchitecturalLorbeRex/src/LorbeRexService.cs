using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Architectural.LorbeRex.Data;
using Garvidor.Architectural.LorbeRex.Entities;
using System.Reflection;

namespace Garvidor.Architectural.LorbeRex
{
	/// <summary>
	/// The LorbeRex webservice provides both import and export functionality.
	/// </summary>
	public class LorbeRexService
	{
		/// <summary>
		/// Instantiates a new <see cref="LorbeRexService"/>
		/// </summary>
		public LorbeRexService()
		{ }

		/// <summary>
		/// Authenticates a user credentials and exports back office data to the LorbeRex queue.
		/// </summary>
		/// <param name="credentials">Back office credentials</param>
		/// <param name="systemName">Unique system type name which produced the export</param>
		/// <param name="dataType">Unique data type name contained within the export</param>
		/// <param name="dataToExport">Data to export</param>
		/// <param name="extraParameters">Extra parameters that are sent on specific envelering messages</param>
		/// <param name="recordId">The key of the record to export. NULL if not provided. Only used for data types that are stored on the data_cache table.</param>
		/// <returns></returns>
		public ExportResult AuthenticateAndExportData(BackOfficeCredentials credentials, string systemName, string dataType, string dataToExport, string extraParameters, string recordId)
		{
			if (credentials == null)
			{ throw new ArgumentNullException("credentials"); }

			ExportResult rtn = new ExportResult();
			Guid sessionId;
			Guid userid;
			Guid companyId;
			bool evaluateRules = false;
			LorbeRexPersistence persistence = null;

			try
			{
				using (LorbeRexPersistence authPersistence = new LorbeRexPersistence())
				{
					if (!DataValidator.AuthenticateUser(authPersistence, credentials.CompanyCode, credentials.Username, credentials.Password, out sessionId, out companyId, out userid))
					{
						rtn.ReturnCode = ExportResultEnum.ValidationError;
						rtn.Message = "Authetication failed, invalid credentials.";
						return rtn;
					}
				}

				//Export
				persistence = new LorbeRexPersistence(sessionId, companyId, userid);
				persistence.OpenConnection();
				persistence.Enlist(EnlistMethodEnum.User);
				evaluateRules = EvaluateExportRules(persistence);
				rtn = ExportData(persistence, systemName, dataType, dataToExport, extraParameters, evaluateRules, recordId);
			}
			catch (Exception ex)
			{
				AxTrace.TraceException(ex);
				rtn.ReturnCode = ExportResultEnum.UnexpectedError;
				rtn.Message = string.Format("Unexpected exception exporting data. {0}", ex.Message);
			}
			finally
			{
				if (persistence != null)
				{
					if (persistence.IsInTransaction())
					{
						if (rtn.ReturnCode == ExportResultEnum.OK)
						{ persistence.Commit(); }
						else
						{ persistence.Abort(); }
					}

					persistence.Dispose();
				}
			}

			return rtn;
		}

		/// <summary>
		/// Exports back office data to LorbeRex queue.
		/// </summary>
		/// <param name="dataType">Unique data type name contained within the export</param>
		/// <param name="systemName">Unique system type name which produced the export</param>
		/// <param name="sessionId">User session identifier</param>
		/// <param name="companyId">Company identifier</param>
		/// <param name="userId">LorbeRex user(?) identifier</param>
		/// <param name="dataToExport">Data being exported. This can be a reference or the data itself</param>
		/// <param name="extraParameters">Extra parameters are sent on specific enveloping messages.</param>
		/// <param name="evaluateRules">True to evaluate business rules. False to skip.</param>
		/// <param name="recordId">The key of the record to export. NULL if not provided. Only used for data types that are stored on the data_cache table.</param>
		/// <returns></returns>
		public ExportResult ExportData(Guid sessionId, Guid companyId, Guid userId, string systemName, string dataType, string dataToExport, string extraParameters, bool evaluateRules, string recordId)
		{
			LorbeRexPersistence persistence = null;
			ExportResult rtn = new ExportResult();

			try
			{
				persistence = new LorbeRexPersistence(sessionId, companyId, userId);
				persistence.EnsureCredentialsAreValid();

				persistence.OpenConnection();
				persistence.Enlist(EnlistMethodEnum.User);
				rtn = ExportData(persistence, systemName, dataType, dataToExport, extraParameters, evaluateRules, recordId);
			}
			catch (Exception ex)
			{
				AxTrace.TraceException(ex);
				rtn.ReturnCode = ExportResultEnum.UnexpectedError;
				rtn.Message = string.Format("Unexpected exception exporting data. {0}", ex);
			}
			finally
			{
				if (persistence != null)
				{
					if (persistence.IsInTransaction())
					{
						if (rtn.ReturnCode == ExportResultEnum.OK)
						{ persistence.Commit(); }
						else
						{ persistence.Abort(); }
					}

					persistence.Dispose();
				}
			}

			return rtn;
		}

		/// <summary>
		/// Exports back office data to LorbeRex queue.
		/// </summary>
		/// <param name="persistence"></param>
		/// <param name="systemName">Unique system type name which produced the export</param>
		/// <param name="dataType">Unique data type name contained within the export</param>
		/// <param name="dataToExport">Data being exported. This can be a reference or the data itself</param>
		/// <param name="extraParameters">Extra parameters are sent on specific enveloping messages.</param>
		/// <param name="evaluateRules">True to evaluate business rules. False to skip.</param>
		/// <param name="recordId">The key of the record to export. NULL if not provided. Only used for data types that are stored on the data_cache table.</param>
		/// <returns></returns>
		public ExportResult ExportData(LorbeRexPersistence persistence, string systemName, string dataType, string dataToExport, string extraParameters, bool evaluateRules, string recordId)
		{
			if (persistence == null) { throw new ArgumentNullException("persistence"); }

			if (string.IsNullOrEmpty(systemName))
			{ throw new ArgumentNullException("systemName"); }

			if (string.IsNullOrEmpty(dataType))
			{ throw new ArgumentNullException("dataType"); }

			if (string.IsNullOrEmpty(dataToExport))
			{ throw new ArgumentNullException("dataToExport"); }

			ExportResult rtn = new ExportResult();

			try
			{
				persistence.EnsureCredentialsAreValid();

				DataTypeDefinition dataTypeDefinition;
				if (DataValidator.IsDataTypeValid(persistence, dataType, out dataTypeDefinition))
				{
					SystemDefinition currentSystem;
					if (DataValidator.IsSystemNameValid(persistence, systemName, out currentSystem))
					{
						if (string.IsNullOrEmpty(dataTypeDefinition.HandlerType))
						{
							rtn.ReturnCode = ExportResultEnum.ConfigurationError;
							rtn.Message = string.Format("Import/Export handler for {0} is not defined.", dataTypeDefinition.DataType);
						}
						else
						{
							Type type = Type.GetType(dataTypeDefinition.HandlerType, true);
							ConstructorInfo info = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new Type[] { }, null);
							IMessageHandler handler = (IMessageHandler)info.Invoke(new object[] { });
							
							MessageEnvelopeHeaderParameterWrapper headerWrapper = null;
							if(handler.HeaderParameterWrapperType != null)
							{
								if (string.IsNullOrEmpty(extraParameters))
								{
									info = handler.HeaderParameterWrapperType.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new Type[] { }, null);
									headerWrapper = (MessageEnvelopeHeaderParameterWrapper)info.Invoke(new object[] { });
								}
								else
								{
									info = handler.HeaderParameterWrapperType.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(string) }, null);
									headerWrapper = (MessageEnvelopeHeaderParameterWrapper)info.Invoke(new object[] { extraParameters });
								}
							}

							string extraHeaderParametersXml = (headerWrapper == null) ? null : headerWrapper.ToString();
							rtn = (ExportResult)handler.Process(persistence, dataTypeDefinition, currentSystem, dataToExport, extraHeaderParametersXml);
						}
					}
					else
					{
						rtn.ReturnCode = ExportResultEnum.ValidationError;
						rtn.Message = string.Format("System {0} is not configured correctly.", systemName);
					}
				}
				else
				{
					rtn.ReturnCode = ExportResultEnum.ValidationError;
					rtn.Message = string.Format("DataType {0} is not configured correctly.", dataType);
				}
			}
			catch (Exception ex)
			{
				AxTrace.TraceException(ex);
				rtn.ReturnCode = ExportResultEnum.UnexpectedError;
				rtn.Message = string.Format("Unexpected exception exporting data. {0}", ex.Message);
			}

			return rtn;
		}

		/// <summary>
		/// Imports data from the LorbeRex queue.
		/// </summary>
		/// <param name="dataType">Unique data type name of the message to import from the LorbeRex message queue</param>
		/// <param name="systemName">Unique system type name of the destination system (P=Production, D=Development etc...)</param>
		/// <returns></returns>
		public ImportResult ImportData(string dataType, string systemName)
		{
			ImportResult rtn = new ImportResult();

			try
			{
				using (LorbeRexPersistence persistence = new LorbeRexPersistence())
				{
					DataTypeDefinition dataTypeDefinition;
					if (DataValidator.IsDataTypeValid(persistence, dataType, out dataTypeDefinition))
					{
						SystemDefinition currentSystem;
						if (DataValidator.IsSystemNameValid(persistence, systemName, out currentSystem))
						{
							if (string.IsNullOrEmpty(dataTypeDefinition.HandlerType))
							{
								rtn.ReturnCode = ImportResultEnum.ConfigurationError;
								rtn.Message = string.Format("Import handler for {0} is not defined.", dataTypeDefinition.DataType);
							}
							else
							{
								Type type = Type.GetType(dataTypeDefinition.HandlerType, true);
								ConstructorInfo info = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new Type[] { }, null);
								IMessageHandler handler = (IMessageHandler)info.Invoke(new object[] { });

								rtn = (ImportResult)handler.Process(persistence, dataTypeDefinition, currentSystem, null, null);
							}
						}
						else
						{
							rtn.ReturnCode = ImportResultEnum.ValidationError;
							rtn.Message = string.Format("System {0} is not configured correctly.", systemName);
						}
					}
					else
					{
						rtn.ReturnCode = ImportResultEnum.ValidationError;
						rtn.Message = string.Format("DataType {0} is not configured correctly.", dataType);
					}
				}
			}
			catch (Exception ex)
			{
				AxTrace.TraceException(ex);
				rtn.ReturnCode = ImportResultEnum.UnexpectedError;
				rtn.Message = string.Format("Unexpected exception exporting data. {0}", ex.Message);
			}

			return rtn;
		}

		/// <summary>
		/// Adds a new data type definition to the LorbeRex system. The combination of data type + processing order must be unique.
		/// </summary>
		/// <param name="dataType">A unique business data type name</param>
		/// <param name="category">Import/Export category used to indicate data type behavior</param>
		/// <param name="processingOrder">Processing order within a specific category. Lower numbers have priority over larger numbers.</param>
		/// <param name="doNotProcess">True to skip processing this type, False to process it.</param>
		/// <param name="ticketable">Indicates whether this data type is ticketable</param>
		/// <param name="envelope">Envelope type</param>
		/// <param name="template">Envelope template</param>
		/// <param name="handler">Message processing handler type. Handler will be instantiated when a message of dataType exists in the system.</param>
		public void AddDataTypeDefinition(string dataType, DataTypeCategoryEnum category, int processingOrder, bool doNotProcess, bool ticketable, Type envelope, string template, Type handler)
		{
			if (string.IsNullOrEmpty(dataType))
			{ throw new ArgumentNullException("dataType"); }

			if (processingOrder <= 0)
			{ throw new ArgumentOutOfRangeException("processingOrder", "processingOrder needs to be greater than 0."); }

			if (envelope == null)
			{ throw new ArgumentNullException("envelope"); }

			if (string.IsNullOrEmpty(template))
			{ throw new ArgumentNullException("template"); }

			if (handler == null)
			{ throw new ArgumentNullException("handler"); }

			try
			{
				DataTypeDefinition messageDefinition = new DataTypeDefinition();
				messageDefinition.DataType = dataType;
				messageDefinition.Category = category;
				messageDefinition.ProcessingOrder = processingOrder;
				messageDefinition.DoNotProcess = doNotProcess;
				messageDefinition.Ticketable = ticketable;
				messageDefinition.MessageEnvelopeType = GetTypeString(envelope, false);
				messageDefinition.MessageTemplate = template;
				messageDefinition.HandlerType = GetTypeString(handler, false);

				using (LorbeRexPersistence persistence = new LorbeRexPersistence())
				{ persistence.SaveEntity(messageDefinition); }
			}
			catch (Exception ex)
			{ throw new LorbeRexException("Error persisting DataTypeDefinition to database.", ex); }
		}

		/// <summary>
		/// Persists a QueueDefinition to the database. The passed queue provider type must be based on <see cref="Garvidor.Architectural.LorbeRex.QueueProviderBase" />.
		/// </summary>
		/// <param name="name">Unique queue name</param>
		/// <param name="connectionString">Queue connection string</param>
		/// <param name="queueProviderType">Queue provider type</param>
		public void AddQueueDefinition(string name, string connectionString, Type queueProviderType)
		{
			if (string.IsNullOrEmpty(name))
			{ throw new ArgumentNullException("name"); }

			if (string.IsNullOrEmpty(connectionString))
			{ throw new ArgumentNullException("connectionString"); }

			if (queueProviderType == null)
			{ throw new ArgumentNullException("queueProviderType"); }

			try
			{
                QueueDefinition queueDefinition = new QueueDefinition();
                queueDefinition.Name = name;
                queueDefinition.ConnectionString = connectionString;
                QueueProviderType p = (QueueProviderType)queueDefinition.AddAssociated("QueueProviderType");
                p.TypeString = GetTypeString(queueProviderType, false);

				using (LorbeRexPersistence persistence = new LorbeRexPersistence())
				{ persistence.SaveEntityGroup(queueDefinition); }
			}
			catch (Exception ex)
			{ throw new LorbeRexException("Error persisting QueueDefinition to the database.", ex); }
		}

		/// <summary>
		/// Gets the HeaderParameterWrapper which was used on export for the input dataType.
		/// </summary>
		/// <param name="dataType">Unique data type name contained within the export</param>
		/// <returns></returns>
		public MessageEnvelopeHeaderParameterWrapper GetHeaderParameterWrapperByDataType(string dataType)
		{
			if (string.IsNullOrEmpty(dataType))
			{ throw new ArgumentNullException("dataType", "dataType is null or a zero length string"); }

			MessageEnvelopeHeaderParameterWrapper extraHeaderParameters = null;

			using (LorbeRexPersistence persistence = new LorbeRexPersistence())
			{
				DataTypeDefinition dataTypeDefinition;
				if (DataValidator.IsDataTypeValid(persistence, dataType, out dataTypeDefinition))
				{
					if (string.IsNullOrEmpty(dataTypeDefinition.HandlerType))
					{ throw new InvalidOperationException(string.Format("Import/Export handler for {0} is not defined.", dataTypeDefinition.DataType)); }

					Type type = Type.GetType(dataTypeDefinition.HandlerType, true);
					ConstructorInfo info = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new Type[] { }, null);
					IMessageHandler handler = (IMessageHandler)info.Invoke(new object[] { });

					if (handler.HeaderParameterWrapperType != null)
					{
						info = handler.HeaderParameterWrapperType.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new Type[] { }, null);
						extraHeaderParameters = (MessageEnvelopeHeaderParameterWrapper)info.Invoke(new object[] { });
					}
				}
			}

			return extraHeaderParameters;
		}

		#region Private Methods
		private bool EvaluateExportRules(LorbeRexPersistence persistence)
		{
			return true;
		}

		/// <summary>
		/// Generates a common language runtime (CLR) type string for use in DataTypeDefinition entities.
		/// This string can be used by <see cref="System.Type.GetType(string)"/> to find the correct type at runtime.
		/// </summary>
		/// <param name="type">Type to generate a CLR type string from</param>
		/// <param name="includeVersionInfo">True to include version information on the type string, False to exclude version info.</param>
		/// <returns></returns>
		private string GetTypeString(Type type, bool includeVersionInfo)
		{
			string rtnString = string.Empty;

			if (includeVersionInfo)
			{ rtnString = string.Format("{0}, {1}", type.FullName, type.Assembly.FullName); }
			else
			{ rtnString = string.Format("{0}, {1}", type.FullName, type.Assembly.FullName.Split(',')[0]); }

			return rtnString;
		}
		#endregion
	}
}
