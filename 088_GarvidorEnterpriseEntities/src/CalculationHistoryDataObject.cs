/*
 * Carries a calculation history record's values in a serializable object and writes them back into
 * a record. The constructor that takes a CalculationHistory reads the identifier and each field
 * the record does not flag as null. The parameterless constructor starts from defaults, to be
 * filled through the setters. CopyBack then assigns every held value to a target record, so a
 * field skipped on the way in reaches the target as its type's default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable]
	public class CalculationHistoryDataObject
	{
		#region Declarations
		/// <summary>
		/// Identifier of the record; it is read from OBID on the source but written through
		/// OID.OBID on the target in CopyBack.
		/// </summary>
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// Starts as Guid.Empty, which an object made with the parameterless constructor keeps
		/// until OBID is set.
		/// </summary>
		private Guid m_OBID = System.Guid.Empty;
		private string m_AssessmentNumber;
		private string m_BatchId;
		private byte[] m_BillingData;
		private string m_CalcId;
		private int m_CalculationType;
		/// <summary>
		/// Both dates stay at default(DateTime), DateTime.MinValue, when the source flags them
		/// null.
		/// </summary>
		private System.DateTime m_DateOfCalculation;
		private System.DateTime m_DateOfExport;
		private byte[] m_InputData;
		private bool m_IsSend;
		private string m_MachineName;
		private string m_Originator;
		private byte[] m_Output90Data;
		private int m_Sequence;
		private Guid m_SessionId;
		private Guid m_SnapshotId;
		#endregion Declarations


		#region Constructors
		/// <summary>
		/// Each field is copied only when the record's IsNull entry for it is false, so a null
		/// string stays null, a null int stays 0 and a null Guid stays Guid.Empty.
		/// </summary>
		public CalculationHistoryDataObject(CalculationHistory copyFrom)
		{
			// The identifier has no IsNull check and is always taken.
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
			if(!copyFrom.IsNull.BatchId) m_BatchId = copyFrom.BatchId;
			if(!copyFrom.IsNull.BillingData) m_BillingData = copyFrom.BillingData;
			if(!copyFrom.IsNull.CalcId) m_CalcId = copyFrom.CalcId;
			if(!copyFrom.IsNull.CalculationType) m_CalculationType = copyFrom.CalculationType;
			if(!copyFrom.IsNull.DateOfCalculation) m_DateOfCalculation = copyFrom.DateOfCalculation;
			if(!copyFrom.IsNull.DateOfExport) m_DateOfExport = copyFrom.DateOfExport;
			if(!copyFrom.IsNull.InputData) m_InputData = copyFrom.InputData;
			if(!copyFrom.IsNull.IsSend) m_IsSend = copyFrom.IsSend;
			if(!copyFrom.IsNull.MachineName) m_MachineName = copyFrom.MachineName;
			if(!copyFrom.IsNull.Originator) m_Originator = copyFrom.Originator;
			if(!copyFrom.IsNull.Output90Data) m_Output90Data = copyFrom.Output90Data;
			if(!copyFrom.IsNull.Sequence) m_Sequence = copyFrom.Sequence;
			if(!copyFrom.IsNull.SessionId) m_SessionId = copyFrom.SessionId;
			if(!copyFrom.IsNull.SnapshotId) m_SnapshotId = copyFrom.SnapshotId;
		}

		public CalculationHistoryDataObject()
		{}
		#endregion Constructors

		#region CopyBack
		/// <summary>
		/// Assigns all sixteen values unconditionally and never consults IsNull. For example, a
		/// record with DateOfExport null that is copied in and back gets DateOfExport =
		/// DateTime.MinValue.
		/// </summary>
		public void CopyBack(CalculationHistory copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.BatchId = m_BatchId;
			copyTo.BillingData = m_BillingData;
			copyTo.CalcId = m_CalcId;
			copyTo.CalculationType = m_CalculationType;
			copyTo.DateOfCalculation = m_DateOfCalculation;
			copyTo.DateOfExport = m_DateOfExport;
			copyTo.InputData = m_InputData;
			copyTo.IsSend = m_IsSend;
			copyTo.MachineName = m_MachineName;
			copyTo.Originator = m_Originator;
			copyTo.Output90Data = m_Output90Data;
			copyTo.Sequence = m_Sequence;
			copyTo.SessionId = m_SessionId;
			copyTo.SnapshotId = m_SnapshotId;
		}

		#endregion CopyBack

		#region Member Accessors
		public string AssessmentNumber
		{
			set { m_AssessmentNumber = value; }
			get { return m_AssessmentNumber; }
		}

		public string BatchId
		{
			set { m_BatchId = value; }
			get { return m_BatchId; }
		}

		/// <summary>
		/// The getter returns the held array itself, so a caller that changes its bytes changes
		/// what this object serializes and what CopyBack passes to the target.
		/// </summary>
		public byte[] BillingData
		{
			set { m_BillingData = value; }
			get { return m_BillingData; }
		}

		public string CalcId
		{
			set { m_CalcId = value; }
			get { return m_CalcId; }
		}

		public int CalculationType
		{
			set { m_CalculationType = value; }
			get { return m_CalculationType; }
		}

		public DateTime DateOfCalculation
		{
			set { m_DateOfCalculation = value; }
			get { return m_DateOfCalculation; }
		}

		public DateTime DateOfExport
		{
			set { m_DateOfExport = value; }
			get { return m_DateOfExport; }
		}

		public byte[] InputData
		{
			set { m_InputData = value; }
			get { return m_InputData; }
		}

		public bool IsSend
		{
			set { m_IsSend = value; }
			get { return m_IsSend; }
		}

		public string MachineName
		{
			set { m_MachineName = value; }
			get { return m_MachineName; }
		}

		public string Originator
		{
			set { m_Originator = value; }
			get { return m_Originator; }
		}

		public byte[] Output90Data
		{
			set { m_Output90Data = value; }
			get { return m_Output90Data; }
		}

		public int Sequence
		{
			set { m_Sequence = value; }
			get { return m_Sequence; }
		}

		public Guid SessionId
		{
			set { m_SessionId = value; }
			get { return m_SessionId; }
		}

		public Guid SnapshotId
		{
			set { m_SnapshotId = value; }
			get { return m_SnapshotId; }
		}
		#endregion Member Accessors

	}
}
