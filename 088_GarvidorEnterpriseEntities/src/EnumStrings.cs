/*
 * Exposes one read-only static string property per localized label, and each property finds its
 * text on demand by looking up a fixed, dotted resource key. Every lookup goes through the shared
 * ResourceManager with the shared _resourceCulture. The getters cache nothing, so each read does a
 * fresh lookup and follows whatever culture value is set at that moment. Those two shared members
 * are the only state the properties touch, and both must be ready before any property is read.
 * Each property name repeats its key with dots turned into underscores, so keys and names must be
 * kept in step by hand.
 */
namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class EnumStrings
    {
        /// <summary>
        /// Each property name is its resource key with every dot replaced by an underscore. For
        /// example, a key ending in "RepairsAuthorisedEnum.No" becomes a property ending in
        /// "RepairsAuthorisedEnum_No". The next-to-last key segment names the group and the last
        /// segment names the entry. This first group has four entries: No, TBA, Uninitialised and
        /// Yes.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairsAuthorisedEnum_No
        {
            // There is no setter, so callers can change the returned text only by changing the
            // resources or the culture value the lookup uses.
            get
            {
                // The literal key must match the resource entry exactly, including case and every
                // dot. With the standard resource manager, a culture-specific lookup falls back
                // through parent cultures to the neutral resources. A key found nowhere gives null
                // rather than an exception, so a typo here shows up as a missing label, not a
                // crash.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairsAuthorisedEnum.No", _resourceCulture);
            }
        }

        /// <summary>
        /// "TBA" is in capitals in both the property name and the key. Key matching is
        /// case-sensitive by default, so changing the casing on only one side would make this
        /// getter return the missing-key result.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairsAuthorisedEnum_TBA
        {
            get
            {
                // Passing _resourceCulture, rather than calling the overload with no culture, lets
                // one shared value decide the label language for every property. If that value is
                // null, the standard manager uses the calling thread's current UI culture.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairsAuthorisedEnum.TBA", _resourceCulture);
            }
        }

        /// <summary>
        /// Uninitialised, spelled the same way, is an entry in several groups. Each group has its
        /// own key, so translating or editing one of them leaves the others unchanged.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairsAuthorisedEnum_Uninitialised
        {
            get
            {
                // Because the key is a plain string literal, renaming this property does not
                // change what it looks up. Renaming only the key string does change the lookup,
                // and the resources must then be updated to match.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairsAuthorisedEnum.Uninitialised", _resourceCulture);
            }
        }

        /// <summary>
        /// This is the last entry in the first group. The groups appear in alphabetical order of
        /// group name, and the four entries here are sorted too. This order only affects layout; it
        /// has no effect on lookup.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairsAuthorisedEnum_Yes
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairsAuthorisedEnum.Yes", _resourceCulture);
            }
        }

        /// <summary>
        /// The ReportTypeEnum group has eight entries, from Assessment to VersionedMail. This group
        /// has no Uninitialised entry among its keys.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ReportTypeEnum_Assessment
        {
            get
            {
                // Worked mapping: after the namespace prefix, the key "ReportTypeEnum.Assessment"
                // becomes the property suffix "ReportTypeEnum_Assessment". There are exactly two
                // dot-to-underscore swaps after the prefix, one between group and entry and one
                // before the group.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ReportTypeEnum.Assessment", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_ReportTypeEnum_CyriTorCalculation
        {
            get
            {
                // Mixed-case segments inside a key are matched exactly as written. The property
                // keeps the same casing, so swapping dots and underscores turns either form into
                // the other.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ReportTypeEnum.CyriTorCalculation", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_ReportTypeEnum_Image
        {
            get
            {
                // Every getter here has the same one-line body, so a change to the lookup pattern
                // must be repeated in every property. Any property missed would keep the old
                // behaviour.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ReportTypeEnum.Image", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_ReportTypeEnum_Mail
        {
            get
            {
                // Keys that share a group but differ in entry are unrelated lookups. Reading Mail
                // here does not load or check any neighbouring key.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ReportTypeEnum.Mail", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_ReportTypeEnum_PrintInstruction
        {
            get
            {
                // The value is returned exactly as the resource holds it. No trimming, formatting
                // or null replacement happens, so callers get whatever the manager returns.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ReportTypeEnum.PrintInstruction", _resourceCulture);
            }
        }

        /// <summary>
        /// VersionCompare and the two Versioned entries after it are separate keys. Their similar
        /// names do not matter to the lookup, which never builds one key from another.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ReportTypeEnum_VersionCompare
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ReportTypeEnum.VersionCompare", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_ReportTypeEnum_VersionedAssessment
        {
            get
            {
                // Like every other getter, this one gives back the lookup result directly. An
                // empty resource value comes back as an empty string, and a missing one comes back
                // as the manager's missing-key result.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ReportTypeEnum.VersionedAssessment", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_ReportTypeEnum_VersionedMail
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ReportTypeEnum.VersionedMail", _resourceCulture);
            }
        }

        /// <summary>
        /// The RulesTypeEnum group has eight entries. They are not sorted here, since the first one
        /// sorts after all the rest. That makes no difference, because each getter uses its own
        /// literal key.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RulesTypeEnum_ZendarexSource
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RulesTypeEnum.ZendarexSource", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_RulesTypeEnum_ClientActionAvailable
        {
            get
            {
                // ClientActionAvailable is a single key segment. Changing its casing or spacing in
                // the resources alone would stop this getter from finding the text.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RulesTypeEnum.ClientActionAvailable", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_RulesTypeEnum_DocumentExport
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RulesTypeEnum.DocumentExport", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_RulesTypeEnum_ImageExport
        {
            get
            {
                // ImageExport and DocumentExport share only a suffix. A resource editor must add a
                // value for each key separately, since no fallback exists between entries of one
                // group.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RulesTypeEnum.ImageExport", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_RulesTypeEnum_ReportVisibility
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RulesTypeEnum.ReportVisibility", _resourceCulture);
            }
        }

        /// <summary>
        /// This Uninitialised entry sits between ReportVisibility and UniversalValidation. Property
        /// order in the class has no runtime effect, so entries can be moved without changing any
        /// result.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RulesTypeEnum_Uninitialised
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RulesTypeEnum.Uninitialised", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_RulesTypeEnum_UniversalValidation
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RulesTypeEnum.UniversalValidation", _resourceCulture);
            }
        }

        /// <summary>
        /// This is the last entry of the RulesTypeEnum group. Its key segment,
        /// WorkProviderValidation, is used exactly as written, with no splitting or other
        /// processing.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RulesTypeEnum_WorkProviderValidation
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RulesTypeEnum.WorkProviderValidation", _resourceCulture);
            }
        }

        /// <summary>
        /// The SalvageActionEnum group has seven entries, from Circularise to Uninitialised. They
        /// are kept in alphabetical order of entry name.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SalvageActionEnum_Circularise
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SalvageActionEnum.Circularise", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SalvageActionEnum_InformationOnly
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SalvageActionEnum.InformationOnly", _resourceCulture);
            }
        }

        /// <summary>
        /// MoveAndCircularise is a key of its own. Its text is not made by joining the MoveVehicle
        /// and Circularise labels, so each of the three needs its own value in every culture.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SalvageActionEnum_MoveAndCircularise
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SalvageActionEnum.MoveAndCircularise", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SalvageActionEnum_MoveVehicle
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SalvageActionEnum.MoveVehicle", _resourceCulture);
            }
        }

        /// <summary>
        /// OwnerRetains follows the same pattern as the rest of the group: the property suffix
        /// "SalvageActionEnum_OwnerRetains" comes from the key suffix
        /// "SalvageActionEnum.OwnerRetains".
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SalvageActionEnum_OwnerRetains
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SalvageActionEnum.OwnerRetains", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SalvageActionEnum_Target
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SalvageActionEnum.Target", _resourceCulture);
            }
        }

        /// <summary>
        /// This is the group's last entry. Uninitialised sorts after Target, so the alphabetical
        /// order of the group holds.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SalvageActionEnum_Uninitialised
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SalvageActionEnum.Uninitialised", _resourceCulture);
            }
        }

        /// <summary>
        /// The SalvageCategoryEnum group has eight entries, from Breaker to Uninitialised, in
        /// alphabetical order.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_Breaker
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SalvageCategoryEnum.Breaker", _resourceCulture);
            }
        }

        /// <summary>
        /// The abbreviation "TLoss" appears unchanged in both key and name. Only dots are ever
        /// swapped, so abbreviations inside a segment stay as they are.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_RepairableConstructiveTLoss
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SalvageCategoryEnum.RepairableConstructiveTLoss", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_RepairableTLoss
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SalvageCategoryEnum.RepairableTLoss", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_Scrap
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SalvageCategoryEnum.Scrap", _resourceCulture);
            }
        }

        /// <summary>
        /// StolenNotRecovered and StolenRecovered are separate exact keys. The manager does no
        /// prefix or partial matching, so neither can stand in for the other.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_StolenNotRecovered
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SalvageCategoryEnum.StolenNotRecovered", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_StolenRecovered
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SalvageCategoryEnum.StolenRecovered", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_TotalLossDenotedByRepairer
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SalvageCategoryEnum.TotalLossDenotedByRepairer", _resourceCulture);
            }
        }

        /// <summary>
        /// Like the other Uninitialised entries, this one is looked up under its own group's key,
        /// and its text may differ from theirs.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_Uninitialised
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SalvageCategoryEnum.Uninitialised", _resourceCulture);
            }
        }

        /// <summary>
        /// The SellingVehicleEnum group has four entries: NotReadyToSell, ReadyToSell, TBA and
        /// Uninitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SellingVehicleEnum_NotReadyToSell
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SellingVehicleEnum.NotReadyToSell", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SellingVehicleEnum_ReadyToSell
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SellingVehicleEnum.ReadyToSell", _resourceCulture);
            }
        }

        /// <summary>
        /// This TBA key is separate from the TBA keys in the RepairsAuthorisedEnum and
        /// TotalLossEnum groups. One shared translation would have to be entered three times.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SellingVehicleEnum_TBA
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SellingVehicleEnum.TBA", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SellingVehicleEnum_Uninitialised
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SellingVehicleEnum.Uninitialised", _resourceCulture);
            }
        }

        /// <summary>
        /// The ServiceType group has three entries. Its key segment is "ServiceType", without the
        /// "Enum" ending most other groups use, so a key made by adding "Enum" to the group name
        /// would not be found.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ServiceType_Receive
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ServiceType.Receive", _resourceCulture);
            }
        }

        /// <summary>
        /// Send and Receive are separate lookups. Nothing here pairs them or ties one's text to the
        /// other's.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ServiceType_Send
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ServiceType.Send", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_ServiceType_Uninitialised
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.ServiceType.Uninitialised", _resourceCulture);
            }
        }

        /// <summary>
        /// The SettlementModeEnum group has four entries. It has Unknown rather than Uninitialised,
        /// so code expecting an Uninitialised label for this group would find no such property.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SettlementModeEnum_CashLoss
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SettlementModeEnum.CashLoss", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SettlementModeEnum_RepairBasis
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SettlementModeEnum.RepairBasis", _resourceCulture);
            }
        }

        /// <summary>
        /// This TotalLoss key belongs to SettlementModeEnum. It is unrelated to the keys of the
        /// later TotalLossEnum group, even though the words are the same.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SettlementModeEnum_TotalLoss
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SettlementModeEnum.TotalLoss", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SettlementModeEnum_Unknown
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SettlementModeEnum.Unknown", _resourceCulture);
            }
        }

        /// <summary>
        /// The SiteIdStatusEnum group is the second largest, with twenty-one entries starting at
        /// All. Only the first entry and those from DefaulterUser onward are in alphabetical order.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_All
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.All", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_ZendarexEnterpriseUser
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.ZendarexEnterpriseUser", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_GalvoVanUser
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.GalvoVanUser", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_SoltarexReceiver
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.SoltarexReceiver", _resourceCulture);
            }
        }

        /// <summary>
        /// Entry names are used exactly as written. Only the dots between segments become
        /// underscores in property names; nothing inside a segment is changed.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_DefaulterUser
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.DefaulterUser", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_ExUser
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.ExUser", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_GraphicSystemUser
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.GraphicSystemUser", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_HistoricalProspectGraphics
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.HistoricalProspectGraphics", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_InsuranceBranch
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.InsuranceBranch", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_InternalUser
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.InternalUser", _resourceCulture);
            }
        }

        /// <summary>
        /// InternetUserCC and the next entry, InternetUserDD, differ only in their last two
        /// letters. A one-letter slip in either key would quietly fetch the wrong label or none.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_InternetUserCC
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.InternetUserCC", _resourceCulture);
            }
        }

        /// <summary>
        /// Uppercase letters at the end of a segment are kept in the property name, because the
        /// name-from-key rule touches only dots.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_InternetUserDD
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.InternetUserDD", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_NotInterested
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.NotInterested", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_PaperSystemUser
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.PaperSystemUser", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_ProspectGraphics
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.ProspectGraphics", _resourceCulture);
            }
        }

        /// <summary>
        /// ProspectGraphicsTrialling contains the whole earlier ProspectGraphics key as a prefix.
        /// Lookup is by exact key, so the two never get mixed up.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_ProspectGraphicsTrialling
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.ProspectGraphicsTrialling", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_Signed
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.Signed", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_SignedNotTrained
        {
            get
            {
                // SignedNotTrained and Signed are separate keys, so the shorter one's text is not
                // reused here.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.SignedNotTrained", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_TrainedOnly
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.TrainedOnly", _resourceCulture);
            }
        }

        /// <summary>
        /// This group has both Undefined and Unknown as separate entries, each with its own key and
        /// resource value.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_Undefined
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.Undefined", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_Unknown
        {
            get
            {
                // This is the last entry of the SiteIdStatusEnum group. Like the others, it reads
                // the resource afresh on every access rather than holding a copy.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SiteIdStatusEnum.Unknown", _resourceCulture);
            }
        }

        /// <summary>
        /// The StatisticsTypeEnum group has two entries, NewAssessmentCount and UserCount. Like
        /// every other getter in this class, these properties only return label text and compute no
        /// statistics.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_StatisticsTypeEnum_NewAssessmentCount
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.StatisticsTypeEnum.NewAssessmentCount", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_StatisticsTypeEnum_UserCount
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.StatisticsTypeEnum.UserCount", _resourceCulture);
            }
        }

        /// <summary>
        /// The SystemEnum group has nine entries, starting with AEMobile. Entries that begin with a
        /// shared prefix are grouped together, followed by ClaimsHandler and the two entries ending
        /// in System.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SystemEnum_AEMobile
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SystemEnum.AEMobile", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SystemEnum_ZendarexAudit2
        {
            get
            {
                // The digit at the end of this entry's segment is carried into the property name
                // unchanged. Digits and letters inside a segment are never rewritten.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SystemEnum.ZendarexAudit2", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SystemEnum_ZendarexEnterprise
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SystemEnum.ZendarexEnterprise", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SystemEnum_ZendarexFNOL
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SystemEnum.ZendarexFNOL", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SystemEnum_ZendarexInvoice
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SystemEnum.ZendarexInvoice", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SystemEnum_ZendarexSite
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SystemEnum.ZendarexSite", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SystemEnum_ClaimsHandler
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SystemEnum.ClaimsHandler", _resourceCulture);
            }
        }

        /// <summary>
        /// FakeDashboardSystem and FakeStatementSystem are looked up exactly like every other
        /// entry, with their own keys and no special handling.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SystemEnum_FakeDashboardSystem
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SystemEnum.FakeDashboardSystem", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SystemEnum_FakeStatementSystem
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SystemEnum.FakeStatementSystem", _resourceCulture);
            }
        }

        /// <summary>
        /// The SystemSettingEnum group has two entries. These getters return display text only;
        /// they do not read, check or apply any setting value.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SystemSettingEnum_ZendarexVINRegSearchOn
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SystemSettingEnum.ZendarexVINRegSearchOn", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_SystemSettingEnum_EnableCopyback
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.SystemSettingEnum.EnableCopyback", _resourceCulture);
            }
        }

        /// <summary>
        /// The TerminalIdStatusEnum group has twelve entries. Apart from the first, they run
        /// alphabetically from AuditCode to Unknown.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_ZendarexStatCode
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TerminalIdStatusEnum.ZendarexStatCode", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_AuditCode
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TerminalIdStatusEnum.AuditCode", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_AwaitingUpgrade
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TerminalIdStatusEnum.AwaitingUpgrade", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_Live
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TerminalIdStatusEnum.Live", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_Moved
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TerminalIdStatusEnum.Moved", _resourceCulture);
            }
        }

        /// <summary>
        /// NeverUsedCancelledOrder is the longest entry name in this group. It is still a single
        /// key segment, so its property suffix is simply
        /// "TerminalIdStatusEnum_NeverUsedCancelledOrder".
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_NeverUsedCancelledOrder
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TerminalIdStatusEnum.NeverUsedCancelledOrder", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_NotInUse
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TerminalIdStatusEnum.NotInUse", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_OnOrder
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TerminalIdStatusEnum.OnOrder", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_Stolen
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TerminalIdStatusEnum.Stolen", _resourceCulture);
            }
        }

        /// <summary>
        /// Suspended and Terminated are independent keys. Status order in this class does not
        /// suggest any order between the statuses themselves.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_Suspended
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TerminalIdStatusEnum.Suspended", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_Terminated
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TerminalIdStatusEnum.Terminated", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_Unknown
        {
            get
            {
                // Like the Unknown entries in other groups, this is a separate key, so each
                // group's Unknown label can be worded differently.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TerminalIdStatusEnum.Unknown", _resourceCulture);
            }
        }

        /// <summary>
        /// The TextTypeEnum group has three entries: Assessment, Comment and Uninitialised. The
        /// Assessment key here is separate from the ReportTypeEnum Assessment key.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TextTypeEnum_Assessment
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TextTypeEnum.Assessment", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TextTypeEnum_Comment
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TextTypeEnum.Comment", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TextTypeEnum_Uninitialised
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TextTypeEnum.Uninitialised", _resourceCulture);
            }
        }

        /// <summary>
        /// The TotalLossEnum group has four entries, from IsATotalLoss to Uninitialised, sorted
        /// alphabetically.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TotalLossEnum_IsATotalLoss
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TotalLossEnum.IsATotalLoss", _resourceCulture);
            }
        }

        /// <summary>
        /// MayBeATotalLoss and IsATotalLoss are separate exact keys. Capital letters in the middle,
        /// such as the lone "A", must match the resource entry exactly.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TotalLossEnum_MayBeATotalLoss
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TotalLossEnum.MayBeATotalLoss", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TotalLossEnum_TBA
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TotalLossEnum.TBA", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TotalLossEnum_Uninitialised
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TotalLossEnum.Uninitialised", _resourceCulture);
            }
        }

        /// <summary>
        /// TypeOfDamageEnum is the largest group, with twenty-seven entries. Most entry names join
        /// a cause (Accident, Fire, Flood, Storm, Theft) with a detail, but each whole name is one
        /// key segment and is never split when looked up.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentBodyshell
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.AccidentBodyshell", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentFront
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.AccidentFront", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentNearside
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.AccidentNearside", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentOffside
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.AccidentOffside", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentOverturned
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.AccidentOverturned", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentRear
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.AccidentRear", _resourceCulture);
            }
        }

        /// <summary>
        /// Fire entries follow the Accident entries because the group is sorted alphabetically.
        /// Sorting affects only where to find a property, not what it returns.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_FireBurnout
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.FireBurnout", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_FireElectrical
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.FireElectrical", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_FireInterior
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.FireInterior", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_FireMechanical
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.FireMechanical", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_FloodRiverFresh
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.FloodRiverFresh", _resourceCulture);
            }
        }

        /// <summary>
        /// FloodSeaSaline and FloodRiverFresh have different details after the same cause. Each
        /// needs its own resource value, since nothing is put together from parts.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_FloodSeaSaline
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.FloodSeaSaline", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_FloodSewage
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.FloodSewage", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormBodyshell
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.StormBodyshell", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormFront
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.StormFront", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormMechanical
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.StormMechanical", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormNearside
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.StormNearside", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormOffside
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.StormOffside", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormOverturned
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.StormOverturned", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormRear
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.StormRear", _resourceCulture);
            }
        }

        /// <summary>
        /// StormRoof appears only for the Storm cause. Each combination exists only where a key for
        /// it is listed, so the group does not have every cause with every detail.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormRoof
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.StormRoof", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_TheftPilfered
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.TheftPilfered", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_TheftRecovered
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.TheftRecovered", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_TheftStripped
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.TheftStripped", _resourceCulture);
            }
        }

        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_TheftVandalised
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.TheftVandalised", _resourceCulture);
            }
        }

        /// <summary>
        /// Uninitialised sorts before VandalisedBodyshell, which keeps the whole group in
        /// alphabetical order down to its last entry.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_Uninitialised
        {
            get
            {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.Uninitialised", _resourceCulture);
            }
        }

        /// <summary>
        /// VandalisedBodyshell is the last property in the class. Adding a new label means adding a
        /// matching resource entry and a property in this same pattern, with the name made from the
        /// key by swapping dots for underscores.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_VandalisedBodyshell
        {
            get
            {
                // As with every getter above, a key missing from the resources for all fallback
                // cultures makes this return null. Callers that show the text must handle that
                // case.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.TypeOfDamageEnum.VandalisedBodyshell", _resourceCulture);
            }
        }
    }
}
