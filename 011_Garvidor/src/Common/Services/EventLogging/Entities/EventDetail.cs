/*
 * Defines EventDetail, a child entity of ApplicationEvent that holds one key, a value and a
 * sequence number. It follows the same pattern of attribute table, data object held in fields and
 * IsNull helper. EventLogger.AddDetailRecord fills it and attaches it to its parent event.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.EventLogging.Entities
{
	#region Entity Base Class
	/// <summary>
	/// The association attribute names ApplicationEvent as the composite owner, the other side of
	/// ApplicationEvent's EventDetail association.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "EVTDET", "DSL_NET")]
	[AssociationAttribute("EventDetail", "ApplicationEvent", 1, AggregationType.Composite, false)]
	public class EventDetail : DocumentEntity
	{

		#region Attribute checking methods

		EventDetailIsNull m_IsNull;

		public EventDetailIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion

		#region Initialise Attributes

		/// <summary>
		/// DetailValue's 4000 matches the limit in EventLogger.AddDetailRecord, which stores longer
		/// values in DetailValueLarge instead. DetailValueLarge registers 0, like the non-string
		/// attributes of ApplicationEvent.
		/// </summary>
		void InitialiseAttributes()
		{
			AddAttributeInfo("DetailKey", 255, typeof(string));
			AddAttributeInfo("DetailValue", 4000, typeof(string));
			AddAttributeInfo("DetailValueLarge", 0, typeof(string));
			AddAttributeInfo("SequenceNumber", 0, typeof(int));
		}

		public EventDetail()
		{
			InitialiseAttributes();
			m_IsNull = new EventDetailIsNull(Attributes);
		}

		#endregion

		#region Attributes

		public string DetailKey
		{
			get { return Attributes["DetailKey"].Value as string; }
			set { Attributes["DetailKey"].Value = value; }
		}
		public string DetailValue
		{
			get { return Attributes["DetailValue"].Value as string; }
			set { Attributes["DetailValue"].Value = value; }
		}
		public string DetailValueLarge
		{
			get { return Attributes["DetailValueLarge"].Value as string; }
			set { Attributes["DetailValueLarge"].Value = value; }
		}
		/// <summary>
		/// Casts the stored value to int, so it throws when the value is null; AddDetailRecord
		/// always assigns it.
		/// </summary>
		public int SequenceNumber
		{
			get { return (int)Attributes["SequenceNumber"].Value; }
			set { Attributes["SequenceNumber"].Value = value; }
		}
		#endregion

		#region Names

		public static class Attribute
		{
			public const string DetailKey = "DetailKey";
			public const string DetailValue = "DetailValue";
			public const string DetailValueLarge = "DetailValueLarge";
			public const string SequenceNumber = "SequenceNumber";
		}
		#endregion
	}
	#endregion
	#region Entity Data Object
	[Serializable]
	public class EventDetailDataObject
	{

		#region Fields

		Guid m_OBID = Guid.Empty;
		string m_DetailKey;
		string m_DetailValue;
		string m_DetailValueLarge;
		int m_SequenceNumber;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Copies each attribute only when it is not null. A missing SequenceNumber becomes 0, the
		/// same number as the first detail of an event.
		/// </summary>
		public EventDetailDataObject(EventDetail copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.DetailKey) m_DetailKey = copyFrom.DetailKey;
			if (!copyFrom.IsNull.DetailValue) m_DetailValue = copyFrom.DetailValue;
			if (!copyFrom.IsNull.DetailValueLarge) m_DetailValueLarge = copyFrom.DetailValueLarge;
			if (!copyFrom.IsNull.SequenceNumber) m_SequenceNumber = copyFrom.SequenceNumber;
		}
		public EventDetailDataObject() { }
		#endregion

		#region CopyBack Method

		/// <summary>
		/// Writes all fields back, including null strings and the SequenceNumber field, so a value
		/// absent at copy time returns as its default.
		/// </summary>
		public void CopyBack(EventDetail copyTo)
		{
			
			copyTo.OID.OBID = m_OBID;
			copyTo.DetailKey = m_DetailKey;
			copyTo.DetailValue = m_DetailValue;
			copyTo.DetailValueLarge = m_DetailValueLarge;
			copyTo.SequenceNumber = m_SequenceNumber;
		}
		#endregion

		#region Public Properties

		public string DetailKey
		{
			get { return m_DetailKey; }
			set { m_DetailKey = value; }
		}
		public string DetailValue
		{
			get { return m_DetailValue; }
			set { m_DetailValue = value; }
		}
		public string DetailValueLarge
		{
			get { return m_DetailValueLarge; }
			set { m_DetailValueLarge = value; }
		}
		public int SequenceNumber
		{
			get { return m_SequenceNumber; }
			set { m_SequenceNumber = value; }
		}
		#endregion

	}
	#endregion
	#region IsNull Class

	/// <summary>
	/// Each property is true when the attribute with that key is null; the keys must match
	/// EventDetail.InitialiseAttributes.
	/// </summary>
	[Serializable]
	public class EventDetailIsNull : IsNullHelper
	{
		public EventDetailIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool DetailKey
		{
			get { return (null == m_Attributes["DetailKey"].Value); }
		}
		public bool DetailValue
		{
			get { return (null == m_Attributes["DetailValue"].Value); }
		}
		public bool DetailValueLarge
		{
			get { return (null == m_Attributes["DetailValueLarge"].Value); }
		}
		public bool SequenceNumber
		{
			get { return (null == m_Attributes["SequenceNumber"].Value); }
		}
	
	}
	#endregion
}
