/*
 * Reports only whether the Name value in the given attribute table is null.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class SOLEXCExchangeIsNull : IsNullHelper
	{
		public SOLEXCExchangeIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Name { get { return (m_Attributes["Name"].Value==null); } }
	}
}
