using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an CityCodeIsNull.
	/// 
	/// This class provides access to the CityCodeIsNull itself and its Attributes
	/// 
	/// Date: 04/02/2004
	/// Time 11:38:15
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class CityCodeIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public CityCodeIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool City
		{
			get { return m_Attributes["City"].Value == null; }
		}
		
		public bool FinalPostCode
		{
			get { return m_Attributes["FinalPostCode"].Value == null; }
		}
		
		public bool IsActive
		{
			get { return m_Attributes["IsActive"].Value == null; }
		}
		
		public bool PostCode
		{
			get { return m_Attributes["PostCode"].Value == null; }
		}
		
		public bool RegionCode
		{
			get { return m_Attributes["RegionCode"].Value == null; }
		}

		#endregion
	}
}
