/*
 * Defines the sequence of steps for recalculating an assessment and saving the result.
 * ExecuteCalculation runs Initilize, OpenAssessment, BeforeCalculation, DoCalculation,
 * AfterCalculation and SaveNewAssessment in that order, and calls FinalizeExecution afterwards
 * even when a step throws. The calculation runs on OldAssessmentDocument. SaveNewAssessment then
 * copies that document's Calculation entries onto NewAssessmentDocument, which is the document
 * that gets uploaded. The new snapshot identifier and the serialized saved document are filled in
 * only when MustSaveAssessment is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Soltarex.Business;
using Garvidor.Soltarex.Entities;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural.LorsaFen;
using Garvidor.Enterprise.Architectural.WorkFlowNet;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Entities.Utilities;
using Garvidor.Enterprise.Features;
using Garvidor.Enterprise.Architectural.XmlCommands;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Enumerations;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Functionality;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Save;
using Garvidor.Enterprise.Business.CalcServices;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Batch;


namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Calculation
{
    /// <summary>
    /// A subclass must override OpenAssessment to set both documents, because Initilize clears them
    /// and every later step reads them.
    /// </summary>
    public class CalculationBase
    {

        protected AssessmentDocument OldAssessmentDocument;
        protected AssessmentDocument NewAssessmentDocument;

        public Guid SnapShotId;
        public Guid SessionId;

        /// <summary>
        /// Gets the new snapshot identifier.
        /// </summary>
        /// <value>The new snapshot identifier.</value>
        public Guid NewSnapshotId
        {
            get { return _newSnapshotId; }
        }
        /// <summary>
        /// Gets the document saved serialized.
        /// </summary>
        /// <value>The document saved serialized.</value>
        public String DocumentSavedSerialized
        {
            get { return _documentSavedSerialized; }
        }
        /// <summary>
        /// Loaded once per instance and kept across repeated ExecuteCalculation calls, while the
        /// documents are cleared on every call.
        /// </summary>
        private EntityList<ValidBlockCode> _validBlockCodes;
        /// <summary>
        /// Both backing fields are written only through the out arguments of the upload in
        /// SaveNewAssessment, so they keep Guid.Empty and null when no save happens.
        /// </summary>
        private Guid _newSnapshotId;
        private string _documentSavedSerialized;
        public bool MustSaveAssessment { get; set; }
        /// <summary>
        /// Gets or sets the parts sends to inpart.
        /// </summary>
        /// <value>The parts sends to inpart.</value>
        public List<ValidPart> PartsSendsToInpart
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the parts received from inpart.
        /// </summary>
        /// <value>The parts received from inpart.</value>
        public List<INP_ITEM> PartsReceivedFromInpart
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the old document.
        /// </summary>
        /// <value>The old document.</value>
        public AssessmentDocument OldDocument
        {
            get
            {
                return OldAssessmentDocument;
            }
        }
        /// <summary>
        /// Gets the new document.
        /// </summary>
        /// <value>The new document.</value>
        public AssessmentDocument NewDocument
        {
            get
            {
                return NewAssessmentDocument;
            }
        }

        /// <summary>
        /// Created in SaveNewAssessment only when MustSaveAssessment is true and null otherwise, so
        /// code that reads it, such as an AfterSave override, needs a completed save.
        /// </summary>
        internal InpartCalcSaveAssessment InpartSaveAssessment;

        public bool UpdateEstimatedDateArrive { get; set; }

        public DateTime NewEstimatedDateArrive { get; set; }


        /// <summary>
        /// Passed to the calculation service. When true, it also makes SaveNewAssessment copy the
        /// authorisation reason from the old document to the new one.
        /// </summary>
        public Boolean UseInpRuleQuoteFOFinalized = false;


        /// <summary>
        /// Used when the caller already holds a session. The protected constructor below leaves
        /// SessionId and SnapShotId for a subclass to set.
        /// </summary>
        public CalculationBase(Guid sessionId, Guid snapShotId)
        {
            SnapShotId = snapShotId;
            SessionId = sessionId;
        }

        protected CalculationBase()
        {
        }

        /// <summary>
        /// Runs at the start of every execution so that documents from a previous run are not
        /// reused.
        /// </summary>
        private void Initilize()
        {
            OldAssessmentDocument = null;
            NewAssessmentDocument = null;
            if (_validBlockCodes == null)
                LoadValidBlockCodes();
        }

        private void LoadValidBlockCodes() 
        {
            using (AEPersistence persistence = new AEPersistence(Guid.NewGuid()))
            {
                // Initilize runs before OpenAssessment, so this search uses a persistence on a
                // fresh Guid rather than SessionId, which a subclass may not have set yet.
                _validBlockCodes = (EntityList<ValidBlockCode>)persistence.Search(string.Empty, string.Empty, typeof(ValidBlockCode), new[] { "VBlockCode_SectRep" }, null, null, 0);
            }
        }

        public virtual bool ExecuteCalculation()
        {
            try
            {
                Initilize();

                OpenAssessment();

                BeforeCalculation();

                DoCalculation();

                AfterCalculation();

                SaveNewAssessment();

                return true;
            }
            catch (Exception ex)
            {
                // Any failure reaches the caller as a plain Exception whose message holds the
                // original message plus stack trace text. The original exception type and inner
                // exception are not kept.
                throw new Exception(ex.Message + " " + ex.StackTrace);
            }
            finally
            {
                // Runs after success and failure alike, for example to release a session that
                // OpenAssessment created.
                FinalizeExecution();
            }
        }


        protected virtual void OpenAssessment()
        {
        }
        protected virtual void BeforeCalculation()
        {
        }

        protected virtual void DoCalculation()
        {
            try
            {
                AxTrace.TraceInformation("DoCalculation");
                ServerCalculationService serverCalculationService = new ServerCalculationService
                                         {
                                             ValidBlockCodes = _validBlockCodes
                };
                // When no parts list was supplied, the service keeps its own value for
                // PartsSendsToInpart.
                if (PartsSendsToInpart != null)
                    serverCalculationService.PartsSendsToInpart = PartsSendsToInpart;

                serverCalculationService.UseInpRuleQuoteFOFinalized = UseInpRuleQuoteFOFinalized;

                AxTrace.TraceInformation("serverCalculationService.CalculateAssessment");
                // The old document is the one calculated, and its results stay in its Calculation
                // collection until SaveNewAssessment copies them across.
                serverCalculationService.CalculateAssessment(SessionId, SnapShotId, OldAssessmentDocument, null);

            }
            catch (Exception ex)
            {
                AxTrace.TraceException(ex);
                throw new Exception(ex.Message);
            }
        }

        protected virtual void AfterCalculation()
        {
        }
        protected virtual void SaveNewAssessment()
        {
            //Preciso pegar todos os calculation do OldAssessmentDocument e passa para o NewAssessmentDocument
            Assessment current = OldAssessmentDocument.Root;
            Assessment newDocument = (Assessment)NewAssessmentDocument.Root;
            // Clearing first means the new document ends up with exactly the old document's
            // calculations, in the same order, and none of its own.
            newDocument.DamageEstimate.Calculation.Clear();
            foreach (Garvidor.Enterprise.Entities.Calculation calc in current.DamageEstimate.Calculation)
            {
                newDocument.DamageEstimate.Calculation.Add(calc);

            }
            Guid status = Guid.Empty;
            if (current.WFDefinition != null)
                status = current.Authorisation.WFStatus.OBID;
            if (UseInpRuleQuoteFOFinalized)
                newDocument.Authorisation.AuthReason = current.Authorisation.AuthReason;
            // This flag is set on the new document whether or not the save branch below runs.
            newDocument.DamageEstimate.InpartCalc = true;

            if (MustSaveAssessment)
            {
                using (AEPersistence persistence = new AEPersistence(SessionId))
                {

                    persistence.OpenConnection();

                    InpartSaveAssessment = new InpartCalcSaveAssessment();
                    // The estimated arrival date is applied only here, just before upload, and
                    // only when saving is enabled.
                    if (UpdateEstimatedDateArrive)
                        ((Garvidor.Enterprise.Entities.Assessment) (NewAssessmentDocument.Root)).Claim.RepairUpdCompleteDate =
                            NewEstimatedDateArrive;
                    try
                    {
                        LockDetails lockDetails;
                        // Uploads the new document and writes the new snapshot identifier and the
                        // serialized document into the backing fields of NewSnapshotId and
                        // DocumentSavedSerialized.
                        InpartSaveAssessment.UploadAssessmentManualCommit(NewAssessmentDocument,
                                                                          AssessmentUploadType.UPLOAD, AssessmentUploadOption.UPLOAD,
                                                                          SessionId, SnapShotId, out _newSnapshotId,
                                                                          out _documentSavedSerialized, out lockDetails);
                    }
                    catch (Exception ex)
                    {
                        // Only the message text reaches the caller, not the original exception
                        // type.
                        throw new Exception(ex.Message);
                    }

                }

            }
        }


        protected virtual void FinalizeExecution()
        {
        }

        /// <summary>
        /// ExecuteCalculation does not call this hook, so any caller that needs it must run it
        /// after the save.
        /// </summary>
        protected virtual void AfterSave()
        {
        }


    }
}
