namespace Garvidor.Enterprise.Business
{
	/// <summary>
	/// AssessmentUploadType enumeration defines the values used to indicate 
	/// the source of a assessment being uploaded to the server
	/// </summary>
	public enum AssessmentUploadType
	{
		OnlineUpload		= 0,
		OfflineUpload		= 1,
		NewAssessment		= 2,
		CopiedAssessment	= 3, 
		ImportAssessment	= 4,
		// MigrateAssessment will include all types of assessment migration, this will include v1 - v2 migration and CRDT,CRDA migration
		MigrateAssessment	= 5,
		// the uploads 045 names: the kinds of estimate it saves; its own create and save upload a regular estimate
		RegularEstimate		= 6,
		LiabilityEstimate	= 7,
		LiabilityWorkshopEstimate = 8,
		WorkshopEstimate	= 9,
		SalvageEstimate		= 10,
		AccessoriesDocument	= 11,
		UploadProgramAssessment = RegularEstimate,
		Save				= RegularEstimate,
		UPLOAD				= OnlineUpload,
		Create				= NewAssessment
	}
}
