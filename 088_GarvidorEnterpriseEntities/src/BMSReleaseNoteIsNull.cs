using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an BMSReleaseNoteIsNull.
	/// 
	/// This class provides access to the BMSReleaseNoteIsNull itself and its Attributes
	/// 
	/// Date: 12/01/2004
	/// Time 16:58:28
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class BMSReleaseNoteIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public BMSReleaseNoteIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool Notes
		{
			get { return m_Attributes["Notes"].Value == null; }
		}
		
		public bool ReleaseDate
		{
			get { return m_Attributes["ReleaseDate"].Value == null; }
		}

		#endregion
	}
}
