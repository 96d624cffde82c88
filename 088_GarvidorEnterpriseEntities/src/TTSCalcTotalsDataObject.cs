/*
 * Carries one calculation-totals record across a serialization boundary as eleven Currency amounts
 * and a Guid identifier. The copying constructor reads the record's OBID without a check, and
 * reads each amount only when the record's IsNull flag for it is false, so an absent amount keeps
 * its field default. CopyBack runs the other way: it writes the identifier into copyTo.OID.OBID
 * and then writes every amount, including defaults held for absent values.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// With [Serializable], the runtime formatters serialize the private m_ fields rather than the
	/// properties, so renaming or retyping a field changes the serialized shape.
	/// </summary>
	[Serializable]
	public class TTSCalcTotalsDataObject
	{
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// An instance built with the parameterless constructor keeps Guid.Empty here until OBID is
		/// set.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		private Garvidor.Common.BaseEntities.Currency m_BLineDisc;
		private Garvidor.Common.BaseEntities.Currency m_CustResp;
		private Garvidor.Common.BaseEntities.Currency m_GrandIncVAT;
		private Garvidor.Common.BaseEntities.Currency m_JobSubTotal;
		private Garvidor.Common.BaseEntities.Currency m_JobVAT;
		private Garvidor.Common.BaseEntities.Currency m_LabDisc;
		private Garvidor.Common.BaseEntities.Currency m_LabDiscd;
		private Garvidor.Common.BaseEntities.Currency m_MiscDisc;
		private Garvidor.Common.BaseEntities.Currency m_MiscDiscd;
		private Garvidor.Common.BaseEntities.Currency m_PartDisc;
		private Garvidor.Common.BaseEntities.Currency m_PartDiscd;


		/// <summary>
		/// A null copyFrom throws NullReferenceException on the first line. Each IsNull check
		/// guards one field; for example, if IsNull.JobVAT is true, m_JobVAT keeps its default and
		/// the JobVAT property returns that default.
		/// </summary>
		public TTSCalcTotalsDataObject(TTSCalcTotals copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.BLineDisc) this.m_BLineDisc = copyFrom.BLineDisc;
			if (!copyFrom.IsNull.CustResp) this.m_CustResp = copyFrom.CustResp;
			if (!copyFrom.IsNull.GrandIncVAT) this.m_GrandIncVAT = copyFrom.GrandIncVAT;
			if (!copyFrom.IsNull.JobSubTotal) this.m_JobSubTotal = copyFrom.JobSubTotal;
			if (!copyFrom.IsNull.JobVAT) this.m_JobVAT = copyFrom.JobVAT;
			if (!copyFrom.IsNull.LabDisc) this.m_LabDisc = copyFrom.LabDisc;
			if (!copyFrom.IsNull.LabDiscd) this.m_LabDiscd = copyFrom.LabDiscd;
			if (!copyFrom.IsNull.MiscDisc) this.m_MiscDisc = copyFrom.MiscDisc;
			if (!copyFrom.IsNull.MiscDiscd) this.m_MiscDiscd = copyFrom.MiscDiscd;
			if (!copyFrom.IsNull.PartDisc) this.m_PartDisc = copyFrom.PartDisc;
			if (!copyFrom.IsNull.PartDiscd) this.m_PartDiscd = copyFrom.PartDiscd;
		}

		public TTSCalcTotalsDataObject() { }

		/// <summary>
		/// Overwrites all eleven amounts on copyTo, including any that the constructor skipped as
		/// null. A null copyTo throws before anything is written.
		/// </summary>
		public void CopyBack(TTSCalcTotals copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.BLineDisc = this.m_BLineDisc;
			copyTo.CustResp = this.m_CustResp;
			copyTo.GrandIncVAT = this.m_GrandIncVAT;
			copyTo.JobSubTotal = this.m_JobSubTotal;
			copyTo.JobVAT = this.m_JobVAT;
			copyTo.LabDisc = this.m_LabDisc;
			copyTo.LabDiscd = this.m_LabDiscd;
			copyTo.MiscDisc = this.m_MiscDisc;
			copyTo.MiscDiscd = this.m_MiscDiscd;
			copyTo.PartDisc = this.m_PartDisc;
			copyTo.PartDiscd = this.m_PartDiscd;
		}

		public Garvidor.Common.BaseEntities.Currency BLineDisc { get { return m_BLineDisc; } set { m_BLineDisc = value; } }
		public Garvidor.Common.BaseEntities.Currency CustResp { get { return m_CustResp; } set { m_CustResp = value; } }
		public Garvidor.Common.BaseEntities.Currency GrandIncVAT { get { return m_GrandIncVAT; } set { m_GrandIncVAT = value; } }
		public Garvidor.Common.BaseEntities.Currency JobSubTotal { get { return m_JobSubTotal; } set { m_JobSubTotal = value; } }
		public Garvidor.Common.BaseEntities.Currency JobVAT { get { return m_JobVAT; } set { m_JobVAT = value; } }
		public Garvidor.Common.BaseEntities.Currency LabDisc { get { return m_LabDisc; } set { m_LabDisc = value; } }
		public Garvidor.Common.BaseEntities.Currency LabDiscd { get { return m_LabDiscd; } set { m_LabDiscd = value; } }
		public Garvidor.Common.BaseEntities.Currency MiscDisc { get { return m_MiscDisc; } set { m_MiscDisc = value; } }
		public Garvidor.Common.BaseEntities.Currency MiscDiscd { get { return m_MiscDiscd; } set { m_MiscDiscd = value; } }
		public Garvidor.Common.BaseEntities.Currency PartDisc { get { return m_PartDisc; } set { m_PartDisc = value; } }
		public Garvidor.Common.BaseEntities.Currency PartDiscd { get { return m_PartDiscd; } set { m_PartDiscd = value; } }

	}
}
