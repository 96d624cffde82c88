/*
 * Gathers every input one client report needs into public fields that callers can read and change.
 * Each public constructor chains down to the private one, filling any part it omits with null.
 * When a job is given, the private constructor also copies the job's TTS estimate and class
 * report. No constructor sets Definition, so callers assign it after construction.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Common.WebReports.Utils;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common.WebReports
{
    public class ClientReportsData
    {
        public JobItem Job;
        public AssessmentDocument Assessment;
        public MailDetails Mail;
        public MailDocument AdminMail;
        public MailDocument InstructionMail;
        public ReportDefinition Definition;
        public EntityDocument FirstAuthAssessment;
        public EntityDocument LastAuthAssessment;
        public DocumentEntity TTSEstimate;
        public string ClassReport;

        /// <summary>
        /// Starts false; no code here changes it.
        /// </summary>
        public bool CreatedTempImages = false;

        private ClientReportsData(JobItem job, AssessmentDocument assessment, MailDetails mail, MailDocument adminMail, MailDocument instructionMail, EntityDocument firstAuthAssessment, EntityDocument lastAuthAssessment)
        {
            Job = job;
            Assessment = assessment;
            Mail = mail;
            AdminMail = adminMail;
            InstructionMail = instructionMail;
            FirstAuthAssessment = firstAuthAssessment;
            LastAuthAssessment = lastAuthAssessment;
            // A null job leaves TTSEstimate and ClassReport null instead of throwing.
            if (job != null)
            {
                TTSEstimate = job.TTSEstimate;
                ClassReport = job.ClassReport;
            }
        }

        /// <summary>
        /// Passes null for both authorised assessments, so no public constructor fills them;
        /// callers must assign those fields directly.
        /// </summary>
        public ClientReportsData(JobItem job, AssessmentDocument assessment, MailDetails mail, MailDocument adminMail, MailDocument instructionMail) :
            this(job, assessment, mail, adminMail, instructionMail, null, null)
        { }

        public ClientReportsData(JobItem job, AssessmentDocument assessment, MailDocument adminMail, MailDocument instructionMail) :
            this (job, assessment, null, adminMail, instructionMail)
        { }

        public ClientReportsData(JobItem job, AssessmentDocument assessment, MailDetails mail) :
            this(job, assessment, mail, null, null)
        { }

        public ClientReportsData(JobItem job, AssessmentDocument assessment) :
            this(job, assessment, null)
        { }

        /// <summary>
        /// Chains through the three-argument constructor with a null assessment, so Assessment,
        /// AdminMail and InstructionMail all end up null.
        /// </summary>
        public ClientReportsData(JobItem job, MailDetails mail) : 
            this(job, null, mail)
        { }
    }
}
