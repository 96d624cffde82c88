/*
 * Tells, for each rate, discount, tax and company-link attribute, whether its value in the
 * attribute table is null. The constructor forwards the table to IsNullHelper. Each getter indexes
 * the inherited m_Attributes by a key identical to the property name and compares Value with null.
 * Results are computed on every read, and the class stores no state besides what the base holds.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Marked Serializable for .NET formatter serialization.
	/// </summary>
	[Serializable]
	public class AFRateIsNull : IsNullHelper
	{
		public AFRateIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool Company_OBID
		{
			get
			{
				return (m_Attributes[ "Company_OBID" ].Value == null);

			}

		}
		 public bool CorrosionProtection
		{
			get
			{
				return (m_Attributes[ "CorrosionProtection" ].Value == null);

			}

		}
		 public bool FixedPricePaintAndMaterials
		{
			get
			{
				return (m_Attributes[ "FixedPricePaintAndMaterials" ].Value == null);

			}

		}
		 public bool FixedSundryParts
		{
			get
			{
				return (m_Attributes[ "FixedSundryParts" ].Value == null);

			}

		}
		 /// <summary>
		 /// A LabourRate of 0 is a value, not a null, so this returns false; only an absent Value
		 /// returns true.
		 /// </summary>
		 public bool LabourRate
		{
			get
			{
				return (m_Attributes[ "LabourRate" ].Value == null);

			}

		}
		 /// <summary>
		 /// LabourRate2 through LabourRate5 each check their own key independently; one being null
		 /// says nothing about the others.
		 /// </summary>
		 public bool LabourRate2
		{
			get
			{
				return (m_Attributes[ "LabourRate2" ].Value == null);

			}

		}
		 public bool LabourRate3
		{
			get
			{
				return (m_Attributes[ "LabourRate3" ].Value == null);

			}

		}
		 public bool LabourRate4
		{
			get
			{
				return (m_Attributes[ "LabourRate4" ].Value == null);

			}

		}
		 public bool LabourRate5
		{
			get
			{
				return (m_Attributes[ "LabourRate5" ].Value == null);

			}

		}
		 public bool LabourVATRate
		{
			get
			{
				return (m_Attributes[ "LabourVATRate" ].Value == null);

			}

		}
		 public bool MaterialVATRate
		{
			get
			{
				return (m_Attributes[ "MaterialVATRate" ].Value == null);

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
		 /// Percentage attributes such as OverallDiscountPcnt are checked the same way; the getter
		 /// never reads or range-checks the percentage itself.
		 /// </summary>
		 public bool OverallDiscountPcnt
		{
			get
			{
				return (m_Attributes[ "OverallDiscountPcnt" ].Value == null);

			}

		}
		 public bool PaintDiscount
		{
			get
			{
				return (m_Attributes[ "PaintDiscount" ].Value == null);

			}

		}
		 public bool PaintIndex
		{
			get
			{
				return (m_Attributes[ "PaintIndex" ].Value == null);

			}

		}
		 public bool PaintMatSplitPcnt
		{
			get
			{
				return (m_Attributes[ "PaintMatSplitPcnt" ].Value == null);

			}

		}
		 public bool PaintMatVATRate
		{
			get
			{
				return (m_Attributes[ "PaintMatVATRate" ].Value == null);

			}

		}
		 public bool PaintRate
		{
			get
			{
				return (m_Attributes[ "PaintRate" ].Value == null);

			}

		}
		 public bool PaintRate2
		{
			get
			{
				return (m_Attributes[ "PaintRate2" ].Value == null);

			}

		}
		 public bool PanMechLabourDiscnt
		{
			get
			{
				return (m_Attributes[ "PanMechLabourDiscnt" ].Value == null);

			}

		}
		 public bool PartsDiscountPcnt
		{
			get
			{
				return (m_Attributes[ "PartsDiscountPcnt" ].Value == null);

			}

		}
		 public bool PearlescentUpliftPcnt
		{
			get
			{
				return (m_Attributes[ "PearlescentUpliftPcnt" ].Value == null);

			}

		}
		 public bool SundryPartsPcnt
		{
			get
			{
				return (m_Attributes[ "SundryPartsPcnt" ].Value == null);

			}

		}
		 /// <summary>
		 /// TaxRate1 and TaxRate2 are separate keys; the helper gives no combined check across
		 /// them.
		 /// </summary>
		 public bool TaxRate1
		{
			get
			{
				return (m_Attributes[ "TaxRate1" ].Value == null);

			}

		}
		 public bool TaxRate2
		{
			get
			{
				return (m_Attributes[ "TaxRate2" ].Value == null);

			}

		}

	}
}
