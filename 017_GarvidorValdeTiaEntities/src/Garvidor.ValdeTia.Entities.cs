/*
 * Defines the persisted entities for a service order's change log, its phases, phase items, item
 * comments and phase links, along with the IsNull helper classes that report unset values. Each
 * entity keeps its values in the base class's Attributes table, keyed by name, and its related
 * records in Associated. Each constructor first registers attribute names, sizes and types through
 * InitialiseAttributes, then hands the same table to a matching IsNull helper. Typed properties
 * read and write by key: value-type getters unbox and string getters use as, so callers should
 * check IsNull before reading a value-type property. Nested Association and Attribute classes
 * expose the key strings as constants.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.ValdeTia.Entities
{
	#region Entities
	/// <summary>
	/// Holds a field name, old and new string values, a date, a view name and a role key, and
	/// points back to one ATRServiceOrder through the association declared above.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ATSOLG", "ValdeTia")]
	[AssociationAttribute("ATRServiceOrder", "ATRServiceOrder", 1, AggregationType.Composition, true)]
	public class ATRSOLog : DocumentEntity
	{
		/// <summary>
		/// Built once in the constructor over this entity's Attributes; the property has no setter,
		/// so the helper is never swapped out.
		/// </summary>
		private ATRSOLogIsNull m_IsNull;
		public ATRSOLogIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Strings get a size of 100 or 255 and every other type gets 0. These names are the keys
		/// used by the properties below, by ATRSOLogIsNull and by the Attribute constants, so
		/// renaming one means changing all four places.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("AeeBusRole_FK", 0, typeof(Guid));
			AddAttributeInfo("FieldName", 100, typeof(String));
			AddAttributeInfo("LogDate", 0, typeof(DateTime));
			AddAttributeInfo("NewValue", 255, typeof(String));
			AddAttributeInfo("OldValue", 255, typeof(String));
			AddAttributeInfo("ParentView", 255, typeof(String));
		}

		/// <summary>
		/// Attributes are registered before the IsNull helper receives the table, so every key the
		/// helper checks has been added by the time construction ends.
		/// </summary>
		public ATRSOLog()
		{
			this.InitialiseAttributes();
			m_IsNull = new ATRSOLogIsNull(Attributes);
		}

		#region Attributes
		/// <summary>
		/// The cast unboxes Value, so reading this throws NullReferenceException while no Guid is
		/// stored; check IsNull.AeeBusRole_FK first.
		/// </summary>
		public Guid AeeBusRole_FK
		{
			get { return (Guid)Attributes["AeeBusRole_FK"].Value; }
			set { Attributes["AeeBusRole_FK"].Value = value; }
		}

		/// <summary>
		/// as yields null both when the value is unset and when it is not a string, so string
		/// properties can be read without an IsNull check.
		/// </summary>
		public String FieldName
		{
			get { return Attributes["FieldName"].Value as String ; }
			set { Attributes["FieldName"].Value = value; }
		}

		/// <summary>
		/// Like AeeBusRole_FK, reading this throws while LogDate holds no value.
		/// </summary>
		public DateTime LogDate
		{
			get { return (DateTime)Attributes["LogDate"].Value; }
			set { Attributes["LogDate"].Value = value; }
		}

		public String NewValue
		{
			get { return Attributes["NewValue"].Value as String ; }
			set { Attributes["NewValue"].Value = value; }
		}

		public String OldValue
		{
			get { return Attributes["OldValue"].Value as String ; }
			set { Attributes["OldValue"].Value = value; }
		}

		public String ParentView
		{
			get { return Attributes["ParentView"].Value as String ; }
			set { Attributes["ParentView"].Value = value; }
		}
		#endregion Attributes

		#region Associated Entities
		/// <summary>
		/// The getter reads the link as a single object and the setter writes it through Replace on
		/// the list form. The key must match the first argument of the class's
		/// AssociationAttribute.
		/// </summary>
		public ATRServiceOrder ATRServiceOrder
		{
			get { return (ATRServiceOrder)Associated["ATRServiceOrder"].AsObject; }
			set { Associated["ATRServiceOrder"].AsList.Replace(value); }
		}
		#endregion Associated Entities

		#region Association, Attribute string classes
		/// <summary>
		/// Each constant equals the literal key used in the matching property, so code that
		/// addresses values by name can use these instead of repeating strings.
		/// </summary>
		public static class Association
		{
			public const string ATRServiceOrder = "ATRServiceOrder";
		}
		public static class Attribute
		{
			public const string AeeBusRole_FK = "AeeBusRole_FK";
			public const string FieldName = "FieldName";
			public const string LogDate = "LogDate";
			public const string NewValue = "NewValue";
			public const string OldValue = "OldValue";
			public const string ParentView = "ParentView";
		}
		#endregion Association, Attribute string classes
	}
	
	/// <summary>
	/// Declares three associations but gives a typed property only to ATRServiceOrder. The
	/// ATRSOPhaseItem and ATRSOPhComLink associations, declared with 0 and false, have no property
	/// here.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ATSVOP", "ValdeTia")]
	[AssociationAttribute("ATRSOPhase", "ATRSOPhaseItem", 0, AggregationType.Composition, false)]
	[AssociationAttribute("ATRServiceOrder", "ATRServiceOrder", 1, AggregationType.Composition, true)]
	[AssociationAttribute("ATRSOPhase", "ATRSOPhComLink", 0, AggregationType.Composition, false)]
	public class ATRSOPhase : DocumentEntity
	{
		private ATRSOPhaseIsNull m_IsNull;
		public ATRSOPhaseIsNull IsNull { get { return m_IsNull; } }

		private void InitialiseAttributes()
		{
			// Closed is a bool that starts with no value. Reading the property before it is set
			// throws instead of returning false, so use IsNull.Closed when that can happen.
			AddAttributeInfo("Closed", 0, typeof(bool));
			AddAttributeInfo("CreateDate", 0, typeof(DateTime));
			// The three number strings get size 50, the same size ATRTicket gives to its fields of
			// the same names.
			AddAttributeInfo("EntryTicketSheetNumber", 50, typeof(String));
			AddAttributeInfo("OrderAdmissionSheetNumber", 50, typeof(String));
			AddAttributeInfo("OrderServiceNumber", 50, typeof(String));
		}

		public ATRSOPhase()
		{
			this.InitialiseAttributes();
			m_IsNull = new ATRSOPhaseIsNull(Attributes);
		}

		#region Attributes
		/// <summary>
		/// Unboxing cast: an unset Closed throws rather than reading as false.
		/// </summary>
		public bool Closed
		{
			get { return (bool)Attributes["Closed"].Value; }
			set { Attributes["Closed"].Value = value; }
		}

		/// <summary>
		/// Throws while CreateDate is unset, like every DateTime getter in this file.
		/// </summary>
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

		public String OrderAdmissionSheetNumber
		{
			get { return Attributes["OrderAdmissionSheetNumber"].Value as String ; }
			set { Attributes["OrderAdmissionSheetNumber"].Value = value; }
		}

		public String OrderServiceNumber
		{
			get { return Attributes["OrderServiceNumber"].Value as String ; }
			set { Attributes["OrderServiceNumber"].Value = value; }
		}
		#endregion Attributes

		#region Associated Entities
		/// <summary>
		/// Same pattern as ATRSOLog.ATRServiceOrder: one object read by key, written through
		/// Replace.
		/// </summary>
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
			public const string Closed = "Closed";
			public const string CreateDate = "CreateDate";
			public const string EntryTicketSheetNumber = "EntryTicketSheetNumber";
			public const string OrderAdmissionSheetNumber = "OrderAdmissionSheetNumber";
			public const string OrderServiceNumber = "OrderServiceNumber";
		}
		#endregion Association, Attribute string classes
	}
	
	/// <summary>
	/// Belongs to one ATRSOPhase and one ATRPhByCompany, both with typed properties. The
	/// associations for comments and images are declared with 0 and false and have no property.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ATSOPI", "ValdeTia")]
	[AssociationAttribute("ATRSOPhase", "ATRSOPhase", 1, AggregationType.Composition, true)]
	[AssociationAttribute("ATRPhByCompany", "ATRPhByCompany", 1, AggregationType.Composition, true)]
	[AssociationAttribute("ATRSOPhaseItem", "ATRSOPhaseItemCom", 0, AggregationType.Composition, false)]
	[AssociationAttribute("ATRSOPhaseItem", "ATRSOItemImage", 0, AggregationType.Composition, false)]
	public class ATRSOPhaseItem : DocumentEntity
	{
		private ATRSOPhaseItemIsNull m_IsNull;
		public ATRSOPhaseItemIsNull IsNull { get { return m_IsNull; } }

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Closed", 0, typeof(bool));
			// The three Int32 attributes have size 0 like every non-string type. Nothing here
			// relates ImagesAdded to ImageAmount or bounds CurrentPct.
			AddAttributeInfo("CurrentPct", 0, typeof(Int32));
			AddAttributeInfo("EndDate", 0, typeof(DateTime));
			AddAttributeInfo("ImageAmount", 0, typeof(Int32));
			AddAttributeInfo("ImagesAdded", 0, typeof(Int32));
			AddAttributeInfo("LastUpdateDate", 0, typeof(DateTime));
		}

		public ATRSOPhaseItem()
		{
			this.InitialiseAttributes();
			m_IsNull = new ATRSOPhaseItemIsNull(Attributes);
		}

		#region Attributes
		/// <summary>
		/// Reading an unset Closed throws; IsNull.Closed tells whether a value was ever stored.
		/// </summary>
		public bool Closed
		{
			get { return (bool)Attributes["Closed"].Value; }
			set { Attributes["Closed"].Value = value; }
		}

		/// <summary>
		/// The setter stores any Int32 as given, so a value such as -5 or 150 is kept without a
		/// range check.
		/// </summary>
		public Int32 CurrentPct
		{
			get { return (Int32)Attributes["CurrentPct"].Value; }
			set { Attributes["CurrentPct"].Value = value; }
		}

		public DateTime EndDate
		{
			get { return (DateTime)Attributes["EndDate"].Value; }
			set { Attributes["EndDate"].Value = value; }
		}

		public Int32 ImageAmount
		{
			get { return (Int32)Attributes["ImageAmount"].Value; }
			set { Attributes["ImageAmount"].Value = value; }
		}

		/// <summary>
		/// Unboxing cast: an item created without ImagesAdded throws here instead of reporting 0.
		/// </summary>
		public Int32 ImagesAdded
		{
			get { return (Int32)Attributes["ImagesAdded"].Value; }
			set { Attributes["ImagesAdded"].Value = value; }
		}

		public DateTime LastUpdateDate
		{
			get { return (DateTime)Attributes["LastUpdateDate"].Value; }
			set { Attributes["LastUpdateDate"].Value = value; }
		}
		#endregion Attributes

		#region Associated Entities
		/// <summary>
		/// The association key and the related type share the name ATRSOPhase, so this key also
		/// matches the constant in Association.
		/// </summary>
		public ATRSOPhase ATRSOPhase
		{
			get { return (ATRSOPhase)Associated["ATRSOPhase"].AsObject; }
			set { Associated["ATRSOPhase"].AsList.Replace(value); }
		}
		/// <summary>
		/// Same single-object pattern keyed by ATRPhByCompany, matching the second
		/// AssociationAttribute on the class.
		/// </summary>
		public ATRPhByCompany ATRPhByCompany
		{
			get { return (ATRPhByCompany)Associated["ATRPhByCompany"].AsObject; }
			set { Associated["ATRPhByCompany"].AsList.Replace(value); }
		}
		#endregion Associated Entities

		#region Association, Attribute string classes
		public static class Association
		{
			public const string ATRSOPhase = "ATRSOPhase";
			public const string ATRPhByCompany = "ATRPhByCompany";
		}
		public static class Attribute
		{
			public const string Closed = "Closed";
			public const string CurrentPct = "CurrentPct";
			public const string EndDate = "EndDate";
			public const string ImageAmount = "ImageAmount";
			public const string ImagesAdded = "ImagesAdded";
			public const string LastUpdateDate = "LastUpdateDate";
		}
		#endregion Association, Attribute string classes
	}
	
	/// <summary>
	/// A comment of up to 255 characters with a date and a role key, tied to one ATRSOPhaseItem.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ATOPIC", "ValdeTia")]
	[AssociationAttribute("ATRSOPhaseItem", "ATRSOPhaseItem", 1, AggregationType.Composition, true)]
	public class ATRSOPhaseItemCom : DocumentEntity
	{
		private ATRSOPhaseItemComIsNull m_IsNull;
		public ATRSOPhaseItemComIsNull IsNull { get { return m_IsNull; } }

		private void InitialiseAttributes()
		{
			AddAttributeInfo("AeeBusRole_FK", 0, typeof(Guid));
			AddAttributeInfo("Comments", 255, typeof(String));
			AddAttributeInfo("CreateDate", 0, typeof(DateTime));
		}

		public ATRSOPhaseItemCom()
		{
			this.InitialiseAttributes();
			m_IsNull = new ATRSOPhaseItemComIsNull(Attributes);
		}

		#region Attributes
		/// <summary>
		/// Throws while unset, like the other Guid and DateTime getters.
		/// </summary>
		public Guid AeeBusRole_FK
		{
			get { return (Guid)Attributes["AeeBusRole_FK"].Value; }
			set { Attributes["AeeBusRole_FK"].Value = value; }
		}

		/// <summary>
		/// Returns null for an unset comment, so an empty and a missing comment differ only if an
		/// empty string was stored.
		/// </summary>
		public String Comments
		{
			get { return Attributes["Comments"].Value as String ; }
			set { Attributes["Comments"].Value = value; }
		}

		public DateTime CreateDate
		{
			get { return (DateTime)Attributes["CreateDate"].Value; }
			set { Attributes["CreateDate"].Value = value; }
		}
		#endregion Attributes

		#region Associated Entities
		public ATRSOPhaseItem ATRSOPhaseItem
		{
			get { return (ATRSOPhaseItem)Associated["ATRSOPhaseItem"].AsObject; }
			set { Associated["ATRSOPhaseItem"].AsList.Replace(value); }
		}
		#endregion Associated Entities

		#region Association, Attribute string classes
		public static class Association
		{
			public const string ATRSOPhaseItem = "ATRSOPhaseItem";
		}
		public static class Attribute
		{
			public const string AeeBusRole_FK = "AeeBusRole_FK";
			public const string Comments = "Comments";
			public const string CreateDate = "CreateDate";
		}
		#endregion Association, Attribute string classes
	}
	
	/// <summary>
	/// Carries no attributes of its own and only joins an ATRSOPhase to an ATRPhByCompanyLink.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ATRPCL", "ValdeTia")]
	[AssociationAttribute("SOPhComLink", "ATRPhByCompanyLink", 1, AggregationType.Composition, true)]
	[AssociationAttribute("ATRSOPhase", "ATRSOPhase", 1, AggregationType.Composition, true)]
	public class ATRSOPhComLink : DocumentEntity
	{
		private ATRSOPhComLinkIsNull m_IsNull;
		public ATRSOPhComLinkIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Registers nothing. The constructor still calls it so the class follows the same
		/// construction order as the other entities.
		/// </summary>
		private void InitialiseAttributes()
		{
		}

		public ATRSOPhComLink()
		{
			this.InitialiseAttributes();
			m_IsNull = new ATRSOPhComLinkIsNull(Attributes);
		}

		#region Attributes
		#endregion Attributes

		#region Associated Entities
		/// <summary>
		/// The association key here is SOPhComLink, not the related type's name, so both the
		/// property and the constant must use SOPhComLink.
		/// </summary>
		public ATRPhByCompanyLink SOPhComLink
		{
			get { return (ATRPhByCompanyLink)Associated["SOPhComLink"].AsObject; }
			set { Associated["SOPhComLink"].AsList.Replace(value); }
		}
		public ATRSOPhase ATRSOPhase
		{
			get { return (ATRSOPhase)Associated["ATRSOPhase"].AsObject; }
			set { Associated["ATRSOPhase"].AsList.Replace(value); }
		}
		#endregion Associated Entities

		#region Association, Attribute string classes
		/// <summary>
		/// There is no Attribute class because this entity registers no attributes.
		/// </summary>
		public static class Association
		{
			public const string SOPhComLink = "SOPhComLink";
			public const string ATRSOPhase = "ATRSOPhase";
		}
		#endregion Association, Attribute string classes
	}
	#endregion Entities

	#region Collections
	#endregion Collections

	#region Filters
	#endregion Filters

	#region IsNull
	/// <summary>
	/// Base for every per-entity check. It stores the table given at construction, and subclasses
	/// index it by key. A check is true only when the stored Value is null, so Guid.Empty, false or
	/// 0 count as set.
	/// </summary>
	[Serializable]
	public abstract class IsNullHelper
	{
		/// <summary>
		/// Protected so each subclass can index the table directly in its one-line properties.
		/// </summary>
		protected AttributeHashtable m_Attributes;
		public IsNullHelper(AttributeHashtable attributes)
		{
			m_Attributes = attributes;
		}
	}
	
	/// <summary>
	/// Like every helper below, each property compares the stored Value for the key of the same
	/// name with null. A property name that differs from its registered key would index a key that
	/// was never added.
	/// </summary>
	[Serializable]
	public class ATRDocByCompanyIsNull : IsNullHelper
	{
		public ATRDocByCompanyIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool AeeBusRole_FK { get { return m_Attributes["AeeBusRole_FK"].Value == null; } }
		public bool Enabled { get { return m_Attributes["Enabled"].Value == null; } }
		public bool Mandatory { get { return m_Attributes["Mandatory"].Value == null; } }
	}
	
	[Serializable]
	public class ATRDocumentTypeIsNull : IsNullHelper
	{
		public ATRDocumentTypeIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool Code { get { return m_Attributes["Code"].Value == null; } }
		public bool Description { get { return m_Attributes["Description"].Value == null; } }
		public bool Enabled { get { return m_Attributes["Enabled"].Value == null; } }
	}
	
	[Serializable]
	public class ATRInvByCompanyIsNull : IsNullHelper
	{
		public ATRInvByCompanyIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool AeeBusRole_FK { get { return m_Attributes["AeeBusRole_FK"].Value == null; } }
		public bool Enabled { get { return m_Attributes["Enabled"].Value == null; } }
	}
	
	[Serializable]
	public class ATRInventoryTypeIsNull : IsNullHelper
	{
		public ATRInventoryTypeIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool Code { get { return m_Attributes["Code"].Value == null; } }
		public bool Description { get { return m_Attributes["Description"].Value == null; } }
		public bool Enabled { get { return m_Attributes["Enabled"].Value == null; } }
	}
	
	[Serializable]
	public class ATRPhaseTypeIsNull : IsNullHelper
	{
		public ATRPhaseTypeIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool Code { get { return m_Attributes["Code"].Value == null; } }
		public bool Description { get { return m_Attributes["Description"].Value == null; } }
		public bool Enabled { get { return m_Attributes["Enabled"].Value == null; } }
		public bool IconContent { get { return m_Attributes["IconContent"].Value == null; } }
		public bool RuleGroup_FK { get { return m_Attributes["RuleGroup_FK"].Value == null; } }
	}
	
	[Serializable]
	public class ATRPhByCompanyIsNull : IsNullHelper
	{
		public ATRPhByCompanyIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool AeeBusRole_FK { get { return m_Attributes["AeeBusRole_FK"].Value == null; } }
		public bool Enabled { get { return m_Attributes["Enabled"].Value == null; } }
		public bool HoursAfterClosing { get { return m_Attributes["HoursAfterClosing"].Value == null; } }
		public bool ImageAmount { get { return m_Attributes["ImageAmount"].Value == null; } }
		public bool SendNotification { get { return m_Attributes["SendNotification"].Value == null; } }
		public bool Sequence { get { return m_Attributes["Sequence"].Value == null; } }
	}
	
	[Serializable]
	public class ATRPhByCompanyLinkIsNull : IsNullHelper
	{
		public ATRPhByCompanyLinkIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool AeeBusRole_FK { get { return m_Attributes["AeeBusRole_FK"].Value == null; } }
		public bool CreateDate { get { return m_Attributes["CreateDate"].Value == null; } }
		public bool Current_FK { get { return m_Attributes["Current_FK"].Value == null; } }
		public bool Enabled { get { return m_Attributes["Enabled"].Value == null; } }
		public bool LastUpdateDate { get { return m_Attributes["LastUpdateDate"].Value == null; } }
		public bool Link_FK { get { return m_Attributes["Link_FK"].Value == null; } }
	}
	
	/// <summary>
	/// Seven checks, one for each key named in the properties, from Assessment_FK through
	/// ReopenMotive.
	/// </summary>
	[Serializable]
	public class ATRServiceOrderIsNull : IsNullHelper
	{
		public ATRServiceOrderIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool Assessment_FK { get { return m_Attributes["Assessment_FK"].Value == null; } }
		public bool CreateDate { get { return m_Attributes["CreateDate"].Value == null; } }
		public bool OrderServiceNumber { get { return m_Attributes["OrderServiceNumber"].Value == null; } }
		public bool PromiseDelivDateQAInspector { get { return m_Attributes["PromiseDelivDateQAInspector"].Value == null; } }
		public bool PromiseDeliveryDate { get { return m_Attributes["PromiseDeliveryDate"].Value == null; } }
		public bool PromiseDeliveryDateBS { get { return m_Attributes["PromiseDeliveryDateBS"].Value == null; } }
		public bool ReopenMotive { get { return m_Attributes["ReopenMotive"].Value == null; } }
	}
	
	[Serializable]
	public class ATRSODocumentIsNull : IsNullHelper
	{
		public ATRSODocumentIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool AttachmentHeader_FK { get { return m_Attributes["AttachmentHeader_FK"].Value == null; } }
	}
	
	[Serializable]
	public class ATRSOHistoricalIsNull : IsNullHelper
	{
		public ATRSOHistoricalIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool AeeBusRole_FK { get { return m_Attributes["AeeBusRole_FK"].Value == null; } }
		public bool EventType_FK { get { return m_Attributes["EventType_FK"].Value == null; } }
		public bool Notes { get { return m_Attributes["Notes"].Value == null; } }
		public bool RegisteredDate { get { return m_Attributes["RegisteredDate"].Value == null; } }
	}
	
	/// <summary>
	/// Has no checks; the class exists only so the entity has a helper to construct.
	/// </summary>
	[Serializable]
	public class ATRSOInventoryIsNull : IsNullHelper
	{
		public ATRSOInventoryIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
	}
	
	[Serializable]
	public class ATRSOItemImageIsNull : IsNullHelper
	{
		public ATRSOItemImageIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool ImageHeader_FK { get { return m_Attributes["ImageHeader_FK"].Value == null; } }
	}
	
	/// <summary>
	/// Its keys match ATRSOLog.InitialiseAttributes one for one. For example, LogDate here is true
	/// exactly when ATRSOLog.LogDate would throw.
	/// </summary>
	[Serializable]
	public class ATRSOLogIsNull : IsNullHelper
	{
		public ATRSOLogIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool AeeBusRole_FK { get { return m_Attributes["AeeBusRole_FK"].Value == null; } }
		public bool FieldName { get { return m_Attributes["FieldName"].Value == null; } }
		public bool LogDate { get { return m_Attributes["LogDate"].Value == null; } }
		public bool NewValue { get { return m_Attributes["NewValue"].Value == null; } }
		public bool OldValue { get { return m_Attributes["OldValue"].Value == null; } }
		public bool ParentView { get { return m_Attributes["ParentView"].Value == null; } }
	}
	
	/// <summary>
	/// Closed and CreateDate are the checks that matter before reading, because their getters
	/// unbox; the three string checks mirror values that as already returns as null.
	/// </summary>
	[Serializable]
	public class ATRSOPhaseIsNull : IsNullHelper
	{
		public ATRSOPhaseIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool Closed { get { return m_Attributes["Closed"].Value == null; } }
		public bool CreateDate { get { return m_Attributes["CreateDate"].Value == null; } }
		public bool EntryTicketSheetNumber { get { return m_Attributes["EntryTicketSheetNumber"].Value == null; } }
		public bool OrderAdmissionSheetNumber { get { return m_Attributes["OrderAdmissionSheetNumber"].Value == null; } }
		public bool OrderServiceNumber { get { return m_Attributes["OrderServiceNumber"].Value == null; } }
	}
	
	/// <summary>
	/// Each check guards a getter that unboxes. For example, CurrentPct true means
	/// ATRSOPhaseItem.CurrentPct would throw rather than return a number.
	/// </summary>
	[Serializable]
	public class ATRSOPhaseItemIsNull : IsNullHelper
	{
		public ATRSOPhaseItemIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool Closed { get { return m_Attributes["Closed"].Value == null; } }
		public bool CurrentPct { get { return m_Attributes["CurrentPct"].Value == null; } }
		public bool EndDate { get { return m_Attributes["EndDate"].Value == null; } }
		public bool ImageAmount { get { return m_Attributes["ImageAmount"].Value == null; } }
		public bool ImagesAdded { get { return m_Attributes["ImagesAdded"].Value == null; } }
		public bool LastUpdateDate { get { return m_Attributes["LastUpdateDate"].Value == null; } }
	}
	
	[Serializable]
	public class ATRSOPhaseItemComIsNull : IsNullHelper
	{
		public ATRSOPhaseItemComIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		public bool AeeBusRole_FK { get { return m_Attributes["AeeBusRole_FK"].Value == null; } }
		public bool Comments { get { return m_Attributes["Comments"].Value == null; } }
		public bool CreateDate { get { return m_Attributes["CreateDate"].Value == null; } }
	}
	
	/// <summary>
	/// Has no checks, matching ATRSOPhComLink's empty attribute set.
	/// </summary>
	[Serializable]
	public class ATRSOPhComLinkIsNull : IsNullHelper
	{
		public ATRSOPhComLinkIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
	}
	#endregion IsNull
}
