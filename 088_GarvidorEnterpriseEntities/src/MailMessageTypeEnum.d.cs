/*
 * Mail message kinds numbered 0 to 21. The last four members are aliases that share values with
 * earlier members and add no new values.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

    [Serializable()]
	public enum MailMessageTypeEnum
	{
		Uninitialised = 0,
		
		Standard = 1,
		InterimAdvice = 2,
		SalvageNotification = 3,
		InstructionForm = 4,
		CourtesyCarForm = 5,
		AuthorisationMessage = 6,
		AuthorityNote = 7,
		SalvageInstruction = 8,
		EngineersSalvageMessage = 9,
		AdministrationMessage = 10,
		AIDAAssignment = 11,
		AIDARCA = 12,
		AIDAInvoice = 13,
		MailConfirmation = 14,
		AgreedCostsNote=15,
		AssessorResponse = 16,
		SupplementaryApproval = 17,
		SeverityAdvise = 18,
		// members the x-record mapper (068) uses
		AIDAReassessment = 19,
		// members the savers (036, 039, 041) use
		OutMail = 20,
		AdjusterReply = 21,
		// 042's mail types
		Instruction = InstructionForm,
		/// <summary>
		/// Instruction and requestForAssignment both equal InstructionForm (4), so turning 4 back
		/// into text may give any of the three names; compare values, not names.
		/// </summary>
		requestForAssignment = InstructionForm,
		adminMailMessage = AdministrationMessage,
		/// <summary>
		/// adminMailMessage equals AdministrationMessage (10), and sfrd equals
		/// SupplementaryApproval (17).
		/// </summary>
		sfrd = SupplementaryApproval
	}
}
