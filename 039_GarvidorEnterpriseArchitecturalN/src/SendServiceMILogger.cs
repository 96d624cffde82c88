/*
 * Forwards SendService event logging to one shared EventLogger. The logger is built once from the
 * configured logging connection string, and every method tags its event with the "SendService"
 * area.
 */
using System;
using Garvidor.Architectural.EventLogging;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services;
using Garvidor.Common.Services.EventLogging;
using Garvidor.Common.Services.EventLogging.Entities;
using Garvidor.Enterprise.Architectural.Networking.Properties;

namespace Garvidor.Enterprise.Architectural.Networking
{
	internal static class SendServiceMILogger
	{
		private static string APP_AREA = "SendService";

		// Multiple EventLogger objects are allowable.
		private static readonly Garvidor.Architectural.EventLogging.EventLogger m_logger; 

		static SendServiceMILogger()
		{
			if (m_logger == null)
			{
				try
				{
					// If construction fails, the SendServiceException thrown here reaches callers
					// inside a TypeInitializationException on their first use of the class.
					m_logger = new Garvidor.Architectural.EventLogging.EventLogger(Properties.Settings.Default.LoggingDBConnectionString, LoggingApplicationEnum.SendService);
				}
				catch(Exception ex)
				{
					throw new SendServiceException("Unable to create SendServiceMILogger", ex);
				}
			}
		}

		public static void LogSimpleEvent(string message)
		{
			m_logger.LogSimpleEvent(APP_AREA, message);
		}

		public static void LogSimpleEvent(string message, EventVisibilityEnum visibility)
		{
			m_logger.LogSimpleEvent(APP_AREA, message, visibility);
		}

		public static ApplicationEvent CreateComplexEvent(Guid assessmentOBID, string summary, EventVisibilityEnum visibility)
		{
			// Each complex event gets a fresh Guid, and its optional ids and texts are left empty.
			// Details are added with AddDetailRecord and stored by saveDetailRecord.
			return m_logger.CreateComplexEvent(Guid.NewGuid(), APP_AREA, summary, 
				visibility , Guid.Empty, null, Guid.Empty, null, assessmentOBID);
		}

		public static void AddDetailRecord(ApplicationEvent evt, string key, string value)
		{
			m_logger.AddDetailRecord(evt, key, value);
		}

		public static void saveDetailRecord(ApplicationEvent evt)
		{
			m_logger.SaveEvent(evt);
		}
	}
}
