using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an BMSBodyIsNull.
	/// 
	/// This class provides access to the BMSBodyIsNull itself and its Attributes
	/// 
	/// Date: 12/01/2004
	/// Time 16:58:22
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class BMSBodyIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public BMSBodyIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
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
