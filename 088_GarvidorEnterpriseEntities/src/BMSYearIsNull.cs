using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an BMSYearIsNull.
	/// 
	/// This class provides access to the BMSYearIsNull itself and its Attributes
	/// 
	/// Date: 12/01/2004
	/// Time 16:58:38
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class BMSYearIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public BMSYearIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}
		
		public bool ModelYear
		{
			get { return m_Attributes["ModelYear"].Value == null; }
		}
		
		public bool ProductionMonth
		{
			get { return m_Attributes["ProductionMonth"].Value == null; }
		}
		
		public bool ProductionYear
		{
			get { return m_Attributes["ProductionYear"].Value == null; }
		}

		#endregion
	}
}
