/*
 * Serializable transfer copy of an in-progress work record, holding the action and terminal plus
 * its OBID. The constructor copies each attribute only when the entity reports it set, and
 * CopyBack writes both back, so an unset action returns as the enum's zero value while an unset
 * TerminalID stays null.
 */
using System;

namespace Garvidor.Architectural.DREPGEntities
{
	[Serializable]
	public class DREPG_ProcessingDataObject
	{
		private DrepGenericActionEnum	m_DrepGenericAction	;
		private string	m_TerminalID	;
		public System.Guid OBID
		{
			get {return m_OBID;}
			set {m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;
		public DREPG_ProcessingDataObject(DREPG_Processing copyFrom)
		{			
			m_OBID = copyFrom.OBID;
			
			if (!copyFrom.IsNull.DrepGenericAction) m_DrepGenericAction = copyFrom.DrepGenericAction;
			if (!copyFrom.IsNull.TerminalID) m_TerminalID = copyFrom.TerminalID;
			
		}
		public DREPG_ProcessingDataObject() 
		{
	
		}
		public void CopyBack(DREPG_Processing copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.DrepGenericAction = m_DrepGenericAction;
			copyTo.TerminalID = m_TerminalID;
			
		}
		public DrepGenericActionEnum DrepGenericAction
		{
			get{return m_DrepGenericAction;}
			set{m_DrepGenericAction = value;}
		}
		public string TerminalID
		{
			get{return m_TerminalID;}
			set{m_TerminalID = value;}
		}
	}
}
