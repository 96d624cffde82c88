using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an BMSVehicleIsNull.
	/// 
	/// This class provides access to the BMSVehicleIsNull itself and its Attributes
	/// 
	/// Date: 12/01/2004
	/// Time 16:58:32
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class BMSVehicleIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public BMSVehicleIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool OptionalExtras
		{
			get { return m_Attributes["OptionalExtras"].Value == null; }
		}

		#endregion
	}
}
