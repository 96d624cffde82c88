/*
 * Serializable copy of an ATRPhaseType entity: a code, a description, an Enabled flag, icon bytes
 * and a rule-group key. The entity constructor always copies OBID and copies the other fields only
 * when their IsNull flag is false. CopyBack assigns all of them to the target entity, writing OBID
 * through its OID.
 */
using System;
using System.ComponentModel;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRPhaseTypeDataObject
	{
		private string m_Code;
		private string m_Description;
		private bool m_Enabled;
		private byte[] m_IconContent;
		private System.Guid m_RuleGroup_FK;


		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRPhaseTypeDataObject(ATRPhaseType copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Enabled) m_Enabled = copyFrom.Enabled;
			// A null icon leaves m_IconContent null. Otherwise the field holds the array reference
			// that the entity getter returned.
			if (!copyFrom.IsNull.IconContent) m_IconContent = copyFrom.IconContent;
			if (!copyFrom.IsNull.RuleGroup_FK) m_RuleGroup_FK = copyFrom.RuleGroup_FK;
		}

		public ATRPhaseTypeDataObject()
		{
		}

		public void CopyBack(ATRPhaseType copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
			copyTo.Enabled = m_Enabled;
			// Hands the same array reference held by this object to the entity setter.
			copyTo.IconContent = m_IconContent;
			copyTo.RuleGroup_FK = m_RuleGroup_FK;
		}


		public string Code
		{
			get{ return m_Code; }
			set{ m_Code = value;}
		}

		public string Description
		{
			get{ return m_Description; }
			set{ m_Description = value;}
		}

		public bool Enabled
		{
			get{ return m_Enabled; }
			set{ m_Enabled = value;}
		}

		public byte[] IconContent
		{
			get{ return m_IconContent; }
			set{ m_IconContent = value;}
		}

		public System.Guid RuleGroup_FK
		{
			get{ return m_RuleGroup_FK; }
			set{ m_RuleGroup_FK = value;}
		}

	}
}
