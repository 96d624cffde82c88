/*
 * Reports whether the cValue, iValue and Name entries of the wrapped attribute table hold a null
 * Value; each getter reads the table again when called.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class GenericVariableIsNull : IsNullHelper
	{
		public GenericVariableIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool cValue 
		{
			get{return this.m_Attributes["cValue"].Value == null;}
		}

		public bool iValue 
		{
			get{return this.m_Attributes["iValue"].Value == null;}
		}

		public bool Name 
		{
			get{return this.m_Attributes["Name"].Value == null;}
		}
	}
}
