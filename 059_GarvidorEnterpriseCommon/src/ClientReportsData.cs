/*
 * Holds everything one client report needs in public, writable fields. Every public constructor
 * chains down to the private one and passes null for any part it does not take.
 */
using Garvidor.Enterprise.Common.ReportClass.Utils;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Common
{
	public class ClientReportsData
	{
		public JobItem Job;
		public AssessmentDocument Assessment;
		public MailDetails Mail;
		public MailDocument AdminMail;
		public MailDocument InstructionMail;
		/// <summary>
		/// No constructor assigns this, so it stays null until a caller sets it.
		/// </summary>
		public ReportDefinition Definition;
		/// <summary>
		/// Every public constructor passes null for both authorised assessments, so callers must
		/// set them directly.
		/// </summary>
		public EntityDocument FirstAuthAssessment;
		public EntityDocument LastAuthAssessment;
		
		public DocumentEntity TTSEstimate;
		public string ClassReport;
		/// <summary>
		/// No constructor sets this; it starts false.
		/// </summary>
		public bool CreatedTempImages;

		/// <summary>
		/// TTSEstimate and ClassReport are read from the job once, here; a null job leaves both
		/// null.
		/// </summary>
		private ClientReportsData(JobItem job,  AssessmentDocument assessment, MailDetails mail, 
			MailDocument adminMail, MailDocument instructionMail, EntityDocument firstAuthAssessment, EntityDocument lastAuthAssessment)
		{
			Job = job;
			Assessment = assessment;
			Mail = mail;
			AdminMail = adminMail;
			InstructionMail = instructionMail;
			FirstAuthAssessment = firstAuthAssessment;
			LastAuthAssessment = lastAuthAssessment;
			
			if (job != null)
			{
				TTSEstimate = job.TTSEstimate;
				ClassReport = job.ClassReport;
			}
		}

		public ClientReportsData(JobItem job, AssessmentDocument assessment, MailDetails mail, MailDocument adminMail, 
			MailDocument instructionMail)
			: this(job, assessment, mail, adminMail, instructionMail, null, null)
		{
		}

		public ClientReportsData(JobItem job, AssessmentDocument assessment, MailDocument adminMail, 
			MailDocument instructionMail) 
			: this(job, assessment, null ,adminMail, instructionMail)
		{
		}		

		public ClientReportsData(JobItem job, AssessmentDocument assessment, MailDetails mail) 
			: this(job, assessment, mail ,null, null)
		{
		}

		public ClientReportsData(JobItem job, AssessmentDocument assessment) 
			: this(job, assessment, null)
		{
		}

		/// <summary>
		/// Assessment, AdminMail and InstructionMail are all null with this constructor.
		/// </summary>
		public ClientReportsData(JobItem job, MailDetails mail) 
			: this(job, null, mail)
		{
		}
	}
}
