using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an AuthorisationIsNull.
	/// 
	/// This class provides access to the AuthorisationIsNull itself and its Attributes
	/// 
	/// Date: 21/01/2004
	/// Time 11:42:45
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class AuthorisationIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public AuthorisationIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool ApproveDate
		{
			get { return m_Attributes["ApproveDate"].Value == null; }
		}
		
		public bool AuthNotes
		{
			get { return m_Attributes["AuthNotes"].Value == null; }
		}
		
		public bool AuthorisationCode
		{
			get { return m_Attributes["AuthorisationCode"].Value == null; }
		}
		
		public bool AuthorisationDate
		{
			get { return m_Attributes["AuthorisationDate"].Value == null; }
		}
		
		public bool AuthorisationStatus
		{
			get { return m_Attributes["AuthorisationStatus"].Value == null; }
		}
		
		public bool AuthorisationTime
		{
			get { return m_Attributes["AuthorisationTime"].Value == null; }
		}
		
		public bool DeclineDate
		{
			get { return m_Attributes["DeclineDate"].Value == null; }
		}
		
		public bool DeclineNotes
		{
			get { return m_Attributes["DeclineNotes"].Value == null; }
		}
		
		public bool DeclineReason
		{
			get { return m_Attributes["DeclineReason"].Value == null; }
		}
		
		public bool EngineerReference
		{
			get { return m_Attributes["EngineerReference"].Value == null; }
		}
		
		public bool RepairsAuthorised
		{
			get { return m_Attributes["RepairsAuthorised"].Value == null; }
		}

		#endregion
	}
}
