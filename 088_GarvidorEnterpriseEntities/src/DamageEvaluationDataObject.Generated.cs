/*
 * Serializable copy of a damage-evaluation record: description, group code, legend, line colour,
 * sequence, value and two flags. The constructor copies only the fields the record marks non-null,
 * and CopyBack writes all eight, plus the identifier, into a target record.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Xml;
using Garvidor.Common.BaseContracts;
using System;


namespace Garvidor.Enterprise.Entities
{
	[Serializable]
    public class DamageEvaluationDataObject
    {
                 public Guid OBID { get; set; } = Guid.Empty;
        
		private System.String m_Description;
		/// <summary>
		/// GroupCode and Sequence default to 0 when unset, so a real 0 and a missing value look
		/// alike after copying.
		/// </summary>
		private System.Int32 m_GroupCode;
		private System.String m_Legend;
		/// <summary>
		/// Held as a string exactly as stored; no colour parsing happens here.
		/// </summary>
		private System.String m_LineColor;
		/// <summary>
		/// Scorable and Structural default to false when the source leaves them unset.
		/// </summary>
		private System.Boolean m_Scorable;
		private System.Int32 m_Sequence;
		private System.Boolean m_Structural;
		private System.String m_Value;
		
		/// <summary>
		/// Example: a record with Sequence 3, Scorable true and Structural null yields m_Sequence
		/// 3, m_Scorable true and m_Structural false.
		/// </summary>
		public DamageEvaluationDataObject(DamageEvaluation copyFrom)
		{
		    OBID =  copyFrom.OBID;
		    
            if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
            if (!copyFrom.IsNull.GroupCode) m_GroupCode = copyFrom.GroupCode;
            if (!copyFrom.IsNull.Legend) m_Legend = copyFrom.Legend;
            if (!copyFrom.IsNull.LineColor) m_LineColor = copyFrom.LineColor;
            if (!copyFrom.IsNull.Scorable) m_Scorable = copyFrom.Scorable;
            if (!copyFrom.IsNull.Sequence) m_Sequence = copyFrom.Sequence;
            if (!copyFrom.IsNull.Structural) m_Structural = copyFrom.Structural;
            if (!copyFrom.IsNull.Value) m_Value = copyFrom.Value;
		}
		
		public DamageEvaluationDataObject()
		{
			
		}
		
		/// <summary>
		/// In that example, the target receives Structural false even though the source had none,
		/// and GroupCode 0 if that was unset too.
		/// </summary>
		public void CopyBack(DamageEvaluation copyTo)
		{
		    
		    
               copyTo.OID.OBID = OBID;
            copyTo.Description = m_Description;
            copyTo.GroupCode = m_GroupCode;
            copyTo.Legend = m_Legend;
            copyTo.LineColor = m_LineColor;
            copyTo.Scorable = m_Scorable;
            copyTo.Sequence = m_Sequence;
            copyTo.Structural = m_Structural;
            copyTo.Value = m_Value;
		}
		

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		
		public int GroupCode
		{
			get { return m_GroupCode; }
			set { m_GroupCode = value; }
		}
		
		public string Legend
		{
			get { return m_Legend; }
			set { m_Legend = value; }
		}
		
		public string LineColor
		{
			get { return m_LineColor; }
			set { m_LineColor = value; }
		}
		
		public bool Scorable
		{
			get { return m_Scorable; }
			set { m_Scorable = value; }
		}
		
		public int Sequence
		{
			get { return m_Sequence; }
			set { m_Sequence = value; }
		}
		
		public bool Structural
		{
			get { return m_Structural; }
			set { m_Structural = value; }
		}
		
		public string Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}
		

     }
}
