/*
 * Builds and saves application event log records, each stamped with the logger's application and
 * with a timestamp taken from the database. Every public path starts in CreateNewAppEvent and then
 * fills the optional user, company, data and job fields only when they are non-empty. The
 * LogSimpleEvent overloads save one event at once with SaveEntity. CreateComplexEvent only returns
 * the event, so the caller can attach details with AddDetailRecord and then save the event and its
 * details through SaveEvent. The Obsolete overloads forward with TraceLevel.Off.
 */
using System;
using System.Diagnostics;
using Garvidor.Architectural.EventLogging;
using Garvidor.Common.Services.EventLogging.Entities;

namespace Garvidor.Architectural.EventLogging
{
	public class EventLogger
	{
		/// <summary>
		/// Stamped onto every event this instance creates as its LoggingApplication.
		/// </summary>
		private readonly LoggingApplicationEnum m_loggingApp;
		/// <summary>
		/// One persistence object per logger, used both for the event timestamp and for every save.
		/// </summary>
		private readonly LoggingPersistence m_persistence;
		
		/// <summary>
		/// A null or empty connection string is passed on as is, and LoggingPersistence then leaves
		/// its base ConnectionString unchanged.
		/// </summary>
		public EventLogger(string loggingDBConnection, LoggingApplicationEnum loggingApp)
		{
			m_persistence = new LoggingPersistence(loggingDBConnection);
			m_loggingApp = loggingApp;
		}

