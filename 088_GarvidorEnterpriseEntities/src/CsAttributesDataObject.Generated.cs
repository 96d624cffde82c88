/*
 * Serializable copy of a record with three string fields: AttributeName, AttributeValue and
 * Condition. The constructor copies only fields whose IsNull flag is false, and CopyBack writes
 * them back.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Xml;
using Garvidor.Common.BaseContracts;
using System;


namespace Garvidor.Enterprise.Entities
{
	[Serializable]
    public class CsAttributesDataObject
    {
                 public Guid OBID { get; set; } = Guid.Empty;
        
		private System.String m_AttributeName;
		private System.String m_AttributeValue;
		private System.String m_Condition;
		
		/// <summary>
		/// Unset fields stay null, so an instance built from a record with only AttributeName set
		/// holds null for the other two.
		/// </summary>
		public CsAttributesDataObject(CsAttributes copyFrom)
		{
		    OBID =  copyFrom.OBID;
		    
            if (!copyFrom.IsNull.AttributeName) m_AttributeName = copyFrom.AttributeName;
            if (!copyFrom.IsNull.AttributeValue) m_AttributeValue = copyFrom.AttributeValue;
            if (!copyFrom.IsNull.Condition) m_Condition = copyFrom.Condition;
		}
		
		public CsAttributesDataObject()
		{
			
		}
		
		/// <summary>
		/// Assigns all three fields, nulls included, so the target receives null wherever the
		/// source was unset. The identifier goes into OID.OBID.
		/// </summary>
		public void CopyBack(CsAttributes copyTo)
		{
		    
		    
               copyTo.OID.OBID = OBID;
            copyTo.AttributeName = m_AttributeName;
            copyTo.AttributeValue = m_AttributeValue;
            copyTo.Condition = m_Condition;
		}
		

		public string AttributeName
		{
			get { return m_AttributeName; }
			set { m_AttributeName = value; }
		}
		
		public string AttributeValue
		{
			get { return m_AttributeValue; }
			set { m_AttributeValue = value; }
		}
		
		public string Condition
		{
			get { return m_Condition; }
			set { m_Condition = value; }
		}
		

     }
}
