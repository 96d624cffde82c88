using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an CalculationHistoryIsNull.
	/// 
	/// This class provides access to the CalculationHistoryIsNull itself and its Attributes
	/// 
	/// Date: 12/01/2004
	/// Time 16:58:44
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class CalculationHistoryIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public CalculationHistoryIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool AssessmentNumber
		{
			get { return m_Attributes["AssessmentNumber"].Value == null; }
		}
		
		public bool BatchId
		{
			get { return m_Attributes["BatchId"].Value == null; }
		}
		
		public bool BillingData
		{
			get { return m_Attributes["BillingData"].Value == null; }
		}
		
		public bool CalcId
		{
			get { return m_Attributes["CalcId"].Value == null; }
		}
		
		public bool CalculationType
		{
			get { return m_Attributes["CalculationType"].Value == null; }
		}
		
		public bool DateOfCalculation
		{
			get { return m_Attributes["DateOfCalculation"].Value == null; }
		}
		
		public bool DateOfExport
		{
			get { return m_Attributes["DateOfExport"].Value == null; }
		}
		
		public bool InputData
		{
			get { return m_Attributes["InputData"].Value == null; }
		}
		
		public bool IsSend
		{
			get { return m_Attributes["IsSend"].Value == null; }
		}
		
		public bool MachineName
		{
			get { return m_Attributes["MachineName"].Value == null; }
		}
		
		public bool Originator
		{
			get { return m_Attributes["Originator"].Value == null; }
		}
		
		public bool Output90Data
		{
			get { return m_Attributes["Output90Data"].Value == null; }
		}
		
		public bool Sequence
		{
			get { return m_Attributes["Sequence"].Value == null; }
		}
		
		public bool SessionId
		{
			get { return m_Attributes["SessionId"].Value == null; }
		}
		
		public bool SnapshotId
		{
			get { return m_Attributes["SnapshotId"].Value == null; }
		}

		#endregion
	}
}
