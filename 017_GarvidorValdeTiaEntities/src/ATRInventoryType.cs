/*
 * Persistent lookup record for an inventory type, with a code, a description and an enabled flag,
 * laid out exactly like ATRDocumentType. The constructor registers the attributes, and the
 * properties read them through Attributes using the constants of the nested Attribute class. The
 * type declares its link to ATRInvByCompany but exposes no property for it, so navigation runs
 * from ATRInvByCompany to the type.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.ValdeTia.Entities
{
	/// <summary>
	/// Summary description for ATRInventoryType.
	/// </summary>
	[PersistenceInfo("OBID", "ATIVTP", "ValdeTia")]
	[AssociationAttribute("ATRInventoryType", "ATRInvByCompany", 0, AggregationType.Composition, false)]
	[Serializable]
	public class ATRInventoryType : DocumentEntity
	{
		#region Attributes and Associations

		public static class Attribute
		{
			public const string Code = "Code"; // type: string
			public const string Description = "Description"; // type: string
			public const string Enabled = "Enabled"; // type: bool
		} // Attribute

		private ATRInventoryTypeIsNull m_IsNull;
		public ATRInventoryTypeIsNull IsNull { get { return m_IsNull; } }


		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.Code, 5, typeof(string));
			base.AddAttributeInfo(Attribute.Description, 80, typeof(string));
			base.AddAttributeInfo(Attribute.Enabled, 0, typeof(bool));
		} // InitialiseAttributes

		#endregion Attributes and Associations

		#region Constructor
		public ATRInventoryType()
			: base()
		{
			InitialiseAttributes();
			m_IsNull = new ATRInventoryTypeIsNull(this.Attributes);
		} // ATRInventoryType

		#endregion Constructor

		public string Code
		{
			set { Attributes[Attribute.Code].Value = value; }
			get { return Attributes[Attribute.Code].Value as string; }
		}

		public string Description
		{
			set { Attributes[Attribute.Description].Value = value; }
			get { return Attributes[Attribute.Description].Value as string; }
		}

		public bool Enabled
		{
			set { Attributes[Attribute.Enabled].Value = value; }
			// Unboxing to bool throws if the stored value is null, so test IsNull before reading a
			// flag that may be unset.
			get { return (bool)Attributes[Attribute.Enabled].Value; }
		}


	} // class ATRInventoryType
} // namespace
