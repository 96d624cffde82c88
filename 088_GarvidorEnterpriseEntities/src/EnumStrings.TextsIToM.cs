/*
 * Provides localized display texts for enum members as static read-only string properties on the
 * partial EnumStrings class, one property per member. Each getter passes a fixed key to the
 * class's ResourceManager.GetString together with the shared _resourceCulture field, and returns
 * the result unchanged. The key is the enum's full type name, a dot, then the member name. The
 * property name is the same text with the separating dots written as underscores. Nothing is
 * cached here, so every read repeats the lookup and uses whatever culture the field holds at that
 * moment.
 */
namespace Garvidor.Enterprise.Entities 
{
	using System.Resources;

	public partial class EnumStrings
	{
		
		/// <summary>
		/// The key is the enum's full name, a dot, then H_LHFront. The underscore inside the member
		/// name is kept in the key. The underscores that join namespace, type and member in the
		/// property name stand for dots, so only those turn back into dots.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_H_LHFront
		{
			get
			{
				// Through System.Resources.ResourceManager, GetString(name, culture) looks in that
				// culture's resources first and then walks up its parent cultures to the neutral
				// resources. A key found at no level gives null rather than an exception, so code
				// that shows the text must allow for null. An exception comes only when no usable
				// resource set can be found at all.
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.H_LHFront", _resourceCulture);
			}
		}

		/// <summary>
		/// Trace: Garvidor_Enterprise_Entities_ImpactAreaEnum_I_Roof reads key
		/// "Garvidor.Enterprise.Entities.ImpactAreaEnum.I_Roof". The four joins became dots, and
		/// the I_ prefix stays exactly as the member is written.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_I_Roof
		{
			get
			{
				// _resourceCulture is read on every call, not captured once. Assigning another
				// culture to it therefore changes what the next read of any property here returns.
				// A null culture makes ResourceManager use the current thread's UI culture.
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.I_Roof", _resourceCulture);
			}
		}

		/// <summary>
		/// J_All is looked up like any single member. Nothing here combines the other impact-area
		/// texts, so the result is only what the resource entry for this one key holds.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_J_All
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.J_All", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_K_Mechanical
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.K_Mechanical", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_L_Underbody
		{
			get
			{
				// Every getter in this class has this same shape. The only part that differs from
				// one property to the next is the literal key string.
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.L_Underbody", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_M_Interior
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.M_Interior", _resourceCulture);
			}
		}

