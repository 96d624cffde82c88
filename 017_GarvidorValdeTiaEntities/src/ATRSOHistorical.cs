/*
 * Persistent history entry for a service order. Each row records a business-role key, an
 * event-type key, free-text notes and the date it was registered. It points to its ATRServiceOrder
 * through the one exposed association, and ATRServiceOrder declares the matching reverse
 * composition without an accessor. RegisteredDate is stored as given; nothing here fills it in or
 * orders entries by it.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.ValdeTia.Entities
{
	/// <summary>
	/// Summary description for ATRSOHistorical.
	/// </summary>
	[PersistenceInfo("OBID", "ATSOHS", "ValdeTia")]
	[AssociationAttribute("ATRServiceOrder", "ATRServiceOrder", 1, AggregationType.Composition, true)]
	[Serializable]
	public class ATRSOHistorical : DocumentEntity
	{
		#region Attributes and Associations

		public static class Attribute
		{
			public const string AeeBusRole_FK = "AeeBusRole_FK"; // type: Guid
			public const string EventType_FK = "EventType_FK"; // type: Guid
			public const string Notes = "Notes"; // type: string
			public const string RegisteredDate = "RegisteredDate"; // type: DateTime
		} // Attribute

		public static class Association
		{
			public const string ATRServiceOrder = "ATRServiceOrder"; // type: Composition
		} // Association

		private ATRSOHistoricalIsNull m_IsNull;
		public ATRSOHistoricalIsNull IsNull { get { return m_IsNull; } }


		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.AeeBusRole_FK, 0, typeof(Guid));
			base.AddAttributeInfo(Attribute.EventType_FK, 0, typeof(Guid));
			base.AddAttributeInfo(Attribute.Notes, 255, typeof(string));
			base.AddAttributeInfo(Attribute.RegisteredDate, 0, typeof(DateTime));
		} // InitialiseAttributes

		#endregion Attributes and Associations

		#region Constructor
		public ATRSOHistorical()
			: base()
		{
			InitialiseAttributes();
			m_IsNull = new ATRSOHistoricalIsNull(this.Attributes);
		} // ATRSOHistorical

		#endregion Constructor

		public Guid AeeBusRole_FK
		{
			set { Attributes[Attribute.AeeBusRole_FK].Value = value; }
			get { return (Guid)Attributes[Attribute.AeeBusRole_FK].Value; }
		}

		public Guid EventType_FK
		{
			set { Attributes[Attribute.EventType_FK].Value = value; }
			// EventType_FK is a bare Guid key; this class does not load the record it names.
			get { return (Guid)Attributes[Attribute.EventType_FK].Value; }
		}

		public string Notes
		{
			set { Attributes[Attribute.Notes].Value = value; }
			// Notes reads as null when unset, while the Guid and DateTime getters beside it unbox
			// and throw in that case.
			get { return Attributes[Attribute.Notes].Value as string; }
		}

		public DateTime RegisteredDate
		{
			set { Attributes[Attribute.RegisteredDate].Value = value; }
			get { return (DateTime)Attributes[Attribute.RegisteredDate].Value; }
		}

		public ATRServiceOrder ATRServiceOrder
		{
			// Setting the order replaces the object held in the association list, and reading
			// casts AsObject back to ATRServiceOrder.
			set { Associated[Association.ATRServiceOrder].AsList.Replace(value); }
			get { return (ATRServiceOrder)Associated[Association.ATRServiceOrder].AsObject; }
		}


	} // class ATRSOHistorical
} // namespace
