/*
 * Copies one claim assessment's audit statistics into a serializable object keyed by OBID:
 * identifiers, work provider and vehicle details, claim references, routing codes, authorisation
 * state, cost totals and audit timestamps. The entity constructor always copies OBID, and copies
 * each column only when the entity's IsNull flag for it is false, so null columns keep their type
 * defaults. CopyBack writes every field back in the same order, defaults included, so after a
 * round trip a column that was null holds its type default. Every new column needs a field, a line
 * in the constructor and a line in CopyBack.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
namespace Garvidor.AuditEntities
{
	#region AuditStat
	/// <summary>A wrapper class for Garvidor.AuditEntities.AuditStat that can be used to return an empty AuditStat object or a deep copy of a given AuditStat</summary>
	[Serializable()]
	public class AuditStatDataObject
	{
		/// <summary>
		/// Builds an empty object: strings are null, ints 0, bools false, Guids Guid.Empty,
		/// DateTimes DateTime.MinValue, enums their zero value, and Currency fields hold their
		/// type's default.
		/// </summary>
		public AuditStatDataObject(){}
		public void CopyBack(AuditStat copyTo)
		{
			// Writes through copyTo.OID, so copyTo and its OID must both be non-null. Otherwise a
			// NullReferenceException is thrown before any column is set.
			copyTo.OID.OBID = m_OBID;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.WorkProviderCode = m_WorkProviderCode;
			copyTo.WorkProvider = m_WorkProvider;
			copyTo.WorkProviderOBID = m_WorkProviderOBID;
			copyTo.RegistrationNumber = m_RegistrationNumber;
			copyTo.RegistrationYear = m_RegistrationYear;
			copyTo.RegistrationMonth = m_RegistrationMonth;
			copyTo.SenderSiteId = m_SenderSiteId;
			copyTo.OriginalNCC1 = m_OriginalNCC1;
			copyTo.OriginalNCC2 = m_OriginalNCC2;
			copyTo.SchemeName = m_SchemeName;
			copyTo.SchemeId = m_SchemeId;
			copyTo.Manufacturer = m_Manufacturer;
			copyTo.Model = m_Model;
			copyTo.ClaimNumber = m_ClaimNumber;
			copyTo.PolicyNumber = m_PolicyNumber;
			copyTo.OtherReference = m_OtherReference;
			// ReceivedByAudit and CompletedAudit are written even when they were null on the
			// source, so in that case the target receives DateTime.MinValue.
			copyTo.ReceivedByAudit = m_ReceivedByAudit;
			copyTo.ClaimStatus = m_ClaimStatus;
			copyTo.AutoAuthorised = m_AutoAuthorised;
			// The two grand totals are copied independently, and nothing here derives one from the
			// other or checks that they agree.
			copyTo.GrandTotalIncVAT = m_GrandTotalIncVAT;
			copyTo.GrandTotalExclVAT = m_GrandTotalExclVAT;
			copyTo.AuthStatus = m_AuthStatus;
			copyTo.VehicleType = m_VehicleType;
			copyTo.AuditMode = m_AuditMode;
			copyTo.RoutedNCC = m_RoutedNCC;
			copyTo.RedirectedNCC = m_RedirectedNCC;
			copyTo.AuditEngineerCode = m_AuditEngineerCode;
			copyTo.CreatorSiteId = m_CreatorSiteId;
			copyTo.ABICategory = m_ABICategory;
			copyTo.ClaimType = m_ClaimType;
			// The four cost components are copied as given and are not summed into either grand
			// total.
			copyTo.PartsCost = m_PartsCost;
			copyTo.LabourCost = m_LabourCost;
			copyTo.PaintCost = m_PaintCost;
			copyTo.OtherCosts = m_OtherCosts;
			copyTo.Originator = m_Originator;
			copyTo.AssessmentID = m_AssessmentID;
			copyTo.SnapshotID = m_SnapshotID;
			copyTo.FirstPassThroughAudit = m_FirstPassThroughAudit;
			copyTo.RepairerSiteId = m_RepairerSiteId;
			// RedirectedNCC2 to RedirectedNCC4 are separate columns with no order enforced here,
			// so any of them can be set while an earlier one is null.
			copyTo.RedirectedNCC2 = m_RedirectedNCC2;
			copyTo.RedirectedNCC3 = m_RedirectedNCC3;
			copyTo.RedirectedNCC4 = m_RedirectedNCC4;
			copyTo.VldtnRoutAction = m_VldtnRoutAction;
			copyTo.VldtnRoutTerminal = m_VldtnRoutTerminal;
			copyTo.VldtnRoutReturn = m_VldtnRoutReturn;
			copyTo.CompletedAudit = m_CompletedAudit;
			copyTo.ApprovedRepairer = m_ApprovedRepairer;
		}
		public AuditStatDataObject(AuditStat copyFrom)
		{
			// copyFrom must be non-null, and its OBID is taken even though every other column is
			// guarded by IsNull.
			m_OBID = copyFrom.OBID;
		
			if ( !copyFrom.IsNull.AssessmentNumber ) m_AssessmentNumber = copyFrom.AssessmentNumber;
			if ( !copyFrom.IsNull.WorkProviderCode ) m_WorkProviderCode = copyFrom.WorkProviderCode;
			if ( !copyFrom.IsNull.WorkProvider ) m_WorkProvider = copyFrom.WorkProvider;
			// A null WorkProviderOBID leaves Guid.Empty, and CopyBack writes Guid.Empty back.
			if ( !copyFrom.IsNull.WorkProviderOBID ) m_WorkProviderOBID = copyFrom.WorkProviderOBID;
			if ( !copyFrom.IsNull.RegistrationNumber ) m_RegistrationNumber = copyFrom.RegistrationNumber;
			// RegistrationYear and RegistrationMonth are ints, so a null column and a stored 0
			// look the same here. For example, a null month gives RegistrationMonth == 0 after
			// this constructor.
			if ( !copyFrom.IsNull.RegistrationYear ) m_RegistrationYear = copyFrom.RegistrationYear;
			if ( !copyFrom.IsNull.RegistrationMonth ) m_RegistrationMonth = copyFrom.RegistrationMonth;
			if ( !copyFrom.IsNull.SenderSiteId ) m_SenderSiteId = copyFrom.SenderSiteId;
			// OriginalNCC1 and OriginalNCC2 are guarded separately, so one can be set while the
			// other stays null.
			if ( !copyFrom.IsNull.OriginalNCC1 ) m_OriginalNCC1 = copyFrom.OriginalNCC1;
			if ( !copyFrom.IsNull.OriginalNCC2 ) m_OriginalNCC2 = copyFrom.OriginalNCC2;
			if ( !copyFrom.IsNull.SchemeName ) m_SchemeName = copyFrom.SchemeName;
			if ( !copyFrom.IsNull.SchemeId ) m_SchemeId = copyFrom.SchemeId;
			if ( !copyFrom.IsNull.Manufacturer ) m_Manufacturer = copyFrom.Manufacturer;
			if ( !copyFrom.IsNull.Model ) m_Model = copyFrom.Model;
			if ( !copyFrom.IsNull.ClaimNumber ) m_ClaimNumber = copyFrom.ClaimNumber;
			if ( !copyFrom.IsNull.PolicyNumber ) m_PolicyNumber = copyFrom.PolicyNumber;
			if ( !copyFrom.IsNull.OtherReference ) m_OtherReference = copyFrom.OtherReference;
			if ( !copyFrom.IsNull.ReceivedByAudit ) m_ReceivedByAudit = copyFrom.ReceivedByAudit;
			if ( !copyFrom.IsNull.ClaimStatus ) m_ClaimStatus = copyFrom.ClaimStatus;
			// A null AutoAuthorised reads as false, the same as an explicit false.
			if ( !copyFrom.IsNull.AutoAuthorised ) m_AutoAuthorised = copyFrom.AutoAuthorised;
			if ( !copyFrom.IsNull.GrandTotalIncVAT ) m_GrandTotalIncVAT = copyFrom.GrandTotalIncVAT;
			if ( !copyFrom.IsNull.GrandTotalExclVAT ) m_GrandTotalExclVAT = copyFrom.GrandTotalExclVAT;
			if ( !copyFrom.IsNull.AuthStatus ) m_AuthStatus = copyFrom.AuthStatus;
			if ( !copyFrom.IsNull.VehicleType ) m_VehicleType = copyFrom.VehicleType;
			if ( !copyFrom.IsNull.AuditMode ) m_AuditMode = copyFrom.AuditMode;
			if ( !copyFrom.IsNull.RoutedNCC ) m_RoutedNCC = copyFrom.RoutedNCC;
			if ( !copyFrom.IsNull.RedirectedNCC ) m_RedirectedNCC = copyFrom.RedirectedNCC;
			if ( !copyFrom.IsNull.AuditEngineerCode ) m_AuditEngineerCode = copyFrom.AuditEngineerCode;
			if ( !copyFrom.IsNull.CreatorSiteId ) m_CreatorSiteId = copyFrom.CreatorSiteId;
			if ( !copyFrom.IsNull.ABICategory ) m_ABICategory = copyFrom.ABICategory;
			if ( !copyFrom.IsNull.ClaimType ) m_ClaimType = copyFrom.ClaimType;
			if ( !copyFrom.IsNull.PartsCost ) m_PartsCost = copyFrom.PartsCost;
			if ( !copyFrom.IsNull.LabourCost ) m_LabourCost = copyFrom.LabourCost;
			if ( !copyFrom.IsNull.PaintCost ) m_PaintCost = copyFrom.PaintCost;
			if ( !copyFrom.IsNull.OtherCosts ) m_OtherCosts = copyFrom.OtherCosts;
			if ( !copyFrom.IsNull.Originator ) m_Originator = copyFrom.Originator;
			if ( !copyFrom.IsNull.AssessmentID ) m_AssessmentID = copyFrom.AssessmentID;
			if ( !copyFrom.IsNull.SnapshotID ) m_SnapshotID = copyFrom.SnapshotID;
			if ( !copyFrom.IsNull.FirstPassThroughAudit ) m_FirstPassThroughAudit = copyFrom.FirstPassThroughAudit;
			if ( !copyFrom.IsNull.RepairerSiteId ) m_RepairerSiteId = copyFrom.RepairerSiteId;
			if ( !copyFrom.IsNull.RedirectedNCC2 ) m_RedirectedNCC2 = copyFrom.RedirectedNCC2;
			if ( !copyFrom.IsNull.RedirectedNCC3 ) m_RedirectedNCC3 = copyFrom.RedirectedNCC3;
			if ( !copyFrom.IsNull.RedirectedNCC4 ) m_RedirectedNCC4 = copyFrom.RedirectedNCC4;
			// VldtnRoutAction is an enum and VldtnRoutReturn an int, so both fall back to zero
			// when the entity flags them null.
			if ( !copyFrom.IsNull.VldtnRoutAction ) m_VldtnRoutAction = copyFrom.VldtnRoutAction;
			if ( !copyFrom.IsNull.VldtnRoutTerminal ) m_VldtnRoutTerminal = copyFrom.VldtnRoutTerminal;
			if ( !copyFrom.IsNull.VldtnRoutReturn ) m_VldtnRoutReturn = copyFrom.VldtnRoutReturn;
			if ( !copyFrom.IsNull.CompletedAudit ) m_CompletedAudit = copyFrom.CompletedAudit;
			// The guard order matches CopyBack's assignment order, which makes a missing line easy
			// to spot when columns are added.
			if ( !copyFrom.IsNull.ApprovedRepairer ) m_ApprovedRepairer = copyFrom.ApprovedRepairer;
		}
		/// <summary>
		/// OBID lives outside the Table Columns region and is never skipped by an IsNull check.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		public Guid OBID{get{return m_OBID;}set{m_OBID = value;}}
		#region Table Columns
		/// <summary>
		/// AssessmentNumber is a string while AssessmentID is a Guid; both are copied separately
		/// and nothing links them here.
		/// </summary>
		private string m_AssessmentNumber;
		public string AssessmentNumber
		{
			get
			{
				return m_AssessmentNumber;
			}
			set
			{
				m_AssessmentNumber = value;
			}
		}
		/// <summary>
		/// WorkProviderCode, WorkProvider and WorkProviderOBID are three separate columns, and this
		/// object keeps no rule that they refer to the same provider.
		/// </summary>
		private int m_WorkProviderCode;
		public int WorkProviderCode
		{
			get
			{
				return m_WorkProviderCode;
			}
			set
			{
				m_WorkProviderCode = value;
			}
		}
		private string m_WorkProvider;
		public string WorkProvider
		{
			get
			{
				return m_WorkProvider;
			}
			set
			{
				m_WorkProvider = value;
			}
		}
		/// <summary>
		/// WorkProviderOBID is a Guid key distinct from the int WorkProviderCode. For example, a
		/// source with code 12 and a null OBID yields WorkProviderCode 12 and Guid.Empty.
		/// </summary>
		private Guid m_WorkProviderOBID;
		public Guid WorkProviderOBID
		{
			get
			{
				return m_WorkProviderOBID;
			}
			set
			{
				m_WorkProviderOBID = value;
			}
		}
		private string m_RegistrationNumber;
		public string RegistrationNumber
		{
			get
			{
				return m_RegistrationNumber;
			}
			set
			{
				m_RegistrationNumber = value;
			}
		}
		private int m_RegistrationYear;
		public int RegistrationYear
		{
			get
			{
				return m_RegistrationYear;
			}
			set
			{
				m_RegistrationYear = value;
			}
		}
		private int m_RegistrationMonth;
		public int RegistrationMonth
		{
			get
			{
				return m_RegistrationMonth;
			}
			set
			{
				m_RegistrationMonth = value;
			}
		}
		/// <summary>
		/// SenderSiteId, CreatorSiteId and RepairerSiteId are plain strings, each copied on its
		/// own.
		/// </summary>
		private string m_SenderSiteId;
		public string SenderSiteId
		{
			get
			{
				return m_SenderSiteId;
			}
			set
			{
				m_SenderSiteId = value;
			}
		}
		private string m_OriginalNCC1;
		public string OriginalNCC1
		{
			get
			{
				return m_OriginalNCC1;
			}
			set
			{
				m_OriginalNCC1 = value;
			}
		}
		private string m_OriginalNCC2;
		public string OriginalNCC2
		{
			get
			{
				return m_OriginalNCC2;
			}
			set
			{
				m_OriginalNCC2 = value;
			}
		}		
		private string m_SchemeName;
		public string SchemeName
		{
			get
			{
				return m_SchemeName;
			}
			set
			{
				m_SchemeName = value;
			}
		}
		/// <summary>
		/// SchemeId is a Guid alongside the SchemeName string, and a null SchemeId shows up as
		/// Guid.Empty.
		/// </summary>
		private Guid m_SchemeId;
		public Guid SchemeId
		{
			get
			{
				return m_SchemeId;
			}
			set
			{
				m_SchemeId = value;
			}
		}	
		private string m_Manufacturer;
		public string Manufacturer
		{
			get
			{
				return m_Manufacturer;
			}
			set
			{
				m_Manufacturer = value;
			}
		}
		private string m_Model;
		public string Model
		{
			get
			{
				return m_Model;
			}
			set
			{
				m_Model = value;
			}
		}
		
		private string m_ClaimNumber;
		public string ClaimNumber
		{
			get
			{
				return m_ClaimNumber;
			}
			set
			{
				m_ClaimNumber = value;
			}
		}
		private string m_PolicyNumber;
		public string PolicyNumber
		{
			get
			{
				return m_PolicyNumber;
			}
			set
			{
				m_PolicyNumber = value;
			}
		}
		private string m_OtherReference;
		public string OtherReference
		{
			get
			{
				return m_OtherReference;
			}
			set
			{
				m_OtherReference = value;
			}
		}
		/// <summary>
		/// Holds DateTime.MinValue when the entity had no value, so a reader cannot tell that apart
		/// from a stored minimum date.
		/// </summary>
		private System.DateTime m_ReceivedByAudit;
		public System.DateTime ReceivedByAudit
		{
			get
			{
				return m_ReceivedByAudit;
			}
			set
			{
				m_ReceivedByAudit = value;
			}
		}
		/// <summary>
		/// ClaimStatus is typed as AuditRuleResultsEnum, and a null column leaves the enum's zero
		/// value.
		/// </summary>
		private AuditRuleResultsEnum m_ClaimStatus;
		public AuditRuleResultsEnum ClaimStatus
		{
			get
			{
				return m_ClaimStatus;
			}
			set
			{
				m_ClaimStatus = value;
			}
		}
		private bool m_AutoAuthorised;
		public bool AutoAuthorised
		{
			get
			{
				return m_AutoAuthorised;
			}
			set
			{
				m_AutoAuthorised = value;
			}
		}
		/// <summary>
		/// Both grand totals and the four cost fields use the shared Currency type, so serializing
		/// this object depends on that type being serializable too.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_GrandTotalIncVAT;
		public Garvidor.Common.BaseEntities.Currency GrandTotalIncVAT
		{
			get
			{
				return m_GrandTotalIncVAT;
			}
			set
			{
				m_GrandTotalIncVAT = value;
			}
		}
		private Garvidor.Common.BaseEntities.Currency m_GrandTotalExclVAT;
		public Garvidor.Common.BaseEntities.Currency GrandTotalExclVAT
		{
			get
			{
				return m_GrandTotalExclVAT;
			}
			set
			{
				m_GrandTotalExclVAT = value;
			}
		}
		private Garvidor.Enterprise.Entities.AuthorisationStatusEnum m_AuthStatus;
		public Garvidor.Enterprise.Entities.AuthorisationStatusEnum AuthStatus
		{
			get
			{
				return m_AuthStatus;
			}
			set
			{
				m_AuthStatus = value;
			}
		}
		private Garvidor.Enterprise.Entities.VehicleTypeEnum m_VehicleType;
		public Garvidor.Enterprise.Entities.VehicleTypeEnum VehicleType
		{
			get
			{
				return m_VehicleType;
			}
			set
			{
				m_VehicleType = value;
			}
		}
		/// <summary>
		/// AuditMode, VehicleType and AuthStatus are enums, so each falls back to its zero member
		/// when null rather than to a missing value.
		/// </summary>
		private Garvidor.Enterprise.Entities.AuditModeEnum m_AuditMode;
		public Garvidor.Enterprise.Entities.AuditModeEnum AuditMode
		{
			get
			{
				return m_AuditMode;
			}
			set
			{
				m_AuditMode = value;
			}
		}
		private string m_RoutedNCC;
		public string RoutedNCC
		{
			get
			{
				return m_RoutedNCC;
			}
			set
			{
				m_RoutedNCC = value;
			}
		}
		private string m_RedirectedNCC;
		public string RedirectedNCC
		{
			get
			{
				return m_RedirectedNCC;
			}
			set
			{
				m_RedirectedNCC = value;
			}
		}
		private string m_AuditEngineerCode;
		public string AuditEngineerCode
		{
			get
			{
				return m_AuditEngineerCode;
			}
			set
			{
				m_AuditEngineerCode = value;
			}
		}
		private string m_CreatorSiteId;
		public string CreatorSiteId
		{
			get
			{
				return m_CreatorSiteId;
			}
			set
			{
				m_CreatorSiteId = value;
			}
		}
		/// <summary>
		/// ABICategory is stored as a SalvageCategoryEnum and defaults to its zero value when the
		/// column is null.
		/// </summary>
		private Garvidor.Enterprise.Entities.SalvageCategoryEnum m_ABICategory;
		public Garvidor.Enterprise.Entities.SalvageCategoryEnum ABICategory
		{
			get
			{
				return m_ABICategory;
			}
			set
			{
				m_ABICategory = value;
			}
		}
		private string m_ClaimType;
		public string ClaimType
		{
			get
			{
				return m_ClaimType;
			}
			set
			{
				m_ClaimType = value;
			}
		}
		/// <summary>
		/// PartsCost, LabourCost, PaintCost and OtherCosts each have their own IsNull guard, so one
		/// missing cost does not stop the others from being copied.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_PartsCost;
		public Garvidor.Common.BaseEntities.Currency PartsCost
		{
			get
			{
				return m_PartsCost;
			}
			set
			{
				m_PartsCost = value;
			}
		}
		private Garvidor.Common.BaseEntities.Currency m_LabourCost;
		public Garvidor.Common.BaseEntities.Currency LabourCost
		{
			get
			{
				return m_LabourCost;
			}
			set
			{
				m_LabourCost = value;
			}
		}
		private Garvidor.Common.BaseEntities.Currency m_PaintCost;
		public Garvidor.Common.BaseEntities.Currency PaintCost
		{
			get
			{
				return m_PaintCost;
			}
			set
			{
				m_PaintCost = value;
			}
		}
		private Garvidor.Common.BaseEntities.Currency m_OtherCosts;
		public Garvidor.Common.BaseEntities.Currency OtherCosts
		{
			get
			{
				return m_OtherCosts;
			}
			set
			{
				m_OtherCosts = value;
			}
		}
		private string m_Originator;
		public string Originator
		{
			get
			{
				return m_Originator;
			}
			set
			{
				m_Originator = value;
			}
		}		
		/// <summary>
		/// AssessmentID and SnapshotID are independent Guids, and a null in either leaves
		/// Guid.Empty.
		/// </summary>
		private Guid m_AssessmentID;
		public Guid AssessmentID
		{
			get
			{
				return m_AssessmentID;
			}
			set
			{
				m_AssessmentID = value;
			}
		}		
		private Guid m_SnapshotID;
		public Guid SnapshotID
		{
			get
			{
				return m_SnapshotID;
			}
			set
			{
				m_SnapshotID = value;
			}
		}
		/// <summary>
		/// FirstPassThroughAudit defaults to false when the entity flags it null.
		/// </summary>
		private bool m_FirstPassThroughAudit;
		public bool FirstPassThroughAudit
		{
			get
			{
				return m_FirstPassThroughAudit;
			}
			set
			{
				m_FirstPassThroughAudit = value;
			}
		}		
		private string m_RepairerSiteId;
		public string RepairerSiteId
		{
			get
			{
				return m_RepairerSiteId;
			}
			set
			{
				m_RepairerSiteId = value;
			}
		}
		/// <summary>
		/// The numbered redirect codes follow RedirectedNCC, and each has its own field and IsNull
		/// guard.
		/// </summary>
		private string m_RedirectedNCC2;		
		public string RedirectedNCC2
		{
			get
			{
				return m_RedirectedNCC2;
			}
			set
			{
				m_RedirectedNCC2 = value;
			}
		}
		private string m_RedirectedNCC3;		
		public string RedirectedNCC3
		{
			get
			{
				return m_RedirectedNCC3;
			}
			set
			{
				m_RedirectedNCC3 = value;
			}
		}
		private string m_RedirectedNCC4;		
		public string RedirectedNCC4
		{
			get
			{
				return m_RedirectedNCC4;
			}
			set
			{
				m_RedirectedNCC4 = value;
			}
		}
		/// <summary>
		/// VldtnRoutAction is an AuditValidationModeEnum. It is copied column by column along with
		/// VldtnRoutTerminal and VldtnRoutReturn, with no check that the three agree.
		/// </summary>
		private AuditValidationModeEnum m_VldtnRoutAction;
		public AuditValidationModeEnum VldtnRoutAction
		{
			get
			{
				return m_VldtnRoutAction;
			}
			set
			{
				m_VldtnRoutAction = value;
			}
		}
		private string m_VldtnRoutTerminal;
		public string VldtnRoutTerminal
		{
			get
			{
				return m_VldtnRoutTerminal;
			}
			set
			{
				m_VldtnRoutTerminal = value;
			}
		}
		/// <summary>
		/// VldtnRoutReturn is an int, so a null column and a stored 0 look the same after
		/// construction.
		/// </summary>
		private int m_VldtnRoutReturn;
		public int VldtnRoutReturn
		{
			get
			{
				return m_VldtnRoutReturn;
			}
			set
			{
				m_VldtnRoutReturn = value;
			}
		}				
		/// <summary>
		/// CompletedAudit stays DateTime.MinValue until the entity supplies a value.
		/// </summary>
		private System.DateTime m_CompletedAudit;
		public System.DateTime CompletedAudit
		{
			get
			{
				return m_CompletedAudit;
			}
			set
			{
				m_CompletedAudit = value;
			}
		}
		/// <summary>
		/// ApprovedRepairer, like the other bools, cannot record a null, so false covers both a
		/// null and an explicit false.
		/// </summary>
		private bool m_ApprovedRepairer;
		public bool ApprovedRepairer
		{
			get
			{
				return m_ApprovedRepairer;
			}
			set
			{
				m_ApprovedRepairer = value;
			}
		}
		#endregion
	}
	#endregion
}
