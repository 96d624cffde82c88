/*
 * Holds one company entry of the master list as named attribute values: key and name strings,
 * creation and last-update DateTime values, and an UpdateStatusEnum status. The constructor
 * registers these five attributes before building IsNull over the collection, and each property
 * reads or writes one entry by its constant. The class declares no associations.
 */
#region Using directives

using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;

#endregion

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "MSLCMP", "ADMIN_NET")]
	[Serializable]
	public class Masterlist_Company : DocumentEntity
	{
		
		#region Attributes
		#region Attribute Constants
		public static class Attribute
		{
			public const string Company_Key = "Company_Key";
			public const string Company_Name = "Company_Name";
			public const string DateCreated = "DateCreated";
			public const string DateLastUpdated = "DateLastUpdated";
			public const string UpdateStatus = "UpdateStatus";
		}
		#endregion
		private Masterlist_CompanyIsNull	m_IsNull;
		public Masterlist_CompanyIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		
		#region  Attribute Initialisation
		
		private void InitialiseAttributes()
		{
			// The two string attributes pass 8 and 76; the DateTime and enum attributes pass 0.
			AddAttributeInfo(Attribute.Company_Key, 8, typeof(string));
			AddAttributeInfo(Attribute.Company_Name, 76, typeof(string));
			AddAttributeInfo(Attribute.DateCreated, 0, typeof(DateTime));
			AddAttributeInfo(Attribute.DateLastUpdated, 0, typeof(DateTime));
			AddAttributeInfo(Attribute.UpdateStatus, 0, typeof(UpdateStatusEnum));
		}
		#endregion
		
		#region  Construction
		public Masterlist_Company()
		{
			InitialiseAttributes();
			m_IsNull = new Masterlist_CompanyIsNull(Attributes);
		}
		#endregion
		
		#region  Attribute Accessors
		//############################################################################
		
		public string Company_Key
		{
			get
			{
				// Returns null, not an exception, when Value is null or not a string.
				return (Attributes[Masterlist_Company.Attribute.Company_Key].Value as string);
			}
			set
			{
				Attributes[Masterlist_Company.Attribute.Company_Key].Value = value;
			}
		}
		
		//############################################################################
		
		public string Company_Name
		{
			get
			{
				return (Attributes[Masterlist_Company.Attribute.Company_Name].Value as string);
			}
			set
			{
				Attributes[Masterlist_Company.Attribute.Company_Name].Value = value;
			}
		}
		
		//############################################################################
		
		public DateTime DateCreated
		{
			get
			{
				// DateTime is a value type, so this cast throws NullReferenceException on a null
				// Value and InvalidCastException on anything but a boxed DateTime. Nothing in this
				// class sets DateCreated or DateLastUpdated automatically.
				return (DateTime)(Attributes[Masterlist_Company.Attribute.DateCreated].Value);
			}
			set
			{
				Attributes[Masterlist_Company.Attribute.DateCreated].Value = value;
			}
		}
		
		//############################################################################
		
		public DateTime DateLastUpdated
		{
			get
			{
				return (DateTime)(Attributes[Masterlist_Company.Attribute.DateLastUpdated].Value);
			}
			set
			{
				Attributes[Masterlist_Company.Attribute.DateLastUpdated].Value = value;
			}
		}
		
		//############################################################################
		
		public UpdateStatusEnum UpdateStatus
		{
			get
			{
				// Unboxing to an enum also accepts a boxed value of the enum's underlying integer
				// type, but any other type throws InvalidCastException. The stored number is not
				// checked against the defined members.
				return (UpdateStatusEnum)(Attributes[Masterlist_Company.Attribute.UpdateStatus].Value);
			}
			set
			{
				Attributes[Masterlist_Company.Attribute.UpdateStatus].Value = value;
			}
		}
		#endregion
		
		
		
		
		#endregion
		#region Association Accessors
		#endregion
	}
}
