/*
 * Declares the serializable documents rooted at Assessment that the mail importers, savers and
 * senders load, copy and save: the assessment as it travels in a mail (and as it is packaged for
 * download), and the blank shell assessment that a mail saver keeps beside it (saved as an assessment, by the
 * assessment saver).
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[DocumentRoot(typeof(Assessment))]
	[Serializable]
	public class MailDocument : EntityDocument
	{
		public MailDocument()
			: base()
		{
		}
	}

	// The mail as 062 packages it for download: without its images and attachments.
	[DocumentRoot(typeof(Assessment))]
	[Serializable]
	public class Download_MailDocument : EntityDocument
	{
		public Download_MailDocument()
			: base()
		{
			AddSkippableAssociation(typeof(Assessment), "ZendarexImageHeader");
			AddSkippableAssociation(typeof(Assessment), "AttachmentHeader");
		}
	}

	[DocumentRoot(typeof(Assessment))]
	[Serializable]
	public class ShellAssessment_MailDocument : AssessmentDocument
	{
		public ShellAssessment_MailDocument()
			: base()
		{
		}
	}
}
