/*
 * Bit flags for an upload, combined with OR; for example SendAssessment | SendAllImages is 0x0044.
 */
using System;

namespace Garvidor.Enterprise.Business
{
	[Flags]
	public enum AssessmentUploadOption
	{
		NoFlags						= 0x0001,
		RetainCheckoutLock			= 0x0002,
		SendAssessment				= 0x0004,
		Complete					= 0x0008,
		SendNoImages				= 0x0010,
		SendSelectedImages			= 0x0020,
		SendAllImages				= 0x0040,
		SendNoAttachments			= 0x0080,
		SendSelectedAttachments		= 0x0100,
		SendAllAttachments			= 0x0200,
		// options 045 names
		KeepParkedStatus			= 0x0400,
		CleanData					= 0x0800,
		SaveAssessment				= 0x1000,
		/// <summary>
		/// NoFlags is 0x0001, a real bit rather than zero, and UPLOAD shares that value.
		/// </summary>
		UPLOAD						= NoFlags
	}
}
