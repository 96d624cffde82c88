/*
 * Hands a record's attribute table to the base class and reports, for the Description and LayerId
 * fields, whether each stored value is null.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class AccessLayerIsNull : IsNullHelper
	{
		public AccessLayerIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean Description
		{
			get
			{
				return m_Attributes["Description"].Value == null;
			}
		}

		public Boolean LayerId
		{
			get
			{
				return m_Attributes["LayerId"].Value == null;
			}
		}

	}
}
