/*
 * Runs the database steps of saving an assessment. ValidateItCouldSave calls the
 * WorkFlowSaverPackage.ValidateBlockSave procedure to check version and exclusive access and to
 * obtain a branch id. CreateSnapshot closes the open snapshots of the old branch, inserts a new
 * open snapshot for the saved document's branch, deletes the old branch's summary rows, and saves
 * a fresh summary built by CreateSnapshotSummary. UnlockSave calls WorkFlowSaverPackage.UnlockSave
 * for the assessment. Each public method catches only WorkFlowSaverException, adds company,
 * company id, WAN and stack trace to its Data, and rethrows it wrapped in a new
 * WorkFlowSaverException. Every other exception passes through unchanged.
 */
using System;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Oracle.DataAccess.Client;
using System.Data;
using Garvidor.Common;
using Garvidor.Common.Persistence;

namespace WorkFlowSaver.Utils
{
    public class Utilities
    {

        /// <summary>
        /// This method do the validation of version and exclusive access to save the assessment. It also gives the new branch id to save the assessment
        /// </summary>
        /// <param name="persistance"></param>
        /// <param name="assesmentToSave"></param>
        /// <param name="newBranchId"></param>
        /// <returns></returns>
        public bool ValidateItCouldSave(AEPersistence persistance, Assessment assesmentToSave, int branchId, out int newBranchId)
        {
            bool returnValue = false;
            int result = 0;

            try
            {
                // The persistence must be an OraclePersistence; any other subtype makes the cast
                // throw InvalidCastException, which the catch below does not handle.
                OracleCommand cmd = new OracleCommand("WorkFlowSaverPackage.ValidateBlockSave", ((OraclePersistence)persistance).OpenConnection().OracleConnection);
                try
                {
                cmd.CommandType = CommandType.StoredProcedure;

                // ODP.NET binds parameters by position by default, so the order of these Add calls
                // has to match the procedure's signature.
                OracleParameter T = cmd.Parameters.Add(new OracleParameter("inASSESSMENT_FK", OracleDbType.Raw));
                // The assessment's Guid OBID is passed as its byte array to fill the RAW
                // parameter.
                T.Value = assesmentToSave.OBID.ToByteArray();
                OracleParameter c1 = cmd.Parameters.Add(new OracleParameter("inWAN", OracleDbType.Decimal));
                c1.Value = assesmentToSave.WAN;
                OracleParameter c2 = cmd.Parameters.Add(new OracleParameter("inBranchId", OracleDbType.Int32));
                c2.Value = branchId;
                OracleParameter c3 = cmd.Parameters.Add(new OracleParameter("outBranchId", OracleDbType.Int32));
                c3.Size = 22;
                c3.Direction = ParameterDirection.Output;
                OracleParameter result2 = cmd.Parameters.Add(new OracleParameter("outError", OracleDbType.Int32));
                result2.Size = 22;
                result2.Direction = ParameterDirection.Output;

                // Executa a procedure
                cmd.ExecuteNonQuery();

                // Both outputs are read through their string form and converted to int;
                // newBranchId is assigned before the result code is examined.
                newBranchId = Convert.ToInt32((c3.Value.ToString()));
                result = Convert.ToInt32((result2.Value.ToString()));

                // Code 0 returns true. Codes 1 and 2 throw WorkFlowSaverException, which the catch
                // below enriches and wraps. Any other code returns false, with newBranchId already
                // set.
                switch (result)
                {
                    case 0: //OK
                        returnValue = true;
                        break;
                    case 1: //Exclusive Access
                        throw new WorkFlowSaverException("Assessment is on save by other process");
                    case 2: //Version does not match
                        throw new WorkFlowSaverException("Assessment is not the same version");
                }
                }
                finally
                {
                    // Parameters and the command are disposed whether the procedure succeeded or
                    // threw.
                    foreach (OracleParameter p in cmd.Parameters)
                        p.Dispose();
                    cmd.Dispose();
                }
            }
            catch (WorkFlowSaverException wfse)
            {
                // Context keys go into the caught exception's Data, and that exception becomes the
                // inner cause of the one rethrown.
                wfse.Data.Add("ERRORCODE", "");
                wfse.Data.Add("Company", assesmentToSave.Owner.Description);
                wfse.Data.Add("CompanyId", DataConversions.ConvertGuidToOracleRaw(assesmentToSave.Owner.OBID));
                wfse.Data.Add("Wan", assesmentToSave.WAN);
                wfse.Data.Add("Utilities.ValidateBlockSave", wfse.StackTrace);
                throw new WorkFlowSaverException(wfse);
            }

            return returnValue;
        }

