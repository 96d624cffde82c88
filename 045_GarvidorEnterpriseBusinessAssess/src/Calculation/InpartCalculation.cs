/*
 * Recalculates one stored assessment using the Inpart part lists supplied by the caller, then
 * saves it. OpenAssessment opens a data-service session for the company, loads the assessment as
 * NewAssessmentDocument and deep-copies it into OldAssessmentDocument, and the base class then
 * calculates the copy. After the calculation, SetOriginalPrice stamps the parts in
 * PartsSendsToInpart as sent, SetNewStatus undoes that for parts whose returned item has status
 * 11, 12 or a cancelled 2, and a report is written into the first calculation. The base
 * SaveNewAssessment then carries those calculations onto the loaded document and uploads it, and
 * FinalizeExecution deletes the session unless DeleteSesssion is false.
 * MarkInpartStatusOnAssessment and UnMarkInpartStatusOnAssessment work separately: each loads an
 * assessment in its insurer's own session and changes the parts that match by Inpart number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvidor.Architectural.WFAssignedTo.Core;
using Garvidor.Architectural.WFAssignedTo.Core.Functionality;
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
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Batch;
using INP_ITEM = Garvidor.Enterprise.Entities.INP_ITEM;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Logic;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Calculation
{
    public class InpartCalculation : CalculationBase
    {
        private readonly Guid _companyId;
        private readonly Guid _assessmentId;

        public bool DeleteSesssion { get; set; }

        /// <summary>
        /// SessionId is not set here because OpenAssessment creates it. By default the assessment
        /// is saved, the session is deleted, and the estimated arrival date is left alone.
        /// </summary>
        public InpartCalculation(Guid snapShotId, Guid companyId, Guid assessmentId)
        {
            SnapShotId = snapShotId;
            _companyId = companyId;
            _assessmentId = assessmentId;
            MustSaveAssessment = true;
            DeleteSesssion = true;
            UpdateEstimatedDateArrive = false;
        }

        protected override void OpenAssessment()
        {
            AxTrace.TraceInformation("OpenAssessment");
            LogonData logonData;
            // SessionId is filled through the out argument, so FinalizeExecution later deletes the
            // session created here.
            var result = UserServices.CreateDataServiceSession(_companyId, out SessionId, out logonData);
            // If the session cannot be created, nothing is loaded and both documents stay null
            // from Initilize. No exception is raised at this point.
            if (result == ReturnCode.Success && SessionId != Guid.Empty)
            {
                using (AEPersistence persistence = new AEPersistence(SessionId))
                {
                    persistence.OpenConnection();
                    try
                    {
                        AxTrace.TraceInformation("NewAssessmentDocument");
                        NewAssessmentDocument = Garvidor.Enterprise.Architectural.DocumentCommands.GetAssessment(
                            _assessmentId, persistence);
                        // The copy becomes the working document that receives the calculation and
                        // the part edits, while the loaded document is kept as the one to upload.
                        OldAssessmentDocument = new AssessmentDocument();
                        OldAssessmentDocument.DeepCopyFrom(NewAssessmentDocument);
                    }
                    catch (Exception ex)
                    {
                        AxTrace.TraceException(ex);
                        throw new Exception(ex.Message + " " + ex.StackTrace);
                    }
                    finally
                    {
                        // The connection is closed before the calculation runs, and later steps
                        // create their own persistence objects.
                        persistence.CloseConnection();
                    }

                }

            }
        }

        /// <summary>
        /// Sets the Inpart flag on the working copy before it is calculated. SaveNewAssessment sets
        /// the same flag on the uploaded document.
        /// </summary>
        protected override void BeforeCalculation()
        {
            ((Garvidor.Enterprise.Entities.Assessment)(OldAssessmentDocument.Root)).DamageEstimate.InpartCalc = true;
        }

      	/// <summary>
      	/// Runs from the base class's finally block, so the session is removed even when a step
      	/// failed. Set DeleteSesssion to false to keep SessionId usable for later calls such as
      	/// AfterSave.
      	/// </summary>
      	protected override void FinalizeExecution()
        {
            //cancelar sessao
            if (DeleteSesssion)
                UserServices.DeleteActiveSession(SessionId);
        }

      	protected override void AfterCalculation()
      	{
            AxTrace.TraceInformation("AfterCalculation");

            // The order matters: SetNewStatus runs second, so a part found in both lists ends with
            // IsInpart false and the received status.
            SetOriginalPrice();
            SetNewStatus();

            using (AEPersistence persistence = new AEPersistence(SessionId))
            {
                AxTrace.TraceInformation("clientReports");
                var clientReports = new Garvidor.Enterprise.Business.ServerReports.GenerateReportBase();
                AxTrace.TraceInformation("clientReports.GenerateFullReportOnBytes");
                // The report is built from the working copy after the part updates above, so it
                // reflects them.
                var result = clientReports.GenerateReportOnBytes("MOBILEFULL",
                                                                    false,
                                                                    OldAssessmentDocument,
                                                                    persistence);
                // A null report is only traced. It is still written below, replacing any earlier
                // CompleteReport of the first calculation.
                if (result == null)
                {
                    AxTrace.TraceInformation("result == null");
                }
                ((Garvidor.Enterprise.Entities.Assessment)
                   (OldAssessmentDocument.Root)).DamageEstimate.Calculation[0].CompleteReport =
                    result;
            }
      	}

        /// <summary>
        /// Needs InpartSaveAssessment from a completed save and a live SessionId, because it
        /// searches through the save's persistence and resolves features by session.
        /// </summary>
        protected override void AfterSave()
        {
            AxTrace.TraceInformation("AfterSave");
            var assessment = (Assessment) NewAssessmentDocument.Root;
            var featuresByCompanyResolver = new FeaturesByCompanyResolver(SessionId);
            bool InpSend2TraceAfterReCalc = false;

            // The feature is looked up for the assessment's work provider. A missing feature or
            // empty CustomData leaves the switch false.
            FeaturesByCompany InpSend2TraceAfterReCalcFeature = featuresByCompanyResolver.GetFeature(assessment.WorkProvider.OBID, "InpSend2TraceAfterReCalc", true);
            if (InpSend2TraceAfterReCalcFeature != null && !String.IsNullOrEmpty(InpSend2TraceAfterReCalcFeature.CustomData))
            {
                // CustomData must parse as a Boolean, such as "true" or "False". Any other text
                // stops processing with a CalculationException that names the feature.
                if (!Boolean.TryParse(InpSend2TraceAfterReCalcFeature.CustomData, out InpSend2TraceAfterReCalc))
                {
                    throw new CalculationException(
                        String.Format(
                            "Unable to parse the CustomData value of the FeatureByCompany. OBID: '{0}', Code: {1}, Comments: {2}",
                            InpSend2TraceAfterReCalcFeature.OBID, InpSend2TraceAfterReCalcFeature.Features.Code,
                            InpSend2TraceAfterReCalcFeature.Features.Comments));
                }
            }

            if (InpSend2TraceAfterReCalc)
            {
                
            // The summary row is found by the assessment OBID, bound to the query as a byte array.
            var assessmentSummary =
                (EntityList<AssessmentSummary>)
                InpartSaveAssessment.Persistance.Search("ASSESSMENT_FK = :DocumentId", null, typeof (AssessmentSummary), new[] {"DocumentId"},
                                                        new object[] {((Assessment) NewAssessmentDocument.Root).OBID.ToByteArray()}, 0);
            bool _OriginalSendToTrace = false;
            // With no summary row, or a null SendToTrace, the original flag counts as false and no
            // trace update follows.
            if (assessmentSummary.Count>0)
            {
                if (!assessmentSummary[0].IsNull.SendToTrace)
                    _OriginalSendToTrace = assessmentSummary[0].SendToTrace;
            }


            // Without a workflow definition, the assessment must be authorised. With one, the
            // current event type code must be ATS or AUT.
            var condition = assessment.WFDefinition == null
                                ? (assessment.Authorisation.AuthorisationStatus ==
                                   AuthorisationStatusEnum.AUTHORISED)


                                : ((assessment.Events.EventType.Code == "ATS") ||
                                   (assessment.Events.EventType.Code == "AUT"));

                if (condition && _OriginalSendToTrace)
                {
                    // The trace status is updated only when both the authorisation test and the
                    // stored SendToTrace flag hold, and it goes through the same persistence the
                    // save used.
                    PackageWorkFlowNet.UpdatetracestatusForSup(assessment.OBID, 2,
                                                                   InpartSaveAssessment.Persistance);
                }
            }
    }


        /// <summary>
        /// For each part sent to Inpart, finds the first matching ValidPart in the working copy's
        /// first calculation and stamps it as sent.
        /// </summary>
        private void SetOriginalPrice()
        {
            if (PartsSendsToInpart == null)
                return;
            // Only Calculation[0] is searched, and ToList takes a snapshot of its parts for the
            // loops.
            var originalParts = OldAssessmentDocument.Root.DamageEstimate.
                Calculation[0].Part.ToList();

            foreach (var inpartPart in PartsSendsToInpart)
            {
                foreach (var originalPart in originalParts)
                {
                    if ((object)originalPart is ValidPart)
                    {
                        // In the FindPart call below, the sent part fills the originalPart
                        // parameter and the document part fills partToCompare.
                        var validPart = (ValidPart)(object)originalPart;
                        // comparar se o part do originalpart é igual ao do inputpart
                        if (FindPart(inpartPart, validPart))
                        {
                            // Null Inpart fields become 0, an empty string or false instead of
                            // being copied as null.
                            validPart.AmountBINP = inpartPart.IsNull.AmountBINP ? 0 : inpartPart.AmountBINP;
                            validPart.AmtIndicatorBINP = inpartPart.IsNull.AmtIndicatorBINP ? "" : inpartPart.AmtIndicatorBINP;
                            validPart.TotCode = inpartPart.IsNull.TotCode ? "" : inpartPart.TotCode;
                            validPart.UsedParts = !inpartPart.IsNull.UsedParts && inpartPart.UsedParts;
                            validPart.vipVehicle = !inpartPart.IsNull.vipVehicle && inpartPart.vipVehicle;
                            validPart.InpartGuidNumber = inpartPart.IsNull.InpartGuidNumber ? "" : inpartPart.InpartGuidNumber;
                            // Every newly sent part gets status 0 and the current UTC time as its
                            // send date.
                            validPart.InpartStatus = 0;
                            validPart.IsInpart = true;
                            validPart.SendDateToInpart = DateTime.UtcNow;
                            // Stops at the first match, so later document parts with the same key
                            // are left unchanged.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Finds the part.
        /// </summary>
        /// <param name="partToCompare">The part to compare.</param>
        /// <returns></returns>
        private bool FindPart(ValidPart originalPart, ValidPart partToCompare)
        {
            // Builds one key for each part and reports a match only when both keys are non-empty
            // and equal.
            String patPartKeyB = String.Empty;
            String patPartKeyA = String.Empty;
            // The branch depends on partToCompare, the document part. With GuideNumber 1000, the
            // two trimmed part numbers are compared directly.
            if (partToCompare.GuideNumber == 1000)
            {
                patPartKeyB = originalPart.PartNumber.Trim();
                patPartKeyA = partToCompare.PartNumber.Trim();
            }
            else
            {
                // Otherwise, the sent part's trimmed InpartGuidNumber is compared with a key
                // rebuilt from the document part and the assessment.
                patPartKeyB = originalPart.IsNull.InpartGuidNumber? String.Empty : originalPart.InpartGuidNumber.Trim();
                var sgn =
                    (partToCompare.IsNull.GroupSGN ? String.Empty : partToCompare.GroupSGN) +
                    (partToCompare.IsNull.FamilySGN ? String.Empty : partToCompare.FamilySGN) +
                    (partToCompare.IsNull.VariantSGN ? String.Empty : partToCompare.VariantSGN);
                // For example, ManufDatCode "AB", GuideNumber 12, group "G", family "F", variant
                // "V" and WAN "W9" give "AB12GFVW9". With no group, family or variant, the key is
                // "AB12W9".
                if (String.IsNullOrEmpty(sgn))
                    patPartKeyA = OldAssessmentDocument.Root.DamageEstimate.Model.ManufDatCode.Trim() + partToCompare.GuideNumber.ToString().Trim() + OldAssessmentDocument.Root.WAN.Trim();
                else
                patPartKeyA =OldAssessmentDocument.Root.DamageEstimate.Model.ManufDatCode.Trim() +                                    partToCompare.GuideNumber.ToString().Trim()
                                  + sgn.Trim() + OldAssessmentDocument.Root.WAN.Trim();

            }

            // Empty keys never match, so a sent part without an InpartGuidNumber cannot match in
            // the second branch.
            if (!String.IsNullOrEmpty(patPartKeyB) && !String.IsNullOrEmpty(patPartKeyA) && patPartKeyB == patPartKeyA)
                return true;
            return false;
        }

        private bool FindPart(INP_ITEM inpartpart, ValidPart partToCompare)
        {
            // An exact, case-sensitive comparison with no trimming, in which two null values also
            // count as equal.
            if (inpartpart.PartserialNumber == partToCompare.InpartGuidNumber)
                return true;
            return false;
        }


        /// <summary>
        /// Handles returned Inpart items. Only IdStatus 11 or 12, or 2 with Status
        /// AUD_QUOTATIONSTATUS_CANCELLED, changes a part, and every other item is ignored.
        /// </summary>
        private void SetNewStatus()
        {
            if (PartsReceivedFromInpart == null)
                return;
            var originalParts = OldAssessmentDocument.Root.DamageEstimate.
                Calculation[0].Part.ToList();

            foreach (var inpartPart in PartsReceivedFromInpart)
            {


                // Status is upper-cased and trimmed before the comparison, so "
                // aud_quotationstatus_cancelled " also matches.
                if (inpartPart.IdStatus == 11 || 
                    inpartPart.IdStatus == 12 ||
                    (
                    inpartPart.IdStatus == 2 &&
                     inpartPart.IsNull.Status == false &&
                     inpartPart.Status.ToUpper().Trim() == "AUD_QUOTATIONSTATUS_CANCELLED"
                    )
                   )
                {

                    foreach (var originalPart in originalParts)
                    {
                        if ((object) originalPart is ValidPart)
                        {
                            var validPart = (ValidPart)(object)originalPart;
                            // comparar se o part do originalpart é igual ao do inputpart
                            if (FindPart(inpartPart, validPart))
                            {
                                // The matched part takes the returned status and loses its Inpart
                                // flag.
                                validPart.InpartStatus = inpartPart.IdStatus;

                                // Its send date is then cleared by setting the value in the
                                // entity's attribute collection to null.
                                validPart.IsInpart = false;
                                ((Entity) validPart).Attributes["SendDateToInpart"].Value = null;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens its own session for the insurer that owns the assessment, separate from SessionId.
        /// It does nothing if that session cannot be created.
        /// </summary>
        public void MarkInpartStatusOnAssessment(Guid assessmentId, List<string> _itemsToAdd)
        {
            LogonData logonData;
            Guid _assessmentSessionId;
            CommonTools.AssessmentUtilities au = new CommonTools.AssessmentUtilities();
            Guid _insurerId = au.GetInsurerIDByAssessment(assessmentId);
            var result = UserServices.CreateDataServiceSession(_insurerId, out _assessmentSessionId, out logonData);
            if (result == ReturnCode.Success && _assessmentSessionId != Guid.Empty)
            {
                using (AEPersistence persistence = new AEPersistence(_assessmentSessionId))
                {
                    persistence.OpenConnection();
                    try
                    {
                        var _assessmentDocument= Garvidor.Enterprise.Architectural.DocumentCommands.GetAssessment(assessmentId, persistence);


                        // Only parts of the first calculation are considered.
                        var _parts = ((Garvidor.Enterprise.Entities.Assessment)(_assessmentDocument.Root)).DamageEstimate.Calculation[0].Part;

                        // Each item number marks at most the first part whose InpartGuidNumber
                        // equals it exactly. Numbers with no matching part are skipped, and a
                        // repeated number only marks the same part again.
                        foreach (var itemnumber in _itemsToAdd)
                        {
                            foreach (var part in _parts)
                            {
                                if (part is ValidPart)
                                {
                                    ValidPart _part = (ValidPart)part;

                                    if (!_part.IsNull.InpartGuidNumber)
                                    {
                                        if (_part.InpartGuidNumber == itemnumber)
                                        {
                                            _part.IsInpart = true;
                                            // AmountIndicator is set to "i" together with the
                                            // Inpart flag.
                                            _part.AmountIndicator = "i";
                                            break;
                                        }

                                    }
                                }
                            }
                        }

                        // The whole part list of the first calculation is passed to SaveList, not
                        // just the changed parts.
                        persistence.SaveList(_parts);

                    }
                    catch (Exception ex)
                    {

                        throw new Exception(ex.Message + " " + ex.StackTrace);
                    }
                    finally
                    {
                        persistence.CloseConnection();
                        // The session was created by this method, so it is deleted on every path,
                        // failures included.
                        UserServices.DeleteActiveSession(_assessmentSessionId);
                    }

                }

            }

        }

        /// <summary>
        /// Uses the same lookup as MarkInpartStatusOnAssessment, but clears each matched part
        /// directly in the database instead of through the loaded document.
        /// </summary>
        private void UnMarkInpartStatusOnAssessment(Guid assessmentId, List<string> _itemsToAdd)
        {
            LogonData logonData;
            Guid _assessmentSessionId;
            CommonTools.AssessmentUtilities au = new CommonTools.AssessmentUtilities();
            Guid _insurerId = au.GetInsurerIDByAssessment(assessmentId);
            var result = UserServices.CreateDataServiceSession(_insurerId, out _assessmentSessionId, out logonData);
            if (result == ReturnCode.Success && _assessmentSessionId != Guid.Empty)
            {
                using (AEPersistence persistence = new AEPersistence(_assessmentSessionId))
                {
                    persistence.OpenConnection();
                    try
                    {
                        var _assessmentDocument = Garvidor.Enterprise.Architectural.DocumentCommands.GetAssessment(assessmentId, persistence);


                        var _parts = ((Garvidor.Enterprise.Entities.Assessment)(_assessmentDocument.Root)).DamageEstimate.Calculation[0].Part;

                        foreach (var itemnumber in _itemsToAdd)
                        {
                            foreach (var part in _parts)
                            {
                                if (part is ValidPart)
                                {
                                    ValidPart _part = (ValidPart)part;

                                    if (!_part.IsNull.InpartGuidNumber)
                                    {
                                        if (_part.InpartGuidNumber == itemnumber)
                                        {                                           
                                            StringBuilder commandText = new StringBuilder();
                                            commandText.Append("UPDATE T_VALIDPART SET ");
                                            // Both columns are set to NULL here, whereas
                                            // SetNewStatus sets IsInpart to false.
                                            commandText.Append("ISINPART = NULL, SENDDATETOINPART = NULL");
                                            commandText.Append(" WHERE OBID = :partId");
                                            // The OBID is bound as a byte array, and the loaded
                                            // document itself is neither changed nor saved.
                                            persistence.ExecuteScalar(commandText.ToString(), new[] { "partId" }, new object[] { _part.OBID.ToByteArray() });
                                            break;
                                        }

                                    }
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {

                        throw new Exception(ex.Message + " " + ex.StackTrace);
                    }
                    finally
                    {
                        persistence.CloseConnection();
                    }

                }

            }

        }


        /// <summary>
        /// Clears AmountIndicator on first-calculation parts whose stored InpartStatus is 11, 12,
        /// or 2 with description AUD_QUOTATIONSTATUS_CANCELLED, the same statuses SetNewStatus acts
        /// on.
        /// </summary>
        private void RemoveAmountIndicator(Garvidor.Enterprise.Entities.Assessment assessment)
        {
            if (assessment != null)
            {
                // Returns without change for a null assessment, a missing damage estimate or
                // calculation list, or an empty calculation list.
                if (assessment.DamageEstimate != null && assessment.DamageEstimate.Calculation != null && assessment.DamageEstimate.Calculation.Count > 0)
                {

                    var parts = assessment.DamageEstimate.Calculation[0].Part;
                    if (parts.Any())
                    {
                        for (var i = 0; i < parts.Count; i++)
                        {
                            if (parts[i] is ValidPart)
                            {
                                ValidPart validPart = (ValidPart)parts[i];
                                // A null InpartStatus never qualifies, and the description is
                                // compared upper-cased and trimmed.
                                if (!validPart.IsNull.InpartStatus && (validPart.InpartStatus == 11 || validPart.InpartStatus == 12 ||
                                    ((validPart.InpartStatus == 2) && !validPart.IsNull.InpartStatusDsc &&
                                     validPart.InpartStatusDsc.ToUpper().Trim() == "AUD_QUOTATIONSTATUS_CANCELLED")))
                                    validPart.AmountIndicator = null;
                            }


                        }

                    }


                }
            }
        }

    }
}
