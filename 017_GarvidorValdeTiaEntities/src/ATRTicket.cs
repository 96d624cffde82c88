/*
 * Defines ATRTicket, which links to a service order and stores dates, sheet numbers and two status
 * values in Attributes, using the same construct-register-then-helper pattern as the other
 * entities. It also defines ATRTicketIsNull and the two enums used for the status attributes.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.ValdeTia.Entities
{
	#region Entities
	/// <summary>
	/// Ties one ticket to one ATRServiceOrder and keeps the ticket and vehicle status as enum-typed
	/// attributes.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ATTCKT", "ValdeTia")]
	[AssociationAttribute("ATRServiceOrder", "ATRServiceOrder", 1, AggregationType.Composition, true)]
	public class ATRTicket : DocumentEntity
	{
		private ATRTicketIsNull m_IsNull;
		public ATRTicketIsNull IsNull { get { return m_IsNull; } }

		private void InitialiseAttributes()
		{
			AddAttributeInfo("CreateDate", 0, typeof(DateTime));
			AddAttributeInfo("EntryTicketSheetNumber", 50, typeof(String));
			AddAttributeInfo("LastUpdate", 0, typeof(DateTime));
			AddAttributeInfo("OrderAdmissionSheetNumber", 50, typeof(String));
			// The two statuses are registered with their enum types and size 0. Their getters
			// unbox, so an unset status throws; check IsNull.TicketStatus or IsNull.VehicleStatus
			// first.
			AddAttributeInfo("TicketStatus", 0, typeof(ATRTicketStatusEnum));
			AddAttributeInfo("VehicleStatus", 0, typeof(ATRVehicleStatusEnum));
		}

		public ATRTicket()
		{
			this.InitialiseAttributes();
			m_IsNull = new ATRTicketIsNull(Attributes);
		}

		#region Attributes
		public DateTime CreateDate
		{
			get { return (DateTime)Attributes["CreateDate"].Value; }
			set { Attributes["CreateDate"].Value = value; }
		}

		public String EntryTicketSheetNumber
		{
			get { return Attributes["EntryTicketSheetNumber"].Value as String ; }
			set { Attributes["EntryTicketSheetNumber"].Value = value; }
		}

		public DateTime LastUpdate
		{
			get { return (DateTime)Attributes["LastUpdate"].Value; }
			set { Attributes["LastUpdate"].Value = value; }
		}

		public String OrderAdmissionSheetNumber
		{
			get { return Attributes["OrderAdmissionSheetNumber"].Value as String ; }
			set { Attributes["OrderAdmissionSheetNumber"].Value = value; }
		}

		/// <summary>
		/// Unboxing also accepts a boxed int, because the enum's underlying type is int. A stored
		/// int 2 reads as Consolidated, and an int outside 0 to 3 is returned as an unnamed enum
		/// value.
		/// </summary>
		public ATRTicketStatusEnum TicketStatus
		{
			get { return (ATRTicketStatusEnum)Attributes["TicketStatus"].Value; }
			set { Attributes["TicketStatus"].Value = value; }
		}

		public ATRVehicleStatusEnum VehicleStatus
		{
			get { return (ATRVehicleStatusEnum)Attributes["VehicleStatus"].Value; }
			set { Attributes["VehicleStatus"].Value = value; }
		}
		#endregion Attributes

		#region Associated Entities
		public ATRServiceOrder ATRServiceOrder
		{
			get { return (ATRServiceOrder)Associated["ATRServiceOrder"].AsObject; }
			set { Associated["ATRServiceOrder"].AsList.Replace(value); }
		}
		#endregion Associated Entities

		#region Association, Attribute string classes
		public static class Association
		{
			public const string ATRServiceOrder = "ATRServiceOrder";
		}
		public static class Attribute
		{
			public const string CreateDate = "CreateDate";
			public const string EntryTicketSheetNumber = "EntryTicketSheetNumber";
			public const string LastUpdate = "LastUpdate";
			public const string OrderAdmissionSheetNumber = "OrderAdmissionSheetNumber";
			public const string TicketStatus = "TicketStatus";
			public const string VehicleStatus = "VehicleStatus";
		}
		#endregion Association, Attribute string classes
	}
	#endregion Entities

	#region IsNull
	/// <summary>
	/// Each check is true only while the stored Value is null. A status that was set to Created or
	/// BodyShop, which are both 0, counts as set.
	/// </summary>
	[Serializable]
	public class ATRTicketIsNull : IsNullHelper
	{
		public ATRTicketIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool CreateDate { get { return m_Attributes["CreateDate"].Value == null; } }
		public bool EntryTicketSheetNumber { get { return m_Attributes["EntryTicketSheetNumber"].Value == null; } }
		public bool LastUpdate { get { return m_Attributes["LastUpdate"].Value == null; } }
		public bool OrderAdmissionSheetNumber { get { return m_Attributes["OrderAdmissionSheetNumber"].Value == null; } }
		public bool TicketStatus { get { return m_Attributes["TicketStatus"].Value == null; } }
		public bool VehicleStatus { get { return m_Attributes["VehicleStatus"].Value == null; } }
	}
	#endregion IsNull

	#region Enums defined in database
	/// <summary>
	/// The explicit numbers fix each member's integer. Changing one changes which member an
	/// existing integer maps to. Created is 0, which is also default(ATRTicketStatusEnum).
	/// </summary>
	[Serializable]
	public enum ATRTicketStatusEnum 
	{
		Created = 0,
		Printed = 1,
		Consolidated = 2,
		Canceled = 3
	}
	
	/// <summary>
	/// BodyShop is 0, so default(ATRVehicleStatusEnum) is BodyShop.
	/// </summary>
	[Serializable]
	public enum ATRVehicleStatusEnum 
	{
		BodyShop = 0,
		InTransit = 1
	}
	#endregion Enums defined in the database
}
