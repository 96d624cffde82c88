/*
 * Moves a claim's handling instructions between a live MailInstructions entity and a serializable
 * copy. These are mostly yes/no flags, plus an account string, an audit-details enum and a
 * preferred estimate type. Construction copies OBID and then every field whose IsNull flag is
 * false. A skipped field keeps its C# default: null for AccountFrom, false for each flag, and 0
 * for the two enums. CopyBack later writes every field back to a MailInstructions, identity first
 * through OID. As a result, a value that was null in the source comes back as that default rather
 * than as null. The object holds no reference to any entity between the two calls.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Serializable makes the runtime formatters write the private m_ fields, so every flag added
	/// to the properties also needs a field, a guarded copy in the constructor and an assignment in
	/// CopyBack, or it will be lost in transit.
	/// </summary>
	[Serializable]
	public class MailInstructionsDataObject
	{
		//duplicate AccountFrom
		private string m_AccountFrom;

		//duplicate AuditDetails
		private AuditDetailsEnum m_AuditDetails;

		//duplicate CollectAboveVehicleRepair
		private bool m_CollectAboveVehicleRepair;

		//duplicate CollectionByTrailer
		private bool m_CollectionByTrailer;

		//duplicate CollectVehicle
		private bool m_CollectVehicle;

		//duplicate CourtesyCarRequired
		private bool m_CourtesyCarRequired;

		//duplicate EngineerInspectPriorRep
		private bool m_EngineerInspectPriorRep;

		//duplicate FurtherInspectionRequired
		private bool m_FurtherInspectionRequired;

		//duplicate GarageVisitedNoVehicle
		private bool m_GarageVisitedNoVehicle;

		//duplicate GivenToIndependentEngineer
		private bool m_GivenToIndependentEngineer;

		//duplicate InspectionRequest
		private bool m_InspectionRequest;

		//duplicate InsuredThirdPartyAddress
		private bool m_InsuredThirdPartyAddress;

		//duplicate InviteSalvageBuyer
		private bool m_InviteSalvageBuyer;


		/// <summary>
		/// Guid.Empty until set, so an instance from the parameterless constructor writes
		/// Guid.Empty into the target's OID on CopyBack.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		/// <summary>
		/// This is the value CopyBack places into the target's OID.OBID, so changing it changes
		/// which identity the written-back entity carries.
		/// </summary>
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		//duplicate NoRepairInstructionGiven
		private bool m_NoRepairInstructionGiven;


		//duplicate PermissionToMoveVehicle
		private bool m_PermissionToMoveVehicle;


		//duplicate PersonalInjuryClaim
		private bool m_PersonalInjuryClaim;


		//duplicate PhotosRequired
		private bool m_PhotosRequired;


		//duplicate PhotosTaken
		private bool m_PhotosTaken;


		//duplicate PreferredEstimateType
		private EstimateTypeEnum m_PreferredEstimateType;


		//duplicate RecoveryCostsToBePaid
		private bool m_RecoveryCostsToBePaid;


		//duplicate RegistrationDocRetained
		private bool m_RegistrationDocRetained;


		//duplicate RepairerNotKnown
		private bool m_RepairerNotKnown;


		//duplicate RepairsAuthorisedNoInspect
		private bool m_RepairsAuthorisedNoInspect;


		//duplicate StorageCostsToBePaid
		private bool m_StorageCostsToBePaid;


		//duplicate ThirdPartyClaim
		private bool m_ThirdPartyClaim;


		//duplicate UrgentCollectStorageCost
		private bool m_UrgentCollectStorageCost;


		//duplicate VehicleInspected
		private bool m_VehicleInspected;


		//duplicate VehicleRegistrationMOTDoc
		private bool m_VehicleRegistrationMOTDoc;


		//live entities constructor - create a MailInstructionsDataObject from a MailInstructions
		public MailInstructionsDataObject(MailInstructions copyFrom)
		{
			// Copied with no IsNull check, before any other field; a null copyFrom throws
			// NullReferenceException here.
			m_OBID = copyFrom.OBID;

			// When AccountFrom is flagged null, m_AccountFrom stays null and is later written back
			// as null.
			if (!copyFrom.IsNull.AccountFrom) m_AccountFrom = copyFrom.AccountFrom;
			// If AuditDetails is flagged null, the field keeps the enum value 0, which CopyBack
			// writes out whether or not AuditDetailsEnum defines a member for it.
			if (!copyFrom.IsNull.AuditDetails) m_AuditDetails = copyFrom.AuditDetails;
			// Example for every flag below: if the source marks CollectAboveVehicleRepair as null,
			// this field stays false, and CopyBack writes false. An explicit false and a null
			// therefore end up identical once they pass through this object.
			if (!copyFrom.IsNull.CollectAboveVehicleRepair) m_CollectAboveVehicleRepair = copyFrom.CollectAboveVehicleRepair;
			if (!copyFrom.IsNull.CollectionByTrailer) m_CollectionByTrailer = copyFrom.CollectionByTrailer;
			if (!copyFrom.IsNull.CollectVehicle) m_CollectVehicle = copyFrom.CollectVehicle;
			if (!copyFrom.IsNull.CourtesyCarRequired) m_CourtesyCarRequired = copyFrom.CourtesyCarRequired;
			if (!copyFrom.IsNull.EngineerInspectPriorRep) m_EngineerInspectPriorRep = copyFrom.EngineerInspectPriorRep;
			if (!copyFrom.IsNull.FurtherInspectionRequired) m_FurtherInspectionRequired = copyFrom.FurtherInspectionRequired;
			if (!copyFrom.IsNull.GarageVisitedNoVehicle) m_GarageVisitedNoVehicle = copyFrom.GarageVisitedNoVehicle;
			if (!copyFrom.IsNull.GivenToIndependentEngineer) m_GivenToIndependentEngineer = copyFrom.GivenToIndependentEngineer;
			// Each check is independent of the others, so their order does not matter; a flag read
			// as null never stops the copying of the next one.
			if (!copyFrom.IsNull.InspectionRequest) m_InspectionRequest = copyFrom.InspectionRequest;
			if (!copyFrom.IsNull.InsuredThirdPartyAddress) m_InsuredThirdPartyAddress = copyFrom.InsuredThirdPartyAddress;
			if (!copyFrom.IsNull.InviteSalvageBuyer) m_InviteSalvageBuyer = copyFrom.InviteSalvageBuyer;
			if (!copyFrom.IsNull.NoRepairInstructionGiven) m_NoRepairInstructionGiven = copyFrom.NoRepairInstructionGiven;
			if (!copyFrom.IsNull.PermissionToMoveVehicle) m_PermissionToMoveVehicle = copyFrom.PermissionToMoveVehicle;
			if (!copyFrom.IsNull.PersonalInjuryClaim) m_PersonalInjuryClaim = copyFrom.PersonalInjuryClaim;
			if (!copyFrom.IsNull.PhotosRequired) m_PhotosRequired = copyFrom.PhotosRequired;
			if (!copyFrom.IsNull.PhotosTaken) m_PhotosTaken = copyFrom.PhotosTaken;
			// PreferredEstimateType follows the same rule as AuditDetails: if it is skipped, it
			// keeps 0 rather than any chosen estimate type.
			if (!copyFrom.IsNull.PreferredEstimateType) m_PreferredEstimateType = copyFrom.PreferredEstimateType;
			if (!copyFrom.IsNull.RecoveryCostsToBePaid) m_RecoveryCostsToBePaid = copyFrom.RecoveryCostsToBePaid;
			if (!copyFrom.IsNull.RegistrationDocRetained) m_RegistrationDocRetained = copyFrom.RegistrationDocRetained;
			if (!copyFrom.IsNull.RepairerNotKnown) m_RepairerNotKnown = copyFrom.RepairerNotKnown;
			if (!copyFrom.IsNull.RepairsAuthorisedNoInspect) m_RepairsAuthorisedNoInspect = copyFrom.RepairsAuthorisedNoInspect;
			if (!copyFrom.IsNull.StorageCostsToBePaid) m_StorageCostsToBePaid = copyFrom.StorageCostsToBePaid;
			if (!copyFrom.IsNull.ThirdPartyClaim) m_ThirdPartyClaim = copyFrom.ThirdPartyClaim;
			if (!copyFrom.IsNull.UrgentCollectStorageCost) m_UrgentCollectStorageCost = copyFrom.UrgentCollectStorageCost;
			if (!copyFrom.IsNull.VehicleInspected) m_VehicleInspected = copyFrom.VehicleInspected;
			// This is the last guarded copy; any MailInstructions property not listed in this
			// constructor never reaches the data object.
			if (!copyFrom.IsNull.VehicleRegistrationMOTDoc) m_VehicleRegistrationMOTDoc = copyFrom.VehicleRegistrationMOTDoc;

		}
		//default constructir for serialization
		public MailInstructionsDataObject(){}

		//copy back to MailInstructions
		public void CopyBack(MailInstructions copyTo)
		{
			// The identity is written through OID before the field values, and it is written even
			// when it is still Guid.Empty.
			copyTo.OID.OBID = m_OBID;

			// From here every field is assigned without looking at any null flag, so the target's
			// existing values are overwritten by whatever this object holds, defaults included.
			copyTo.AccountFrom = m_AccountFrom;
			copyTo.AuditDetails = m_AuditDetails;
			copyTo.CollectAboveVehicleRepair = m_CollectAboveVehicleRepair;
			copyTo.CollectionByTrailer = m_CollectionByTrailer;
			copyTo.CollectVehicle = m_CollectVehicle;
			copyTo.CourtesyCarRequired = m_CourtesyCarRequired;
			copyTo.EngineerInspectPriorRep = m_EngineerInspectPriorRep;
			copyTo.FurtherInspectionRequired = m_FurtherInspectionRequired;
			copyTo.GarageVisitedNoVehicle = m_GarageVisitedNoVehicle;
			copyTo.GivenToIndependentEngineer = m_GivenToIndependentEngineer;
			copyTo.InspectionRequest = m_InspectionRequest;
			copyTo.InsuredThirdPartyAddress = m_InsuredThirdPartyAddress;
			copyTo.InviteSalvageBuyer = m_InviteSalvageBuyer;
			copyTo.NoRepairInstructionGiven = m_NoRepairInstructionGiven;
			copyTo.PermissionToMoveVehicle = m_PermissionToMoveVehicle;
			copyTo.PersonalInjuryClaim = m_PersonalInjuryClaim;
			copyTo.PhotosRequired = m_PhotosRequired;
			copyTo.PhotosTaken = m_PhotosTaken;
			// The enum value passes through exactly as stored, with no check against the members
			// EstimateTypeEnum defines.
			copyTo.PreferredEstimateType = m_PreferredEstimateType;
			copyTo.RecoveryCostsToBePaid = m_RecoveryCostsToBePaid;
			copyTo.RegistrationDocRetained = m_RegistrationDocRetained;
			copyTo.RepairerNotKnown = m_RepairerNotKnown;
			copyTo.RepairsAuthorisedNoInspect = m_RepairsAuthorisedNoInspect;
			copyTo.StorageCostsToBePaid = m_StorageCostsToBePaid;
			copyTo.ThirdPartyClaim = m_ThirdPartyClaim;
			copyTo.UrgentCollectStorageCost = m_UrgentCollectStorageCost;
			copyTo.VehicleInspected = m_VehicleInspected;
			// This is the last assignment; a field added to the class but left out of this list
			// stays at its previous value on the target.
			copyTo.VehicleRegistrationMOTDoc = m_VehicleRegistrationMOTDoc;
		}




		/// <summary>
		/// The properties only read and write their fields, with no validation, so a value set
		/// through them takes effect on the entity only when CopyBack runs.
		/// </summary>
		public string AccountFrom
		{
			get { return m_AccountFrom; }
			set { m_AccountFrom = value; }
		}
		/// <summary>
		/// C# enums are not range-checked, so this setter accepts any AuditDetailsEnum value,
		/// including a cast integer with no named member.
		/// </summary>
		public AuditDetailsEnum AuditDetails
		{
			get { return m_AuditDetails; }
			set { m_AuditDetails = value; }
		}
		/// <summary>
		/// The boolean properties have no null state of their own, so callers cannot mark a flag as
		/// unknown; it is always true or false.
		/// </summary>
		public bool CollectAboveVehicleRepair
		{
			get { return m_CollectAboveVehicleRepair; }
			set { m_CollectAboveVehicleRepair = value; }
		}
		public bool CollectionByTrailer
		{
			get { return m_CollectionByTrailer; }
			set { m_CollectionByTrailer = value; }
		}
		public bool CollectVehicle
		{
			get { return m_CollectVehicle; }
			set { m_CollectVehicle = value; }
		}
		public bool CourtesyCarRequired
		{
			get { return m_CourtesyCarRequired; }
			set { m_CourtesyCarRequired = value; }
		}
		public bool EngineerInspectPriorRep
		{
			get { return m_EngineerInspectPriorRep; }
			set { m_EngineerInspectPriorRep = value; }
		}
		public bool FurtherInspectionRequired
		{
			get { return m_FurtherInspectionRequired; }
			set { m_FurtherInspectionRequired = value; }
		}
		public bool GarageVisitedNoVehicle
		{
			get { return m_GarageVisitedNoVehicle; }
			set { m_GarageVisitedNoVehicle = value; }
		}
		public bool GivenToIndependentEngineer
		{
			get { return m_GivenToIndependentEngineer; }
			set { m_GivenToIndependentEngineer = value; }
		}
		public bool InspectionRequest
		{
			get { return m_InspectionRequest; }
			set { m_InspectionRequest = value; }
		}
		public bool InsuredThirdPartyAddress
		{
			get { return m_InsuredThirdPartyAddress; }
			set { m_InsuredThirdPartyAddress = value; }
		}
		public bool InviteSalvageBuyer
		{
			get { return m_InviteSalvageBuyer; }
			set { m_InviteSalvageBuyer = value; }
		}
		public bool NoRepairInstructionGiven
		{
			get { return m_NoRepairInstructionGiven; }
			set { m_NoRepairInstructionGiven = value; }
		}
		public bool PermissionToMoveVehicle
		{
			get { return m_PermissionToMoveVehicle; }
			set { m_PermissionToMoveVehicle = value; }
		}
		public bool PersonalInjuryClaim
		{
			get { return m_PersonalInjuryClaim; }
			set { m_PersonalInjuryClaim = value; }
		}
		public bool PhotosRequired
		{
			get { return m_PhotosRequired; }
			set { m_PhotosRequired = value; }
		}
		public bool PhotosTaken
		{
			get { return m_PhotosTaken; }
			set { m_PhotosTaken = value; }
		}
		/// <summary>
		/// Like AuditDetails, this accepts any value of the enum type, and CopyBack writes it
		/// unchanged.
		/// </summary>
		public EstimateTypeEnum PreferredEstimateType
		{
			get { return m_PreferredEstimateType; }
			set { m_PreferredEstimateType = value; }
		}
		public bool RecoveryCostsToBePaid
		{
			get { return m_RecoveryCostsToBePaid; }
			set { m_RecoveryCostsToBePaid = value; }
		}
		public bool RegistrationDocRetained
		{
			get { return m_RegistrationDocRetained; }
			set { m_RegistrationDocRetained = value; }
		}
		public bool RepairerNotKnown
		{
			get { return m_RepairerNotKnown; }
			set { m_RepairerNotKnown = value; }
		}
		public bool RepairsAuthorisedNoInspect
		{
			get { return m_RepairsAuthorisedNoInspect; }
			set { m_RepairsAuthorisedNoInspect = value; }
		}
		public bool StorageCostsToBePaid
		{
			get { return m_StorageCostsToBePaid; }
			set { m_StorageCostsToBePaid = value; }
		}
		public bool ThirdPartyClaim
		{
			get { return m_ThirdPartyClaim; }
			set { m_ThirdPartyClaim = value; }
		}
		public bool UrgentCollectStorageCost
		{
			get { return m_UrgentCollectStorageCost; }
			set { m_UrgentCollectStorageCost = value; }
		}
		public bool VehicleInspected
		{
			get { return m_VehicleInspected; }
			set { m_VehicleInspected = value; }
		}
		/// <summary>
		/// Changes made here stay on the data object until CopyBack is called with a
		/// MailInstructions to receive them.
		/// </summary>
		public bool VehicleRegistrationMOTDoc
		{
			get { return m_VehicleRegistrationMOTDoc; }
			set { m_VehicleRegistrationMOTDoc = value; }
		}
	}
}
