using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an AuthReasonIsNull.
	/// 
	/// This class provides access to the AuthReasonIsNull itself and its Attributes
	/// 
	/// Date: 21/01/2004
	/// Time 11:42:47
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class AuthReasonIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public AuthReasonIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool Code
		{
			get { return m_Attributes["Code"].Value == null; }
		}
		
		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}

		#endregion
	}
}
