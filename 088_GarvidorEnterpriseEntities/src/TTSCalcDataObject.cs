/*
 * Holds the seventeen settings of a TTSCalc record as a serializable object, along with an OBID.
 * The settings include integer codes, flags, a DBDate, several project reference strings and text
 * fields. The constructor copies each field only when the entity's IsNull flag for it is clear.
 * CopyBack writes every field onto a target TTSCalc. No field is derived from another here:
 * CalcState and Calculated are stored separately and nothing keeps them in agreement.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class TTSCalcDataObject
	{
	#region Fields

		/// <summary>
		/// The int fields ADBModel, ADBNum, CalcState, JobAllowance1, JobAllowance2, PaintFinish
		/// and PanelSep default to 0 when their source values are null.
		/// </summary>
		private int m_ADBModel;
		private int m_ADBNum;
		private int m_CalcState;
		/// <summary>
		/// The bool fields Calculated, Charge and IsTraditional default to false, so a null on the
		/// entity reads the same as an explicit false.
		/// </summary>
		private bool m_Calculated;
		private bool m_Charge;
		private string m_CPTable;
		/// <summary>
		/// Defaults to DateTime.MinValue when the source DBDate is null, and that value is what
		/// CopyBack writes.
		/// </summary>
		private DateTime m_DBDate;
		private string m_Description;
		private bool m_IsTraditional;
		private int m_JobAllowance1;
		private int m_JobAllowance2;
		private string m_Package;
		private int m_PaintFinish;
		private int m_PanelSep;
		private string m_ProjRef;
		private string m_TPSProjRef;
		private string m_TTSProjRef;

        private Guid m_OBID = Guid.Empty;        
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
	#endregion	// Fields

	#region Constructors

		/// <summary>
		/// Throws NullReferenceException on a null copyFrom, because OBID is read before any field
		/// check.
		/// </summary>
		public TTSCalcDataObject(TTSCalc copyFrom)
		{
			m_OBID = copyFrom.OBID;

			// Example: a source with CalcState 2, Calculated null and ProjRef null gives CalcState
			// 2, Calculated false and ProjRef null here.
			if (!copyFrom.IsNull.ADBModel) m_ADBModel = copyFrom.ADBModel;
			if (!copyFrom.IsNull.ADBNum) m_ADBNum = copyFrom.ADBNum;
			if (!copyFrom.IsNull.CalcState) m_CalcState = copyFrom.CalcState;
			if (!copyFrom.IsNull.Calculated) m_Calculated = copyFrom.Calculated;
			if (!copyFrom.IsNull.Charge) m_Charge = copyFrom.Charge;
			if (!copyFrom.IsNull.CPTable) m_CPTable = copyFrom.CPTable;
			if (!copyFrom.IsNull.DBDate) m_DBDate = copyFrom.DBDate;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.IsTraditional) m_IsTraditional = copyFrom.IsTraditional;
			if (!copyFrom.IsNull.JobAllowance1) m_JobAllowance1 = copyFrom.JobAllowance1;
			if (!copyFrom.IsNull.JobAllowance2) m_JobAllowance2 = copyFrom.JobAllowance2;
			if (!copyFrom.IsNull.Package) m_Package = copyFrom.Package;
			if (!copyFrom.IsNull.PaintFinish) m_PaintFinish = copyFrom.PaintFinish;
			if (!copyFrom.IsNull.PanelSep) m_PanelSep = copyFrom.PanelSep;
			if (!copyFrom.IsNull.ProjRef) m_ProjRef = copyFrom.ProjRef;
			if (!copyFrom.IsNull.TPSProjRef) m_TPSProjRef = copyFrom.TPSProjRef;
			if (!copyFrom.IsNull.TTSProjRef) m_TTSProjRef = copyFrom.TTSProjRef;
		}

		/// <summary>
		/// Leaves all fields at their defaults (0, false, null, DateTime.MinValue and Guid.Empty),
		/// so callers must set them through the properties before CopyBack.
		/// </summary>
		public TTSCalcDataObject()
		{
		}

		/// <summary>
		/// Assigns every field unconditionally, so in the example above the target receives
		/// Calculated false in place of null.
		/// </summary>
		public void CopyBack(TTSCalc copyTo)
		{
			// The identifier is written through copyTo.OID.OBID, while the constructor reads it
			// from copyFrom.OBID.
			copyTo.OID.OBID = m_OBID;
			copyTo.ADBModel = m_ADBModel;
			copyTo.ADBNum = m_ADBNum;
			copyTo.CalcState = m_CalcState;
			copyTo.Calculated = m_Calculated;
			copyTo.Charge = m_Charge;
			copyTo.CPTable = m_CPTable;
			copyTo.DBDate = m_DBDate;
			copyTo.Description = m_Description;
			copyTo.IsTraditional = m_IsTraditional;
			copyTo.JobAllowance1 = m_JobAllowance1;
			copyTo.JobAllowance2 = m_JobAllowance2;
			copyTo.Package = m_Package;
			copyTo.PaintFinish = m_PaintFinish;
			copyTo.PanelSep = m_PanelSep;
			copyTo.ProjRef = m_ProjRef;
			copyTo.TPSProjRef = m_TPSProjRef;
			copyTo.TTSProjRef = m_TTSProjRef;
		}
	#endregion	// Constructors

	#region Properties

		public int ADBModel
		{
			get { return m_ADBModel; }
			set { m_ADBModel = value; }
		}
		public int ADBNum
		{
			get { return m_ADBNum; }
			set { m_ADBNum = value; }
		}
		public int CalcState
		{
			get { return m_CalcState; }
			set { m_CalcState = value; }
		}
		public bool Calculated
		{
			get { return m_Calculated; }
			set { m_Calculated = value; }
		}
		public bool Charge
		{
			get { return m_Charge; }
			set { m_Charge = value; }
		}
		public string CPTable
		{
			get { return m_CPTable; }
			set { m_CPTable = value; }
		}
		public DateTime DBDate
		{
			get { return m_DBDate; }
			set { m_DBDate = value; }
		}
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		public bool IsTraditional
		{
			get { return m_IsTraditional; }
			set { m_IsTraditional = value; }
		}
		public int JobAllowance1
		{
			get { return m_JobAllowance1; }
			set { m_JobAllowance1 = value; }
		}
		public int JobAllowance2
		{
			get { return m_JobAllowance2; }
			set { m_JobAllowance2 = value; }
		}
		public string Package
		{
			get { return m_Package; }
			set { m_Package = value; }
		}
		public int PaintFinish
		{
			get { return m_PaintFinish; }
			set { m_PaintFinish = value; }
		}
		public int PanelSep
		{
			get { return m_PanelSep; }
			set { m_PanelSep = value; }
		}
		public string ProjRef
		{
			get { return m_ProjRef; }
			set { m_ProjRef = value; }
		}
		public string TPSProjRef
		{
			get { return m_TPSProjRef; }
			set { m_TPSProjRef = value; }
		}
		public string TTSProjRef
		{
			get { return m_TTSProjRef; }
			set { m_TTSProjRef = value; }
		}
	#endregion	// Properties

	}	//	class TTSCalcDataObject
}
