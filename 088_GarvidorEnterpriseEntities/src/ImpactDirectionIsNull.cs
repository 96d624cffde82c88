/*
 * Reports whether the Destination and Source entries of the wrapped attribute table hold a null
 * Value, each checked independently.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class ImpactDirectionIsNull : IsNullHelper
	{
		public ImpactDirectionIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool Destination 
		{
			get{return this.m_Attributes["Destination"].Value == null;}
		}

		public bool Source 
		{
			get{return this.m_Attributes["Source"].Value == null;}
		}
	}
}
