using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an BinaryFileUpdateDefIsNull.
	/// 
	/// This class provides access to the BinaryFileUpdateDefIsNull itself and its Attributes
	/// 
	/// Date: 08/09/2004
	/// Time 09:28:32
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class BinaryFileUpdateDefIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public BinaryFileUpdateDefIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool DestinationLocation
		{
			get { return m_Attributes["DestinationLocation"].Value == null; }
		}
		
		public bool FileData
		{
			get { return m_Attributes["FileData"].Value == null; }
		}
		
		public bool FileName
		{
			get { return m_Attributes["FileName"].Value == null; }
		}

		#endregion
	}
}
