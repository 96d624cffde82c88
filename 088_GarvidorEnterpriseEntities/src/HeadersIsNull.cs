/*
 * Reports whether each of the four header lines, Line01 to Line04, has a null Value in the wrapped
 * attribute table. Each line is checked independently of the others.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class HeadersIsNull : IsNullHelper
	{
		public HeadersIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool Line01 
		{
			get{return this.m_Attributes["Line01"].Value == null;}
		}

		public bool Line02 
		{
			get{return this.m_Attributes["Line02"].Value == null;}
		}

		public bool Line03 
		{
			get{return this.m_Attributes["Line03"].Value == null;}
		}

		public bool Line04 
		{
			get{return this.m_Attributes["Line04"].Value == null;}
		}
	}
}
