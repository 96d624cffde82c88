/*
 * Builds one event-log record from an event type, a snapshot id and a session id, collects
 * optional name/value arguments in memory, and writes them all as one entity group when LogEvent
 * is called. A logger either creates its own AEPersistence from the session id or reuses the
 * caller's, taking the session id from it. Arguments must be added before LogEvent, because only
 * those already listed become child rows. The static LogEvent overloads construct a logger,
 * optionally add one argument, and save it in a single call. Failures while building or saving are
 * rethrown wrapped in EventLoggerException, and the connection is closed either way.
 */
using System;
using System.Collections;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Architectural
{
	/// <summary>
	/// Summary description for EventLogger.
	/// </summary>
	public class EventLogger
	{
		private AEPersistence m_Persistence = null;
		private AeeEventTypeEnum m_EventType = default(AeeEventTypeEnum);
		private Guid m_SnapshotId = Guid.Empty;
		private Guid m_SessionId = Guid.Empty;

		/// <summary>
		/// Keeps arguments in the order they were added; duplicates are not merged, so each one
		/// becomes its own argument row.
		/// </summary>
		private System.Collections.ArrayList m_Arguments = new ArrayList();

		private struct EventLogArgument
		{
			public string ArgumentName;
			public string ArgumentValue;
		}

		public EventLogger(AeeEventTypeEnum EventType, Guid SnapshotId, Guid SessionId)
		{
			m_Persistence = new AEPersistence(SessionId);
			m_SnapshotId = SnapshotId;
			m_SessionId = SessionId;
			m_EventType = EventType;
		}

		public EventLogger(AeeEventTypeEnum EventType, Guid SnapshotId,	AEPersistence Persist)
		{
			m_Persistence = Persist;
			m_SnapshotId = SnapshotId;
			// The session id comes from the supplied persistence rather than from a separate
			// argument, so the two cannot differ for this logger.
			m_SessionId = Persist.SessionID;
			m_EventType = EventType;
		}

		//Can be called to add additional information to an event log message
		//				EventLogger.AddArgument( "Vehicle_Id", strVehicleId );
		public void AddArgument(string Name, string Value)
		{
			EventLogArgument theArgument;
			theArgument.ArgumentName = Name;
			theArgument.ArgumentValue = Value;
			m_Arguments.Add(theArgument);
		}

		public void LogEvent()
		{
			// Opening happens before the try, so a failure here is not wrapped in
			// EventLoggerException and does not reach CloseConnection.
			m_Persistence.OpenConnection();
			try
			{
				AeeEventLog EventLogEntity = new AeeEventLog();

				EventLogEntity.AeeEventType = m_EventType;
				EventLogEntity.SnapshotId = m_SnapshotId;
				// Takes the timestamp from the database server over the open connection, not from
				// the local clock.
				EventLogEntity.EventDateTime = DocumentCommands.GetServerDate(m_Persistence);
				EventLogEntity.Associated["AeeSession"].AssociationKey = new OID(m_SessionId);

				foreach(EventLogArgument EventArg in m_Arguments)
				{
					// Each stored argument becomes a child entity of the log entry, so the whole
					// group is written by the single save below.
					AeeEventLogArguments EventLogArgEntity = EventLogEntity.AddAssociated("AeeEventLogArguments") as AeeEventLogArguments;
					EventLogArgEntity.ArgumentName = EventArg.ArgumentName;
					EventLogArgEntity.ArgumentValue = EventArg.ArgumentValue;
				}

				m_Persistence.SaveEntityGroup(EventLogEntity);
			}
			catch( Exception e )
			{
				throw new EventLoggerException( e );
			}
			finally
			{
				m_Persistence.CloseConnection();
			}
		}

		public static void LogEvent(AeeEventTypeEnum EventType, Guid SnapshotId, Guid SessionId)
		{
			EventLogger SingleEventLogger = new EventLogger(EventType, SnapshotId, SessionId);
			SingleEventLogger.LogEvent();
		}

		public static void LogEvent(AeeEventTypeEnum EventType, Guid SnapshotId, AEPersistence Persistence)
		{
			EventLogger SingleEventLogger = new EventLogger(EventType, SnapshotId, Persistence);
			SingleEventLogger.LogEvent();
		}

		public static void LogEvent(AeeEventTypeEnum EventType, Guid SnapshotId, AEPersistence Persistence, string ArgName, string ArgValue)
		{
			EventLogger SingleEventLogger = new EventLogger(EventType, SnapshotId, Persistence);
			SingleEventLogger.AddArgument(ArgName, ArgValue);
			SingleEventLogger.LogEvent();
		}

		public static void LogEvent(AeeEventTypeEnum EventType, Guid SnapshotId, Guid SessionId, string ArgName, string ArgValue)
		{
			EventLogger SingleEventLogger = new EventLogger(EventType, SnapshotId, SessionId);
			SingleEventLogger.AddArgument(ArgName, ArgValue);
			SingleEventLogger.LogEvent();
		}
	}


	#region EventLoggerException Declaration
	/// <summary>
	/// Descripción breve de EventLoggerException.
	/// </summary>
	public class EventLoggerException:BaseException
	{
		public EventLoggerException() { }
		public EventLoggerException(string sMessage):base(sMessage) { }
		public EventLoggerException(string sMessage,Exception innerException):base(sMessage,innerException) { }
		public EventLoggerException(Exception innerException):base(innerException) { }
	}
	#endregion
}
