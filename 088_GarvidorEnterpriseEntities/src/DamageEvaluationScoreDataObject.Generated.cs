/*
 * Serializable copy of a damage-evaluation score holding only the identifier and a Damaged flag.
 * The constructor copies the flag when the record marks it non-null, and CopyBack writes both
 * back, the identifier into OID.OBID.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Xml;
using Garvidor.Common.BaseContracts;
using System;


namespace Garvidor.Enterprise.Entities
{
	[Serializable]
    public class DamageEvaluationScoreDataObject
    {
                 public Guid OBID { get; set; } = Guid.Empty;
        
		/// <summary>
		/// Stays false when the source value is null.
		/// </summary>
		private System.Boolean m_Damaged;
		
		public DamageEvaluationScoreDataObject(DamageEvaluationScore copyFrom)
		{
		    OBID =  copyFrom.OBID;
		    
            if (!copyFrom.IsNull.Damaged) m_Damaged = copyFrom.Damaged;
		}
		
		public DamageEvaluationScoreDataObject()
		{
			
		}
		
		public void CopyBack(DamageEvaluationScore copyTo)
		{
		    
		    
               copyTo.OID.OBID = OBID;
            copyTo.Damaged = m_Damaged;
		}
		

		public bool Damaged
		{
			get { return m_Damaged; }
			set { m_Damaged = value; }
		}
		

     }
}
