using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an BatchProcessIsNull.
	/// 
	/// This class provides access to the BatchProcessIsNull itself and its Attributes
	/// 
	/// Date: 08/09/2004
	/// Time 09:28:30
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class BatchProcessIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public BatchProcessIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool Company_FK
		{
			get { return m_Attributes["Company_FK"].Value == null; }
		}
		
		public bool CreatedDate
		{
			get { return m_Attributes["CreatedDate"].Value == null; }
		}
		
		public bool EmailForConfirmation
		{
			get { return m_Attributes["EmailForConfirmation"].Value == null; }
		}
		
		public bool FinalProcDate
		{
			get { return m_Attributes["FinalProcDate"].Value == null; }
		}
		
		public bool InitialProcDate
		{
			get { return m_Attributes["InitialProcDate"].Value == null; }
		}

		#endregion
	}
}