		/// <summary>
		/// Shared starting point for all events. It leaves the optional ID and name fields
		/// unassigned and resets the detail counter, so the first attached detail gets sequence 0.
		/// </summary>
		private ApplicationEvent CreateNewAppEvent(string applicationArea, string eventSummary, EventVisibilityEnum visibility, TraceLevel traceLevel)
		{
			ApplicationEvent evt = new ApplicationEvent();
			evt.LoggingApplication = m_loggingApp;
			evt.ApplicationArea = applicationArea;
			evt.EventSummary = eventSummary;
			// The time comes from the persistence layer's DatabaseDateTime, not from the local
			// clock.
			evt.EventDateTime = m_persistence.DatabaseDateTime;
			evt.EventVisibility = visibility;
			evt.ResetNextDetailSequence();
			// This is a numeric cast: System.Diagnostics.TraceLevel and TraceLevelEnum share the
			// values 0 to 4, so TraceLevel.Warning (2) becomes TraceLevelEnum.Warning (2).
			evt.TraceLevel = (Garvidor.Common.Services.EventLogging.Entities.TraceLevelEnum)traceLevel;
			
			return evt;
		}
		#region Obsolete SimpleLog methods
		[Obsolete("Refactor to pass in TraceLevel")]
		public void LogSimpleEvent(string applicationArea, string eventSummary)
		{
			// Defaults to externally visible and to TraceLevel.Off.
			LogSimpleEvent(applicationArea, eventSummary, EventVisibilityEnum.ExternallyVisible, TraceLevel.Off);
		}
		[Obsolete("Refactor to pass in TraceLevel")]
		public void LogSimpleEvent(string applicationArea, string eventSummary, EventVisibilityEnum visibility)
		{
			LogSimpleEvent(applicationArea, eventSummary, visibility, TraceLevel.Off);
		}
		[Obsolete("Refactor to pass in TraceLevel")]
		public void LogSimpleEvent(string applicationArea, string eventSummary,
								   Guid userID, string userName,
								   Guid companyID, string companyName)
		{
			LogSimpleEvent(applicationArea, eventSummary, userID, userName, companyID, companyName, TraceLevel.Off);
		}
		[Obsolete("Refactor to pass in TraceLevel")]
		public void LogSimpleEvent(string applicationArea, string eventSummary,
								   Guid userID, string userName,
								   Guid companyID, string companyName, Guid dataKey)
		{
			LogSimpleEvent(applicationArea, eventSummary, userID, userName, companyID, companyName, dataKey, TraceLevel.Off);
		}
		[Obsolete("Refactor to pass in TraceLevel")]
		public void LogSimpleEvent(string applicationArea,
								   EventVisibilityEnum eventVisibility,
								   string eventSummary,
								   Guid userID, string userName,
								   Guid companyID, string companyName, Guid dataKey)
		{
			LogSimpleEvent(applicationArea, eventVisibility, eventSummary, userID, userName, companyID, companyName, dataKey, TraceLevel.Off);
		}
		#endregion
		#region Refactored SimpleLog Methods
		public void LogSimpleEvent(string applicationArea, string eventSummary, TraceLevel logLevel)
		{
			// Visibility defaults to ExternallyVisible when not given.
			LogSimpleEvent(applicationArea, eventSummary, EventVisibilityEnum.ExternallyVisible, logLevel);
		}
		public void LogSimpleEvent(string applicationArea, string eventSummary, EventVisibilityEnum visibility, TraceLevel logLevel)
		{
			ApplicationEvent evt = CreateNewAppEvent(applicationArea, eventSummary, visibility, logLevel);

			m_persistence.SaveEntity(evt);
		}
		public void LogSimpleEvent(string applicationArea, string eventSummary,
								   Guid userID, string userName,
								   Guid companyID, string companyName, 
								   TraceLevel logLevel)
		{
			ApplicationEvent evt = CreateNewAppEvent(applicationArea, eventSummary, EventVisibilityEnum.ExternallyVisible, logLevel);
			// Guid.Empty and null or empty strings mean the value was not supplied, so those
			// attributes stay unassigned instead of holding an empty value.
			if (userID != Guid.Empty) evt.UserID = userID;
			if (companyID != Guid.Empty) evt.CompanyID = companyID;
			if (!string.IsNullOrEmpty(userName)) evt.UserName = userName;
			if (!string.IsNullOrEmpty(companyName)) evt.CompanyName = companyName;

			m_persistence.SaveEntity(evt);
		}
		public void LogSimpleEvent(string applicationArea, string eventSummary,
								   Guid userID, string userName,
								   Guid companyID, string companyName, Guid dataKey,
								   TraceLevel logLevel)
		{
			ApplicationEvent evt = CreateNewAppEvent(applicationArea, eventSummary, EventVisibilityEnum.ExternallyVisible, logLevel);
			if (dataKey != Guid.Empty) evt.DataKey = dataKey;
			if (userID != Guid.Empty) evt.UserID = userID;
			if (companyID != Guid.Empty) evt.CompanyID = companyID;
			if (!string.IsNullOrEmpty(userName)) evt.UserName = userName;
			if (!string.IsNullOrEmpty(companyName)) evt.CompanyName = companyName;

			m_persistence.SaveEntity(evt);
		}
		public void LogSimpleEvent(string applicationArea,
								   EventVisibilityEnum eventVisibility,
								   string eventSummary,
								   Guid userID, string userName,
								   Guid companyID, string companyName, Guid dataKey,
								   TraceLevel logLevel)
		{
			// Unlike the other overloads, this one keeps the caller's visibility. It builds the
			// event through CreateComplexEvent with Guid.Empty as the job tracking ID, so
			// JobTrackingID stays unassigned.
			ApplicationEvent evt = CreateComplexEvent(Guid.Empty, applicationArea, eventSummary, eventVisibility, userID, userName, companyID, companyName, dataKey, logLevel);
			m_persistence.SaveEntity(evt);
		}
		#endregion
		#region Obsolete ComplexEvent Create Method
		[Obsolete("Refactor to pass in TraceLevel")]
		public ApplicationEvent CreateComplexEvent(Guid jobTrackingID, string applicationArea, string eventSummary,
						EventVisibilityEnum visibility, Guid userID, string userName,
						Guid companyID, string companyName, Guid DataKey)
		{
			return CreateComplexEvent(jobTrackingID, applicationArea, eventSummary, visibility, userID, userName, companyID, companyName, DataKey, TraceLevel.Off);
		}
		#endregion
		/// <summary>
		/// Builds the event but does not save it; call AddDetailRecord for each detail before
		/// SaveEvent.
		/// </summary>
		public ApplicationEvent CreateComplexEvent(Guid JobTrackingID, string ApplicationArea, string eventSummary,
						EventVisibilityEnum visibility, Guid userID, string userName,
						Guid companyID, string companyName, Guid DataKey, TraceLevel logLevel)
		{
			ApplicationEvent evt = CreateNewAppEvent(ApplicationArea, eventSummary, visibility, logLevel);
			if (DataKey != Guid.Empty) evt.DataKey = DataKey;
			if (userID != Guid.Empty) evt.UserID = userID;
			if (!string.IsNullOrEmpty(userName)) evt.UserName = userName;
			if (companyID != Guid.Empty) evt.CompanyID = companyID;
			if (!string.IsNullOrEmpty(companyName)) evt.CompanyName = companyName;
			if (JobTrackingID != Guid.Empty) evt.JobTrackingID = JobTrackingID;

			return evt;
		}
		/// <summary>
		/// Attaches a detail to the event in memory only, and nothing is written until SaveEvent. A
		/// null or empty key or value leaves that attribute unassigned.
		/// </summary>
		public void AddDetailRecord(ApplicationEvent evt, string key, string value)
		{
			EventDetail detail = new EventDetail();
			if (!string.IsNullOrEmpty(key)) detail.DetailKey = key;
			if (!string.IsNullOrEmpty(value))
			{
				// Values of up to 4000 characters go to DetailValue and longer ones to
				// DetailValueLarge. A value of exactly 4000 characters stays in DetailValue, while
				// one of 4001 moves to DetailValueLarge; only one of the two is set.
				if (value.Length <= 4000)
				{
					detail.DetailValue = value;
				}
				else
				{
					detail.DetailValueLarge = value;
				}
			}
			// The counter is read before it is incremented, so three calls number the details 0, 1
			// and 2 in call order.
			detail.SequenceNumber = evt.NextDetailSequence;
			evt.AddAssociated(ApplicationEvent.Association.EventDetail, detail);
			evt.IncrementNextDetailSequence();
		}
		/// <summary>
		/// Uses SaveEntityGroup on the event, where the LogSimpleEvent overloads use SaveEntity.
		/// </summary>
		public void SaveEvent(ApplicationEvent evt)
		{
			m_persistence.SaveEntityGroup(evt);
		}
	}
	/// <summary>
	/// Internal contract with one method that takes a detail key; the logger above does not
	/// implement it.
	/// </summary>
	internal interface IAppSpecificAuditLog
	{
		void AddEventDetailKey(string key);
	}
}
