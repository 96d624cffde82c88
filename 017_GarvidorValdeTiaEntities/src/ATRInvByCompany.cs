/*
 * Persistent setting that enables one ATRInventoryType for a business-role key; its layout matches
 * ATRDocByCompany without the Mandatory flag. The constructor registers its two attributes by name
 * and type. ATRSOInventory rows point back to it through their own ATRInvByCompany association,
 * and this class has no accessor for that direction.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.ValdeTia.Entities
{
	/// <summary>
	/// Summary description for ATRInvByCompany.
	/// </summary>
	[PersistenceInfo("OBID", "ATIVBC", "ValdeTia")]
	[AssociationAttribute("ATRInventoryType", "ATRInventoryType", 1, AggregationType.Composition, true)]
	[AssociationAttribute("ATRInvByCompany", "ATRSOInventory", 0, AggregationType.Composition, false)]
	[Serializable]
	public class ATRInvByCompany : DocumentEntity
	{
		#region Attributes and Associations

		public static class Attribute
		{
			public const string AeeBusRole_FK = "AeeBusRole_FK"; // type: Guid
			public const string Enabled = "Enabled"; // type: bool
		} // Attribute

		public static class Association
		{
			public const string ATRInventoryType = "ATRInventoryType"; // type: Composition
		} // Association

		private ATRInvByCompanyIsNull m_IsNull;
		public ATRInvByCompanyIsNull IsNull { get { return m_IsNull; } }


		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.AeeBusRole_FK, 0, typeof(Guid));
			base.AddAttributeInfo(Attribute.Enabled, 0, typeof(bool));
		} // InitialiseAttributes

		#endregion Attributes and Associations

		#region Constructor
		public ATRInvByCompany()
			: base()
		{
			// Registration comes first because every property below indexes Attributes by the
			// constants in Attribute, and the IsNull helper is built over the filled collection.
			InitialiseAttributes();
			m_IsNull = new ATRInvByCompanyIsNull(this.Attributes);
		} // ATRInvByCompany

		#endregion Constructor

		public Guid AeeBusRole_FK
		{
			set { Attributes[Attribute.AeeBusRole_FK].Value = value; }
			get { return (Guid)Attributes[Attribute.AeeBusRole_FK].Value; }
		}

		public bool Enabled
		{
			set { Attributes[Attribute.Enabled].Value = value; }
			get { return (bool)Attributes[Attribute.Enabled].Value; }
		}

		public ATRInventoryType ATRInventoryType
		{
			// Assigning replaces the inventory type held in the association list. Reading casts
			// the held object back, and it fails with an invalid cast if an object of another type
			// was stored.
			set { Associated[Association.ATRInventoryType].AsList.Replace(value); }
			get { return (ATRInventoryType)Associated[Association.ATRInventoryType].AsObject; }
		}


	} // class ATRInvByCompany
} // namespace
