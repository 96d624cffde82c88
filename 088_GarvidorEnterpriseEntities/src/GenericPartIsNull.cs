/*
 * Reports whether the Description, PartRef and TPSCat entries of the wrapped attribute table have
 * a null Value, one independent getter for each key.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class GenericPartIsNull : IsNullHelper
	{
		public GenericPartIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool Description 
		{
			get{return this.m_Attributes["Description"].Value == null;}
		}

		public bool PartRef 
		{
			get{return this.m_Attributes["PartRef"].Value == null;}
		}

		public bool TPSCat 
		{
			get{return this.m_Attributes["TPSCat"].Value == null;}
		}
	}
}
