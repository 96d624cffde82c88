using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an CalculationCheckIsNull.
	/// 
	/// This class provides access to the CalculationCheckIsNull itself and its Attributes
	/// 
	/// Date: 12/01/2004
	/// Time 16:58:43
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class CalculationCheckIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public CalculationCheckIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool Amount
		{
			get { return m_Attributes["Amount"].Value == null; }
		}
		
		public bool DescriptionText
		{
			get { return m_Attributes["DescriptionText"].Value == null; }
		}
		
		public bool PartsVatAmt
		{
			get { return m_Attributes["PartsVatAmt"].Value == null; }
		}

		#endregion
	}
}
