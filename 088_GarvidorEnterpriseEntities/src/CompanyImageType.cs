/*
 * Holds one image-type setting for a company as a persistable record with two boolean flags and
 * single links to an ImageTypeCustom and an AeeBusRole. The constructor registers the flag names,
 * and every property reads or writes the inherited Attributes or Associated collections by those
 * names.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "COIMTY", "ADMIN_NET")]
	[AssociationAttribute("ImageTypeCustom", "ImageTypeCustom", 1, AggregationType.Master, true)]
	[AssociationAttribute("AeeBusRole", "AeeBusRole", 1, AggregationType.Master, true)]
	[Serializable]
	public class CompanyImageType : DocumentEntity 
	{
		private CompanyImageTypeIsNull m_IsNull;
		public CompanyImageTypeIsNull IsNull
		{
			get { return m_IsNull;}
		}

		private void InitialiseAttributes()
		{
		    AddAttributeInfo("IsActive", 0, typeof(bool));
		    AddAttributeInfo("IsDefault", 0, typeof(bool));
		}

        public static class Association
        {
            public const string ImageTypeCustom = "ImageTypeCustom";
            public const string AeeBusRole = "AeeBusRole";
        }
        public static class Attribute
        {
            public const string IsActive = "IsActive";
            public const string IsDefault = "IsDefault";
        }
		public CompanyImageType()
		{
			// IsNull is created only after the flags are registered, so it receives the Attributes
			// collection once both entries have been added.
			InitialiseAttributes();
			m_IsNull = new CompanyImageTypeIsNull(Attributes);
		}

		public bool IsActive
		{
			// The cast unboxes the stored value, so reading while the entry holds null throws
			// instead of returning false.
			get { return (bool) Attributes["IsActive"].Value; }
			set { Attributes["IsActive"].Value = value; }
		}
		
		public bool IsDefault
		{
			get { return (bool) Attributes["IsDefault"].Value; }
			set { Attributes["IsDefault"].Value = value; }
		}
		
		public ImageTypeCustom ImageTypeCustom
		{
			get { return (ImageTypeCustom) Associated["ImageTypeCustom"].AsObject; }
			// Setting goes through AsList.Replace on the same Associated entry that the getter
			// reads through AsObject.
			set { Associated["ImageTypeCustom"].AsList.Replace(value); }
		}
		public AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole) Associated["AeeBusRole"].AsObject; }
			set { Associated["AeeBusRole"].AsList.Replace(value); }
		}
	}
}
