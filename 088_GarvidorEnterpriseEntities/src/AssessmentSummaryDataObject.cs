/*
 * Holds a serializable copy of an assessment summary record: its identifier plus nineteen values
 * made up of strings, dates, flags, identifiers, Currency values and a state enum. The constructor
 * fills the private fields from the record, skipping any that the record flags as null. CopyBack
 * writes the identifier through OID and then every field onto a target. Nothing records which
 * fields were skipped, so a round trip turns each null into its type's default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common;
	using Garvidor.Common.BaseEntities;
	[Serializable]
	public class AssessmentSummaryDataObject
	{
		public Guid OBID
		{
			get { return m_OBID;}
			set {m_OBID = value;}
		}
		private Guid m_OBID = Guid.Empty;
		/// <summary>
		/// The identifier is read through the Entity base before any flag is tested, so a null
		/// copyFrom throws there. Each later line copies one value only when its IsNull flag is
		/// false; for a summary with no CompletedDate, m_CompletedDate keeps DateTime.MinValue.
		/// </summary>
		public AssessmentSummaryDataObject(AssessmentSummary copyFrom)
		{
			m_OBID = ((Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
			if(!copyFrom.IsNull.BOIReference) m_BOIReference = copyFrom.BOIReference;
			if(!copyFrom.IsNull.BusinessVersionCount) m_BusinessVersionCount = copyFrom.BusinessVersionCount;
			if(!copyFrom.IsNull.CompletedDate) m_CompletedDate = copyFrom.CompletedDate;
			if(!copyFrom.IsNull.CopiedDate) m_CopiedDate = copyFrom.CopiedDate;
			if(!copyFrom.IsNull.CopiedFrom) m_CopiedFrom = copyFrom.CopiedFrom;
			if(!copyFrom.IsNull.CreationDate) m_CreationDate = copyFrom.CreationDate;
			if(!copyFrom.IsNull.EventCreatedCode) m_EventCreatedCode = copyFrom.EventCreatedCode;
			if(!copyFrom.IsNull.FirstCalc) m_FirstCalc = copyFrom.FirstCalc;
			if(!copyFrom.IsNull.IsNewlyReceived) m_IsNewlyReceived = copyFrom.IsNewlyReceived;
			if(!copyFrom.IsNull.LastUpdatedDate) m_LastUpdatedDate = copyFrom.LastUpdatedDate;
			if(!copyFrom.IsNull.Originator) m_Originator = copyFrom.Originator;
			if(!copyFrom.IsNull.SendToTrace) m_SendToTrace = copyFrom.SendToTrace;
			if(!copyFrom.IsNull.State) m_State = copyFrom.State;
			if(!copyFrom.IsNull.UserRequestCreated) m_UserRequestCreated = copyFrom.UserRequestCreated;
			if(!copyFrom.IsNull.UserStatus) m_UserStatus = copyFrom.UserStatus;
			if(!copyFrom.IsNull.WAN) m_WAN = copyFrom.WAN;
			if(!copyFrom.IsNull.SinPlaceLong) m_SinPlaceLong = copyFrom.SinPlaceLong;
			if(!copyFrom.IsNull.SinPlaceLat) m_SinPlaceLat = copyFrom.SinPlaceLat;
		}
		public AssessmentSummaryDataObject()
		{
		}
		/// <summary>
		/// Writes all nineteen values regardless of their source flags, so the target's own values
		/// are overwritten, including by defaults such as null strings and Guid.Empty.
		/// </summary>
		public void CopyBack(AssessmentSummary copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.BOIReference = m_BOIReference;
			copyTo.BusinessVersionCount = m_BusinessVersionCount;
			copyTo.CompletedDate = m_CompletedDate;
			copyTo.CopiedDate = m_CopiedDate;
			copyTo.CopiedFrom = m_CopiedFrom;
			copyTo.CreationDate = m_CreationDate;
			copyTo.EventCreatedCode = m_EventCreatedCode;
			copyTo.FirstCalc = m_FirstCalc;
			copyTo.IsNewlyReceived = m_IsNewlyReceived;
			copyTo.LastUpdatedDate = m_LastUpdatedDate;
			copyTo.Originator = m_Originator;
			copyTo.SendToTrace = m_SendToTrace;
			copyTo.State = m_State;
			copyTo.UserRequestCreated = m_UserRequestCreated;
			copyTo.UserStatus = m_UserStatus;
			copyTo.WAN = m_WAN;
			copyTo.SinPlaceLong = m_SinPlaceLong;
			copyTo.SinPlaceLat = m_SinPlaceLat;
		}
		private string m_AssessmentNumber;
		public string AssessmentNumber 
		{
			set
			{					
				m_AssessmentNumber = value;
			}
			get
			{
				return m_AssessmentNumber;
			}
		}
		private string m_BOIReference;
		public string BOIReference 
		{
			set
			{					
				m_BOIReference = value;
			}
			get
			{
				return m_BOIReference;
			}
		}
		/// <summary>
		/// Stays 0 when the source count was null, and CopyBack writes that 0 back.
		/// </summary>
		private int m_BusinessVersionCount;
		public int BusinessVersionCount
		{
			set
			{					
				m_BusinessVersionCount = value;
			}
			get
			{
				return m_BusinessVersionCount;
			}
		}
		private DateTime m_CompletedDate;
		public DateTime CompletedDate
		{
			set
			{					
				m_CompletedDate = value;
			}
			get
			{
				return m_CompletedDate;
			}
		}
		private DateTime m_CopiedDate;
		public DateTime CopiedDate
		{
			set
			{					
				m_CopiedDate = value;
			}
			get
			{
				return m_CopiedDate;
			}
		}
		/// <summary>
		/// Holds Guid.Empty when the source CopiedFrom was null, which is the same value CopyBack
		/// then assigns.
		/// </summary>
		private Guid m_CopiedFrom;
		public Guid CopiedFrom
		{
			set
			{					
				m_CopiedFrom = value;
			}
			get
			{
				return m_CopiedFrom;
			}
		}
		/// <summary>
		/// CreationDate and LastUpdatedDate are copied as stored. Nothing here sets or refreshes
		/// them, so CopyBack returns whatever value is held.
		/// </summary>
		private DateTime m_CreationDate;
		public DateTime CreationDate
		{
			set
			{					
				m_CreationDate = value;
			}
			get
			{
				return m_CreationDate;
			}
		}
		private string m_EventCreatedCode;
		public string EventCreatedCode 
		{
			set
			{					
				m_EventCreatedCode = value;
			}
			get
			{
				return m_EventCreatedCode;
			}
		}
		private string m_FirstCalc;
		public string FirstCalc 
		{
			set
			{					
				m_FirstCalc = value;
			}
			get
			{
				return m_FirstCalc;
			}
		}
		/// <summary>
		/// IsNewlyReceived and SendToTrace default to false when they are null on the source.
		/// </summary>
		private bool m_IsNewlyReceived;
		public bool IsNewlyReceived
		{
			set
			{					
				m_IsNewlyReceived = value;
			}
			get
			{
				return m_IsNewlyReceived;
			}
		}
		private DateTime m_LastUpdatedDate;
		public DateTime LastUpdatedDate
		{
			set
			{					
				m_LastUpdatedDate = value;
			}
			get
			{
				return m_LastUpdatedDate;
			}
		}
		private string m_Originator;
		public string Originator 
		{
			set
			{					
				m_Originator = value;
			}
			get
			{
				return m_Originator;
			}
		}
		private bool m_SendToTrace;
		public bool SendToTrace
		{
			set
			{					
				m_SendToTrace = value;
			}
			get
			{
				return m_SendToTrace;
			}
		}
		/// <summary>
		/// SinPlaceLat and SinPlaceLong are held as Currency values, exactly as the record supplies
		/// them. When they are null they keep the field's default, which is what CopyBack writes.
		/// </summary>
		private Currency m_SinPlaceLat;
		public Currency SinPlaceLat
		{
			set
			{					
				m_SinPlaceLat = value;
			}
			get
			{
				return m_SinPlaceLat;
			}
		}
		private Currency m_SinPlaceLong;
		public Currency SinPlaceLong
		{
			set
			{					
				m_SinPlaceLong = value;
			}
			get
			{
				return m_SinPlaceLong;
			}
		}
		/// <summary>
		/// A null State leaves the enum's zero value, which CopyBack then writes as the target's
		/// State.
		/// </summary>
		private AssessmentSummaryStateEnum m_State;
		public AssessmentSummaryStateEnum State
		{
			set
			{					
				m_State = value;
			}
			get
			{
				return m_State;
			}
		}
		/// <summary>
		/// Defaults to Guid.Empty when the source field is null, and is written back as Guid.Empty.
		/// </summary>
		private Guid m_UserRequestCreated;
		public Guid UserRequestCreated
		{
			set
			{					
				m_UserRequestCreated = value;
			}
			get
			{
				return m_UserRequestCreated;
			}
		}
		private string m_UserStatus;
		public string UserStatus 
		{
			set
			{					
				m_UserStatus = value;
			}
			get
			{
				return m_UserStatus;
			}
		}
		/// <summary>
		/// Like the other string fields, WAN is null unless the source had it set, and CopyBack
		/// writes that null.
		/// </summary>
		private string m_WAN;
		public string WAN 
		{
			set
			{					
				m_WAN = value;
			}
			get
			{
				return m_WAN;
			}
		}
	}
}
