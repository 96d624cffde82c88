/*
 * Turns members of enumerations in the Garvidor.Enterprise.Entities namespace into display text by
 * reading named entries from the class's shared ResourceManager. Each static property holds no
 * text of its own. Its getter passes one fixed dotted key plus the shared _resourceCulture field
 * to GetString and returns the result as it comes back. Every read therefore goes to the resource
 * store at call time and uses whatever culture that field holds at that moment. The parameterless
 * methods ending in Format follow the properties, and each returns the value of the property it
 * names, so for the same culture both always give the same string.
 */
using System.CodeDom.Compiler;
using System.Resources;

namespace Garvidor.Enterprise.Entities
{
    public partial class EnumStrings
    {
        /// <summary>
        /// Each property name is its resource key with the dots written as underscores. Lookup is
        /// driven only by the string literal in the getter, not by the property name. Renaming the
        /// property leaves the entry it reads unchanged, while editing the literal makes it read a
        /// different entry.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_VandalisedElectrical
        {
            // GetString with an explicit culture searches that culture and then its parent
            // cultures down to the neutral resources. Under System.Resources lookup, a key with no
            // entry anywhere gives null rather than throwing, so callers can receive null from any
            // property here.
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.VandalisedElectrical", _resourceCulture); }
        }
        /// <summary>
        /// The four TypeOfDamageEnum keys differ only in their last segment. Each getter reads its
        /// own entry, so a missing or misspelled entry affects only that one property.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_VandalisedExterior
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.VandalisedExterior", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_VandalisedInterior
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.VandalisedInterior", _resourceCulture); }
        }
        /// <summary>
        /// Nothing here is cached. Two reads of this property with different _resourceCulture
        /// values in between can return two different strings.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_VandalisedMechanical
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.VandalisedMechanical", _resourceCulture); }
        }
        /// <summary>
        /// TyrePositionEnum keys follow the same pattern, one entry per member, with no text shared
        /// between left and right or inner and outer positions.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TyrePositionEnum_LeftHandInner
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.TyrePositionEnum.LeftHandInner", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_TyrePositionEnum_LeftHandOuter
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.TyrePositionEnum.LeftHandOuter", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_TyrePositionEnum_RightHandInner
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.TyrePositionEnum.RightHandInner", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_TyrePositionEnum_RightHandOuter
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.TyrePositionEnum.RightHandOuter", _resourceCulture); }
        }
        /// <summary>
        /// The numeric suffix belongs to the key. Spare01 and Spare02 are separate entries, and a
        /// key written as Spare1 would not match Spare01.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TyrePositionEnum_Spare01
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.TyrePositionEnum.Spare01", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_TyrePositionEnum_Spare02
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.TyrePositionEnum.Spare02", _resourceCulture); }
        }
        /// <summary>
        /// UpdateDataTypeEnum keys are looked up exactly as written, including the mixed capitals
        /// in CompanyDBUpdate. Name lookup is case-sensitive unless the manager's IgnoreCase option
        /// is turned on.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_UpdateDataTypeEnum_AudafileUpdate
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UpdateDataTypeEnum.AudafileUpdate", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_UpdateDataTypeEnum_BinaryFileUpdate
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UpdateDataTypeEnum.BinaryFileUpdate", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_UpdateDataTypeEnum_CompanyDBUpdate
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UpdateDataTypeEnum.CompanyDBUpdate", _resourceCulture); }
        }
        /// <summary>
        /// LocalCacheUpdate is one more independent entry. Like every other getter, this one is a
        /// single GetString call and does no formatting of its own.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_UpdateDataTypeEnum_LocalCacheUpdate
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UpdateDataTypeEnum.LocalCacheUpdate", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_UpdateDataTypeEnum_ReportsUpdate
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UpdateDataTypeEnum.ReportsUpdate", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_UpdateDataTypeEnum_WorkProviderUpdate
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UpdateDataTypeEnum.WorkProviderUpdate", _resourceCulture); }
        }
        /// <summary>
        /// UpdateStatusEnum's four members each have their own key, so a status such as Unchanged
        /// still reads a resource entry rather than getting an empty or default string from this
        /// code.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_UpdateStatusEnum_Deleted
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UpdateStatusEnum.Deleted", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_UpdateStatusEnum_Edited
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UpdateStatusEnum.Edited", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_UpdateStatusEnum_Inserted
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UpdateStatusEnum.Inserted", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_UpdateStatusEnum_Unchanged
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UpdateStatusEnum.Unchanged", _resourceCulture); }
        }
        /// <summary>
        /// UpdateSystemEnum has two keyed entries here, AEMobile and Property, read the same way as
        /// the others.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_UpdateSystemEnum_AEMobile
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UpdateSystemEnum.AEMobile", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_UpdateSystemEnum_Property
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UpdateSystemEnum.Property", _resourceCulture); }
        }
        /// <summary>
        /// UserCodeTypeEnum keys run in alphabetical order. The order of these properties has no
        /// effect on lookup, because each getter names its key directly.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_UserCodeTypeEnum_Insurer
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UserCodeTypeEnum.Insurer", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_UserCodeTypeEnum_Other
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UserCodeTypeEnum.Other", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_UserCodeTypeEnum_Repairer
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UserCodeTypeEnum.Repairer", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_UserCodeTypeEnum_SalvageAgent
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UserCodeTypeEnum.SalvageAgent", _resourceCulture); }
        }
        /// <summary>
        /// Uninitialised has its own entry, so a value still at that member is shown with whatever
        /// text the resources hold for this key, not with text chosen by this code.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_UserCodeTypeEnum_Uninitialised
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UserCodeTypeEnum.Uninitialised", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_UserStatusEnum_Active
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UserStatusEnum.Active", _resourceCulture); }
        }
        /// <summary>
        /// Worked example of the naming rule: this name keeps an underscore inside the last
        /// segment. The key is Garvidor.Enterprise.Entities.UserStatusEnum.Inactive_Deleted, so
        /// only the namespace and type separators become dots. Changing every underscore would give
        /// a key that does not match.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_UserStatusEnum_Inactive_Deleted
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UserStatusEnum.Inactive_Deleted", _resourceCulture); }
        }
        /// <summary>
        /// Same case as the getter above. The key ends in Inactive_Disabled with its underscore
        /// kept, so this entry is distinct from Inactive_Deleted even though both begin with
        /// Inactive.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_UserStatusEnum_Inactive_Disabled
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.UserStatusEnum.Inactive_Disabled", _resourceCulture); }
        }
        /// <summary>
        /// ValuationGuideEnum keys are read exactly as spelled, so CAP in capitals must match the
        /// entry name in the resources, not a lower-case form.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ValuationGuideEnum_CAP
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.ValuationGuideEnum.CAP", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_ValuationGuideEnum_Glasses
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.ValuationGuideEnum.Glasses", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_ValuationGuideEnum_Parkers
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.ValuationGuideEnum.Parkers", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_ValuationGuideEnum_Specialist
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.ValuationGuideEnum.Specialist", _resourceCulture); }
        }
        /// <summary>
        /// This type also has an Uninitialised entry of its own. Each enumeration type keeps a
        /// separate Uninitialised key, so their texts can differ.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ValuationGuideEnum_Uninitialised
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.ValuationGuideEnum.Uninitialised", _resourceCulture); }
        }
        /// <summary>
        /// VATRegistrationEnum.ChannelIsles and VATStatusEnum.ChannelIsles further down are two
        /// different keys. Editing the text of one entry does not change what the other returns.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VATRegistrationEnum_ChannelIsles
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VATRegistrationEnum.ChannelIsles", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VATRegistrationEnum_No
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VATRegistrationEnum.No", _resourceCulture); }
        }
        /// <summary>
        /// Unknown comes before Yes only because the keys are sorted by name. The order carries no
        /// meaning for lookup or for any value.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VATRegistrationEnum_Unknown
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VATRegistrationEnum.Unknown", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VATRegistrationEnum_Yes
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VATRegistrationEnum.Yes", _resourceCulture); }
        }
        /// <summary>
        /// VATStatusEnum keys start here. The type segment is part of the key, so these entries
        /// never collide with the VATRegistrationEnum entries above.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VATStatusEnum_ChannelIsles
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VATStatusEnum.ChannelIsles", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VATStatusEnum_NonTaxable
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VATStatusEnum.NonTaxable", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VATStatusEnum_Taxable
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VATStatusEnum.Taxable", _resourceCulture); }
        }
        /// <summary>
        /// TBA is kept as written in the key. The getter passes it through unchanged and adds no
        /// meaning to it.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VATStatusEnum_TBA
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VATStatusEnum.TBA", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VATStatusEnum_Uninitialised
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VATStatusEnum.Uninitialised", _resourceCulture); }
        }
        /// <summary>
        /// VehicleCheckEnum keys each start with Std. The shared prefix belongs to every key and is
        /// looked up as part of the full name.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdConditionBrakes
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleCheckEnum.StdConditionBrakes", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdConditionPreAccident
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleCheckEnum.StdConditionPreAccident", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdConditionRemarks
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleCheckEnum.StdConditionRemarks", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdConditionSteering
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleCheckEnum.StdConditionSteering", _resourceCulture); }
        }
        /// <summary>
        /// StdDamageCondition01 and StdDamageCondition02 are separate entries told apart only by
        /// the two-digit suffix, which has to match the resource name exactly.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdDamageCondition01
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleCheckEnum.StdDamageCondition01", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdDamageCondition02
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleCheckEnum.StdDamageCondition02", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdDamageSeverity
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleCheckEnum.StdDamageSeverity", _resourceCulture); }
        }
        /// <summary>
        /// StdOverallTyreCondition and StdTyres below are independent keys. The text for one is
        /// never derived from the other.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdOverallTyreCondition
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleCheckEnum.StdOverallTyreCondition", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdTyres
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleCheckEnum.StdTyres", _resourceCulture); }
        }
        /// <summary>
        /// VehicleCoolingEnum's three keys appear in name order, with Uninitialised between Air and
        /// Water. Each one reads its own entry.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VehicleCoolingEnum_Air
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleCoolingEnum.Air", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleCoolingEnum_Uninitialised
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleCoolingEnum.Uninitialised", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleCoolingEnum_Water
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleCoolingEnum.Water", _resourceCulture); }
        }
        /// <summary>
        /// VehicleDriveableEnum keys include TBA and Uninitialised as well as the two driveable
        /// states. Each returns its own looked-up text, so none of them is mapped to another member
        /// here.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VehicleDriveableEnum_Driveable
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleDriveableEnum.Driveable", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleDriveableEnum_NotDriveable
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleDriveableEnum.NotDriveable", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleDriveableEnum_TBA
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleDriveableEnum.TBA", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleDriveableEnum_Uninitialised
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleDriveableEnum.Uninitialised", _resourceCulture); }
        }
        /// <summary>
        /// VehicleGearBoxEnum follows the same one-key-per-member pattern. The getter does nothing
        /// beyond the lookup.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VehicleGearBoxEnum_Automatic
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleGearBoxEnum.Automatic", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleGearBoxEnum_Manual
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleGearBoxEnum.Manual", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleGearBoxEnum_Uninitialised
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleGearBoxEnum.Uninitialised", _resourceCulture); }
        }
        /// <summary>
        /// VehiclePurposeEnum's six keys, Business through Unknown, are read separately. A value of
        /// Unknown still returns whatever text the resources hold for that key.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VehiclePurposeEnum_Business
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehiclePurposeEnum.Business", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehiclePurposeEnum_Hire
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehiclePurposeEnum.Hire", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehiclePurposeEnum_Personal
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehiclePurposeEnum.Personal", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehiclePurposeEnum_Racing
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehiclePurposeEnum.Racing", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehiclePurposeEnum_Testing
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehiclePurposeEnum.Testing", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehiclePurposeEnum_Unknown
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehiclePurposeEnum.Unknown", _resourceCulture); }
        }
        /// <summary>
        /// VehicleTypeEnum key suffixes such as AXFullCar and TTSLCV are used exactly as spelled,
        /// with mixed capitals and no separators. Any change to the spelling breaks the match with
        /// the resource entry.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_AXFullCar
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleTypeEnum.AXFullCar", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_AXFullCV
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleTypeEnum.AXFullCV", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_AXFullMotorcycle
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleTypeEnum.AXFullMotorcycle", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_AXMaceCar
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleTypeEnum.AXMaceCar", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_AXMaceCV
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleTypeEnum.AXMaceCV", _resourceCulture); }
        }
        /// <summary>
        /// AXMaceMotorcycle pairs with AXFullMotorcycle above only by name. Each reads its own
        /// entry, and no text is built from the shared parts of the two names.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_AXMaceMotorcycle
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleTypeEnum.AXMaceMotorcycle", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_TTSCar
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleTypeEnum.TTSCar", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_TTSLCV
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleTypeEnum.TTSLCV", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_VehicleTypeEnum_Uninitialised
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.VehicleTypeEnum.Uninitialised", _resourceCulture); }
        }
        /// <summary>
        /// WeightUnitsEnum's four keys are read the same way as every key above, so the returned
        /// text is exactly what each entry holds.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_WeightUnitsEnum_Kilograms
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.WeightUnitsEnum.Kilograms", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_WeightUnitsEnum_Litres
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.WeightUnitsEnum.Litres", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_WeightUnitsEnum_Tonnes
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.WeightUnitsEnum.Tonnes", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_WeightUnitsEnum_Unknown
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.WeightUnitsEnum.Unknown", _resourceCulture); }
        }
        /// <summary>
        /// WorkTypeEnum keys run to the end of the property section. Abbreviated segments such as
        /// COB and MET are passed through as part of the key, not expanded.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_WorkTypeEnum_COB
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.WorkTypeEnum.COB", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_WorkTypeEnum_CorProt
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.WorkTypeEnum.CorProt", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_WorkTypeEnum_DirectGloss
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.WorkTypeEnum.DirectGloss", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_WorkTypeEnum_MET
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.WorkTypeEnum.MET", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_WorkTypeEnum_Metallic2CoatPearl
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.WorkTypeEnum.Metallic2CoatPearl", _resourceCulture); }
        }
        /// <summary>
        /// METCOB2 and the other COB2 keys end in a digit that is part of the name, so the key must
        /// match it character for character.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_WorkTypeEnum_METCOB2
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.WorkTypeEnum.METCOB2", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_WorkTypeEnum_Panel
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.WorkTypeEnum.Panel", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_WorkTypeEnum_PearlCOB2
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.WorkTypeEnum.PearlCOB2", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_WorkTypeEnum_Pearlescent
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.WorkTypeEnum.Pearlescent", _resourceCulture); }
        }
        public static string Garvidor_Enterprise_Entities_WorkTypeEnum_SolidCOB2
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.WorkTypeEnum.SolidCOB2", _resourceCulture); }
        }
        /// <summary>
        /// SolidColour is the last keyed property here. Everything after it is a Format method that
        /// returns a property's value instead of calling GetString directly.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_WorkTypeEnum_SolidColour
        {
            get { return ResourceManager.GetString("Garvidor.Enterprise.Entities.WorkTypeEnum.SolidColour", _resourceCulture); }
        }
        /// <summary>
        /// Each Format method takes no arguments and calls no string.Format. It returns the
        /// property's text unchanged, so any placeholder inside the resource entry is left unfilled
        /// for the caller to fill.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeBusRoleStatusEnum_ActiveFormat()
        {
            // Going through the property means each call runs that property's getter again, so the
            // result follows the current _resourceCulture and is null whenever the property
            // returns null.
            return Garvidor_Enterprise_Entities_AeeBusRoleStatusEnum_Active;
        }
        public static string Garvidor_Enterprise_Entities_AeeBusRoleStatusEnum_DeletedFormat()
        {
            return Garvidor_Enterprise_Entities_AeeBusRoleStatusEnum_Deleted;
        }
        public static string Garvidor_Enterprise_Entities_AeeBusRoleStatusEnum_InactiveFormat()
        {
            return Garvidor_Enterprise_Entities_AeeBusRoleStatusEnum_Inactive;
        }
        public static string Garvidor_Enterprise_Entities_AeeBusRoleStatusEnum_LockedFormat()
        {
            return Garvidor_Enterprise_Entities_AeeBusRoleStatusEnum_Locked;
        }
        /// <summary>
        /// The method name is the property name plus the suffix Format. For example, this one
        /// returns exactly what Garvidor_Enterprise_Entities_AeeBusRoleTypeEnum_BackOfficeService
        /// returns for the same culture.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeBusRoleTypeEnum_BackOfficeServiceFormat()
        {
            return Garvidor_Enterprise_Entities_AeeBusRoleTypeEnum_BackOfficeService;
        }
        public static string Garvidor_Enterprise_Entities_AeeBusRoleTypeEnum_CompanyFormat()
        {
            return Garvidor_Enterprise_Entities_AeeBusRoleTypeEnum_Company;
        }
        public static string Garvidor_Enterprise_Entities_AeeBusRoleTypeEnum_GroupFormat()
        {
            return Garvidor_Enterprise_Entities_AeeBusRoleTypeEnum_Group;
        }
        /// <summary>
        /// StandardFilterSetFormat follows the same rule, so renaming the target property means
        /// updating this return statement as well.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeBusRoleTypeEnum_StandardFilterSetFormat()
        {
            return Garvidor_Enterprise_Entities_AeeBusRoleTypeEnum_StandardFilterSet;
        }
        public static string Garvidor_Enterprise_Entities_AeeBusRoleTypeEnum_UserFormat()
        {
            return Garvidor_Enterprise_Entities_AeeBusRoleTypeEnum_User;
        }
        /// <summary>
        /// AeeEventCategoryEnum's three Format methods pass through to their properties. They add
        /// nothing beyond a method-call form of the same text.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeEventCategoryEnum_NetworkHistoryFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventCategoryEnum_NetworkHistory;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventCategoryEnum_SystemOperationFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventCategoryEnum_SystemOperation;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventCategoryEnum_UserOperationFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventCategoryEnum_UserOperation;
        }
        /// <summary>
        /// AeeEventTypeEnum Format methods start here. Each one returns its matching event-type
        /// property without a key of its own, so the entry names are set only in the properties.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_AcceptParkedVersionFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_AcceptParkedVersion;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_AssessmentSendFailedInvalidRecipientFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_AssessmentSendFailedInvalidRecipient;
        }
        /// <summary>
        /// The two Zendarex Format methods each return their own property. Neither shares or
        /// combines text with the other.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ZendarexSourceExportFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ZendarexSourceExport;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ZendarexSourceSubstitutionFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ZendarexSourceSubstitution;
        }
        /// <summary>
        /// The three AuthStatus methods differ only in which property they return. None of them
        /// inspects or changes the value.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_AuthStatusAuthorisedFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_AuthStatusAuthorised;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_AuthStatusSupplementaryFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_AuthStatusSupplementary;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_AuthStatusTotalLossFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_AuthStatusTotalLoss;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_AutomaticReassignFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_AutomaticReassign;
        }
        /// <summary>
        /// AutomaticReOpenAssessmentFormat and ManualReOpenAssessmentFormat further down return two
        /// different properties, so their texts come from separate entries.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_AutomaticReOpenAssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_AutomaticReOpenAssessment;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_BackOfficeExportFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_BackOfficeExport;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_BackOfficeInstructionMailFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_BackOfficeInstructionMail;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_CalculateAssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_CalculateAssessment;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_CheckInAssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_CheckInAssessment;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_CheckOutAssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_CheckOutAssessment;
        }
        /// <summary>
        /// The remaining methods keep the same shape, one return of the matching property, so
        /// adding a new one means adding or reusing a property of the same name without the suffix.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ClaimHandlerViewFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ClaimHandlerView;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_CopyAssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_CopyAssessment;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_CopyImagesFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_CopyImages;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_CreateAssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_CreateAssessment;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_CreateMailFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_CreateMail;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_DownloadAssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_DownloadAssessment;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ExportAssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ExportAssessment;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ImageDeleteFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ImageDelete;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ImageReplaceFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ImageReplace;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ImageUploadFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ImageUpload;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ImportAssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ImportAssessment;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_InitialAssignmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_InitialAssignment;
        }
        /// <summary>
        /// MailSendFailedInvalidRecipientFormat mirrors AssessmentSendFailedInvalidRecipientFormat
        /// above. Each reaches its own property and so its own entry.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_MailSendFailedInvalidRecipientFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_MailSendFailedInvalidRecipient;
        }
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ManualReOpenAssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ManualReOpenAssessment;
        }
        /// <summary>
        /// ManualUnlockFormat ends the list. Like every Format method here, it cannot return text
        /// different from Garvidor_Enterprise_Entities_AeeEventTypeEnum_ManualUnlock for the same
        /// culture.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ManualUnlockFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ManualUnlock;
        }
    }
}
