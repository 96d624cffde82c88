/*
 * Serializable copy of an ATRSOPhaseItemCom entity, a comment with its text, creation date and
 * business-role key. The entity constructor copies the non-null fields in, and CopyBack assigns
 * every field to a target entity.
 */
using System;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRSOPhaseItemComDataObject
	{
		private System.Guid m_AeeBusRole_FK;
		private string m_Comments;
		private System.DateTime m_CreateDate;


		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRSOPhaseItemComDataObject(ATRSOPhaseItemCom copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AeeBusRole_FK) m_AeeBusRole_FK = copyFrom.AeeBusRole_FK;
			// A null comment stays null and a null CreateDate stays DateTime.MinValue, and
			// CopyBack writes those defaults back to the entity.
			if (!copyFrom.IsNull.Comments) m_Comments = copyFrom.Comments;
			if (!copyFrom.IsNull.CreateDate) m_CreateDate = copyFrom.CreateDate;
		}

		public ATRSOPhaseItemComDataObject()
		{
		}

		public void CopyBack(ATRSOPhaseItemCom copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AeeBusRole_FK = m_AeeBusRole_FK;
			copyTo.Comments = m_Comments;
			copyTo.CreateDate = m_CreateDate;
		}


		public System.Guid AeeBusRole_FK
		{
			get{ return m_AeeBusRole_FK; }
			set{ m_AeeBusRole_FK = value;}
		}

		public string Comments
		{
			get{ return m_Comments; }
			set{ m_Comments = value;}
		}

		public System.DateTime CreateDate
		{
			get{ return m_CreateDate; }
			set{ m_CreateDate = value;}
		}

	}
}
