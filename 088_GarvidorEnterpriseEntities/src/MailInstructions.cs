/*
 * Holds the handling instructions sent with a claim as a serializable document entity whose values
 * live in the base class's Attributes collection rather than in fields. The constructor registers
 * 28 named attributes (one string, two enums and 25 booleans), then builds the IsNull helper over
 * that same collection. After that, every typed property reads and writes the collection using its
 * name string. The nested Attribute class repeats those names as constants, so the registration,
 * the property and the constant must all spell a name identically, or a lookup will ask for an
 * entry that was never registered.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    /// <summary>
    /// Serializable lets the standard .NET formatters serialize instances; the other attributes
    /// carry metadata for the persistence layer, including a composition-type association named
    /// MailInstructions to MailHeader, for which this class exposes no navigation property.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "MAIINS")]
    [Versioned]
    [Association("MailInstructions", "MailHeader", 1, AggregationType.Composition, false)]
    
    public class MailInstructions : Garvidor.Common.BaseEntities.DocumentEntity
    {
        /// <summary>
        /// Assigned once in the constructor and never reassigned anywhere in this class, so IsNull
        /// hands back the same helper instance for the whole life of the entity.
        /// </summary>
        private MailInstructionsIsNull m_IsNull;
        /// <summary>
        /// Read-only, so callers cannot replace the helper; it is constructed over the same
        /// Attributes collection that every property below indexes.
        /// </summary>
        public MailInstructionsIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        #region Private Methods
        /// <summary>
        /// Registers each attribute's name, an integer argument and its CLR type with the base
        /// class. In this class only the string attribute passes a nonzero integer; every boolean
        /// and enum passes 0. This must run before any property is touched, because each property
        /// indexes Attributes by one of these exact names.
        /// </summary>
        private void InitialiseAttributes()
        {
            // The type given here has to agree with the cast in the matching property: a
            // System.String registration pairs with an as-cast getter, which tolerates a null
            // value instead of throwing.
            AddAttributeInfo("AccountFrom", 35, typeof(System.String));
            // Enum attributes are registered with the enum type itself, and the AuditDetails
            // getter unboxes straight to AuditDetailsEnum, so the entry has to hold that enum for
            // a read to succeed.
            AddAttributeInfo("AuditDetails", 0, typeof(AuditDetailsEnum));
            // From here on, the boolean flags are independent entries. This class sets no starting
            // value for any of them, so whatever a flag holds before its first assignment comes
            // from AddAttributeInfo in the base class, not from here.
            AddAttributeInfo("CollectAboveVehicleRepair", 0, typeof(System.Boolean));
            AddAttributeInfo("CollectionByTrailer", 0, typeof(System.Boolean));
            AddAttributeInfo("CollectVehicle", 0, typeof(System.Boolean));
            AddAttributeInfo("CourtesyCarRequired", 0, typeof(System.Boolean));
            AddAttributeInfo("EngineerInspectPriorRep", 0, typeof(System.Boolean));
            AddAttributeInfo("FurtherInspectionRequired", 0, typeof(System.Boolean));
            AddAttributeInfo("GarageVisitedNoVehicle", 0, typeof(System.Boolean));
            AddAttributeInfo("GivenToIndependentEngineer", 0, typeof(System.Boolean));
            AddAttributeInfo("InspectionRequest", 0, typeof(System.Boolean));
            AddAttributeInfo("InsuredThirdPartyAddress", 0, typeof(System.Boolean));
            AddAttributeInfo("InviteSalvageBuyer", 0, typeof(System.Boolean));
            AddAttributeInfo("NoRepairInstructionGiven", 0, typeof(System.Boolean));
            AddAttributeInfo("PermissionToMoveVehicle", 0, typeof(System.Boolean));
            AddAttributeInfo("PersonalInjuryClaim", 0, typeof(System.Boolean));
            AddAttributeInfo("PhotosRequired", 0, typeof(System.Boolean));
            AddAttributeInfo("PhotosTaken", 0, typeof(System.Boolean));
            // PreferredEstimateType sits among the booleans in alphabetical order but is the
            // second enum attribute; its getter uses an unboxing cast like the booleans, not the
            // as-cast used for strings.
            AddAttributeInfo("PreferredEstimateType", 0, typeof(EstimateTypeEnum));
            AddAttributeInfo("RecoveryCostsToBePaid", 0, typeof(System.Boolean));
            AddAttributeInfo("RegistrationDocRetained", 0, typeof(System.Boolean));
            AddAttributeInfo("RepairerNotKnown", 0, typeof(System.Boolean));
            AddAttributeInfo("RepairsAuthorisedNoInspect", 0, typeof(System.Boolean));
            AddAttributeInfo("StorageCostsToBePaid", 0, typeof(System.Boolean));
            AddAttributeInfo("ThirdPartyClaim", 0, typeof(System.Boolean));
            AddAttributeInfo("UrgentCollectStorageCost", 0, typeof(System.Boolean));
            AddAttributeInfo("VehicleInspected", 0, typeof(System.Boolean));
            AddAttributeInfo("VehicleRegistrationMOTDoc", 0, typeof(System.Boolean));
        }
        #endregion

        #region Public constructor - used to create a new instance
        /// <summary>
        /// Every MailInstructions created through this constructor starts with all 28 attributes
        /// registered and with no property value assigned by this class.
        /// </summary>
        public MailInstructions()
        {
            InitialiseAttributes();
            // Created after InitialiseAttributes so that, when the helper receives Attributes,
            // every name from the registration step is already present in it; swapping these two
            // lines would hand it a collection before registration.
            m_IsNull = new MailInstructionsIsNull(Attributes);
        }
        #endregion

    #region Public Properties
                            /// <summary>AccountFrom</summary>
                            public System.String AccountFrom
                            {
                                // Uses an as-cast, so a null entry, or one holding something that
                                // is not a string, comes back as null rather than throwing;
                                // callers reading AccountFrom must be ready for null.
                                get
                                {
                                    return Attributes["AccountFrom"].Value as System.String;
                                }
                                // Stores the string as given, null included; this property does no
                                // length or content check of its own.
                                set
                                {
                                    Attributes["AccountFrom"].Value = value;
                                }
                            }

                            /// <summary>AuditDetails</summary>
                            public AuditDetailsEnum AuditDetails
                            {
                                // Unboxing cast: a null entry throws NullReferenceException and a
                                // boxed value of another type throws InvalidCastException, so the
                                // entry must hold an AuditDetailsEnum before this is read.
                                get
                                {
                                    return (AuditDetailsEnum)Attributes["AuditDetails"].Value;
                                }
                                // The enum is boxed as an AuditDetailsEnum, which is exactly the
                                // type the getter unboxes, so a value written here matches the
                                // getter's cast.
                                set
                                {
                                    Attributes["AuditDetails"].Value = value;
                                }
                            }

                            /// <summary>CollectAboveVehicleRepair</summary>
                            public System.Boolean CollectAboveVehicleRepair
                            {
                                // Like every boolean getter in this class, this unboxes directly
                                // to Boolean: a boxed integer 1 or the string "true" is not
                                // converted and throws InvalidCastException, and a null entry
                                // throws NullReferenceException.
                                get
                                {
                                    return (System.Boolean)Attributes["CollectAboveVehicleRepair"].Value;
                                }
                                set
                                {
                                    Attributes["CollectAboveVehicleRepair"].Value = value;
                                }
                            }

                            /// <summary>CollectionByTrailer</summary>
                            public System.Boolean CollectionByTrailer
                            {
                                // Read separately from CollectVehicle; nothing here requires
                                // CollectVehicle to be true when this flag is, so callers that
                                // care about the combination must check it themselves.
                                get
                                {
                                    return (System.Boolean)Attributes["CollectionByTrailer"].Value;
                                }
                                set
                                {
                                    Attributes["CollectionByTrailer"].Value = value;
                                }
                            }

                            /// <summary>CollectVehicle</summary>
                            public System.Boolean CollectVehicle
                            {
                                get
                                {
                                    return (System.Boolean)Attributes["CollectVehicle"].Value;
                                }
                                // Setting this flag changes no other entry; CollectionByTrailer,
                                // CollectAboveVehicleRepair and UrgentCollectStorageCost keep
                                // whatever they held.
                                set
                                {
                                    Attributes["CollectVehicle"].Value = value;
                                }
                            }

                            /// <summary>CourtesyCarRequired</summary>
                            public System.Boolean CourtesyCarRequired
                            {
                                get
                                {
                                    return (System.Boolean)Attributes["CourtesyCarRequired"].Value;
                                }
                                // Booleans are boxed when stored, and the getter unboxes them
                                // back; each write replaces only this one entry's value.
                                set
                                {
                                    Attributes["CourtesyCarRequired"].Value = value;
                                }
                            }

                            /// <summary>EngineerInspectPriorRep</summary>
                            public System.Boolean EngineerInspectPriorRep
                            {
                                get
                                {
                                    return (System.Boolean)Attributes["EngineerInspectPriorRep"].Value;
                                }
                                set
                                {
                                    Attributes["EngineerInspectPriorRep"].Value = value;
                                }
                            }

                            /// <summary>FurtherInspectionRequired</summary>
                            public System.Boolean FurtherInspectionRequired
                            {
                                // Independent of InspectionRequest and VehicleInspected: all three
                                // can be true or false in any mix, because each getter reads only
                                // its own entry.
                                get
                                {
                                    return (System.Boolean)Attributes["FurtherInspectionRequired"].Value;
                                }
                                set
                                {
                                    Attributes["FurtherInspectionRequired"].Value = value;
                                }
                            }

                            /// <summary>GarageVisitedNoVehicle</summary>
                            public System.Boolean GarageVisitedNoVehicle
                            {
                                // A flag for the garage visit with no vehicle does not clear or
                                // set VehicleInspected; the two are stored side by side without
                                // any rule linking them.
                                get
                                {
                                    return (System.Boolean)Attributes["GarageVisitedNoVehicle"].Value;
                                }
                                set
                                {
                                    Attributes["GarageVisitedNoVehicle"].Value = value;
                                }
                            }

                            /// <summary>GivenToIndependentEngineer</summary>
                            public System.Boolean GivenToIndependentEngineer
                            {
                                get
                                {
                                    return (System.Boolean)Attributes["GivenToIndependentEngineer"].Value;
                                }
                                set
                                {
                                    Attributes["GivenToIndependentEngineer"].Value = value;
                                }
                            }

                            /// <summary>InspectionRequest</summary>
                            public System.Boolean InspectionRequest
                            {
                                // InspectionRequest is a yes/no entry only; no inspection date,
                                // place or engineer is held by this class.
                                get
                                {
                                    return (System.Boolean)Attributes["InspectionRequest"].Value;
                                }
                                set
                                {
                                    Attributes["InspectionRequest"].Value = value;
                                }
                            }

                            /// <summary>InsuredThirdPartyAddress</summary>
                            public System.Boolean InsuredThirdPartyAddress
                            {
                                get
                                {
                                    return (System.Boolean)Attributes["InsuredThirdPartyAddress"].Value;
                                }
                                set
                                {
                                    Attributes["InsuredThirdPartyAddress"].Value = value;
                                }
                            }

                            /// <summary>InviteSalvageBuyer</summary>
                            public System.Boolean InviteSalvageBuyer
                            {
                                // As with the other flags, reading this before any Boolean has
                                // been stored depends entirely on what the base class put in the
                                // entry at registration.
                                get
                                {
                                    return (System.Boolean)Attributes["InviteSalvageBuyer"].Value;
                                }
                                set
                                {
                                    Attributes["InviteSalvageBuyer"].Value = value;
                                }
                            }

                            /// <summary>NoRepairInstructionGiven</summary>
                            public System.Boolean NoRepairInstructionGiven
                            {
                                get
                                {
                                    return (System.Boolean)Attributes["NoRepairInstructionGiven"].Value;
                                }
                                set
                                {
                                    Attributes["NoRepairInstructionGiven"].Value = value;
                                }
                            }

                            /// <summary>PermissionToMoveVehicle</summary>
                            public System.Boolean PermissionToMoveVehicle
                            {
                                // Permission to move the vehicle and the collection flags are
                                // separate; CollectVehicle can be true while this is false, and
                                // this class accepts that.
                                get
                                {
                                    return (System.Boolean)Attributes["PermissionToMoveVehicle"].Value;
                                }
                                set
                                {
                                    Attributes["PermissionToMoveVehicle"].Value = value;
                                }
                            }

                            /// <summary>PersonalInjuryClaim</summary>
                            public System.Boolean PersonalInjuryClaim
                            {
                                get
                                {
                                    return (System.Boolean)Attributes["PersonalInjuryClaim"].Value;
                                }
                                set
                                {
                                    Attributes["PersonalInjuryClaim"].Value = value;
                                }
                            }

                            /// <summary>PhotosRequired</summary>
                            public System.Boolean PhotosRequired
                            {
                                // PhotosRequired and PhotosTaken are separate entries and the
                                // class never derives one from the other, so both true, both false
                                // or either one alone can all be stored.
                                get
                                {
                                    return (System.Boolean)Attributes["PhotosRequired"].Value;
                                }
                                set
                                {
                                    Attributes["PhotosRequired"].Value = value;
                                }
                            }

                            /// <summary>PhotosTaken</summary>
                            public System.Boolean PhotosTaken
                            {
                                get
                                {
                                    return (System.Boolean)Attributes["PhotosTaken"].Value;
                                }
                                set
                                {
                                    Attributes["PhotosTaken"].Value = value;
                                }
                            }

                            /// <summary>PreferredEstimateType</summary>
                            public EstimateTypeEnum PreferredEstimateType
                            {
                                // Same unboxing rule as AuditDetails: the entry must hold an
                                // EstimateTypeEnum, otherwise the read throws rather than
                                // returning a default member.
                                get
                                {
                                    return (EstimateTypeEnum)Attributes["PreferredEstimateType"].Value;
                                }
                                set
                                {
                                    Attributes["PreferredEstimateType"].Value = value;
                                }
                            }

                            /// <summary>RecoveryCostsToBePaid</summary>
                            public System.Boolean RecoveryCostsToBePaid
                            {
                                // Recovery, storage and urgent collection costs are three separate
                                // flags; none implies another here, and no amount is held by this
                                // class, only the boolean.
                                get
                                {
                                    return (System.Boolean)Attributes["RecoveryCostsToBePaid"].Value;
                                }
                                set
                                {
                                    Attributes["RecoveryCostsToBePaid"].Value = value;
                                }
                            }

                            /// <summary>RegistrationDocRetained</summary>
                            public System.Boolean RegistrationDocRetained
                            {
                                get
                                {
                                    return (System.Boolean)Attributes["RegistrationDocRetained"].Value;
                                }
                                set
                                {
                                    Attributes["RegistrationDocRetained"].Value = value;
                                }
                            }

                            /// <summary>RepairerNotKnown</summary>
                            public System.Boolean RepairerNotKnown
                            {
                                // RepairerNotKnown is not tied to any repairer reference; this
                                // entity holds no repairer field, so the flag is the only record
                                // of it here.
                                get
                                {
                                    return (System.Boolean)Attributes["RepairerNotKnown"].Value;
                                }
                                set
                                {
                                    Attributes["RepairerNotKnown"].Value = value;
                                }
                            }

                            /// <summary>RepairsAuthorisedNoInspect</summary>
                            public System.Boolean RepairsAuthorisedNoInspect
                            {
                                // This flag and VehicleInspected can both be true at once; nothing
                                // in this class rejects that pair.
                                get
                                {
                                    return (System.Boolean)Attributes["RepairsAuthorisedNoInspect"].Value;
                                }
                                set
                                {
                                    Attributes["RepairsAuthorisedNoInspect"].Value = value;
                                }
                            }

                            /// <summary>StorageCostsToBePaid</summary>
                            public System.Boolean StorageCostsToBePaid
                            {
                                get
                                {
                                    return (System.Boolean)Attributes["StorageCostsToBePaid"].Value;
                                }
                                set
                                {
                                    Attributes["StorageCostsToBePaid"].Value = value;
                                }
                            }

                            /// <summary>ThirdPartyClaim</summary>
                            public System.Boolean ThirdPartyClaim
                            {
                                // ThirdPartyClaim and PersonalInjuryClaim are stored
                                // independently, so a claim can carry either, both or neither.
                                get
                                {
                                    return (System.Boolean)Attributes["ThirdPartyClaim"].Value;
                                }
                                set
                                {
                                    Attributes["ThirdPartyClaim"].Value = value;
                                }
                            }

                            /// <summary>UrgentCollectStorageCost</summary>
                            public System.Boolean UrgentCollectStorageCost
                            {
                                get
                                {
                                    return (System.Boolean)Attributes["UrgentCollectStorageCost"].Value;
                                }
                                set
                                {
                                    Attributes["UrgentCollectStorageCost"].Value = value;
                                }
                            }

                            /// <summary>VehicleInspected</summary>
                            public System.Boolean VehicleInspected
                            {
                                get
                                {
                                    return (System.Boolean)Attributes["VehicleInspected"].Value;
                                }
                                set
                                {
                                    Attributes["VehicleInspected"].Value = value;
                                }
                            }

                            /// <summary>VehicleRegistrationMOTDoc</summary>
                            public System.Boolean VehicleRegistrationMOTDoc
                            {
                                get
                                {
                                    // Last of the boolean getters; as with the rest, it has no
                                    // fallback value, so read it only once a Boolean is in the
                                    // entry.
                                    return (System.Boolean)Attributes["VehicleRegistrationMOTDoc"].Value;
                                }
                                set
                                {
                                    Attributes["VehicleRegistrationMOTDoc"].Value = value;
                                }
                            }

        #endregion
        #region Public Static Classes

        /// <summary>
        /// Name constants for code that addresses entries by string. Because they are const, their
        /// values are copied into any calling assembly when it is compiled, so renaming one means
        /// rebuilding those callers as well as updating the registration and the property.
        /// </summary>
        public static class Attribute
        {
                            /// <summary>
                            /// Each constant's value equals its identifier and the registered name;
                            /// for example, Attribute.AccountFrom yields "AccountFrom", the key
                            /// used by InitialiseAttributes and by the AccountFrom property.
                            /// </summary>
                            public const string AccountFrom = "AccountFrom";
                            public const string AuditDetails = "AuditDetails";
                            public const string CollectAboveVehicleRepair = "CollectAboveVehicleRepair";
                            public const string CollectionByTrailer = "CollectionByTrailer";
                            public const string CollectVehicle = "CollectVehicle";
                            public const string CourtesyCarRequired = "CourtesyCarRequired";
                            public const string EngineerInspectPriorRep = "EngineerInspectPriorRep";
                            public const string FurtherInspectionRequired = "FurtherInspectionRequired";
                            public const string GarageVisitedNoVehicle = "GarageVisitedNoVehicle";
                            public const string GivenToIndependentEngineer = "GivenToIndependentEngineer";
                            public const string InspectionRequest = "InspectionRequest";
                            public const string InsuredThirdPartyAddress = "InsuredThirdPartyAddress";
                            public const string InviteSalvageBuyer = "InviteSalvageBuyer";
                            public const string NoRepairInstructionGiven = "NoRepairInstructionGiven";
                            public const string PermissionToMoveVehicle = "PermissionToMoveVehicle";
                            public const string PersonalInjuryClaim = "PersonalInjuryClaim";
                            public const string PhotosRequired = "PhotosRequired";
                            public const string PhotosTaken = "PhotosTaken";
                            /// <summary>
                            /// The constants cover all 28 registered names in the same order as
                            /// InitialiseAttributes, so a name added there needs a matching
                            /// constant here.
                            /// </summary>
                            public const string PreferredEstimateType = "PreferredEstimateType";
                            public const string RecoveryCostsToBePaid = "RecoveryCostsToBePaid";
                            public const string RegistrationDocRetained = "RegistrationDocRetained";
                            public const string RepairerNotKnown = "RepairerNotKnown";
                            public const string RepairsAuthorisedNoInspect = "RepairsAuthorisedNoInspect";
                            public const string StorageCostsToBePaid = "StorageCostsToBePaid";
                            public const string ThirdPartyClaim = "ThirdPartyClaim";
                            public const string UrgentCollectStorageCost = "UrgentCollectStorageCost";
                            public const string VehicleInspected = "VehicleInspected";
                            public const string VehicleRegistrationMOTDoc = "VehicleRegistrationMOTDoc";
        }
        #endregion
    }
}
