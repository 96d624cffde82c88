/*
 * Reports whether the CategoryRef and Description entries in the wrapped attribute table currently
 * hold a null Value, with one getter for each key.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class GenericCategoryIsNull : IsNullHelper
	{
		public GenericCategoryIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool CategoryRef 
		{
			get{return this.m_Attributes["CategoryRef"].Value == null;}
		}

		public bool Description 
		{
			get{return this.m_Attributes["Description"].Value == null;}
		}
	}
}
