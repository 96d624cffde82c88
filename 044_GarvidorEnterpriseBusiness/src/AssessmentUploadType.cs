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
		// the uploads 045 names: the kinds of estimate it saves, and its own create and save
		RegularEstimate		= 6,
		LiabilityEstimate	= 7,
		LiabilityWorkshopEstimate = 8,
		WorkshopEstimate	= 9,
		SalvageEstimate		= 10,
		AccessoriesDocument	= 11,
		UploadProgramAssessment = 12,
		Save				= 13,
		UPLOAD				= OnlineUpload,
		Create				= NewAssessment
	}
}
