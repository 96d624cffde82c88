/*
 * Serializable transfer copy of a DREPG_Data item's seven attributes and its OBID, detached from
 * the entity's attribute collection. The constructor copies only attributes the entity's IsNull
 * helper reports as set, leaving the rest at their defaults, and CopyBack writes every field back,
 * so an unset KeyOBID or Parent returns as Guid.Empty and an unset DataType as that enum's zero
 * value. The DREPG_Parameter and DREPG_LOG child lists are not carried.
 */
using System;

namespace Garvidor.Architectural.DREPGEntities
{
	[Serializable]
	public class DREPG_DataDataObject
	{
		private DateTime	m_CreatedDateTime	;
		private DrepGenericDataTypeEnum	m_DataType	;
		private System.Guid	m_KeyOBID	;
		private System.Guid	m_Parent	;
		private string	m_Status	;
		private string	m_TerminalID	;
		private DREPGStatusEnum	m_ProcessingStatus	;
		public System.Guid OBID
		{
			get {return m_OBID;}
			set {m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;
		public DREPG_DataDataObject(DREPG_Data copyFrom)
		{			
			m_OBID = copyFrom.OBID;
			
			if (!copyFrom.IsNull.CreatedDateTime) m_CreatedDateTime = copyFrom.CreatedDateTime;
			if (!copyFrom.IsNull.DataType) m_DataType = copyFrom.DataType;
			if (!copyFrom.IsNull.KeyOBID) m_KeyOBID = copyFrom.KeyOBID;
			if (!copyFrom.IsNull.Parent) m_Parent = copyFrom.Parent;
			if (!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
			if (!copyFrom.IsNull.TerminalID) m_TerminalID = copyFrom.TerminalID;
			if (!copyFrom.IsNull.ProcessingStatus) m_ProcessingStatus = copyFrom.ProcessingStatus;
			
		}
		public DREPG_DataDataObject() 
		{
	
		}
		/// <summary>
		/// Overwrites all seven attributes on copyTo, so an entity that already holds values has
		/// them replaced even where this object only holds defaults.
		/// </summary>
		public void CopyBack(DREPG_Data copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CreatedDateTime = m_CreatedDateTime;
			copyTo.DataType = m_DataType;
			copyTo.KeyOBID = m_KeyOBID;
			copyTo.Parent = m_Parent;
			copyTo.Status = m_Status;
			copyTo.TerminalID = m_TerminalID;
			copyTo.ProcessingStatus = m_ProcessingStatus;
			
		}
		public DateTime CreatedDateTime
		{
			get{return m_CreatedDateTime;}
			set{m_CreatedDateTime = value;}
		}
		public DrepGenericDataTypeEnum DataType
		{
			get{return m_DataType;}
			set{m_DataType = value;}
		}
		public System.Guid KeyOBID
		{
			get{return m_KeyOBID;}
			set{m_KeyOBID = value;}
		}
		public System.Guid Parent
		{
			get{return m_Parent;}
			set{m_Parent = value;}
		}
		public string Status
		{
			get{return m_Status;}
			set{m_Status = value;}
		}
		public string TerminalID
		{
			get{return m_TerminalID;}
			set{m_TerminalID = value;}
		}
		public DREPGStatusEnum ProcessingStatus
		{
			get{return m_ProcessingStatus;}
			set{m_ProcessingStatus = value;}
		}
	}
}
