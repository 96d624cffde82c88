using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an CalculationItemIsNull.
	/// 
	/// This class provides access to the CalculationItemIsNull itself and its Attributes
	/// 
	/// Date: 12/01/2004
	/// Time 16:58:46
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class CalculationItemIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public CalculationItemIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool Amount
		{
			get { return m_Attributes["Amount"].Value == null; }
		}
		
		public bool AmountIndicator
		{
			get { return m_Attributes["AmountIndicator"].Value == null; }
		}
		
		public bool DescriptionText
		{
			get { return m_Attributes["DescriptionText"].Value == null; }
		}
		
		public bool GuideNumber
		{
			get { return m_Attributes["GuideNumber"].Value == null; }
		}
		
		public bool ReferenceSequence
		{
			get { return m_Attributes["ReferenceSequence"].Value == null; }
		}
		
		public bool RepairMethod
		{
			get { return m_Attributes["RepairMethod"].Value == null; }
		}

		#endregion
	}
}
