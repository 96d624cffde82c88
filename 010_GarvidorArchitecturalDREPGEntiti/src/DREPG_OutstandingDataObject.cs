/*
 * Serializable transfer copy of an outstanding-work record, holding its creation time, terminal
 * and action plus its OBID. The constructor copies each attribute only where the entity's IsNull
 * helper reports it set, and CopyBack writes all three fields and the identifier unconditionally.
 * The entity's DREPG_Batch link is not carried, so a target filled by CopyBack keeps whatever
 * batch link it already has.
 */
using System;

namespace Garvidor.Architectural.DREPGEntities
{
	[Serializable]
	public class DREPG_OutstandingDataObject
	{
		private DateTime	m_CreatedDateTime	;
		private string	m_TerminalID	;
		private DrepGenericActionEnum	m_DrepGenericAction	;
		public System.Guid OBID
		{
			get {return m_OBID;}
			set {m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;
		public DREPG_OutstandingDataObject(DREPG_Outstanding copyFrom)
		{			
			m_OBID = copyFrom.OBID;
			
			if (!copyFrom.IsNull.CreatedDateTime) m_CreatedDateTime = copyFrom.CreatedDateTime;
			if (!copyFrom.IsNull.TerminalID) m_TerminalID = copyFrom.TerminalID;
			if (!copyFrom.IsNull.DrepGenericAction) m_DrepGenericAction = copyFrom.DrepGenericAction;
			
		}
		public DREPG_OutstandingDataObject() 
		{
	
		}
		public void CopyBack(DREPG_Outstanding copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CreatedDateTime = m_CreatedDateTime;
			copyTo.TerminalID = m_TerminalID;
			copyTo.DrepGenericAction = m_DrepGenericAction;
			
		}
		public DateTime CreatedDateTime
		{
			get{return m_CreatedDateTime;}
			set{m_CreatedDateTime = value;}
		}
		public string TerminalID
		{
			get{return m_TerminalID;}
			set{m_TerminalID = value;}
		}
		public DrepGenericActionEnum DrepGenericAction
		{
			get{return m_DrepGenericAction;}
			set{m_DrepGenericAction = value;}
		}
	}
}
