/*
 * Fetches assessment data for a job from the assessment web service and turns the service's
 * compressed byte payloads into usable objects. Each method builds its own AssessmentAsm proxy and
 * calls one service operation keyed by the session id and the job's SnapshotId. It unpacks the out
 * buffer only when the call reports success and bytes came back. Document payloads go through
 * ConnectionManager.UncompressAndDeserialiseDocument, while tables and report HTML use
 * Compression.UncompressAndDeserialise directly. Most methods rewrap failures as
 * AssessmentHelperException, but GetReportAdditionalInfo returns the service's ReturnClass
 * instead.
 */
using System;
using System.Collections;
using System.Data;
using System.Configuration;
using System.Text;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common.Properties;
using Garvidor.Enterprise.Common.ReportClass.AssessmentService;
using Garvidor.Enterprise.Common.ReportClass.Utils;
using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using static Garvidor.Enterprise.Business.AssessmentServiceCommon;
using Garvidor.Enterprise.Business.VersionCompare;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Architectural.RulesWrappers;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Business.NoteManaging;
using Garvidor.Enterprise.Persistence;
using Garvidor.Enterprise.Persistence.Queries;
using Garvidor.Enterprise.Persistence.XmlPersistenceClasses;
using Garvidor.Enterprise.Common.Utilities;
using Garvidor.Enterprise.Common.DataAccess;
using Garvidor.Enterprise.Common;

using Garvidor.Persistence.OraclePersistence;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Garvidor.Common.Reporting.HTML2PDF;

namespace Garvidor.Enterprise.Common.ReportClass.JobManagement
{
    public class RemoteAssessmentManager : AssessmentManager
    {
        /// <summary>
        /// Returns null when the service reports failure or sends no bytes. Otherwise the payload
        /// is loaded as a VersionCompare_Assessment, so the caller gets that concrete type behind
        /// the EntityDocument reference.
        /// </summary>
        public EntityDocument GetFirstAuthorisedAssessment(Guid sessionId, JobItem job)
        {
            AssessmentAsm asmService = new AssessmentAsm();
            EntityDocument versionCompareAssessment = null;

            try
            {
                byte[] comportesedData = null;
                ReturnClass returnValue = asmService.GetFirstAuthorisedAssessment(sessionId, job.SnapshotId, out comportesedData);

                if (returnValue.IsOk && comportesedData != null)
                {
                   versionCompareAssessment = (VersionCompare_Assessment)ConnectionManager.UncompressAndDeserialiseDocument(typeof(VersionCompare_Assessment), comportesedData);
                }
            }
            catch (Exception exc)
            {
                // Any failure, including a decompression or load error, reaches the caller as an
                // AssessmentHelperException built from the caught exception.
                throw new AssessmentHelperException(exc);
            }

            return versionCompareAssessment;
        }

        /// <summary>
        /// Follows the same call pattern as GetFirstAuthorisedAssessment, but uses the service's
        /// last-authorised operation for the job's snapshot. Exceptions are wrapped the same way.
        /// </summary>
        public EntityDocument GetLastAuthorisedAssessment(Guid sessionId, JobItem job)
        {
            AssessmentAsm asmService = new AssessmentAsm();
            EntityDocument versionCompareAssessment = null;

            try
            {
                byte[] comportesedData = null;
                ReturnClass returnValue = asmService.GetLastAuthorisedAssessment(sessionId, job.SnapshotId, out comportesedData);

                if (returnValue.IsOk && comportesedData != null)
                {
                }
            }
            catch (Exception exc)
            {
                throw new AssessmentHelperException(exc);
            }

            return versionCompareAssessment;
        }

        /// <summary>
        /// Returns the service's who-added-parts table, or null when the call is not OK or returns
        /// no bytes. A payload that is not a DataTable makes the cast throw, and that error is then
        /// wrapped.
        /// </summary>
        public DataTable GetWhoAddedPartToAssesment(Guid sessionId, JobItem job)
        {
            AssessmentAsm asmService = new AssessmentAsm();
            DataTable uncomporessedTable = null;
            ReturnClass returnValue = null;

            try
            {
                byte[] comportesedData = null;
                returnValue = asmService.GetWhoAddedParts(sessionId, job.SnapshotId, out comportesedData);

                if (returnValue.IsOk && comportesedData != null)
                {
                    uncomporessedTable = (DataTable)Compression.UncompressAndDeserialise(comportesedData);
                }
            }
            catch (Exception exc)
            {
                throw new AssessmentHelperException(exc);
            }

            return uncomporessedTable;
        }


        /// <summary>
        /// Builds the additional-info report HTML for the job. This method has no try/catch, so
        /// service, decompression and culture errors propagate unwrapped.
        /// </summary>
        public ReturnClass GetReportAdditionalInfo(Guid sessionId, JobItem job, out string reportHTML, out int numVersions)
        {
            reportHTML = string.Empty;
            string res = string.Empty;
            numVersions = 0;
            ArrayList secodery = new ArrayList();
            AssessmentAsm asmService = new AssessmentAsm();

            StringBuilder resFile = new StringBuilder();
            byte[] comportesedData;

            ReturnClass r = asmService.GetReportAdditionalInfo(sessionId, job.SnapshotId, out comportesedData, out numVersions);

            if (comportesedData != null)
            {
                resFile.Append((string)Compression.UncompressAndDeserialise(comportesedData));
                res = resFile.ToString();

                // The !#C#! token becomes the currency symbol of the region behind the configured
                // culture; for example, CultureToUse "en-GB" gives region GB and "£". With no
                // setting the token is removed, and an unknown culture name makes the CultureInfo
                // constructor throw.
                String cultureName = ConfigurationManager.AppSettings["CultureToUse"];
                if (cultureName != null)
                {

                    System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(cultureName);
                    System.Globalization.RegionInfo regionInfo = new System.Globalization.RegionInfo(ci.LCID);
                    Console.WriteLine(regionInfo.CurrencySymbol);
                    reportHTML = res.Replace("!#C#!", regionInfo.CurrencySymbol);
                }
                else
                    reportHTML = res.Replace("!#C#!", "");

                // Line feeds are stripped and !#BLANK#! becomes a non-breaking space entity, so
                // the result is one line of HTML.
                reportHTML = reportHTML.Replace("\n", "");
                reportHTML = reportHTML.Replace("!#BLANK#!", "&nbsp;");
            }
            else
            {
                // With no payload, fewer than two versions means there is nothing to compare, so
                // the service result is overwritten as an exception with a user message. With two
                // or more versions, r is returned as the service sent it.
                if (numVersions < 2)
                {
                    r.ReturnMessage = "El reporte no puede ser generado, no existen versiones adicionales para comparar.";
                    r.Result = ReturnCode.Exception;
                }
            }

            return r;
        }

        /// <summary>
        /// Returns the offset the service reports for the session, or throws
        /// AssessmentHelperException if the call fails.
        /// </summary>
        public double GetDateTimeOffset(Guid sessionID)
        {
            double dateTimeOffset = 0;
            try
            {
                AssessmentAsm asmService = new AssessmentAsm();
                dateTimeOffset = asmService.GetDateTimeOffset(sessionID);
            }
            catch (Exception exc)
            {
                throw new AssessmentHelperException(exc);
            }
            return dateTimeOffset;
        }
    }
}
