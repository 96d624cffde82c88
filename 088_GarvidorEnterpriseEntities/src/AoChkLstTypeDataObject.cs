/*
 * Copies a checklist type's identifier, code and description out of an AoChkLstType and back with
 * CopyBack.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoChkLstTypeDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private string m_Code;
		private string m_Description;

		/// <summary>
		/// Code and Description are taken only when the source reports them set; otherwise they
		/// stay null.
		/// </summary>
		public AoChkLstTypeDataObject(AoChkLstType copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
		}
		public AoChkLstTypeDataObject()
		{
		}

		/// <summary>
		/// The identifier goes to copyTo.OID.OBID, and both strings are written even when null.
		/// </summary>
		public void CopyBack(AoChkLstType copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
		}

		public string Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

	}
}
