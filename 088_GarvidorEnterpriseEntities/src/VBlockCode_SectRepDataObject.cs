/*
 * Holds a serializable copy of a VBlockCode_SectRep's identifier and section report value. The
 * copying constructor always takes OBID, but takes SectionReport only when the source does not
 * flag it null. CopyBack writes both values back and sends the identifier through the target's
 * OID.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class VBlockCode_SectRepDataObject
	{
		private SectionReportEnum m_SectionReport;

		public SectionReportEnum SectionReport
		{
			get { return m_SectionReport; }
			set { m_SectionReport = value; }
		}

		private System.Guid m_OBID = System.Guid.Empty;
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		public VBlockCode_SectRepDataObject(VBlockCode_SectRep copyFrom)
		{
				m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.SectionReport)
				m_SectionReport = copyFrom.SectionReport;
		}
		
		public VBlockCode_SectRepDataObject()
		{
			
		}

		public void CopyBack(VBlockCode_SectRep copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.SectionReport = m_SectionReport;
		}
	}
}
