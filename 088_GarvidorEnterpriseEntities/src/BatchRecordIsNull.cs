using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an BatchRecordIsNull.
	/// 
	/// This class provides access to the BatchRecordIsNull itself and its Attributes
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
	public class BatchRecordIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public BatchRecordIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool AssessmentNumber
		{
			get { return m_Attributes["AssessmentNumber"].Value == null; }
		}
		
		public bool ClaimReferenceNumber
		{
			get { return m_Attributes["ClaimReferenceNumber"].Value == null; }
		}
		
		public bool DateOfIncident
		{
			get { return m_Attributes["DateOfIncident"].Value == null; }
		}
		
		public bool Errors
		{
			get { return m_Attributes["Errors"].Value == null; }
		}
		
		public bool InsuredName
		{
			get { return m_Attributes["InsuredName"].Value == null; }
		}
		
		public bool InsuredSurname
		{
			get { return m_Attributes["InsuredSurname"].Value == null; }
		}
		
		public bool PolicyNumber
		{
			get { return m_Attributes["PolicyNumber"].Value == null; }
		}
		
		public bool ProcessedDate
		{
			get { return m_Attributes["ProcessedDate"].Value == null; }
		}
		
		public bool Registration
		{
			get { return m_Attributes["Registration"].Value == null; }
		}
		
		public bool TelContact
		{
			get { return m_Attributes["TelContact"].Value == null; }
		}
		
		public bool VIN
		{
			get { return m_Attributes["VIN"].Value == null; }
		}
		
		public bool YearManufacture
		{
			get { return m_Attributes["YearManufacture"].Value == null; }
		}

		#endregion
	}
}