        /// <summary>
        /// This metod creates the snapshot to save the assessment
        /// </summary>
        /// <param name="assessmentId"></param>
        /// <param name="oldBranchId"></param>
        /// <param name="hasCriticalChange"></param>
        /// <param name="documentSaved"></param>
        /// <param name="inPersistence"></param>
        /// <returns></returns>
        public Guid CreateSnapshot(Guid assessmentId, int oldBranchId, bool hasCriticalChange, EntityDocument documentSaved, string jsonAssessment, OraclePersistence inPersistence)
        {
           Guid snapshotId = Guid.Empty; 
            try
            {
                // Selects the snapshots of this document and branch that are still open, marked by
                // DVS equal to the 9999-12-31 23:59:59.999999 timestamp.
                string sql = "DocumentId = :DocID and Branchid = :BranchId and DVS = TO_TIMESTAMP('99991231235959999999','YYYYMMDDHH24MISSFF')";

                // The bind names DocID and BranchId take the assessment id and the old branch id,
                // so only the previous branch's open snapshots are closed.
                EntityList snapshots = inPersistence.Search(sql, null, typeof(AssessmentSnapshot), new string[2] { "DocID", "BranchId" }, new object[2] { assessmentId, oldBranchId }, 0);

                // One database timestamp serves both to close the old snapshots and as the new
                // snapshot's DVC, so the old period ends exactly where the new one starts.
                DateTime dataTime = inPersistence.DatabaseDateTime;

                    if (snapshots != null)
                    {
                        foreach (AssessmentSnapshot asstSnap in snapshots)
                        {
                            // Setting DVS to now closes each matching snapshot, so none of them
                            // matches the open-snapshot query any more.
                            asstSnap.DVS = dataTime;
                            inPersistence.SaveEntity(asstSnap);
                        }
                    }

                    AssessmentSnapshot module = new AssessmentSnapshot();
                    // The returned id is the new snapshot's OBID as read right after construction.
                    snapshotId = module.OBID;
                    module.DocumentId = assessmentId;
                    // The new snapshot's branch comes from the saved document's root, which can
                    // differ from oldBranchId.
                    module.BranchId = documentSaved.Root.OID.BranchID;
                    module.DocumentType = DocumentTypeEnum.Assessment;
                    module.Parked = false;
                    module.DVC = dataTime;
                    // 23:59:59.999 plus 9990 ticks of 100 ns gives 23:59:59.999999, the same open
                    // marker the query above searches for.
                    module.DVS = new System.DateTime(9999, 12, 31, 23, 59, 59, 999).AddTicks(9990);
                    module.CriticalChanges = hasCriticalChange;

                   inPersistence.SaveEntity(module);

                    // Summary rows are deleted for the old branch, so the next step leaves one
                    // summary for the new snapshot.
                    sql = "DELETE FROM SnapshotAssessmentSummary Where DocumentId = :DocID and BranchId = :BranchId";
                    inPersistence.ExecuteQuery(sql, new string[2] { "DocID", "BranchId" }, new object[2] { assessmentId, oldBranchId });

                  
                   // The summary is built from the new snapshot, so it takes that snapshot's OBID
                   // and branch.
                   CreateAndSaveSnapshotAssessmentSummary(module, documentSaved, jsonAssessment, inPersistence);

                    
            }
            catch (WorkFlowSaverException wfse)
            {
                wfse.Data.Add("ERRORCODE", "");
                // Context is read by casting the root to Assessment, which throws if the root is
                // of another type.
                wfse.Data.Add("Company", ((Assessment)documentSaved.Root).Owner.Description);
                wfse.Data.Add("CompanyId", DataConversions.ConvertGuidToOracleRaw(((Assessment)documentSaved.Root).Owner.OBID));
                wfse.Data.Add("Wan", ((Assessment)documentSaved.Root).WAN);
                wfse.Data.Add("Utilities.CreateSnapshot", wfse.StackTrace);
                throw new WorkFlowSaverException(wfse);
            }

            return snapshotId;
        }

        private static void CreateAndSaveSnapshotAssessmentSummary(AssessmentSnapshot snapshot, EntityDocument pendingDocument, string jsonAssessment,
            OraclePersistence persistence)
        {
            SnapshotAssessmentSummary snapshotAssessmentSummary = new SnapshotAssessmentSummary();
            CreateSnapshotSummary createSnapshotSummary = new CreateSnapshotSummary(snapshot, pendingDocument, jsonAssessment);
            // The summary returned by Create replaces the first instance and is stored with
            // SaveEntityGroup.
            snapshotAssessmentSummary = createSnapshotSummary.Create();
            persistence.SaveEntityGroup(snapshotAssessmentSummary);
        }

        /// <summary>
        /// this method does the Release of Exclusive Access
        /// </summary>
        /// <param name="persistance"></param>
        /// <param name="assesmentToSave"></param>
        /// <returns></returns>
        public bool UnlockSave(AEPersistence persistance, Assessment assesmentToSave)
        {
            bool returnValue = false;

            try
            {
                // Uses the same connection cast as ValidateItCouldSave and passes only the
                // assessment's OBID as RAW.
                OracleCommand cmd = new OracleCommand("WorkFlowSaverPackage.UnlockSave", ((OraclePersistence)persistance).OpenConnection().OracleConnection);
                try
                {
                cmd.CommandType = CommandType.StoredProcedure;

                // Os parametros passados para Oracle procedure precisam estar na sequencia correta
                OracleParameter T = cmd.Parameters.Add(new OracleParameter("inASSESSMENT_FK", OracleDbType.Raw));
                T.Value = assesmentToSave.OBID.ToByteArray();

                //Executa a procedure
                cmd.ExecuteNonQuery();
                // True means only that the procedure ran without raising an error; no output is
                // read back.
                returnValue = true;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            catch (WorkFlowSaverException wfse)
            {
                wfse.Data.Add("ERRORCODE", "");
                wfse.Data.Add("Company", assesmentToSave.Owner.Description);
                wfse.Data.Add("CompanyId", DataConversions.ConvertGuidToOracleRaw(assesmentToSave.Owner.OBID));
                wfse.Data.Add("Wan", assesmentToSave.WAN);
                wfse.Data.Add("Utilities.UnlockSave", wfse.StackTrace);
                throw new WorkFlowSaverException(wfse);
            }

            return returnValue;
        }

    }
}
