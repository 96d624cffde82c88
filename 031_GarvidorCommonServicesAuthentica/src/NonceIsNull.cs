/*
 * Reports whether the Code, Context and Time_Stamp entries in a nonce record's attribute table
 * hold null.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class NonceIsNull : IsNullHelper
	{
		public NonceIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean Code
		{
			get
			{
				return m_Attributes["Code"].Value == null;
			}
		}

		public Boolean Context
		{
			get
			{
				return m_Attributes["Context"].Value == null;
			}
		}

		public Boolean Time_Stamp
		{
			get
			{
				// The key keeps its underscore, so it must be written Time_Stamp to find the
				// stored entry.
				return m_Attributes["Time_Stamp"].Value == null;
			}
		}

	}
}
