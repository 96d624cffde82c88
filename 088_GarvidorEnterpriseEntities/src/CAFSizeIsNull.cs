using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an CAFSizeIsNull.
	/// 
	/// This class provides access to the CAFSizeIsNull itself and its Attributes
	/// 
	/// Date: 12/01/2004
	/// Time 16:58:41
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class CAFSizeIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public CAFSizeIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool PanelSize
		{
			get { return m_Attributes["PanelSize"].Value == null; }
		}
		
		public bool Reference
		{
			get { return m_Attributes["Reference"].Value == null; }
		}

		#endregion
	}
}
