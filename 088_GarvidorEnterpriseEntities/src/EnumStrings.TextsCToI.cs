#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities {
    
    
    public partial class EnumStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to Storage Only.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ChargesWaivedEnum_StorageOnly {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ChargesWaivedEnum.StorageOnly", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UnInitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ChargesWaivedEnum_UnInitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ChargesWaivedEnum.UnInitialised", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiving Charges.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ChargesWaivedEnum_WaivingCharges {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ChargesWaivedEnum.WaivingCharges", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CompanyTypeEnum_Customised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.CompanyTypeEnum.Customised", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard Multi Site Repairer.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CompanyTypeEnum_StdMultiSiteRepairer {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.CompanyTypeEnum.StdMultiSiteRepairer", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard Repairer.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CompanyTypeEnum_StdRepairer {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.CompanyTypeEnum.StdRepairer", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UnInitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CompanyTypeEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.CompanyTypeEnum.Uninitialised", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to As New.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ConditionEnum_AsNew {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ConditionEnum.AsNew", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Good.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ConditionEnum_Good {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ConditionEnum.Good", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poor.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ConditionEnum_Poor {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ConditionEnum.Poor", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Satisfactory.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ConditionEnum_Satisfactory {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ConditionEnum.Satisfactory", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accident Manager.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_AccidentManager {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.AccidentManager", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Assessor.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_Assessor {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.Assessor", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Broker.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_Broker {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.Broker", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Buyer.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_Buyer {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.Buyer", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Claimant.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_Claimant {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.Claimant", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Engineer.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_Engineer {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.Engineer", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Fee Payer.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_FeePayer {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.FeePayer", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to First Sale.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_FirstSale {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.FirstSale", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Fleet Manager.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_FleetManager {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.FleetManager", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Home.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_Home {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.Home", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Insured.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_Insured {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.Insured", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Insurer.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_Insurer {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.Insurer", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Invoice To.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_InvoiceTo {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.InvoiceTo", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Office.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_Office {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.Office", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Owner.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_Owner {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.Owner", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Repairer.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_Repairer {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.Repairer", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Salvage Agent.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_SalvageAgent {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.SalvageAgent", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Salvage Location.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_SalvageLocation {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.SalvageLocation", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Second Sale.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_SecondSale {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.SecondSale", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Third Party.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_ThirdParty {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.ThirdParty", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Uninitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.Uninitialised", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to User (Driver).
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_UserDriver {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.UserDriver", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Vehicle Location.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_VehicleLocation {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.VehicleLocation", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Vehicle Operator.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_VehicleOperator {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ContactTypeEnum.VehicleOperator", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Corrosion Warranty.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CorProtEnum_CW {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.CorProtEnum.CW", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CorProtEnum_None {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.CorProtEnum.None", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Underbody Valeting.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CorProtEnum_UV {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.CorProtEnum.UV", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Underbody Wax.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CorProtEnum_UW {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.CorProtEnum.UW", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Gross Combination Weight.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CVWeightEnum_GCW {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.CVWeightEnum.GCW", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Gross Train Weight.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CVWeightEnum_GTW {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.CVWeightEnum.GTW", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Gross Vehicle Weight.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CVWeightEnum_GVW {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.CVWeightEnum.GVW", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Uninitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CVWeightEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.CVWeightEnum.Uninitialised", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Accident.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_Accident {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageCauseEnum.Accident", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Fire.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_Fire {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageCauseEnum.Fire", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Flood.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_Flood {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageCauseEnum.Flood", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to See Comments.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_SeeComments {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageCauseEnum.SeeComments", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Storm.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_Storm {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageCauseEnum.Storm", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Theft.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_Theft {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageCauseEnum.Theft", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to UnInitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageCauseEnum.Uninitialised", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Vandalised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_Vandalised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageCauseEnum.Vandalised", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Dismantled.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_Dismantled {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageConditionEnum.Dismantled", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Fire Damage.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_FireDamage {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageConditionEnum.FireDamage", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Mobile.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_Mobile {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageConditionEnum.Mobile", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Partly Repaired.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_PartlyRepaired {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageConditionEnum.PartlyRepaired", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Repaired.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_Repaired {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageConditionEnum.Repaired", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Roadworthy.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_Roadworthy {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageConditionEnum.Roadworthy", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Theft Damage.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_TheftDamage {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageConditionEnum.TheftDamage", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to UnInitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageConditionEnum.Uninitialised", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Unroadworthy.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_Unroadworthy {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageConditionEnum.Unroadworthy", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Vandalised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_Vandalised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageConditionEnum.Vandalised", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Advanced Structural.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_AdvancedStructural {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageSeverityEnum.AdvancedStructural", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Cosmetic.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_Cosmetic {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageSeverityEnum.Cosmetic", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Heavy.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_Heavy {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageSeverityEnum.Heavy", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Heavy Panel.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_HeavyPanel {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageSeverityEnum.HeavyPanel", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Heavy Structural.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_HeavyStructural {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageSeverityEnum.HeavyStructural", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Light.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_Light {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageSeverityEnum.Light", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Light Panel.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_LightPanel {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageSeverityEnum.LightPanel", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Light Structural.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_LightStructural {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageSeverityEnum.LightStructural", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Major Structural.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_MajorStructural {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageSeverityEnum.MajorStructural", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Medium.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_Medium {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageSeverityEnum.Medium", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Minor Structural.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_MinorStructural {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageSeverityEnum.MinorStructural", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Other.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_Other {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageSeverityEnum.Other", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to UnInitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DamageSeverityEnum.Uninitialised", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Panel Size.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DataFlagsEnum_PanelSize {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DataFlagsEnum.PanelSize", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to TTS 2 Paint.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DataFlagsEnum_TTS2Paint {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DataFlagsEnum.TTS2Paint", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to TTS/TPS.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DataFlagsEnum_TTSandTPS {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DataFlagsEnum.TTSandTPS", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to TTS Cor Prot.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DataFlagsEnum_TTSCorProt {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DataFlagsEnum.TTSCorProt", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to SparesDb Composite.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DataFlagsEnum_UsesComposite {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DataFlagsEnum.UsesComposite", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Uses Similar.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DataFlagsEnum_UsesSimilar {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DataFlagsEnum.UsesSimilar", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to CarCalc.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DataSourceEnum_CarCalc {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DataSourceEnum.CarCalc", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Opinion.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DataSourceEnum_Opinion {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DataSourceEnum.Opinion", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to TTD.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DataSourceEnum_TTD {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DataSourceEnum.TTD", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to TTS.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DataSourceEnum_TTS {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DataSourceEnum.TTS", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Assessment Enquiry.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DocumentTypeEnum_Assessment {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DocumentTypeEnum.Assessment", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Image.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DocumentTypeEnum_Image {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DocumentTypeEnum.Image", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Mail.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DocumentTypeEnum_Mail {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DocumentTypeEnum.Mail", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Uninitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DocumentTypeEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DocumentTypeEnum.Uninitialised", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to CARS: Complete.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_Complete {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DREPStatusEnum.Complete", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to CARS: Uses Ignored.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_DataTypeIgnored {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DREPStatusEnum.DataTypeIgnored", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to CARS: Error.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_Error {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DREPStatusEnum.Error", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to CARS: Recipient Invalid.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_InvalidRecipientAddress {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DREPStatusEnum.InvalidRecipientAddress", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to CARS: No SourceDataKey.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_InvalidSourceDataKey {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DREPStatusEnum.InvalidSourceDataKey", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to CARS: New.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_New {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DREPStatusEnum.New", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to CARS: Pending.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_Pending {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DREPStatusEnum.Pending", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to CARS: Preprocessing Failed.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_PreprocessingFailed {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DREPStatusEnum.PreprocessingFailed", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to CARS: Processing.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_Processing {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DREPStatusEnum.Processing", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to CARS: Distribution Failures.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_SomeRecipientsFailed {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DREPStatusEnum.SomeRecipientsFailed", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Full.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_Full {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DriverLicenceEnum.Full", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Learning HMV.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_LearningHMV {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DriverLicenceEnum.LearningHMV", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Learning LMV 2 Wheeler.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_LearningLMV2Wheeler {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DriverLicenceEnum.LearningLMV2Wheeler", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Learning LMV 4 Wheeler.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_LearningLMV4Wheeler {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DriverLicenceEnum.LearningLMV4Wheeler", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Permanent HMV.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_PermanentHMV {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DriverLicenceEnum.PermanentHMV", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Permanent LMV 2 Wheeler.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_PermanentLMV2Wheeler {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DriverLicenceEnum.PermanentLMV2Wheeler", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Permanent LMV 4 Wheeler.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_PermanentLMV4Wheeler {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DriverLicenceEnum.PermanentLMV4Wheeler", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Provisional.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_Provisional {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DriverLicenceEnum.Provisional", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Uninitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DriverLicenceEnum.Uninitialised", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Days.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DurationEnum_Days {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DurationEnum.Days", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Months.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DurationEnum_Months {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DurationEnum.Months", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DurationEnum_Unknown {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DurationEnum.Unknown", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Years.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DurationEnum_Years {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.DurationEnum.Years", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Garvidor Manufacturer Times.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_EstimateTypeEnum_GarvidorManufacturerTimes {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.EstimateTypeEnum.GarvidorManufacturerTimes", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Thatcham Times.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_EstimateTypeEnum_ThatchamTimes {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.EstimateTypeEnum.ThatchamTimes", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Uninitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_EstimateTypeEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.EstimateTypeEnum.Uninitialised", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Diesel.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_FuelEnum_Diesel {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.FuelEnum.Diesel", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Dual Fuel.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_FuelEnum_DualFuel {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.FuelEnum.DualFuel", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Electric.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_FuelEnum_Electric {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.FuelEnum.Electric", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Gas.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_FuelEnum_Gas {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.FuelEnum.Gas", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Hybrid.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_FuelEnum_Hybrid {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.FuelEnum.Hybrid", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to NA.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_FuelEnum_NA {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.FuelEnum.NA", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Petrol.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_FuelEnum_Petrol {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.FuelEnum.Petrol", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Uninitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_FuelEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.FuelEnum.Uninitialised", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to AE Upload.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImageTypeEnum_AeUpload {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImageTypeEnum.AeUpload", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to CARS Receive.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImageTypeEnum_HubReceive {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImageTypeEnum.HubReceive", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImageTypeEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImageTypeEnum.Uninitialised", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Centre Front.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_A_CentreFront {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.A_CentreFront", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to RH Front.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_B_RHFront {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.B_RHFront", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to RH Side.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_C_RHSide {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.C_RHSide", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to RH Rear.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_D_RHRear {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.D_RHRear", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Centre Rear.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_E_CentreRear {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.E_CentreRear", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to LH Rear.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_F_LHRear {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.F_LHRear", _resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to LH Side.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_G_LHSide {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.G_LHSide", _resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
