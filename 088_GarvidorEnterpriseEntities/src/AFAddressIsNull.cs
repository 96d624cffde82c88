/*
 * Reports, one flag per attribute, whether an attribute table holds a null value under each name.
 * The constructor hands the table to the IsNullHelper base. Each read-only property then indexes
 * the inherited m_Attributes with a key spelled exactly like the property and compares that
 * entry's Value with null. Nothing is cached, so every read reflects what the table holds at that
 * moment, and no call order is needed beyond construction.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Serializable lets .NET formatter-based serialization include instances of this helper.
	/// </summary>
	[Serializable]
	public class AFAddressIsNull : IsNullHelper
	{
		/// <summary>
		/// The table is only forwarded to the base; this class keeps no fields of its own.
		/// </summary>
		public AFAddressIsNull(AttributeHashtable attributes ) : base(attributes){}

		 /// <summary>
		 /// Every property below follows this pattern: true only when the entry's Value is null, so
		 /// a stored zero or empty string counts as present and gives false.
		 /// </summary>
		 public bool Code
		{
			get
			{
				return (m_Attributes[ "Code" ].Value == null);

			}

		}
		 public bool Company_OBID
		{
			get
			{
				return (m_Attributes[ "Company_OBID" ].Value == null);

			}

		}
		 public bool ContactType
		{
			get
			{
				return (m_Attributes[ "ContactType" ].Value == null);

			}

		}
		 public bool EMailAddress
		{
			get
			{
				return (m_Attributes[ "EMailAddress" ].Value == null);

			}

		}
		 public bool EMailAddress2
		{
			get
			{
				return (m_Attributes[ "EMailAddress2" ].Value == null);

			}

		}
		 public bool Forename
		{
			get
			{
				return (m_Attributes[ "Forename" ].Value == null);

			}

		}
		 public bool IDNumber
		{
			get
			{
				return (m_Attributes[ "IDNumber" ].Value == null);

			}

		}
		 /// <summary>
		 /// Returns whether IsLocal is missing, not its setting: an address stored with IsLocal
		 /// false still gives false here.
		 /// </summary>
		 public bool IsLocal
		{
			get
			{
				return (m_Attributes[ "IsLocal" ].Value == null);

			}

		}
		 public bool LegalCertificate
		{
			get
			{
				return (m_Attributes[ "LegalCertificate" ].Value == null);

			}

		}
		 public bool Line01
		{
			get
			{
				return (m_Attributes[ "Line01" ].Value == null);

			}

		}
		 public bool Line02
		{
			get
			{
				return (m_Attributes[ "Line02" ].Value == null);

			}

		}
		 public bool Line03
		{
			get
			{
				return (m_Attributes[ "Line03" ].Value == null);

			}

		}
		 public bool Line04
		{
			get
			{
				return (m_Attributes[ "Line04" ].Value == null);

			}

		}
		 public bool Line05
		{
			get
			{
				return (m_Attributes[ "Line05" ].Value == null);

			}

		}
		 public bool Name
		{
			get
			{
				return (m_Attributes[ "Name" ].Value == null);

			}

		}
		 public bool Notes
		{
			get
			{
				return (m_Attributes[ "Notes" ].Value == null);

			}

		}
		 public bool Organisation
		{
			get
			{
				return (m_Attributes[ "Organisation" ].Value == null);

			}

		}
		 public bool PostCode
		{
			get
			{
				return (m_Attributes[ "PostCode" ].Value == null);

			}

		}
		 public bool ReferenceCode
		{
			get
			{
				return (m_Attributes[ "ReferenceCode" ].Value == null);

			}

		}
		 public bool Surname
		{
			get
			{
				return (m_Attributes[ "Surname" ].Value == null);

			}

		}
		 public bool TelBusiness
		{
			get
			{
				return (m_Attributes[ "TelBusiness" ].Value == null);

			}

		}
		 public bool TelFax
		{
			get
			{
				return (m_Attributes[ "TelFax" ].Value == null);

			}

		}
		 public bool TelHome
		{
			get
			{
				return (m_Attributes[ "TelHome" ].Value == null);

			}

		}
		 public bool TelMobile
		{
			get
			{
				return (m_Attributes[ "TelMobile" ].Value == null);

			}

		}
		 public bool TelOther
		{
			get
			{
				return (m_Attributes[ "TelOther" ].Value == null);

			}

		}
		 public bool Title
		{
			get
			{
				return (m_Attributes[ "Title" ].Value == null);

			}

		}
		 public bool VatIDNumber
		{
			get
			{
				return (m_Attributes[ "VatIDNumber" ].Value == null);

			}

		}
		 /// <summary>
		 /// The key uses a lowercase p, WorkproviderCode, unlike WorkProviderCode in
		 /// AFWorkProviderIsNull; editing the string changes which entry is looked up.
		 /// </summary>
		 public bool WorkproviderCode
		{
			get
			{
				return (m_Attributes[ "WorkproviderCode" ].Value == null);

			}

		}

	}
}
