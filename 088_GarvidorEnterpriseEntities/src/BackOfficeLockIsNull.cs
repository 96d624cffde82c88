using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an BackOfficeLockIsNull.
	/// 
	/// This class provides access to the BackOfficeLockIsNull itself and its Attributes
	/// 
	/// Date: 04/02/2004
	/// Time 11:38:12
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class BackOfficeLockIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public BackOfficeLockIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool DocumentId
		{
			get { return m_Attributes["DocumentId"].Value == null; }
		}
		
		public bool IsCheckedOut
		{
			get { return m_Attributes["IsCheckedOut"].Value == null; }
		}
		
		public bool LockHolderSessionId
		{
			get { return m_Attributes["LockHolderSessionId"].Value == null; }
		}
		
		public bool LockTimeStamp
		{
			get { return m_Attributes["LockTimeStamp"].Value == null; }
		}

		#endregion
	}
}
