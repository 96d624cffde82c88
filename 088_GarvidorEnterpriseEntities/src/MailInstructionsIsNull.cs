/*
 * Exposes one read-only bool for each of twenty-eight instruction attributes, each true only when
 * that key's Value in the inherited m_Attributes table is null. The constructor passes the table
 * to the IsNullHelper base, and every getter repeats its lookup on each read, so the results are
 * never cached in this class. Because each flag is checked on its own, a caller that needs to know
 * whether any instruction field is unset has to combine the getters itself.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// The attribute marks the class for the runtime serializers.
    /// </summary>
    [Serializable]
    public class MailInstructionsIsNull : IsNullHelper
    {
        /// <summary>
        /// Adds nothing to the base constructor; keys are looked up only when a getter runs.
        /// </summary>
        public MailInstructionsIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		/// <summary>
		/// Only a null Value makes this true; a stored false, zero or empty value makes it false.
		/// </summary>
		public bool AccountFrom
        {
            get { return m_Attributes["AccountFrom"].Value == null; }
        }
		public bool AuditDetails
        {
            get { return m_Attributes["AuditDetails"].Value == null; }
        }
		/// <summary>
		/// CollectAboveVehicleRepair, CollectionByTrailer and CollectVehicle are three distinct
		/// keys, so a null in one says nothing about the others.
		/// </summary>
		public bool CollectAboveVehicleRepair
        {
            get { return m_Attributes["CollectAboveVehicleRepair"].Value == null; }
        }
		public bool CollectionByTrailer
        {
            get { return m_Attributes["CollectionByTrailer"].Value == null; }
        }
		public bool CollectVehicle
        {
            get { return m_Attributes["CollectVehicle"].Value == null; }
        }
		public bool CourtesyCarRequired
        {
            get { return m_Attributes["CourtesyCarRequired"].Value == null; }
        }
		public bool EngineerInspectPriorRep
        {
            get { return m_Attributes["EngineerInspectPriorRep"].Value == null; }
        }
		public bool FurtherInspectionRequired
        {
            get { return m_Attributes["FurtherInspectionRequired"].Value == null; }
        }
		public bool GarageVisitedNoVehicle
        {
            get { return m_Attributes["GarageVisitedNoVehicle"].Value == null; }
        }
		/// <summary>
		/// Tests the GivenToIndependentEngineer key alone; InspectionRequest and VehicleInspected
		/// are reported by their own getters.
		/// </summary>
		public bool GivenToIndependentEngineer
        {
            get { return m_Attributes["GivenToIndependentEngineer"].Value == null; }
        }
		public bool InspectionRequest
        {
            get { return m_Attributes["InspectionRequest"].Value == null; }
        }
		public bool InsuredThirdPartyAddress
        {
            get { return m_Attributes["InsuredThirdPartyAddress"].Value == null; }
        }
		public bool InviteSalvageBuyer
        {
            get { return m_Attributes["InviteSalvageBuyer"].Value == null; }
        }
		public bool NoRepairInstructionGiven
        {
            get { return m_Attributes["NoRepairInstructionGiven"].Value == null; }
        }
		public bool PermissionToMoveVehicle
        {
            get { return m_Attributes["PermissionToMoveVehicle"].Value == null; }
        }
		public bool PersonalInjuryClaim
        {
            get { return m_Attributes["PersonalInjuryClaim"].Value == null; }
        }
		/// <summary>
		/// PhotosRequired and PhotosTaken are separate keys and may differ in their null state.
		/// </summary>
		public bool PhotosRequired
        {
            get { return m_Attributes["PhotosRequired"].Value == null; }
        }
		public bool PhotosTaken
        {
            get { return m_Attributes["PhotosTaken"].Value == null; }
        }
		public bool PreferredEstimateType
        {
            get { return m_Attributes["PreferredEstimateType"].Value == null; }
        }
		/// <summary>
		/// RecoveryCostsToBePaid and StorageCostsToBePaid are checked independently of
		/// UrgentCollectStorageCost.
		/// </summary>
		public bool RecoveryCostsToBePaid
        {
            get { return m_Attributes["RecoveryCostsToBePaid"].Value == null; }
        }
		public bool RegistrationDocRetained
        {
            get { return m_Attributes["RegistrationDocRetained"].Value == null; }
        }
		public bool RepairerNotKnown
        {
            get { return m_Attributes["RepairerNotKnown"].Value == null; }
        }
		public bool RepairsAuthorisedNoInspect
        {
            get { return m_Attributes["RepairsAuthorisedNoInspect"].Value == null; }
        }
		public bool StorageCostsToBePaid
        {
            get { return m_Attributes["StorageCostsToBePaid"].Value == null; }
        }
		public bool ThirdPartyClaim
        {
            get { return m_Attributes["ThirdPartyClaim"].Value == null; }
        }
		public bool UrgentCollectStorageCost
        {
            get { return m_Attributes["UrgentCollectStorageCost"].Value == null; }
        }
		public bool VehicleInspected
        {
            get { return m_Attributes["VehicleInspected"].Value == null; }
        }
		/// <summary>
		/// The key string must match the attribute name exactly for the lookup to reach the
		/// intended entry.
		/// </summary>
		public bool VehicleRegistrationMOTDoc
        {
            get { return m_Attributes["VehicleRegistrationMOTDoc"].Value == null; }
        }
    }
}
