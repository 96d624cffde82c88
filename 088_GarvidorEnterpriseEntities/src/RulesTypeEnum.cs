/*
 * Kinds of rule set, with zero left for an uninitialised value and many later names reused as
 * aliases of earlier numbers.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum RulesTypeEnum
	{
		Uninitialised = 0,
		DocumentExport = 1,
		ZendarexSource = 2,
		WorkProviderValidation = 3,
		ReportVisibility = 4,
		ClientActionAvailable = 5,
		UniversalValidation = 6,
		ImageExport = 7,
		CompanySpecificValidation = 8,
		WorkFlow = 9,
		AssessmentCreationFields = 10,
		HistoryCheckFields = 11,
		GalvoVan = 12,
		AuditCheck = 13,
		AuditWFRule = 14,
		AlneTiaValidation = 15,
		ValdeTia = 16,
		InpartSend = 17,
		VSCompareRule = 18,
        CustomGalvoVanPHWS = 19,
        CustomGalvoVanPHFTP = 20,
        Central = 21,
        B4ChangeStatus = 22,
		BodyShopCompare = 23,
		/// <summary>
		/// Aliases share their target's number, so they compare equal to it and ToString on such a
		/// value may print either name.
		/// </summary>
		AG = GalvoVan,
		SendGalvoVanRule = GalvoVan,
		SendAuditRule = AuditCheck,
		SendGalvoVanAuditRule = AuditWFRule,
		NotifyFeedbackRule = ValdeTia,
		CompareRule = VSCompareRule,
		Image = ImageExport,
		/// <summary>
		/// Each RuleType name carries the number of the member it aliases; for example, RuleType12
		/// is GalvoVan, which is 12.
		/// </summary>
		RuleType12 = GalvoVan,
		RuleType13 = AuditCheck,
		RuleType16 = ValdeTia,
		RuleType18 = VSCompareRule,
        // the audit work-flow rules 045 applies first
        HighPriority = 24,
        // the authorisation-level rule sets 045 reads
        AuthorisationRule = 25
	}
}
