/*
 * Workflow flavour of the versioned save: every save requests a workflow status change. After a
 * successful save, either save path can point the assessment summary's ASSIGNEDTO_FK at a chosen
 * business role, inside the save transaction.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.DataServices;
using Garvidor.Enterprise.Database;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Save
{
    public class WorkFlowSaveAssessment : SaveNewVersionBase
    {
        #region Constructors
        /// <summary>
        /// Turning ChangeWfStatus on also enables report generation in
        /// DoUploadAssessmentManualCommit whenever a calculation exists. Reassignment starts off
        /// until HasNewAssign is set.
        /// </summary>
        public WorkFlowSaveAssessment() : base()
        {
            this.ChangeWfStatus = true;
            this._hasNewAssign = false;            
        }
        #endregion Constructors
       
        #region Properties
        /// <summary>
        /// Must be set to true, together with AssignTo, before the upload for the reassignment to
        /// happen.
        /// </summary>
        private bool _hasNewAssign;
        public bool HasNewAssign
        {
            get { return _hasNewAssign; }
            set { _hasNewAssign = value; }
        }

        /// <summary>
        /// When HasNewAssign is true, AssignTo is written as-is even if it is Guid.Empty.
        /// </summary>
        private Guid _assignTo;  //fk to AeeBusRole, contains aeeBusRoleId
        public Guid AssignTo
        {
            get { return _assignTo; }
            set { _assignTo = value; }
        }



        #endregion Properties
        

        /// <summary>
        /// Runs only on Success, so a lost lock or an invalid session never reassigns. The Guids
        /// are bound as byte arrays to match the key columns.
        /// </summary>
        public override void AfterUploadAssessment(ReturnCode srrRetVal, Guid newSnapshotId, Guid assessmentid, AEPersistence aePersist)
        {
            if (srrRetVal == ReturnCode.Success)  
            {
                //updated assigned to
                if (_hasNewAssign)
                {
                    string sql = @"UPDATE T_ASSESSMENTSUMMARY SET ASSIGNEDTO_FK = :assign WHERE ASSESSMENT_FK = :assessmentId";

                    aePersist.ExecuteQuery(sql, new string[] { "assign", "assessmentId" }, new object[] { _assignTo.ToByteArray(), assessmentid.ToByteArray() });
                }
            }
        }

        /// <summary>
        /// Same update for the workflow-saver paths. A SaveFailed result skips the reassignment.
        /// </summary>
        public override void NewAfterUploadAssessment(ReturnCode srrRetVal, Guid newSnapshotId, Guid assessmentid, AEPersistence aePersist)
        {
            if (srrRetVal == ReturnCode.Success)
            {
                //updated assigned to
                if (_hasNewAssign)
                {
                    string sql = @"UPDATE T_ASSESSMENTSUMMARY SET ASSIGNEDTO_FK = :assign WHERE ASSESSMENT_FK = :assessmentId";

                    aePersist.ExecuteQuery(sql, new string[] { "assign", "assessmentId" }, new object[] { _assignTo.ToByteArray(), assessmentid.ToByteArray() });
                }
            }
        }

        /// <summary>
        /// Same parked check as the base class's private UpdateParked: it acts only when the first
        /// snapshot with this VID is parked.
        /// </summary>
        private void UpdateParked(Guid newSnapshotId, AEPersistence aePersist)
        {
            // Update FlagParked
            EntityList<AssessmentSnapshot> snapshotList =
            (EntityList<AssessmentSnapshot>)aePersist.Search(
                        "VID=:obid"
                        , ""
                        , typeof(AssessmentSnapshot)
                        , new string[] { "obid" }
                        , new object[] { newSnapshotId.ToByteArray() }
                        , 0);

            if (snapshotList.Count > 0)
            {
                if (snapshotList[0].Parked)
                {
                    Garvidor.Enterprise.Architectural.DocumentCommands.UpdateParkedAssessment(newSnapshotId
                                                            , 0
                                                            , aePersist);
                }
            }
            // -----------------------
        }
    }
}
