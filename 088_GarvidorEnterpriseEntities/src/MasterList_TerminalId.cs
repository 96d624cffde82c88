/*
 * Describes one stored terminal registration as named attribute slots held by the DocumentEntity
 * base, plus links to a site, a customer number and an audit entry. The constructor registers each
 * slot's name, size and type, then builds the IsNull helper over that same attribute collection.
 * After that, every typed property reads or writes one slot by its string key. Linked records come
 * from the base Associated collection, and the nested Attribute and Association classes hold the
 * key strings so callers need not repeat literals.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Domain object class for table MasterList_TerminalId
	/// </summary>
	[Serializable]	[PersistenceInfo("OBID","MLSTTE","ADMIN_NET")]
    [Association("SiteId", "MasterList_SiteId", 1, AggregationType.Composite, true)]
    [Association("AuditEntry_TerminalID", "AuditEntry_TerminalID", 1, AggregationType.None, true)]
    [Association("CustomerNumber", "MasterList_CustomerNumber", 1, AggregationType.Composite, true)]
    [Association("MasterTerminalId", "TerminalId", 1, AggregationType.Composite, false)]
	public class MasterList_TerminalId : DocumentEntity
	{	
        /// <summary>
        /// Assigned only in the constructor, over this instance's own attribute collection.
        /// </summary>
        private MasterList_TerminalIdIsNull m_IsNull;

        /// <summary>
        /// Provides access to null values
        /// </summary>
        public MasterList_TerminalIdIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Initialises structure for the Attributes
		/// </summary>
		private void InitialiseAttributes()
		{

			// Each call registers a slot with a name, a size and a type, and value-typed slots
			// pass 0 as size. These names are the same strings the properties and the Attribute
			// constants below use as keys, so all three must change together.
			base.AddAttributeInfo("PelrilorName",255,typeof(string));
			base.AddAttributeInfo("DateAdded",0,typeof(DateTime));
			// HexId and TerminalId share size 13, so a value that fits one fits the other.
			base.AddAttributeInfo("HexId",13,typeof(string));
			base.AddAttributeInfo("IsPelriLorAddress",0,typeof(bool));
			base.AddAttributeInfo("TerminalId",13,typeof(string));
			base.AddAttributeInfo("TerminalIdStatus",255,typeof(TerminalIdStatusEnum));
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public MasterList_TerminalId()
		{
			// All slots are registered before the helper receives base.Attributes, so every name
			// added above already exists when the helper is created.
			InitialiseAttributes();
			m_IsNull	= new MasterList_TerminalIdIsNull(base.Attributes);
		}

		/// <summary>
		/// PelrilorName
		/// </summary>
		/// <returns>String Type</returns>
		public string PelrilorName
		{
			// The as cast yields null when the slot is empty or holds a non-string, instead of
			// throwing.
			get { return base.Attributes["PelrilorName"].Value as string; }
			set { base.Attributes["PelrilorName"].Value = value; }
		}
 

		/// <summary>
		/// DateAdded
		/// </summary>
		/// <returns>DateTime Type</returns>
		public DateTime DateAdded
		{
			// This is an unboxing cast: a null slot throws NullReferenceException and a value of
			// another boxed type throws InvalidCastException, unlike the string getters.
			get { return (DateTime)base.Attributes["DateAdded"].Value;}
			set { base.Attributes["DateAdded"].Value = value; }
		}

		/// <summary>
		/// HexId
		/// </summary>
		/// <returns>String Type</returns>
		public string HexId
		{
			get { return base.Attributes["HexId"].Value as string; }
			set { base.Attributes["HexId"].Value = value; }
		}

		/// <summary>
		/// IsPelriLorAddress
		/// </summary>
		/// <returns>Boolean Type</returns>
		public bool IsPelriLorAddress
		{
			// An unboxing cast, so an empty slot throws rather than reading as false.
			get { return (bool)base.Attributes["IsPelriLorAddress"].Value;}
			set { base.Attributes["IsPelriLorAddress"].Value = value; }
		}

		/// <summary>
		/// TerminalId
		/// </summary>
		/// <returns>String Type</returns>
		public string TerminalId
		{
			get { return base.Attributes["TerminalId"].Value as string; }
			set { base.Attributes["TerminalId"].Value = value; }
		}

		/// <summary>
		/// TerminalIdStatus
		/// </summary>
		/// <returns>TerminalIdStatusEnum Type</returns>
		public TerminalIdStatusEnum TerminalIdStatus
		{
			get { return (TerminalIdStatusEnum)base.Attributes["TerminalIdStatus"].Value;}
			set { base.Attributes["TerminalIdStatus"].Value = value; }
		}



		

		/// <summary>
		///  is the SiteId
		/// </summary>
		public MasterList_SiteId SiteId
		{
			// Reading casts the single associated object to MasterList_SiteId. Writing goes
			// through the association's list view with Replace, not through a field on this
			// object.
			get{ return (MasterList_SiteId)base.Associated["SiteId"].AsObject; }
	 		set{ base.Associated["SiteId"].AsList.Replace(value); }
		}

		/// <summary>
		///  is the AuditEntry_TerminalID
		/// </summary>
		public AuditEntry_TerminalID AuditEntry_TerminalID
		{
			// This link is read-only, since unlike SiteId and CustomerNumber it has no setter.
			get{ return (AuditEntry_TerminalID)base.Associated["AuditEntry_TerminalID"].AsObject; }
		}

		/// <summary>
		///  is the CustomerNumber
		/// </summary>
		public MasterList_CustomerNumber CustomerNumber
		{
			get{ return (MasterList_CustomerNumber)base.Associated["CustomerNumber"].AsObject; }
	 		set{ base.Associated["CustomerNumber"].AsList.Replace(value); }
		}

		/// <summary>
		/// Holds keys only for the three associations exposed as properties; the MasterTerminalId
		/// association declared on the class has neither a constant nor a property here.
		/// </summary>
		public static class Association
		{
			public const string SiteId = "SiteId";
			public const string AuditEntry_TerminalID = "AuditEntry_TerminalID";
			public const string CustomerNumber = "CustomerNumber";
		}

		/// <summary>
		/// The new modifier hides the Attribute member inherited from the base. Each constant
		/// equals the key passed to AddAttributeInfo, so renaming a slot means changing both.
		/// </summary>
		public new static class Attribute
		{
			public const string PelrilorName = @"PelrilorName";
			public const string DateAdded = @"DateAdded";
			public const string HexId = @"HexId";
			public const string IsPelriLorAddress = @"IsPelriLorAddress";
			public const string TerminalId = @"TerminalId";
			public const string TerminalIdStatus = @"TerminalIdStatus";
		}

	}
	 
	



}
