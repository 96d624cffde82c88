using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an BMSVersionIsNull.
	/// 
	/// This class provides access to the BMSVersionIsNull itself and its Attributes
	/// 
	/// Date: 12/01/2004
	/// Time 16:58:36
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class BMSVersionIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public BMSVersionIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool APSCode
		{
			get { return m_Attributes["APSCode"].Value == null; }
		}
		
		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}

		#endregion
	}
}
