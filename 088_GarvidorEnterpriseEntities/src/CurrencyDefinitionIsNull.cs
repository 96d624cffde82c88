/*
 * Reports which of eight attributes are null. Each getter indexes m_Attributes with its own name
 * as a literal key and compares the entry's Value with null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class CurrencyDefinitionIsNull : IsNullHelper
	{
		public CurrencyDefinitionIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Code
		{
			get
			{
				return	m_Attributes["Code"].Value == null;
			}
		}
		
		public bool DecimalDigits
		{
			get
			{
				return	m_Attributes["DecimalDigits"].Value == null;
			}
		}
		
		public bool DecimalSeparator
		{
			get
			{
				return	m_Attributes["DecimalSeparator"].Value == null;
			}
		}
		
		public bool GroupSeparator
		{
			get
			{
				return	m_Attributes["GroupSeparator"].Value == null;
			}
		}
		
		/// <summary>
		/// This does not look at what the stored value contains; any non-null value, whatever its
		/// content, reads as false.
		/// </summary>
		public bool GroupSizes
		{
			get
			{
				return	m_Attributes["GroupSizes"].Value == null;
			}
		}
		
		public bool NegativePattern
		{
			get
			{
				return	m_Attributes["NegativePattern"].Value == null;
			}
		}
		
		public bool PositivePattern
		{
			get
			{
				return	m_Attributes["PositivePattern"].Value == null;
			}
		}
		
		public bool Symbol
		{
			get
			{
				return	m_Attributes["Symbol"].Value == null;
			}
		}
	}
}
