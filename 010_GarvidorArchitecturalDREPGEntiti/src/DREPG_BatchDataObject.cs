/*
 * Carries a batch's eight attribute values and its OBID as plain serializable fields, so a batch
 * can be moved or stored apart from the attribute-backed DREPG_Batch entity. The copy constructor
 * reads from an entity, taking each attribute only when the entity's IsNull helper reports it set,
 * and CopyBack writes every field into another entity. A round trip therefore turns an unset
 * attribute into the field's default: a batch with no EndProcessingTime comes back with
 * DateTime.MinValue, and an unset ProcessingStatus comes back as New (0). The entity's DREPG_Data
 * list is not carried.
 */
using System;

namespace Garvidor.Architectural.DREPGEntities
{
	[Serializable]
	public class DREPG_BatchDataObject
	{
		private DrepGenericActionEnum	m_DrepGenericAction	;
		private DateTime	m_CreatedDateTime	;
		private DateTime	m_EndProcessingTime	;
		private DREPGStatusEnum	m_ProcessingStatus	;
		private string	m_ProcessorMachine	;
		private System.Guid	m_SessionId	;
		private DateTime	m_StartProcessingTime	;
		private string	m_TerminalID	;
		public System.Guid OBID
		{
			get {return m_OBID;}
			set {m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;
		/// <summary>
		/// Reading a value-typed property of the entity while its attribute is null would unbox
		/// null and throw, which is why every copy is guarded by IsNull; a skipped field keeps its
		/// default.
		/// </summary>
		public DREPG_BatchDataObject(DREPG_Batch copyFrom)
		{			
			m_OBID = copyFrom.OBID;
			
			if (!copyFrom.IsNull.DrepGenericAction) m_DrepGenericAction = copyFrom.DrepGenericAction;
			if (!copyFrom.IsNull.CreatedDateTime) m_CreatedDateTime = copyFrom.CreatedDateTime;
			if (!copyFrom.IsNull.EndProcessingTime) m_EndProcessingTime = copyFrom.EndProcessingTime;
			if (!copyFrom.IsNull.ProcessingStatus) m_ProcessingStatus = copyFrom.ProcessingStatus;
			if (!copyFrom.IsNull.ProcessorMachine) m_ProcessorMachine = copyFrom.ProcessorMachine;
			if (!copyFrom.IsNull.SessionId) m_SessionId = copyFrom.SessionId;
			if (!copyFrom.IsNull.StartProcessingTime) m_StartProcessingTime = copyFrom.StartProcessingTime;
			if (!copyFrom.IsNull.TerminalID) m_TerminalID = copyFrom.TerminalID;
			
		}
		public DREPG_BatchDataObject() 
		{
	
		}
		/// <summary>
		/// Writes all fields unconditionally, including ones left at their defaults, and sets the
		/// identifier through copyTo.OID.OBID rather than the OBID property the constructor reads.
		/// </summary>
		public void CopyBack(DREPG_Batch copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.DrepGenericAction = m_DrepGenericAction;
			copyTo.CreatedDateTime = m_CreatedDateTime;
			copyTo.EndProcessingTime = m_EndProcessingTime;
			copyTo.ProcessingStatus = m_ProcessingStatus;
			copyTo.ProcessorMachine = m_ProcessorMachine;
			copyTo.SessionId = m_SessionId;
			copyTo.StartProcessingTime = m_StartProcessingTime;
			copyTo.TerminalID = m_TerminalID;
			
		}
		public DrepGenericActionEnum DrepGenericAction
		{
			get{return m_DrepGenericAction;}
			set{m_DrepGenericAction = value;}
		}
		public DateTime CreatedDateTime
		{
			get{return m_CreatedDateTime;}
			set{m_CreatedDateTime = value;}
		}
		public DateTime EndProcessingTime
		{
			get{return m_EndProcessingTime;}
			set{m_EndProcessingTime = value;}
		}
		public DREPGStatusEnum ProcessingStatus
		{
			get{return m_ProcessingStatus;}
			set{m_ProcessingStatus = value;}
		}
		public string ProcessorMachine
		{
			get{return m_ProcessorMachine;}
			set{m_ProcessorMachine = value;}
		}
		public System.Guid SessionId
		{
			get{return m_SessionId;}
			set{m_SessionId = value;}
		}
		public DateTime StartProcessingTime
		{
			get{return m_StartProcessingTime;}
			set{m_StartProcessingTime = value;}
		}
		public string TerminalID
		{
			get{return m_TerminalID;}
			set{m_TerminalID = value;}
		}
	}
}
