/*
 * Reports the nullness of a price list entry's date, origin, part number, price and reference,
 * read from the inherited attribute table on each access.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AlternativePriceListIsNull : IsNullHelper
	{
		public AlternativePriceListIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool EffectiveDate
		{
			get
			{
				return (m_Attributes[ "EffectiveDate" ].Value == null);

			}

		}
		 public bool Origin
		{
			get
			{
				return (m_Attributes[ "Origin" ].Value == null);

			}

		}
		 public bool PartNumber
		{
			get
			{
				return (m_Attributes[ "PartNumber" ].Value == null);

			}

		}
		 /// <summary>
		 /// A PartPrice of 0 is a stored value, so this gives false for it.
		 /// </summary>
		 public bool PartPrice
		{
			get
			{
				return (m_Attributes[ "PartPrice" ].Value == null);

			}

		}
		 public bool Reference
		{
			get
			{
				return (m_Attributes[ "Reference" ].Value == null);

			}

		}

	}
}
