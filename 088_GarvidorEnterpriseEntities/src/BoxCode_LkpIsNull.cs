using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an BoxCode_LkpIsNull.
	/// 
	/// This class provides access to the BoxCode_LkpIsNull itself and its Attributes
	/// 
	/// Date: 12/01/2004
	/// Time 16:58:39
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class BoxCode_LkpIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public BoxCode_LkpIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool BlockCode
		{
			get { return m_Attributes["BlockCode"].Value == null; }
		}
		
		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}
		
		public bool ManufacturerCode
		{
			get { return m_Attributes["ManufacturerCode"].Value == null; }
		}
		
		public bool UnitTypeEnum
		{
			get { return m_Attributes["UnitTypeEnum"].Value == null; }
		}

		#endregion
	}
}
