/*
 * Carries a company's option settings between the stored AeeCompanyOptions entity and a
 * serializable object. The entity constructor always copies OBID, and copies every other value
 * only when the entity's IsNull flag for it is clear, so unset values keep their type defaults.
 * CopyBack then writes every field onto a target entity, with the identifier going through its
 * OID. A value that was null in the source therefore returns from a round trip as false, 0, null,
 * DateTime.MinValue or the enum's zero value. The parameterless constructor starts with every
 * field at those defaults.
 */
using System;
using System.Data.Common;
using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AeeCompanyOptions DataObject
	/// <summary>
	/// Binary serialization of a [Serializable] class captures the private m_ fields rather than
	/// the properties, so adding a value means adding a backing field here.
	/// </summary>
	[Serializable]
	public class AeeCompanyOptionsDataObject
	{
		/// <summary>
		/// This is Guid.Empty until the entity constructor or the setter assigns it, and CopyBack
		/// writes it to the target unchanged.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		/// <summary>
		/// copyFrom is used without a null check, so a null argument throws NullReferenceException
		/// on its first read. Each guarded line tests the matching IsNull flag. For example, if
		/// IsNull.ArchiveAfter is set, m_ArchiveAfter keeps 0.
		/// </summary>
		public AeeCompanyOptionsDataObject(AeeCompanyOptions copyFrom)
		{
			// This is the one value read with no IsNull test.
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.ActivationDate) m_ActivationDate = copyFrom.ActivationDate;
			if(!copyFrom.IsNull.AllMailNonAxAvailable) m_AllMailNonAxAvailable = copyFrom.AllMailNonAxAvailable;
			if(!copyFrom.IsNull.ArchiveAfter) m_ArchiveAfter = copyFrom.ArchiveAfter;
			if(!copyFrom.IsNull.ArchiveOnlyCompleted) m_ArchiveOnlyCompleted = copyFrom.ArchiveOnlyCompleted;
			if(!copyFrom.IsNull.AttachmentMaxCount) m_AttachmentMaxCount = copyFrom.AttachmentMaxCount;
			if(!copyFrom.IsNull.AttachmentMaxSize) m_AttachmentMaxSize = copyFrom.AttachmentMaxSize;
			if(!copyFrom.IsNull.BridgeEmailEnabled) m_BridgeEmailEnabled = copyFrom.BridgeEmailEnabled;
			if(!copyFrom.IsNull.BridgeEmailReplyTo) m_BridgeEmailReplyTo = copyFrom.BridgeEmailReplyTo;
			if(!copyFrom.IsNull.BusCategory) m_BusCategory = copyFrom.BusCategory;
			if(!copyFrom.IsNull.CompanyCode) m_CompanyCode = copyFrom.CompanyCode;
			if(!copyFrom.IsNull.CompanyName) m_CompanyName = copyFrom.CompanyName;
			if(!copyFrom.IsNull.CompanyPrefix) m_CompanyPrefix = copyFrom.CompanyPrefix;
			if(!copyFrom.IsNull.CompanyType) m_CompanyType = copyFrom.CompanyType;
			if(!copyFrom.IsNull.DefaultValuationGuide) m_DefaultValuationGuide = copyFrom.DefaultValuationGuide;
			if(!copyFrom.IsNull.DisableExpressArchiveAccess) m_DisableExpressArchiveAccess = copyFrom.DisableExpressArchiveAccess;
			if(!copyFrom.IsNull.DisableReceiveParking) m_DisableReceiveParking = copyFrom.DisableReceiveParking;
			if(!copyFrom.IsNull.EnableCopybackForAuth) m_EnableCopybackForAuth = copyFrom.EnableCopybackForAuth;
			if(!copyFrom.IsNull.EnableCopybackForTotLoss) m_EnableCopybackForTotLoss = copyFrom.EnableCopybackForTotLoss;
			if(!copyFrom.IsNull.EnableValuationRef) m_EnableValuationRef = copyFrom.EnableValuationRef;
			if(!copyFrom.IsNull.ExternalCode) m_ExternalCode = copyFrom.ExternalCode;
			if(!copyFrom.IsNull.GroupCreation) m_GroupCreation = copyFrom.GroupCreation;
			if(!copyFrom.IsNull.LegalCertificate) m_LegalCertificate = copyFrom.LegalCertificate;
			if(!copyFrom.IsNull.MaxCalculationOffline) m_MaxCalculationOffline = copyFrom.MaxCalculationOffline;
			if(!copyFrom.IsNull.MaxDaysOffline) m_MaxDaysOffline = copyFrom.MaxDaysOffline;
			if(!copyFrom.IsNull.MaxLoginRetryAttempts) m_MaxLoginRetryAttempts = copyFrom.MaxLoginRetryAttempts;
			if(!copyFrom.IsNull.PasswordExpiryNotification) m_PasswordExpiryNotification = copyFrom.PasswordExpiryNotification;
			if(!copyFrom.IsNull.PasswordValidity) m_PasswordValidity = copyFrom.PasswordValidity;
			if(!copyFrom.IsNull.ReassignAction) m_ReassignAction = copyFrom.ReassignAction;
			if(!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
			if(!copyFrom.IsNull.TmisSubscriber) m_TmisSubscriber = copyFrom.TmisSubscriber;
			if(!copyFrom.IsNull.UseZendarexVINRegSearch) m_UseZendarexVINRegSearch = copyFrom.UseZendarexVINRegSearch;
			if(!copyFrom.IsNull.UseCompanyOnAuthorityNote) m_UseCompanyOnAuthorityNote = copyFrom.UseCompanyOnAuthorityNote;
			if(!copyFrom.IsNull.UseInternalSend) m_UseInternalSend = copyFrom.UseInternalSend;
			if(!copyFrom.IsNull.UseSoftwareUpdates) m_UseSoftwareUpdates = copyFrom.UseSoftwareUpdates;
			if(!copyFrom.IsNull.WorkProviderCode) m_WorkProviderCode = copyFrom.WorkProviderCode;
			if(!copyFrom.IsNull.WorkProviderName) m_WorkProviderName = copyFrom.WorkProviderName;
		}
		/// <summary>
		/// Every field keeps its default here, so a CopyBack from a fresh object writes Guid.Empty,
		/// zeros, false and nulls onto the target.
		/// </summary>
		public AeeCompanyOptionsDataObject()
		{

		}

		/// <summary>
		/// Every value is assigned with no IsNull test and no comparison, so each target property
		/// is overwritten even where this object holds only a default. For example, a source whose
		/// MaxDaysOffline was null leaves 0 here, and 0 is then written to copyTo.MaxDaysOffline.
		/// copyTo must not be null.
		/// </summary>
		public void CopyBack(AeeCompanyOptions copyTo)
		{
			// The constructor reads the identifier from copyFrom.OBID, but it is written back
			// through the target's OID member.
			copyTo.OID.OBID = m_OBID;
			copyTo.ActivationDate = m_ActivationDate;
			copyTo.AllMailNonAxAvailable = m_AllMailNonAxAvailable;
			copyTo.ArchiveAfter = m_ArchiveAfter;
			copyTo.ArchiveOnlyCompleted = m_ArchiveOnlyCompleted;
			copyTo.AttachmentMaxCount = m_AttachmentMaxCount;
			copyTo.AttachmentMaxSize = m_AttachmentMaxSize;
			copyTo.BridgeEmailEnabled = m_BridgeEmailEnabled;
			copyTo.BridgeEmailReplyTo = m_BridgeEmailReplyTo;
			copyTo.BusCategory = m_BusCategory;
			copyTo.CompanyCode = m_CompanyCode;
			copyTo.CompanyName = m_CompanyName;
			copyTo.CompanyPrefix = m_CompanyPrefix;
			copyTo.CompanyType = m_CompanyType;
			copyTo.DefaultValuationGuide = m_DefaultValuationGuide;
			copyTo.DisableExpressArchiveAccess = m_DisableExpressArchiveAccess;
			copyTo.DisableReceiveParking = m_DisableReceiveParking;
			copyTo.EnableCopybackForAuth = m_EnableCopybackForAuth;
			copyTo.EnableCopybackForTotLoss = m_EnableCopybackForTotLoss;
			copyTo.EnableValuationRef = m_EnableValuationRef;
			copyTo.ExternalCode = m_ExternalCode;
			copyTo.GroupCreation = m_GroupCreation;
			copyTo.LegalCertificate = m_LegalCertificate;
			copyTo.MaxCalculationOffline = m_MaxCalculationOffline;
			copyTo.MaxDaysOffline = m_MaxDaysOffline;
			copyTo.MaxLoginRetryAttempts = m_MaxLoginRetryAttempts;
			copyTo.PasswordExpiryNotification = m_PasswordExpiryNotification;
			copyTo.PasswordValidity = m_PasswordValidity;
			copyTo.ReassignAction = m_ReassignAction;
			copyTo.Status = m_Status;
			copyTo.TmisSubscriber = m_TmisSubscriber;
			copyTo.UseZendarexVINRegSearch = m_UseZendarexVINRegSearch;
			copyTo.UseCompanyOnAuthorityNote = m_UseCompanyOnAuthorityNote;
			copyTo.UseInternalSend = m_UseInternalSend;
			copyTo.UseSoftwareUpdates = m_UseSoftwareUpdates;
			copyTo.WorkProviderCode = m_WorkProviderCode;
			copyTo.WorkProviderName = m_WorkProviderName;
		}

		/// <summary>
		/// The DateTime default is DateTime.MinValue, which is what a null activation date becomes
		/// after a round trip.
		/// </summary>
		private System.DateTime m_ActivationDate;
		public System.DateTime ActivationDate
		{
			get { return m_ActivationDate; }
			set { m_ActivationDate = value; }
		}

		private bool m_AllMailNonAxAvailable;
		public bool AllMailNonAxAvailable
		{
			get { return m_AllMailNonAxAvailable; }
			set { m_AllMailNonAxAvailable = value; }
		}

		/// <summary>
		/// Integer settings such as this one hold 0 when the source value was null, and 0 is what
		/// CopyBack writes for them.
		/// </summary>
		private int m_ArchiveAfter;
		public int ArchiveAfter
		{
			get { return m_ArchiveAfter; }
			set { m_ArchiveAfter = value; }
		}

		/// <summary>
		/// This value is held as an int, not a bool, and both directions copy it unchanged.
		/// </summary>
		private int m_ArchiveOnlyCompleted;
		public int ArchiveOnlyCompleted
		{
			get { return m_ArchiveOnlyCompleted; }
			set { m_ArchiveOnlyCompleted = value; }
		}

		/// <summary>
		/// No range is enforced here, so negative or zero limits pass through as they are.
		/// </summary>
		private int m_AttachmentMaxCount;
		public int AttachmentMaxCount
		{
			get { return m_AttachmentMaxCount; }
			set { m_AttachmentMaxCount = value; }
		}

		private int m_AttachmentMaxSize;
		public int AttachmentMaxSize
		{
			get { return m_AttachmentMaxSize; }
			set { m_AttachmentMaxSize = value; }
		}

		/// <summary>
		/// A bool field that was null in the source reads as false, and CopyBack writes false.
		/// </summary>
		private bool m_BridgeEmailEnabled;
		public bool BridgeEmailEnabled
		{
			get { return m_BridgeEmailEnabled; }
			set { m_BridgeEmailEnabled = value; }
		}

		private bool m_BridgeEmailReplyTo;
		public bool BridgeEmailReplyTo
		{
			get { return m_BridgeEmailReplyTo; }
			set { m_BridgeEmailReplyTo = value; }
		}

		/// <summary>
		/// When the source is null, an enum field holds the enum's zero value. Nothing checks that
		/// the value is a defined member, so any underlying int travels through.
		/// </summary>
		private BusCategoryEnum m_BusCategory;
		public BusCategoryEnum BusCategory
		{
			get { return m_BusCategory; }
			set { m_BusCategory = value; }
		}

		/// <summary>
		/// Strings are passed by reference and stay null when unset, and CopyBack then assigns null
		/// to the target.
		/// </summary>
		private string m_CompanyCode;
		public string CompanyCode
		{
			get { return m_CompanyCode; }
			set { m_CompanyCode = value; }
		}

		private string m_CompanyName;
		public string CompanyName
		{
			get { return m_CompanyName; }
			set { m_CompanyName = value; }
		}

		private string m_CompanyPrefix;
		public string CompanyPrefix
		{
			get { return m_CompanyPrefix; }
			set { m_CompanyPrefix = value; }
		}

		private CompanyTypeEnum m_CompanyType;
		public CompanyTypeEnum CompanyType
		{
			get { return m_CompanyType; }
			set { m_CompanyType = value; }
		}

		/// <summary>
		/// Like the other enum fields, this one falls back to the zero member when the source value
		/// was null.
		/// </summary>
		private ValuationGuideEnum m_DefaultValuationGuide;
		public ValuationGuideEnum DefaultValuationGuide
		{
			get { return m_DefaultValuationGuide; }
			set { m_DefaultValuationGuide = value; }
		}

		private bool m_DisableExpressArchiveAccess;
		public bool DisableExpressArchiveAccess
		{
			get { return m_DisableExpressArchiveAccess; }
			set { m_DisableExpressArchiveAccess = value; }
		}

		private bool m_DisableReceiveParking;
		public bool DisableReceiveParking
		{
			get { return m_DisableReceiveParking; }
			set { m_DisableReceiveParking = value; }
		}

		private bool m_EnableCopybackForAuth;
		public bool EnableCopybackForAuth
		{
			get { return m_EnableCopybackForAuth; }
			set { m_EnableCopybackForAuth = value; }
		}

		private bool m_EnableCopybackForTotLoss;
		public bool EnableCopybackForTotLoss
		{
			get { return m_EnableCopybackForTotLoss; }
			set { m_EnableCopybackForTotLoss = value; }
		}

		private bool m_EnableValuationRef;
		public bool EnableValuationRef
		{
			get { return m_EnableValuationRef; }
			set { m_EnableValuationRef = value; }
		}

		private string m_ExternalCode;
		public string ExternalCode
		{
			get { return m_ExternalCode; }
			set { m_ExternalCode = value; }
		}

		private bool m_GroupCreation;
		public bool GroupCreation
		{
			get { return m_GroupCreation; }
			set { m_GroupCreation = value; }
		}

		/// <summary>
		/// This is a plain string with no format check in either direction.
		/// </summary>
		private string m_LegalCertificate;
		public string LegalCertificate
		{
			get { return m_LegalCertificate; }
			set { m_LegalCertificate = value; }
		}

		private int m_MaxCalculationOffline;
		public int MaxCalculationOffline
		{
			get { return m_MaxCalculationOffline; }
			set { m_MaxCalculationOffline = value; }
		}

		private int m_MaxDaysOffline;
		public int MaxDaysOffline
		{
			get { return m_MaxDaysOffline; }
			set { m_MaxDaysOffline = value; }
		}

		/// <summary>
		/// An unset value arrives as 0, and CopyBack stores that 0 on the target.
		/// </summary>
		private int m_MaxLoginRetryAttempts;
		public int MaxLoginRetryAttempts
		{
			get { return m_MaxLoginRetryAttempts; }
			set { m_MaxLoginRetryAttempts = value; }
		}

		private int m_PasswordExpiryNotification;
		public int PasswordExpiryNotification
		{
			get { return m_PasswordExpiryNotification; }
			set { m_PasswordExpiryNotification = value; }
		}

		/// <summary>
		/// This is copied as a bare int. Any unit or meaning comes from the code that reads the
		/// entity.
		/// </summary>
		private int m_PasswordValidity;
		public int PasswordValidity
		{
			get { return m_PasswordValidity; }
			set { m_PasswordValidity = value; }
		}

		private ReassignActionEnum m_ReassignAction;
		public ReassignActionEnum ReassignAction
		{
			get { return m_ReassignAction; }
			set { m_ReassignAction = value; }
		}

		/// <summary>
		/// This is typed by AeeBusRoleStatusEnum, not by a company-specific enum, and both
		/// directions copy it unchanged.
		/// </summary>
		private AeeBusRoleStatusEnum m_Status;
		public AeeBusRoleStatusEnum Status
		{
			get { return m_Status; }
			set { m_Status = value; }
		}

		private bool m_TmisSubscriber;
		public bool TmisSubscriber
		{
			get { return m_TmisSubscriber; }
			set { m_TmisSubscriber = value; }
		}

		private bool m_UseZendarexVINRegSearch;
		public bool UseZendarexVINRegSearch
		{
			get { return m_UseZendarexVINRegSearch; }
			set { m_UseZendarexVINRegSearch = value; }
		}

		private bool m_UseCompanyOnAuthorityNote;
		public bool UseCompanyOnAuthorityNote
		{
			get { return m_UseCompanyOnAuthorityNote; }
			set { m_UseCompanyOnAuthorityNote = value; }
		}

		private bool m_UseInternalSend;
		public bool UseInternalSend
		{
			get { return m_UseInternalSend; }
			set { m_UseInternalSend = value; }
		}

		private bool m_UseSoftwareUpdates;
		public bool UseSoftwareUpdates
		{
			get { return m_UseSoftwareUpdates; }
			set { m_UseSoftwareUpdates = value; }
		}

		/// <summary>
		/// This is an int, whereas CompanyCode and ExternalCode are strings. A null source value
		/// becomes 0 here.
		/// </summary>
		private int m_WorkProviderCode;
		public int WorkProviderCode
		{
			get { return m_WorkProviderCode; }
			set { m_WorkProviderCode = value; }
		}

		/// <summary>
		/// This is the last value CopyBack writes, so it ends the assignment list that the
		/// constructor mirrors.
		/// </summary>
		private string m_WorkProviderName;
		public string WorkProviderName
		{
			get { return m_WorkProviderName; }
			set { m_WorkProviderName = value; }
		}
	} 
	#endregion
}
