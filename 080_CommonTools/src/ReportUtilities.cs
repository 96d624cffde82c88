/*
 * Saves new report headers for an assessment identified by a snapshot, giving each one the next
 * sequence number. Save resolves the company session, checks the session and the snapshot, and
 * looks up the assessment key. It then numbers the new header from the assessment's existing
 * headers before committing. The AEPersistence object opened in Save is passed to the helpers, so
 * their searches share its connection.
 */
using System;
using System.Data;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;

namespace CommonTools
{
    /// <summary>
    /// This class provides some utility functions to handle report data.
    /// </summary>
    public class ReportUtilities
    {
        /// <summary>
        /// Counts the assessment's headers whose DeletionDate is null; a null search result counts
        /// as zero.
        /// </summary>
        private int CountNonDeletedReports(AEPersistence aePersist, Guid assessmentId)
        {
            int count = 0;
            // The filter is parameterised with the persistence layer's parameter character, and
            // the Guid is bound as its byte array.
            EntityList repeats = aePersist.Search(string.Format("ASSESSMENT_FK = {0}p_AssessmentId", aePersist.ParameterCharacter),
                                      null, typeof(ReportHeader), new string[] { "p_AssessmentId" }, new object[] { assessmentId.ToByteArray() }, 0);
            if (repeats != null)
            {
                foreach (ReportHeader repHead in repeats)
                {
                    if (repHead.IsNull.DeletionDate)
                        count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Deleted headers are included, so numbers held by deleted reports still count; with no
        /// headers the result is 0.
        /// </summary>
        private int GetHighestSequenceNumber(AEPersistence aePersist, Guid assessmentId)
        {
            int highest = 0;
            EntityList repeats = aePersist.Search(string.Format("ASSESSMENT_FK = {0}p_AssessmentId", aePersist.ParameterCharacter),
                                      null, typeof(ReportHeader), new string[] { "p_AssessmentId" }, new object[] { assessmentId.ToByteArray() }, 0);
            if (repeats != null)
            {
                foreach (ReportHeader repHead in repeats)
                {
                    if (repHead.SequenceNumber > highest)
                        highest = repHead.SequenceNumber;
                }
            }
            return highest;
        }

        /// <summary>
        /// Returns Successful only when the header is new, the session is valid, and the snapshot
        /// exists as an assessment that maps to a non-empty assessment id. Otherwise it returns
        /// Failed and sequenceNumber stays -1.
        /// </summary>
        public ReturnCode Save(Guid sessionId, Guid snapshotId, ReportHeader reportHeader, out int sequenceNumber)
        {
            ReturnCode rc = ReturnCode.Failed;
            sequenceNumber = -1;
            // Checked before any session lookup or connection is made.
            if (snapshotId.Equals(Guid.Empty))
                throw new Exception("snapshotId is empty");
            AssessmentUtilities au = new AssessmentUtilities(sessionId);
            Guid companySessionId = au.GetCompanySessionIdBySnapShotId(snapshotId);
            AeeBusRole roleValue;

            // Headers that are not new are not saved here, and the call returns Failed.
            if (reportHeader.PersistState == Entity.EntityState.New)
            {
                using (AEPersistence aePersist = new AEPersistence(companySessionId))
                {
                    aePersist.OpenConnection();
                    try
                    {
                        if (UserServices.IsSessionIdValid(companySessionId, out roleValue, aePersist))
                        {
                            if (DocumentCommands.DoesSnapshotIdExist(snapshotId, DocumentTypeEnum.Assessment, aePersist))
                            {
                                // Enlisting happens only once both checks pass, ahead of the save
                                // that Commit completes.
                                aePersist.Enlist(EnlistMethodEnum.Always);
                                OID docId = DocumentCommands.GetCompositeKeyForSnapshotId(snapshotId, aePersist);
                                Guid assessmentId = docId.OBID;
                                if (!assessmentId.Equals(Guid.Empty))
                                {
                                    reportHeader.Assessment_FK = assessmentId;
                                    // Numbers continue from the highest existing one: with headers
                                    // numbered 1, 2 and 4 the new header gets 5, and with none it
                                    // gets 1.
                                    sequenceNumber = GetHighestSequenceNumber(aePersist, assessmentId) + 1;
                                    reportHeader.SequenceNumber = sequenceNumber;
                                    aePersist.SaveEntityGroup(reportHeader);
                                    aePersist.Commit();
                                    rc = ReturnCode.Successful;
                                    // The event is logged only after Commit returns, with the new
                                    // sequence number as text.
                                    EventLogger.LogEvent(AeeEventTypeEnum.ReportSnapShotSaved, snapshotId, companySessionId, "Sequence Number", sequenceNumber.ToString());
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Exceptions are rethrown unchanged; the finally block still closes the
                        // connection.
                        throw;
                    }
                    finally
                    {
                        // Closes only a connection that is still open, before the using block
                        // disposes the persistence object.
                        if (aePersist.State != ConnectionState.Closed)
                            aePersist.CloseConnection();
                    }
                }
            }
            return rc;
        }
    }
}
