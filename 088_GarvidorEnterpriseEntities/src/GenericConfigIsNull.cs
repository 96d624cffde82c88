/*
 * Reports whether the Data and Name entries of the wrapped attribute table have a null Value,
 * looking each one up fresh on every read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class GenericConfigIsNull : IsNullHelper
	{
		public GenericConfigIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool Data 
		{
			get{return this.m_Attributes["Data"].Value == null;}
		}

		public bool Name 
		{
			get{return this.m_Attributes["Name"].Value == null;}
		}
	}
}
