/*
 * Reports whether the Area entry of the wrapped attribute table currently has a null Value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class ImpactAreaIsNull : IsNullHelper
	{
		public ImpactAreaIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool Area 
		{
			get{return this.m_Attributes["Area"].Value == null;}
		}
	}
}
