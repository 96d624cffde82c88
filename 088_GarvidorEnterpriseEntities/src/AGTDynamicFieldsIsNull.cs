/*
 * Reports whether each dynamic-field attribute, from the assessment link to the WAN entry, has a
 * null Value in the inherited table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTDynamicFieldsIsNull : IsNullHelper
	{
		public AGTDynamicFieldsIsNull(AttributeHashtable attributes ) : base(attributes){}

		 /// <summary>
		 /// The key Assessment_FK uses uppercase FK, whereas AoAssessmentIsNull looks up
		 /// Assessment_fk.
		 /// </summary>
		 public bool Assessment_FK
		{
			get
			{
				return (m_Attributes[ "Assessment_FK" ].Value == null);

			}

		}
		 public bool ClaimReferenceNumber
		{
			get
			{
				return (m_Attributes[ "ClaimReferenceNumber" ].Value == null);

			}

		}
		 public bool FieldDetail
		{
			get
			{
				return (m_Attributes[ "FieldDetail" ].Value == null);

			}

		}
		 public bool Secure_Company_FK
		{
			get
			{
				return (m_Attributes[ "Secure_Company_FK" ].Value == null);

			}

		}
		 public bool WAN
		{
			get
			{
				return (m_Attributes[ "WAN" ].Value == null);

			}

		}

	}
}
