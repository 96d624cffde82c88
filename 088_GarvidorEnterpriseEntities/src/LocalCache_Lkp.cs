/*
 * Stores a local cache lookup entry as a description with a LookupType enum value, both kept in
 * the base attribute collection. The constructor registers the two attributes and then builds the
 * IsNull helper over the collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Entity definition
	/// <summary>
	/// Simple entity for items LocalCache_Lkp
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "LCLKPT", "ADMIN_NET")]
	public class LocalCache_Lkp : DocumentEntity
	{
		#region Properties
		private LocalCache_LkpIsNull m_IsNull;
		/// <summary>
		/// Using this object allows you to see if particular
		/// attributes are not initialised for this instance of
		/// the entity.
		/// </summary>
		public LocalCache_LkpIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion Properties

		#region Constructors
		void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.Description, 256, typeof(string));
			// LookupType is registered with the enum type and 0, while Description gets a size of
			// 256.
			base.AddAttributeInfo(Attribute.LookupType, 0, typeof(LocalCache_LkpTypeEnum));
		}

		/// <summary>
		/// Initialises a new instance of Local Cache_Lkp Class
		/// </summary>
		public LocalCache_Lkp()
		{
			InitialiseAttributes();
			m_IsNull = new LocalCache_LkpIsNull(this.Attributes);
		}
		#endregion Constructors

		#region Public Attributes
		public static class Attribute
		{
			public const string Description = "Description";
			public const string LookupType = "LookupType";
		}

		public string Description
		{
			get
			{
				// The as-cast makes an unset Description read as null.
				return base.Attributes[Attribute.Description].Value as string;
			}
			set
			{
				base.Attributes[Attribute.Description].Value = value;
			}
		}

		public LocalCache_LkpTypeEnum LookupType
		{
			get
			{
				// Unboxes to LocalCache_LkpTypeEnum, so a null value throws NullReferenceException
				// rather than returning the enum's default; check IsNull first.
				return (LocalCache_LkpTypeEnum)(base.Attributes[Attribute.LookupType].Value);
			}
			set
			{
				base.Attributes[Attribute.LookupType].Value = value;
			}
		}
		#endregion Public Attributes
	}
	#endregion Entity definition
}
