/*
 * Carries one INPQueueCalcHistory record as a flat serializable object. The constructor reads the
 * entity's identity and any non-null fields, the properties expose them, and CopyBack writes them
 * all onto another entity. A field whose IsNull flag was set keeps its type default. After a round
 * trip through this object, a null string stays null, a null date becomes DateTime.MinValue and a
 * null enum becomes its zero value.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// [Serializable] makes the formatters store every private m_ field by name, so renaming or
	/// retyping one changes the serialized form.
	/// </summary>
	[Serializable]
	public class INPQueueCalcHistoryDataObject
	{
		/// <summary>
		/// copyFrom must be non-null, because its OBID is read with no check and a null argument
		/// throws NullReferenceException.
		/// </summary>
		public INPQueueCalcHistoryDataObject(INPQueueCalcHistory copyFrom)
		{
			m_OBID = copyFrom.OBID;

			// Each field is taken only when IsNull reports it set. For example, a null CalcDate
			// leaves m_CalcDate at DateTime.MinValue.
			if(!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
			if(!copyFrom.IsNull.CalcDate) m_CalcDate = copyFrom.CalcDate;
			if(!copyFrom.IsNull.ClaimReferenceNumber) m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
			if(!copyFrom.IsNull.Created) m_Created = copyFrom.Created;
			if(!copyFrom.IsNull.Message) m_Message = copyFrom.Message;
			if(!copyFrom.IsNull.Modified) m_Modified = copyFrom.Modified;
			if(!copyFrom.IsNull.StatusIntegration) m_StatusIntegration = copyFrom.StatusIntegration;
			if(!copyFrom.IsNull.WAN) m_WAN = copyFrom.WAN;
		}

		/// <summary>
		/// Leaves OBID at Guid.Empty and the other fields at their defaults until the setters fill
		/// them.
		/// </summary>
		public INPQueueCalcHistoryDataObject() {}

		/// <summary>
		/// Writes the identity through copyTo.OID, then assigns every field unconditionally,
		/// overwriting copyTo with defaults where the source had nulls.
		/// </summary>
		public void CopyBack(INPQueueCalcHistory copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.CalcDate = m_CalcDate;
			copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
			copyTo.Created = m_Created;
			copyTo.Message = m_Message;
			copyTo.Modified = m_Modified;
			copyTo.StatusIntegration = m_StatusIntegration;
			copyTo.WAN = m_WAN;
		}

		public System.Guid OBID
		{
			get
			{
				return m_OBID ;
			}
			set
			{
				m_OBID = value ;
			}
		}
		private System.Guid m_OBID = System.Guid.Empty ;

		public string AssessmentNumber
		{
			get
			{
				return m_AssessmentNumber ;
			}
			set
			{
				m_AssessmentNumber = value ;
			}
		}
		private string m_AssessmentNumber ;

		public System.DateTime CalcDate
		{
			get
			{
				return m_CalcDate ;
			}
			set
			{
				m_CalcDate = value ;
			}
		}
		private System.DateTime m_CalcDate ;

		public string ClaimReferenceNumber
		{
			get
			{
				return m_ClaimReferenceNumber ;
			}
			set
			{
				m_ClaimReferenceNumber = value ;
			}
		}
		private string m_ClaimReferenceNumber ;

		public System.DateTime Created
		{
			get
			{
				return m_Created ;
			}
			set
			{
				m_Created = value ;
			}
		}
		private System.DateTime m_Created ;

		public string Message
		{
			get
			{
				return m_Message ;
			}
			set
			{
				m_Message = value ;
			}
		}
		private string m_Message ;

		public System.DateTime Modified
		{
			get
			{
				return m_Modified ;
			}
			set
			{
				m_Modified = value ;
			}
		}
		private System.DateTime m_Modified ;

		public AGTIntegrationStatusEnum StatusIntegration
		{
			get
			{
				return m_StatusIntegration ;
			}
			set
			{
				m_StatusIntegration = value ;
			}
		}
		private AGTIntegrationStatusEnum m_StatusIntegration ;

		public string WAN
		{
			get
			{
				return m_WAN ;
			}
			set
			{
				m_WAN = value ;
			}
		}
		private string m_WAN ;
	} //end of data object
}
