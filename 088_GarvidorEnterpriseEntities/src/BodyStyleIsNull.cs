using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an BodyStyleIsNull.
	/// 
	/// This class provides access to the BodyStyleIsNull itself and its Attributes
	/// 
	/// Date: 16/08/2004
	/// Time 10:35:40
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class BodyStyleIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public BodyStyleIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool Code
		{
			get { return m_Attributes["Code"].Value == null; }
		}
		
		public bool Text
		{
			get { return m_Attributes["Text"].Value == null; }
		}
		
		public bool VehicleType
		{
			get { return m_Attributes["VehicleType"].Value == null; }
		}

		#endregion
	}
}