		/// <summary>
		/// N_Glass here and Glass under MaterialTypeEnum are separate keys because their enum
		/// segments differ. Editing or translating one resource entry leaves the other text
		/// untouched.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_N_Glass
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.N_Glass", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_O_NoDamage
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.O_NoDamage", _resourceCulture);
			}
		}

		/// <summary>
		/// Uninitialised is fetched like any other member. If the resources define a text for it,
		/// that text comes back; if not, the result is null.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_Uninitialised
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.ImpactAreaEnum.Uninitialised", _resourceCulture);
			}
		}

		/// <summary>
		/// Properties run in order of key compared without regard to case. For example,
		/// InvoiceUserTypeEnum comes before IOTReferenceEnum because n sorts before o once case is
		/// ignored. A new entry can be slotted in by its key, but the position has no effect on
		/// lookup.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_AccidentManager
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.AccidentManager", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_Assessor
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.Assessor", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_Broker
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.Broker", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_Buyer
		{
			get
			{
				// Each key names the enum type explicitly, so members that share a name across
				// enums never collide. A lookup can only ever return the entry for this enum's
				// member.
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.Buyer", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_Claimant
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.Claimant", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_Engineer
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.Engineer", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_FeePayer
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.FeePayer", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_FleetManager
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.FleetManager", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_Home
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.Home", _resourceCulture);
			}
		}

		/// <summary>
		/// Each property's name and its key string are written separately. When a property is
		/// copied to make another, both must be edited. If only the name is changed, the new
		/// property returns the old member's text; with Insured and Insurer differing by one
		/// letter, such a slip is easy to miss.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_Insured
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.Insured", _resourceCulture);
			}
		}

		/// <summary>
		/// Insurer also appears under InvoiceUserTypeEnum. The enum segment keeps the two keys
		/// distinct, so each culture can give them different texts.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_Insurer
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.Insurer", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_InvoiceTo
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.InvoiceTo", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_Office
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.Office", _resourceCulture);
			}
		}

		/// <summary>
		/// Owner is also a member of IOTReferenceEnum, and that copy uses its own key. Changing
		/// this entry does not change the other.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_Owner
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.Owner", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_Repairer
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.Repairer", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_SalvageAgent
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.SalvageAgent", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_SalvageLocation
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.SalvageLocation", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_ThirdParty
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.ThirdParty", _resourceCulture);
			}
		}

		/// <summary>
		/// Uninitialised sits between ThirdParty and UserDriver because of key order, not first in
		/// the group. Its place says nothing about the enum's numeric value.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_Uninitialised
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.Uninitialised", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_UserDriver
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.UserDriver", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_VehicleLocation
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.VehicleLocation", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_VehicleOperator
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InspectionSiteEnum.VehicleOperator", _resourceCulture);
			}
		}

		/// <summary>
		/// The InvoiceLogTypeEnum texts begin here. Each of the eight members has its own key under
		/// the same enum segment.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_InvoiceCancelled
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceLogTypeEnum.InvoiceCancelled", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_InvoiceCreated
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceLogTypeEnum.InvoiceCreated", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_InvoiceSeen
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceLogTypeEnum.InvoiceSeen", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_InvoiceUpdated
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceLogTypeEnum.InvoiceUpdated", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_Login
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceLogTypeEnum.Login", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_Logout
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceLogTypeEnum.Logout", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_PaymentRequested
		{
			get
			{
				// PaymentRequested exists both here under InvoiceLogTypeEnum and below under
				// InvoiceStatusEnum. These are two keys and two resource entries, and they may
				// hold different wording.
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceLogTypeEnum.PaymentRequested", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_PaymentStatusUpdated
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceLogTypeEnum.PaymentStatusUpdated", _resourceCulture);
			}
		}

		/// <summary>
		/// The order of the InvoiceStatusEnum properties follows key spelling (Paid, Payable,
		/// PaymentInProgress, PaymentRequested, Pending). It does not reflect the enum's numeric
		/// values or any order in which statuses occur.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_InvoiceStatusEnum_AwaitingAuthorisation
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceStatusEnum.AwaitingAuthorisation", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceStatusEnum_NotPayable
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceStatusEnum.NotPayable", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceStatusEnum_Paid
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceStatusEnum.Paid", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceStatusEnum_Payable
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceStatusEnum.Payable", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceStatusEnum_PaymentInProgress
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceStatusEnum.PaymentInProgress", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceStatusEnum_PaymentRequested
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceStatusEnum.PaymentRequested", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceStatusEnum_Pending
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceStatusEnum.Pending", _resourceCulture);
			}
		}

		/// <summary>
		/// The three InvoiceUserRoleEnum role keys and its Uninitialised key are looked up
		/// independently. Any of them may resolve while another returns null.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_InvoiceUserRoleEnum_Admin
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceUserRoleEnum.Admin", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceUserRoleEnum_ReadOnly
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceUserRoleEnum.ReadOnly", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceUserRoleEnum_ReadWrite
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceUserRoleEnum.ReadWrite", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceUserRoleEnum_Uninitialised
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceUserRoleEnum.Uninitialised", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceUserStatusEnum_Active
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceUserStatusEnum.Active", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceUserStatusEnum_Deleted
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceUserStatusEnum.Deleted", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceUserStatusEnum_Suspended
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceUserStatusEnum.Suspended", _resourceCulture);
			}
		}

		/// <summary>
		/// This enum has two members here, Insurer and Repairer. Both names also appear under
		/// InspectionSiteEnum but resolve through different keys.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_InvoiceUserTypeEnum_Insurer
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceUserTypeEnum.Insurer", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_InvoiceUserTypeEnum_Repairer
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.InvoiceUserTypeEnum.Repairer", _resourceCulture);
			}
		}

		/// <summary>
		/// The key keeps the casing IOTReferenceEnum exactly. ResourceManager matches names
		/// case-sensitively unless its IgnoreCase property is set, so the resource entry must use
		/// this same casing.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_IOTReferenceEnum_Insured
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.IOTReferenceEnum.Insured", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_IOTReferenceEnum_Owner
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.IOTReferenceEnum.Owner", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_IOTReferenceEnum_ThirdParty
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.IOTReferenceEnum.ThirdParty", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_IOTReferenceEnum_Uninitialised
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.IOTReferenceEnum.Uninitialised", _resourceCulture);
			}
		}

		/// <summary>
		/// Long member names go into the key verbatim, with no shortening. The key here is
		/// "Garvidor.Enterprise.Entities.KeyHolderEnum.HoldingGarageOrStorageCentre".
		/// </summary>
		public static string Garvidor_Enterprise_Entities_KeyHolderEnum_HoldingGarageOrStorageCentre
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.KeyHolderEnum.HoldingGarageOrStorageCentre", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_KeyHolderEnum_OnFile
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.KeyHolderEnum.OnFile", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_KeyHolderEnum_PolicyHolder
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.KeyHolderEnum.PolicyHolder", _resourceCulture);
			}
		}

		/// <summary>
		/// TBA is also a member of LiabilityCodeEnum. The two keys differ only in the enum segment,
		/// so each one resolves to its own entry.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_KeyHolderEnum_TBA
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.KeyHolderEnum.TBA", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_KeyHolderEnum_Uninitialised
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.KeyHolderEnum.Uninitialised", _resourceCulture);
			}
		}

		/// <summary>
		/// LabourTotalTypeEnum sorts before LabourTypeEnum because "to" comes before "ty".
		/// CorrosionProtection here and CorprotType under LabourTypeEnum are unrelated keys.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_LabourTotalTypeEnum_CorrosionProtection
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LabourTotalTypeEnum.CorrosionProtection", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LabourTotalTypeEnum_JobAllowance
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LabourTotalTypeEnum.JobAllowance", _resourceCulture);
			}
		}

		/// <summary>
		/// MET is used exactly as the member is written, giving the key
		/// "Garvidor.Enterprise.Entities.LabourTotalTypeEnum.MET". Upper-case letters must match
		/// the resource entry.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_LabourTotalTypeEnum_MET
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LabourTotalTypeEnum.MET", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LabourTotalTypeEnum_Paint
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LabourTotalTypeEnum.Paint", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LabourTotalTypeEnum_Panel
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LabourTotalTypeEnum.Panel", _resourceCulture);
			}
		}

		/// <summary>
		/// Total is a member key like the others. The returned text is fixed resource content, and
		/// no sum is computed here.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_LabourTotalTypeEnum_Total
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LabourTotalTypeEnum.Total", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LabourTypeEnum_CorprotType
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LabourTypeEnum.CorprotType", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LabourTypeEnum_Jig
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LabourTypeEnum.Jig", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LabourTypeEnum_MiscCost
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LabourTypeEnum.MiscCost", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LabourTypeEnum_MiscLabour
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LabourTypeEnum.MiscLabour", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LabourTypeEnum_Opinion
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LabourTypeEnum.Opinion", _resourceCulture);
			}
		}

		/// <summary>
		/// TTS, TTSBlend and TTSPaint are three whole keys. Lookup matches the full key, never a
		/// prefix, so a missing TTSBlend entry does not fall back to the TTS text.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_LabourTypeEnum_TTS
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LabourTypeEnum.TTS", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LabourTypeEnum_TTSBlend
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LabourTypeEnum.TTSBlend", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LabourTypeEnum_TTSPaint
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LabourTypeEnum.TTSPaint", _resourceCulture);
			}
		}

		/// <summary>
		/// The LiabilityCodeEnum group has four keys, including its own TBA and Uninitialised.
		/// Those two are separate from the same-named members of other enums.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_LiabilityCodeEnum_Fault
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LiabilityCodeEnum.Fault", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LiabilityCodeEnum_NonFault
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LiabilityCodeEnum.NonFault", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LiabilityCodeEnum_TBA
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LiabilityCodeEnum.TBA", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LiabilityCodeEnum_Uninitialised
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LiabilityCodeEnum.Uninitialised", _resourceCulture);
			}
		}

		/// <summary>
		/// The type segment LocalCache_LkpTypeEnum contains an underscore, so the key is
		/// "Garvidor.Enterprise.Entities.LocalCache_LkpTypeEnum.Colour". The property name would
		/// look identical if the key were "…LocalCache.LkpTypeEnum.Colour", so a key cannot be
		/// rebuilt from a property name by swapping every underscore for a dot.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_LocalCache_LkpTypeEnum_Colour
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LocalCache_LkpTypeEnum.Colour", _resourceCulture);
			}
		}

		/// <summary>
		/// The member InspectionSite of this lookup-type enum is distinct from the
		/// InspectionSiteEnum type above. Its key ends in ".InspectionSite", with no member of its
		/// own after it.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_LocalCache_LkpTypeEnum_InspectionSite
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LocalCache_LkpTypeEnum.InspectionSite", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LocalCache_LkpTypeEnum_Severity
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LocalCache_LkpTypeEnum.Severity", _resourceCulture);
			}
		}

		/// <summary>
		/// The LookupVehicleTypeEnum group has four keys, Car, Commercial, Motorbike and
		/// Uninitialised, each resolved on its own.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_LookupVehicleTypeEnum_Car
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LookupVehicleTypeEnum.Car", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LookupVehicleTypeEnum_Commercial
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LookupVehicleTypeEnum.Commercial", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LookupVehicleTypeEnum_Motorbike
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LookupVehicleTypeEnum.Motorbike", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_LookupVehicleTypeEnum_Uninitialised
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.LookupVehicleTypeEnum.Uninitialised", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MACELegacyCodeEnum_Uninitialised
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MACELegacyCodeEnum.Uninitialised", _resourceCulture);
			}
		}

		/// <summary>
		/// The member VMPaint_BaseCoatClear_Z8 holds two underscores of its own. The property name
		/// therefore has six underscores, of which only the first four stand for dots in the key.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_MACELegacyCodeEnum_VMPaint_BaseCoatClear_Z8
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MACELegacyCodeEnum.VMPaint_BaseCoatClear_Z8", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MACELegacyCodeEnum_VMPaint_TwoPackMetallic_Y4
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MACELegacyCodeEnum.VMPaint_TwoPackMetallic_Y4", _resourceCulture);
			}
		}

		/// <summary>
		/// As with the other two paint members, the trailing letter-and-digit part is just part of
		/// the member name. It goes into the key unchanged and is not interpreted here.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_MACELegacyCodeEnum_VMPaint_TwoPackStraight_Y2
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MACELegacyCodeEnum.VMPaint_TwoPackStraight_Y2", _resourceCulture);
			}
		}

		/// <summary>
		/// AdministrationMessage precedes AIDAAssignment because the order ignores case ("ad"
		/// before "ai"). An ordinal, case-sensitive order would put the upper-case AIDA keys first.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_AdministrationMessage
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailMessageTypeEnum.AdministrationMessage", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_AIDAAssignment
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailMessageTypeEnum.AIDAAssignment", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_AIDAInvoice
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailMessageTypeEnum.AIDAInvoice", _resourceCulture);
			}
		}

		/// <summary>
		/// AIDARCA is a single member name with no separator. Its key ends ".AIDARCA", and the
		/// resource entry must match it exactly, upper case included.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_AIDARCA
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailMessageTypeEnum.AIDARCA", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_AuthorisationMessage
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailMessageTypeEnum.AuthorisationMessage", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_AuthorityNote
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailMessageTypeEnum.AuthorityNote", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_CourtesyCarForm
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailMessageTypeEnum.CourtesyCarForm", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_EngineersSalvageMessage
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailMessageTypeEnum.EngineersSalvageMessage", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_InstructionForm
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailMessageTypeEnum.InstructionForm", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_InterimAdvice
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailMessageTypeEnum.InterimAdvice", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_MailConfirmation
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailMessageTypeEnum.MailConfirmation", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_SalvageInstruction
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailMessageTypeEnum.SalvageInstruction", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_SalvageNotification
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailMessageTypeEnum.SalvageNotification", _resourceCulture);
			}
		}

		/// <summary>
		/// Standard is an ordinary member key. No default text is substituted when its entry is
		/// absent; the caller simply receives null.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_Standard
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailMessageTypeEnum.Standard", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_Uninitialised
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailMessageTypeEnum.Uninitialised", _resourceCulture);
			}
		}

		/// <summary>
		/// MailStatusEnum texts start here. Like every group, each getter reads the shared culture
		/// field afresh, so all of them follow a change to that field together.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_MailStatusEnum_Completed
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailStatusEnum.Completed", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailStatusEnum_Partial
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailStatusEnum.Partial", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailStatusEnum_Printed
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailStatusEnum.Printed", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailStatusEnum_Received
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailStatusEnum.Received", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailStatusEnum_Transmitted
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailStatusEnum.Transmitted", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailStatusEnum_Unitialised
		{
			get
			{
				// The key text is passed exactly as written. A resource entry is found only if its
				// name matches this spelling character for character.
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailStatusEnum.Unitialised", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MailStatusEnum_Viewed
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MailStatusEnum.Viewed", _resourceCulture);
			}
		}

		/// <summary>
		/// The MaterialTypeEnum keys (Fibreglass, Glass, Metal, Plastic, Unknown) each resolve on
		/// their own. A missing entry for one does not affect the others.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_MaterialTypeEnum_Fibreglass
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MaterialTypeEnum.Fibreglass", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MaterialTypeEnum_Glass
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MaterialTypeEnum.Glass", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MaterialTypeEnum_Metal
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MaterialTypeEnum.Metal", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MaterialTypeEnum_Plastic
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MaterialTypeEnum.Plastic", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MaterialTypeEnum_Unknown
		{
			get
			{
				// Unknown is a real member with its own resource entry. Its text is therefore
				// distinguishable from a failed lookup, which yields null.
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MaterialTypeEnum.Unknown", _resourceCulture);
			}
		}

		/// <summary>
		/// The MessageTypeIdentifierEnum members are upper case, and the keys carry that casing,
		/// such as "…MessageTypeIdentifierEnum.ANY". A resource named with different casing is not
		/// found unless the manager ignores case.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_ANY
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MessageTypeIdentifierEnum.ANY", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_ASSESSMENT
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MessageTypeIdentifierEnum.ASSESSMENT", _resourceCulture);
			}
		}

		/// <summary>
		/// The underscore in INSTR_CONF belongs to the member, so the key ends ".INSTR_CONF". Only
		/// the four earlier underscores in the property name map to dots.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_INSTR_CONF
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MessageTypeIdentifierEnum.INSTR_CONF", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_INSTR_MAIL
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MessageTypeIdentifierEnum.INSTR_MAIL", _resourceCulture);
			}
		}

		public static string Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_PING
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MessageTypeIdentifierEnum.PING", _resourceCulture);
			}
		}

		/// <summary>
		/// REVERSE_QUOTE is the last key here. Like every property in the class, it returns the
		/// looked-up string, or null when no resource level defines it.
		/// </summary>
		public static string Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_REVERSE_QUOTE
		{
			get
			{
				return ResourceManager.GetString("Garvidor.Enterprise.Entities.MessageTypeIdentifierEnum.REVERSE_QUOTE", _resourceCulture);
			}
		}
	}
}
