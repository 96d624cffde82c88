/*
 * Exposes two flags telling whether the BlockCode and BlockValue entries of the base's attribute
 * table have null values, read afresh on each access.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AFBlockCodeIsNull : IsNullHelper
	{
		public AFBlockCodeIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool BlockCode
		{
			get
			{
				return (m_Attributes[ "BlockCode" ].Value == null);

			}

		}
		 public bool BlockValue
		{
			get
			{
				return (m_Attributes[ "BlockValue" ].Value == null);

			}

		}

	}
}
