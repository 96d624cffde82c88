/*
 * Defines the event log enums and the ApplicationEvent entity, whose values live in the base
 * class's attribute table under string keys rather than in fields. The constructor registers every
 * attribute and then builds an ApplicationEventIsNull helper over that table, so callers can test
 * a value for null before reading it. ApplicationEventDataObject is a plain copy held in fields:
 * its constructor copies only non-null attributes, and CopyBack writes every field back. The same
 * key strings appear in InitialiseAttributes, the properties, the IsNull helper and the Attribute
 * constants, and must be kept in step.
 */
using System;
using System.Diagnostics;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.EventLogging.Entities
{
	#region Enums
	[Serializable]
	public enum EventVisibilityEnum
	{
		ExternallyVisible = 0,
		InternalOnly = 1,
		/// <summary>
		/// Technical is an alias: it and InternalOnly are the same value, 1, so the two cannot be
		/// told apart once stored.
		/// </summary>
		Technical = InternalOnly
	}
	[Serializable]
	public enum LoggingApplicationEnum
	{
		ZendarexEnterprise = 0,
		ZendarexInvoice = 1,
		GenericInvoice = 2,
		FNOL = 3,
		Audit2 = 4,
		Ticketing = 5,
		InternalTest = 6,
		SiteManager = 7,
		ZendarexVIN = 8,
		ZendarexSource = 9,
		LorbeRex = 10,
		InternalSend = 11,
		AEMonitor = 12,
		ZendarexDashboard = 13,
		ZendarexStats = 14,
		InternalAdmin = 15,
		SiteSearch = 16,
		AuditManager = 17,
		GenericEmail = 18,
		WFlowSaver = 19,
		EnterpriseCalcService = 20,
		/// <summary>
		/// SendService is an alias of InternalSend, value 11, so an event logged under either name
		/// stores the same value.
		/// </summary>
		SendService = InternalSend
	}
	/// <summary>
	/// Numbered to match System.Diagnostics.TraceLevel one for one, which EventLogger relies on
	/// when it casts between the two.
	/// </summary>
	[Serializable]
	public enum TraceLevelEnum
	{
		Off = 0,
		Error = 1,
		Warning = 2,
		Info = 3,
		Verbose = 4
	}
	#endregion
	#region Entity Base Class
	/// <summary>
	/// Persisted entity whose association attribute declares EventDetail children with composite
	/// aggregation. EventLogger attaches them under Association.EventDetail.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "APPEVT", "DSL_NET")]
	[AssociationAttribute("EventDetail", "EventDetail", 0, AggregationType.Composite, true)]
	public class ApplicationEvent : DocumentEntity
	{
		#region Fields

		/// <summary>
		/// Holds the next sequence number for an attached detail. It is not registered as an
		/// attribute, so it lives outside the attribute table and ApplicationEventDataObject does
		/// not copy it.
		/// </summary>
		int _nextDetailSequence;

		public int NextDetailSequence 
		{
			get { return _nextDetailSequence; }
		}
		public void IncrementNextDetailSequence()
		{
			// There is no overflow check; EventLogger calls this once after each detail it adds.
			_nextDetailSequence++;
		}
		public void ResetNextDetailSequence()
		{
			_nextDetailSequence = 0;
		}

		#endregion

		#region Attribute checking methods

		ApplicationEventIsNull m_IsNull;

		public ApplicationEventIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion

		#region Initialise Attributes

		/// <summary>
		/// Registers each attribute by key, size figure and type: the short strings get 25,
		/// EventSummary gets 4000, and non-string types get 0. A key added here must also be used
		/// verbatim by the matching property and IsNull property.
		/// </summary>
		void InitialiseAttributes()
		{
			AddAttributeInfo("JobTrackingID", 0, typeof(System.Guid));
			AddAttributeInfo("LoggingApplication", 0, typeof(LoggingApplicationEnum));
			AddAttributeInfo("ApplicationArea", 25, typeof(string));
			AddAttributeInfo("EventSummary", 4000, typeof(string));
			AddAttributeInfo("EventDateTime", 0, typeof(System.DateTime));
			AddAttributeInfo("EventVisibility", 0, typeof(EventVisibilityEnum));
			AddAttributeInfo("DataKey", 0, typeof(System.Guid));
			AddAttributeInfo("UserID", 0, typeof(System.Guid));
			AddAttributeInfo("CompanyID", 0, typeof(System.Guid));
			AddAttributeInfo("UserName", 25, typeof(string));
			AddAttributeInfo("CompanyName", 25, typeof(string));
			AddAttributeInfo("TraceLevel", 0, typeof(TraceLevelEnum));
		}

		/// <summary>
		/// The attributes must be registered before the IsNull helper is built from the Attributes
		/// table.
		/// </summary>
		public ApplicationEvent()
		{
			InitialiseAttributes();
			m_IsNull = new ApplicationEventIsNull(Attributes);
		}

		#endregion

		#region Attributes

		/// <summary>
		/// Value-type getters cast the stored object, so a null value throws.
		/// ApplicationEventDataObject's constructor checks IsNull before each read.
		/// </summary>
		public System.Guid JobTrackingID
		{
			get { return (System.Guid)Attributes["JobTrackingID"].Value; }
			set { Attributes["JobTrackingID"].Value = value; }
		}
		public LoggingApplicationEnum LoggingApplication
		{
			get { return (LoggingApplicationEnum)Attributes["LoggingApplication"].Value; }
			set { Attributes["LoggingApplication"].Value = value; }
		}
		/// <summary>
		/// String getters use 'as', so a null or non-string value reads as null instead of
		/// throwing.
		/// </summary>
		public string ApplicationArea
		{
			get { return Attributes["ApplicationArea"].Value as string; }
			set { Attributes["ApplicationArea"].Value = value; }
		}
		public string EventSummary
		{
			get { return Attributes["EventSummary"].Value as string; }
			set { Attributes["EventSummary"].Value = value; }
		}
		public System.DateTime EventDateTime
		{
			get { return (System.DateTime)Attributes["EventDateTime"].Value; }
			set { Attributes["EventDateTime"].Value = value; }
		}
		public EventVisibilityEnum EventVisibility
		{
			get { return (EventVisibilityEnum)Attributes["EventVisibility"].Value; }
			set { Attributes["EventVisibility"].Value = value; }
		}
		public System.Guid DataKey
		{
			get { return (System.Guid)Attributes["DataKey"].Value; }
			set { Attributes["DataKey"].Value = value; }
		}
		public System.Guid UserID
		{
			get { return (System.Guid)Attributes["UserID"].Value; }
			set { Attributes["UserID"].Value = value; }
		}
		public System.Guid CompanyID
		{
			get { return (System.Guid)Attributes["CompanyID"].Value; }
			set { Attributes["CompanyID"].Value = value; }
		}
		public string UserName
		{
			get { return Attributes["UserName"].Value as string; }
			set { Attributes["UserName"].Value = value; }
		}
		public string CompanyName
		{
			get { return Attributes["CompanyName"].Value as string; }
			set { Attributes["CompanyName"].Value = value; }
		}
		public TraceLevelEnum TraceLevel
		{
			get { return (TraceLevelEnum)Attributes["TraceLevel"].Value; }
			set { Attributes["TraceLevel"].Value = value; }
		}
		#endregion

		#region Associations
		/// <summary>
		/// Reads the EventDetail association from the base class's Associated table as a typed
		/// list.
		/// </summary>
		public EntityList<EventDetail> EventDetail
		{
			get { return (EntityList<EventDetail>)Associated["EventDetail"].AsList; }
		}
		#endregion

		#region Names

		public static class Association
		{
			public const string EventDetail = "EventDetail";
		}

		/// <summary>
		/// Key strings for the attribute table; each must equal the name passed to
		/// AddAttributeInfo.
		/// </summary>
		public static class Attribute
		{
			public const string JobTrackingID = "JobTrackingID";
			public const string LoggingApplication = "LoggingApplication";
			public const string ApplicationArea = "ApplicationArea";
			public const string EventSummary = "EventSummary";
			public const string EventDateTime = "EventDateTime";
			public const string EventVisibility = "EventVisibility";
			public const string DataKey = "DataKey";
			public const string UserID = "UserID";
			public const string CompanyID = "CompanyID";
			public const string UserName = "UserName";
			public const string CompanyName = "CompanyName";
			public const string TraceLevel = "TraceLevel";
		}
		#endregion
	}
	#endregion
	#region Entity Data Object
	/// <summary>
	/// A detached copy of an ApplicationEvent held in fields, with no attribute table or detail
	/// list.
	/// </summary>
	[Serializable]
	public class ApplicationEventDataObject
	{
	
		#region Fields

		Guid m_OBID = Guid.Empty;
		System.Guid m_JobTrackingID;
		LoggingApplicationEnum m_LoggingApplication;
		string m_ApplicationArea;
		string m_EventSummary;
		System.DateTime m_EventDateTime;
		EventVisibilityEnum m_EventVisibility;
		System.Guid m_DataKey;
		System.Guid m_UserID;
		System.Guid m_CompanyID;
		string m_UserName;
		string m_CompanyName;
		TraceLevelEnum m_TraceLevel;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		#endregion

		#region Constructors

		/// <summary>
		/// OBID is copied unconditionally, but each other attribute only when IsNull is false. A
		/// missing value keeps its field default: Guid.Empty, null, DateTime.MinValue, or 0 for the
		/// enums (ExternallyVisible, ZendarexEnterprise, Off).
		/// </summary>
		public ApplicationEventDataObject(ApplicationEvent copyFrom)
		{
			m_OBID = copyFrom.OBID;
			
			if (!copyFrom.IsNull.JobTrackingID) m_JobTrackingID = copyFrom.JobTrackingID;
			if (!copyFrom.IsNull.LoggingApplication) m_LoggingApplication = copyFrom.LoggingApplication;
			if (!copyFrom.IsNull.ApplicationArea) m_ApplicationArea = copyFrom.ApplicationArea;
			if (!copyFrom.IsNull.EventSummary) m_EventSummary = copyFrom.EventSummary;
			if (!copyFrom.IsNull.EventDateTime) m_EventDateTime = copyFrom.EventDateTime;
			if (!copyFrom.IsNull.EventVisibility) m_EventVisibility = copyFrom.EventVisibility;
			if (!copyFrom.IsNull.DataKey) m_DataKey = copyFrom.DataKey;
			if (!copyFrom.IsNull.UserID) m_UserID = copyFrom.UserID;
			if (!copyFrom.IsNull.CompanyID) m_CompanyID = copyFrom.CompanyID;
			if (!copyFrom.IsNull.UserName) m_UserName = copyFrom.UserName;
			if (!copyFrom.IsNull.CompanyName) m_CompanyName = copyFrom.CompanyName;
			if (!copyFrom.IsNull.TraceLevel) m_TraceLevel = copyFrom.TraceLevel;
		}
		/// <summary>
		/// Leaves every field at its default, including OBID as Guid.Empty.
		/// </summary>
		public ApplicationEventDataObject() { }
		#endregion

		#region CopyBack Method

		/// <summary>
		/// Writes every field back, defaults included, so a round trip turns a null attribute into
		/// a value. An event with no TraceLevel comes back with TraceLevelEnum.Off, and one with no
		/// UserID gets Guid.Empty. OBID is written to copyTo.OID.OBID, while the constructor read
		/// it from OBID.
		/// </summary>
		public void CopyBack(ApplicationEvent copyTo)
		{

			copyTo.OID.OBID = m_OBID;
			copyTo.JobTrackingID = m_JobTrackingID;
			copyTo.LoggingApplication = m_LoggingApplication;
			copyTo.ApplicationArea = m_ApplicationArea;
			copyTo.EventSummary = m_EventSummary;
			copyTo.EventDateTime = m_EventDateTime;
			copyTo.EventVisibility = m_EventVisibility;
			copyTo.DataKey = m_DataKey;
			copyTo.UserID = m_UserID;
			copyTo.CompanyID = m_CompanyID;
			copyTo.UserName = m_UserName;
			copyTo.CompanyName = m_CompanyName;
			copyTo.TraceLevel = m_TraceLevel;
		}
		#endregion

		#region Public Properties

		public System.Guid JobTrackingID
		{
			get { return m_JobTrackingID; }
			set { m_JobTrackingID = value; }
		}
		public LoggingApplicationEnum LoggingApplication
		{
			get { return m_LoggingApplication; }
			set { m_LoggingApplication = value; }
		}
		public string ApplicationArea
		{
			get { return m_ApplicationArea; }
			set { m_ApplicationArea = value; }
		}
		public string EventSummary
		{
			get { return m_EventSummary; }
			set { m_EventSummary = value; }
		}
		public System.DateTime EventDateTime
		{
			get { return m_EventDateTime; }
			set { m_EventDateTime = value; }
		}
		public EventVisibilityEnum EventVisibility
		{
			get { return m_EventVisibility; }
			set { m_EventVisibility = value; }
		}
		public System.Guid DataKey
		{
			get { return m_DataKey; }
			set { m_DataKey = value; }
		}
		public System.Guid UserID
		{
			get { return m_UserID; }
			set { m_UserID = value; }
		}
		public System.Guid CompanyID
		{
			get { return m_CompanyID; }
			set { m_CompanyID = value; }
		}
		public string UserName
		{
			get { return m_UserName; }
			set { m_UserName = value; }
		}
		public string CompanyName
		{
			get { return m_CompanyName; }
			set { m_CompanyName = value; }
		}
		public TraceLevelEnum TraceLevel
		{
			get { return m_TraceLevel; }
			set { m_TraceLevel = value; }
		}
		#endregion

	}
	#endregion
	#region IsNull Helper Base

	/// <summary>
	/// Base for the IsNull classes; it keeps the attribute table passed in, so subclasses can test
	/// values by key.
	/// </summary>
	[Serializable]
	public abstract class IsNullHelper
	{
		protected AttributeHashtable m_Attributes;

		public IsNullHelper(AttributeHashtable attributes)
		{
			m_Attributes = attributes;
		}
	}
	#endregion
	#region IsNull Class

	/// <summary>
	/// Each property is true when the attribute with that key holds null. The keys must match those
	/// registered in ApplicationEvent.InitialiseAttributes.
	/// </summary>
	[Serializable]
	public class ApplicationEventIsNull : IsNullHelper
	{
		public ApplicationEventIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool JobTrackingID
		{
			get { return (null == m_Attributes["JobTrackingID"].Value); }
		}
		public bool LoggingApplication
		{
			get { return (null == m_Attributes["LoggingApplication"].Value); }
		}
		public bool ApplicationArea
		{
			get { return (null == m_Attributes["ApplicationArea"].Value); }
		}
		public bool EventSummary
		{
			get { return (null == m_Attributes["EventSummary"].Value); }
		}
		public bool EventDateTime
		{
			get { return (null == m_Attributes["EventDateTime"].Value); }
		}
		public bool EventVisibility
		{
			get { return (null == m_Attributes["EventVisibility"].Value); }
		}
		public bool DataKey
		{
			get { return (null == m_Attributes["DataKey"].Value); }
		}
		public bool UserID
		{
			get { return (null == m_Attributes["UserID"].Value); }
		}
		public bool CompanyID
		{
			get { return (null == m_Attributes["CompanyID"].Value); }
		}
		public bool UserName
		{
			get { return (null == m_Attributes["UserName"].Value); }
		}
		public bool CompanyName
		{
			get { return (null == m_Attributes["CompanyName"].Value); }
		}
		public bool TraceLevel
		{
			get { return (null == m_Attributes["TraceLevel"].Value); }
		}
	
	}
	#endregion
}
