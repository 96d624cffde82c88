/*
 * Builds a report header with one associated content record from a ReportModel and passes it to
 * ReportUtilities.Save. The result code and sequence number come straight from that call, and
 * exceptions are traced and then rethrown.
 */
using System;
using Garvidor.Common;
using Garvidor.Enterprise.Entities;
using CommonTools;
using static Garvidor.Enterprise.Business.AssessmentServiceCommon;
using Garvidor.Enterprise.Common.WebReports.Models;

namespace Garvidor.Enterprise.Common.WebReports
{
    public class ReportServices
    {
        #region Save
        public ReturnCode Save(Guid sessionId, ReportModel model, out int sequenceNumber)
        {
            ReturnCode result = ReturnCode.OK;
            AxTrace.TraceEnter();

            ReturnCode innerResult = ReturnCode.BadParameters;
            // Stays -1 until ReportUtilities.Save assigns the sequence number.
            sequenceNumber = -1;

            try
            {

                // One timestamp is taken so that the header and its content carry the same
                // creation date.
                DateTime now = DateTime.Now;

                ReportHeader rh = new ReportHeader();
                // The header is tied to no assessment, since Guid.Empty is used as the assessment
                // key.
                rh.Assessment_FK = Guid.Empty;
                rh.Comments = model.Comments;
                rh.CreationDate = now;
                rh.OriginalFilename = model.FileName;

                // The content record is obtained through the header, which is how it reaches
                // ru.Save along with rh.
                ReportContent rc = rh.AddAssociated("ReportContent") as ReportContent;
                rc.CreationDate = now;
                rc.Data = model.Data;
                rc.ReportType = model.ReportType;
                ReportUtilities ru = new ReportUtilities();

                innerResult = ru.Save(sessionId, model.SnapshotId, rh, out sequenceNumber);
                result = innerResult;
            }
            catch (Exception ex)
            {
                AxTrace.TraceException(ex);
                result = ReturnCode.InternalError;
                // After tracing, the exception goes on to the caller, so this path produces no
                // return code.
                throw ex;
            }
            return result;
        }
        #endregion

    }
}
