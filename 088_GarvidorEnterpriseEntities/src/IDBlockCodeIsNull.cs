/*
 * Reports whether the Amount, BlockCode, IsActive, Value and ValueType entries of the wrapped
 * attribute table have a null Value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class IDBlockCodeIsNull : IsNullHelper
	{
		public IDBlockCodeIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool Amount 
		{
			get{return this.m_Attributes["Amount"].Value == null;}
		}

		public bool BlockCode 
		{
			get{return this.m_Attributes["BlockCode"].Value == null;}
		}

		/// <summary>
		/// Tells whether IsActive is unset, not whether it is false; a stored false reports false
		/// here.
		/// </summary>
		public bool IsActive 
		{
			get{return this.m_Attributes["IsActive"].Value == null;}
		}

		/// <summary>
		/// The property named Value checks the entry keyed "Value" by reading that entry's own
		/// Value member; the two uses of the name are unrelated.
		/// </summary>
		public bool Value 
		{
			get{return this.m_Attributes["Value"].Value == null;}
		}

		public bool ValueType 
		{
			get{return this.m_Attributes["ValueType"].Value == null;}
		}
	}
}
