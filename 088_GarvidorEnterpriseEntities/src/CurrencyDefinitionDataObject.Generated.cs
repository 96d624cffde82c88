/*
 * Serializable copy of a currency-format record: code, symbol, separators, group sizes, decimal
 * digits, and positive and negative pattern numbers. The constructor copies only fields whose
 * IsNull flag is false, and CopyBack writes all eight fields and the identifier into a target
 * record. Values are carried as they are, with no range checks or parsing.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Xml;
using Garvidor.Common.BaseContracts;
using System;


namespace Garvidor.Enterprise.Entities
{
	[Serializable]
    public class CurrencyDefinitionDataObject
    {
                 public Guid OBID { get; set; } = Guid.Empty;
        
		private System.String m_Code;
		/// <summary>
		/// Defaults to 0 when unset, and CopyBack writes that back as a real digit count of 0.
		/// </summary>
		private System.Int32 m_DecimalDigits;
		private System.String m_DecimalSeparator;
		private System.String m_GroupSeparator;
		/// <summary>
		/// Held as one string rather than a list; its contents are not split or checked here.
		/// </summary>
		private System.String m_GroupSizes;
		/// <summary>
		/// The pattern numbers are plain ints copied as given; unset ones become 0 on the way back.
		/// </summary>
		private System.Int32 m_NegativePattern;
		private System.Int32 m_PositivePattern;
		private System.String m_Symbol;
		
		/// <summary>
		/// Example: a record with Code and Symbol set but DecimalDigits null gives m_DecimalDigits
		/// 0, and the other unset strings stay null.
		/// </summary>
		public CurrencyDefinitionDataObject(CurrencyDefinition copyFrom)
		{
		    OBID =  copyFrom.OBID;
		    
            if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
            if (!copyFrom.IsNull.DecimalDigits) m_DecimalDigits = copyFrom.DecimalDigits;
            if (!copyFrom.IsNull.DecimalSeparator) m_DecimalSeparator = copyFrom.DecimalSeparator;
            if (!copyFrom.IsNull.GroupSeparator) m_GroupSeparator = copyFrom.GroupSeparator;
            if (!copyFrom.IsNull.GroupSizes) m_GroupSizes = copyFrom.GroupSizes;
            if (!copyFrom.IsNull.NegativePattern) m_NegativePattern = copyFrom.NegativePattern;
            if (!copyFrom.IsNull.PositivePattern) m_PositivePattern = copyFrom.PositivePattern;
            if (!copyFrom.IsNull.Symbol) m_Symbol = copyFrom.Symbol;
		}
		
		public CurrencyDefinitionDataObject()
		{
			
		}
		
		/// <summary>
		/// The identifier is written to OID.OBID; every other field is assigned in declaration
		/// order with no checks.
		/// </summary>
		public void CopyBack(CurrencyDefinition copyTo)
		{
		    
		    
               copyTo.OID.OBID = OBID;
            copyTo.Code = m_Code;
            copyTo.DecimalDigits = m_DecimalDigits;
            copyTo.DecimalSeparator = m_DecimalSeparator;
            copyTo.GroupSeparator = m_GroupSeparator;
            copyTo.GroupSizes = m_GroupSizes;
            copyTo.NegativePattern = m_NegativePattern;
            copyTo.PositivePattern = m_PositivePattern;
            copyTo.Symbol = m_Symbol;
		}
		

		public string Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}
		
		public int DecimalDigits
		{
			get { return m_DecimalDigits; }
			set { m_DecimalDigits = value; }
		}
		
		public string DecimalSeparator
		{
			get { return m_DecimalSeparator; }
			set { m_DecimalSeparator = value; }
		}
		
		public string GroupSeparator
		{
			get { return m_GroupSeparator; }
			set { m_GroupSeparator = value; }
		}
		
		public string GroupSizes
		{
			get { return m_GroupSizes; }
			set { m_GroupSizes = value; }
		}
		
		public int NegativePattern
		{
			get { return m_NegativePattern; }
			set { m_NegativePattern = value; }
		}
		
		public int PositivePattern
		{
			get { return m_PositivePattern; }
			set { m_PositivePattern = value; }
		}
		
		public string Symbol
		{
			get { return m_Symbol; }
			set { m_Symbol = value; }
		}
		

     }
}
