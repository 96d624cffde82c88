/*
 * Reports whether each named attribute of a template record, such as Name, Notes or the two
 * recipient codes, holds a null Value in the base's attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AFTemplateIsNull : IsNullHelper
	{
		public AFTemplateIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool Company_OBID
		{
			get
			{
				return (m_Attributes[ "Company_OBID" ].Value == null);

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
		 /// <summary>
		 /// RecipientCode1 and RecipientCode2 map to distinct keys and are tested separately.
		 /// </summary>
		 public bool RecipientCode1
		{
			get
			{
				return (m_Attributes[ "RecipientCode1" ].Value == null);

			}

		}
		 public bool RecipientCode2
		{
			get
			{
				return (m_Attributes[ "RecipientCode2" ].Value == null);

			}

		}
		 public bool RepairerApprovalType
		{
			get
			{
				return (m_Attributes[ "RepairerApprovalType" ].Value == null);

			}

		}
		 /// <summary>
		 /// True means VATStatus has no value at all, not any particular VAT status.
		 /// </summary>
		 public bool VATStatus
		{
			get
			{
				return (m_Attributes[ "VATStatus" ].Value == null);

			}

		}

	}
}
