using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an CauseTypeOfDamageIsNull.
	/// 
	/// This class provides access to the CauseTypeOfDamageIsNull itself and its Attributes
	/// 
	/// Date: 12/01/2004
	/// Time 16:58:47
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class CauseTypeOfDamageIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public CauseTypeOfDamageIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool CauseOfDamage
		{
			get { return m_Attributes["CauseOfDamage"].Value == null; }
		}
		
		public bool TypeOfDamage
		{
			get { return m_Attributes["TypeOfDamage"].Value == null; }
		}

		#endregion
	}
}
