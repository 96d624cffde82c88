namespace Garvidor.Enterprise.Entities
{
	using System;

	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum ReportTypeEnum
	{
		Assessment = 0,
		Mail = 1,
		VersionCompare = 2,
		Image = 3,
		PrintInstruction = 4,
		CyriTorCalculation = 5,
		VersionedAssessment = 6,
		VersionedMail = 7,
		FinalCosting = 8,
		LocalExport = 9,
		CalmeZa = 10,
		GalvoVanPull = 11,
		Salvage = 12,
		Damage = 13,
		// the client report kinds 059 prints that no member above names
		CustomerInvoice = 14,
		AdministrationDocument = 15,
		AssessmentPrintoutWithClassReport = 16,
	}
}
