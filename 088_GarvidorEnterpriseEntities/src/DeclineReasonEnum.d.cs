namespace Garvidor.Enterprise.Entities
{
	using System;

	/// <summary>
	/// Decline Reasons for Inspection
	/// </summary>
	[Serializable()]
	public enum DeclineReasonEnum
	{
		/// <summary>
		/// 
		/// </summary>
		Uninitialised=0,
		/// <summary>
		/// 
		/// </summary>
		WrongDocumentation=1,
		/// <summary>
		/// 
		/// </summary>
		InconsistentDocumentation=2,
		/// <summary>
		/// 
		/// </summary>
		InvalidDocumentation=3,
		/// <summary>
		/// 
		/// </summary>
		InconsistentImages=4,
		/// <summary>
		/// 
		/// </summary>
		DamagesMissing=5,
		/// <summary>
		/// 
		/// </summary>
		AdditionalDamage=6, 
		/// <summary>
		/// 
		/// </summary>
		InconsistentLabour=7,
		/// <summary>
		/// 
		/// </summary>
		WrongAmounts=8,
		/// <summary>
		/// 
		/// </summary>
		WrongAssessment=9,
		/// <summary>
		/// 
		/// </summary>
		EngineerUnavailable=10,
		/// <summary>
		/// 
		/// </summary>
		OutdatedDocumentation=11,
		/// <summary>
		/// 
		/// </summary>
		CompanyComplaint=12,
		/// <summary>
		/// 
		/// </summary>
		DrivingUnderTheInfluence=13,
		/// <summary>
		/// 
		/// </summary>
		InconsistantDescriptionNarrative=14,
		/// <summary>
		/// 
		/// </summary>
		ExistingDamagesAdditionalDamages=15,
		/// <summary>
		/// 
		/// </summary>
		FalseStatements=16,
		/// <summary>
		/// 
		/// </summary>
		WrongCaseNumber=17,
		/// <summary>
		/// 
		/// </summary>
		PhotoNotSubmitted=18,
		/// <summary>
		/// 
		/// </summary>
		InconsistantDamagesInPhotos=19,
		/// <summary>
		/// 
		/// </summary>
		Authorized=700,
		/// <summary>
		/// 
		/// </summary>
		EstimateDone=701,
		/// <summary>
		/// 
		/// </summary>
		Unrealized=705,
		/// <summary>
		/// 
		/// </summary>
		NoAgreement=708,
		/// <summary>
		/// 
		/// </summary>
		Cancel=709
	}
}
