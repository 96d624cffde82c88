/*
 * Permission kinds that mix implicit and explicit values. Each implicit member is one more than
 * the member before it, so values depend on declaration order.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum PermissionTypeEnum
	{
		/// <summary>
		/// 
		/// </summary>
        ManufacturerAssessments,
		MotorbikeAssessments,
		TTSAssessments,
		AdministerUsers,
		chLocalNotes,
		chRepairInformation,
		chAssessmentHistory,
		chImages,
		chMailDetails,
		aeHasAccess,
		chTotalLoss,
		chHasAccess,
		chFullReport,
		aeHasMobileAccess,
		aeHasLiteOnly,
		aeHasReverseQuote,
		aeHasZendarexSalvage,
		aeHasFenvivexMessaging,
		fnHasAccess,
		/// <summary>
		/// Invoice jumps to 100, so chImageComments after it is 101, not 19.
		/// </summary>
		Invoice = 100,
		chImageComments,
		smHasAccess = 20,
		/// <summary>
		/// auHasAccess fills 19, the slot after fnHasAccess at 18, and chCreateInstruction and
		/// MandMVal continue from chAssessmentAdmin as 27 and 28.
		/// </summary>
		auHasAccess = 19,
		smGloAttAc = 21,
		dbHasAccess = 22,
		stHasAccess = 23,
		ssHasAccess = 24,
		AppRepAcc = 25,
		chAssessmentAdmin = 26,
		chCreateInstruction,
		MandMVal,
		aeCanReassign = 29,
		abHasHistoryCheck = 200,
		aeReadOnly,
		aeRemoteAssessor,
		aeSupTypeUser,
		aeSupJrTypeUser,
		SendToInpart,
		RequestSupplement,
		ZendarexMonitor,
		Recolector,
		Buyer,
		/// <summary>
		/// Buyer reaches 209 implicitly, so amcHasAccess at 210 follows it with no gap or clash.
		/// </summary>
		amcHasAccess = 210,
		// the access permission 053's logon asks for beside the system licence
		Permission_OBI,
	}
}
