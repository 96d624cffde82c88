/*
 * Carries an AeeBusRoleRegConfig record in a serializable object: its region, assigned assessment
 * type, city, state, insurer, user and valuator ids, initial and final post codes, and flags. The
 * constructor reads the identifier and each of the twelve fields whose IsNull flag is clear.
 * CopyBack writes all twelve and the identifier onto a target record. Skipped fields keep their
 * defaults, so an id that was null on the source comes back as Guid.Empty.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AeeBusRoleRegConfigDataObject
	{
		public Guid OBID
		{
			get
			{
				return m_OBID;
			}
			set
			{
				m_OBID = value;
			}
		}
		Guid m_OBID = Guid.Empty;
		
		private AeeBusRoleRegionEnum m_AeeBusRoleRegion;
		private AssessmentTypeEnum m_AssmtTypeAssigned;
		/// <summary>
		/// Each Guid id here (CityId, InsurerId, StateId, UserId and ValuatorId) holds Guid.Empty
		/// when the source value was null. After construction, Guid.Empty and null cannot be told
		/// apart.
		/// </summary>
		private Guid m_CityId;
		private DateTime m_CreatedDate;
		/// <summary>
		/// Both post codes are kept as the strings given, and nothing here compares InitialPostCode
		/// with FinalPostCode or checks their order.
		/// </summary>
		private string m_FinalPostCode;
		private string m_InitialPostCode;
		private Guid m_InsurerId;
		/// <summary>
		/// IsActive and KeepAvailable read as false when null on the source.
		/// </summary>
		private bool m_IsActive;
		private bool m_KeepAvailable;
		private Guid m_StateId;
		private Guid m_UserId;
		private Guid m_ValuatorId;
		
		/// <summary>
		/// Throws NullReferenceException on a null copyFrom. OBID is copied unconditionally, and
		/// every other field only when it is not flagged null.
		/// </summary>
		public AeeBusRoleRegConfigDataObject(AeeBusRoleRegConfig copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AeeBusRoleRegion)
				m_AeeBusRoleRegion = copyFrom.AeeBusRoleRegion;
			if (!copyFrom.IsNull.AssmtTypeAssigned)
				m_AssmtTypeAssigned = copyFrom.AssmtTypeAssigned;
			if (!copyFrom.IsNull.CityId)
				m_CityId = copyFrom.CityId;
			if (!copyFrom.IsNull.CreatedDate)
				m_CreatedDate = copyFrom.CreatedDate;
			if (!copyFrom.IsNull.FinalPostCode)
				m_FinalPostCode = copyFrom.FinalPostCode;
			if (!copyFrom.IsNull.InitialPostCode)
				m_InitialPostCode = copyFrom.InitialPostCode;
			if (!copyFrom.IsNull.InsurerId)
				m_InsurerId = copyFrom.InsurerId;
			if (!copyFrom.IsNull.IsActive)
				m_IsActive = copyFrom.IsActive;
			if (!copyFrom.IsNull.KeepAvailable)
				m_KeepAvailable = copyFrom.KeepAvailable;
			if (!copyFrom.IsNull.StateId)
				m_StateId = copyFrom.StateId;
			if (!copyFrom.IsNull.UserId)
				m_UserId = copyFrom.UserId;
			if (!copyFrom.IsNull.ValuatorId)
				m_ValuatorId = copyFrom.ValuatorId;
		}
		
		public AeeBusRoleRegConfigDataObject()
		{
		}

		/// <summary>
		/// Writes every field without null checks, so all of copyTo's previous values are replaced,
		/// including by defaults for fields that were null when this object was built.
		/// </summary>
		public void CopyBack(AeeBusRoleRegConfig copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AeeBusRoleRegion = m_AeeBusRoleRegion;
			copyTo.AssmtTypeAssigned = m_AssmtTypeAssigned;
			copyTo.CityId = m_CityId;
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.FinalPostCode = m_FinalPostCode;
			copyTo.InitialPostCode = m_InitialPostCode;
			copyTo.InsurerId = m_InsurerId;
			copyTo.IsActive = m_IsActive;
			copyTo.KeepAvailable = m_KeepAvailable;
			copyTo.StateId = m_StateId;
			copyTo.UserId = m_UserId;
			copyTo.ValuatorId = m_ValuatorId;
		}

		public AeeBusRoleRegionEnum AeeBusRoleRegion
		{
			get
			{
				return m_AeeBusRoleRegion;
			}
			set
			{
				m_AeeBusRoleRegion = value;
			}
		}
		public AssessmentTypeEnum AssmtTypeAssigned
		{
			get
			{
				return m_AssmtTypeAssigned;
			}
			set
			{
				m_AssmtTypeAssigned = value;
			}
		}
		public Guid CityId
		{
			get
			{
				return m_CityId;
			}
			set
			{
				m_CityId = value;
			}
		}
		public DateTime CreatedDate
		{
			get
			{
				return m_CreatedDate;
			}
			set
			{
				m_CreatedDate = value;
			}
		}
		public string FinalPostCode
		{
			get
			{
				return m_FinalPostCode;
			}
			set
			{
				m_FinalPostCode = value;
			}
		}
		public string InitialPostCode
		{
			get
			{
				return m_InitialPostCode;
			}
			set
			{
				m_InitialPostCode = value;
			}
		}
		public Guid InsurerId
		{
			get
			{
				return m_InsurerId;
			}
			set
			{
				m_InsurerId = value;
			}
		}
		public bool IsActive
		{
			get
			{
				return m_IsActive;
			}
			set
			{
				m_IsActive = value;
			}
		}
		public bool KeepAvailable
		{
			get
			{
				return m_KeepAvailable;
			}
			set
			{
				m_KeepAvailable = value;
			}
		}
		public Guid StateId
		{
			get
			{
				return m_StateId;
			}
			set
			{
				m_StateId = value;
			}
		}
		public Guid UserId
		{
			get
			{
				return m_UserId;
			}
			set
			{
				m_UserId = value;
			}
		}
		public Guid ValuatorId
		{
			get
			{
				return m_ValuatorId;
			}
			set
			{
				m_ValuatorId = value;
			}
		}
	}
}
