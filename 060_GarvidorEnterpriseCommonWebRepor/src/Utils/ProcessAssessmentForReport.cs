/*
 * Prepares an assessment document for a report by changing it in place. It adds report-only
 * attributes to the root assessment and, when configured, recalculates labour totals from the last
 * calculation. It tags each ID block code with a description and a report-section string taken
 * from database lists, and sets authorisation from a configured list of event codes.
 * GetAssessmentForReport stores the document in DocumentForReport, which every private step reads,
 * runs the steps in a fixed order, and returns the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Persistence.XmlPersistence;
using Garvidor.Common.Persistence;
using Garvidor.Common;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise;

namespace Garvidor.Enterprise.Common.WebReports.Utils
{
    public class ProcessAssessmentForReport
    {
        public AssessmentDocument DocumentForReport { get; set; }

        /// <summary>
        /// Attributes must be added first, because the later steps assign to them by name. If
        /// FillAdditionalDataForReport throws, the remaining steps do not run, and the attributes
        /// already added stay on the document.
        /// </summary>
        public AssessmentDocument GetAssessmentForReport(AssessmentDocument document)
        {
            DocumentForReport = document;
            AddAttributesForreport();
            FillAdditionalDataForReport();
            AddIdBlockCodeSections();
            WFDefinitionValues();
            return DocumentForReport;
        }

        /// <summary>
        /// Each attribute is added only when missing, so running this twice on one document does
        /// not add it again. ShowSundryParts is reset to "FALSE" on every call;
        /// FillAdditionalDataForReport may later set it to "TRUE".
        /// </summary>
        private void AddAttributesForreport()
        {
            if (!((Garvidor.Enterprise.Entities.Assessment)DocumentForReport.Root).Attributes.Contains("DocumentType"))
            {
                ((Garvidor.Enterprise.Entities.Assessment)DocumentForReport.Root).AddAttributeInfo("DocumentType", 60, typeof(string));
            }

            if (!((Garvidor.Enterprise.Entities.Assessment)DocumentForReport.Root).Attributes.Contains("TotalLabourAmt")) ((Garvidor.Enterprise.Entities.Assessment)DocumentForReport.Root).AddAttributeInfo("TotalLabourAmt", 12, typeof(Garvidor.Common.BaseEntities.Currency));
            if (!((Garvidor.Enterprise.Entities.Assessment)DocumentForReport.Root).Attributes.Contains("LabourPaintAmt")) ((Garvidor.Enterprise.Entities.Assessment)DocumentForReport.Root).AddAttributeInfo("LabourPaintAmt", 12, typeof(Garvidor.Common.BaseEntities.Currency));
            if (!((Garvidor.Enterprise.Entities.Assessment)DocumentForReport.Root).Attributes.Contains("IdBlockCode29")) ((Garvidor.Enterprise.Entities.Assessment)DocumentForReport.Root).AddAttributeInfo("IdBlockCode29", 12, typeof(Garvidor.Common.BaseEntities.Currency));
            if (!((Garvidor.Enterprise.Entities.Assessment)DocumentForReport.Root).Attributes.Contains("ValueCeroCompare")) ((Garvidor.Enterprise.Entities.Assessment)DocumentForReport.Root).AddAttributeInfo("ValueCeroCompare", 12, typeof(Garvidor.Common.BaseEntities.Currency));
            if (!((Garvidor.Enterprise.Entities.Assessment)DocumentForReport.Root).Attributes.Contains("ShowSundryParts")) ((Garvidor.Enterprise.Entities.Assessment)DocumentForReport.Root).AddAttributeInfo("ShowSundryParts", 10, typeof(string));
            ((Garvidor.Enterprise.Entities.Assessment)DocumentForReport.Root).Attributes["ShowSundryParts"].Value = "FALSE";
        }

        private void FillAdditionalDataForReport()
        {
            Assessment assessment = (Assessment)DocumentForReport.Root;

            // The report uses only the last calculation: with three calculations the index is 2,
            // and with none it is -1, which throws below. ValueCeroCompare is set to zero before
            // that check.
            int lastCalcIndex = assessment.DamageEstimate.Calculation.Count - 1;

            assessment.Attributes["ValueCeroCompare"].Value = new Currency(0);

            if (lastCalcIndex < 0)
            {
                throw new ApplicationException("No calculation data available for AssessmentNumber: " + assessment.AssessmentNumber);
            }

            Calculation calculation = assessment.DamageEstimate.Calculation[lastCalcIndex];

            #region ConfigManager
            // The key defaults to false, so the whole recalculation block is skipped unless the
            // setting is present and true.
            if (ConfigManager.GetBoolean("Reports.ReCalcFinalTotalsForCR", false))
            {
                string eventType = string.Empty;
                Currency totalLabourAmt = new Currency(0);
                // When LabourPaintAmt is unset, TotalLabourPaintAmt is copied into it so that the
                // read below gets a value.
                if(calculation.PaintCosts != null && calculation.PaintCosts.Attributes["LabourPaintAmt"].Value == null)
                {
                    calculation.PaintCosts.LabourPaintAmt = calculation.PaintCosts.TotalLabourPaintAmt;
                }    
                if (calculation.GeneralCosts != null) totalLabourAmt = calculation.GeneralCosts.TotalLabourAmt;

                Currency labourPaintAmt = new Currency(0);
                if (calculation.PaintCosts != null) labourPaintAmt = calculation.PaintCosts.LabourPaintAmt;


                // eventType stays empty when AssessmentType is unset or when the text lookup
                // throws; the catch discards the error.
                if (assessment.Attributes["AssessmentType"].Value != null)
                {
                    try
                    {
                        eventType = AxEnum.Instance.GetText(typeof(AssessmentTypeEnum), assessment.AssessmentType);
                    }
                    catch { }
                }
                assessment.Attributes["DocumentType"].Value = eventType;

                // The fixed non-standard amount is subtracted from the calculation's own
                // TotalLabourAmt, but the additional amount is subtracted from the local total
                // that is later reported. Each subtraction happens only when its attribute is set
                // and non-zero.
                if (calculation.GeneralCosts != null)
                {
                    if (calculation.GeneralCosts.Attributes["FixedNonStdItemsAmt"].Value != null)
                        if (calculation.GeneralCosts.FixedNonStdItemsAmt != new Currency(0))
                            calculation.GeneralCosts.TotalLabourAmt -= calculation.GeneralCosts.FixedNonStdItemsAmt;

                    if (calculation.GeneralCosts.Attributes["TotalAdditionalAmt"].Value != null)
                        if (calculation.GeneralCosts.TotalAdditionalAmt != new Currency(0))
                            totalLabourAmt -= calculation.GeneralCosts.TotalAdditionalAmt;
                }

                // Each block code 29 entry subtracts its amount from the calculation's
                // TotalLabourAmt and is copied to IdBlockCode29; with several such entries, every
                // one subtracts, and the attribute keeps the last. Block code 40 sets the paint
                // labour percentage from its Value.
                foreach (IDBlockCode idBlockCode in calculation.IDBlockCode)
                {
                    if (idBlockCode.BlockCode == 29)
                    {
                        if (calculation.GeneralCosts != null)
                        {
                            calculation.GeneralCosts.TotalLabourAmt -= idBlockCode.Amount;
                        }

                        assessment.Attributes["IdBlockCode29"].Value = idBlockCode.Amount;
                    }
                    else if (idBlockCode.BlockCode == 40)
                    {
                        calculation.PaintCosts.CalcLabourPcnt = idBlockCode.Value;
                    }
                }

                assessment.Attributes["TotalLabourAmt"].Value = totalLabourAmt;

                // The exact type check leaves out subclasses of Paint. Only paint items with a
                // WUCount of 0 are added, using FixedRateAmt when Amount is missing. Example: a
                // starting LabourPaintAmt of 100 plus two such items of 20 and 30 gives 150.
                foreach (CalculationItem ci in calculation.CalculationItem)
                {
                    if (ci.GetType() == typeof(Garvidor.Enterprise.Entities.Paint))
                    {
                        if ((ci as Paint).WUCount == 0)
                        {
                            if (((ci) as Paint).Amount == null) (ci as Paint).Amount = (ci as Paint).FixedRateAmt;
                            labourPaintAmt += (ci as Paint).Amount;
                        }
                    }
                }

                assessment.Attributes["LabourPaintAmt"].Value = labourPaintAmt;
            }
            #endregion

            // A positive configured value is used as is, for example 10 becomes the paint basis.
            // Zero or a negative value makes the paint basis copy NonPaintTimeBasis.
            int PaintTimeBasis = ConfigManager.GetInt32("PaintTimeBasis");

            if (PaintTimeBasis > 0)
                calculation.PaintTimeBasis = PaintTimeBasis;
            else
                calculation.PaintTimeBasis = calculation.NonPaintTimeBasis;

            // ShowSundryParts becomes "TRUE" only when SundryPartsPcnt is above zero and no block
            // code 28 is present; otherwise it keeps "FALSE" from the first step. The cast
            // requires the stored value to be a boxed double.
            if (calculation.GeneralCosts != null && calculation.GeneralCosts.Attributes["SundryPartsPcnt"].Value != null)
            {
                if ((double)calculation.GeneralCosts.Attributes["SundryPartsPcnt"].Value > 0)
                {
                    bool showSundryParts = true;
                    foreach (IDBlockCode idBlockCode in calculation.IDBlockCode)
                    {
                        if (idBlockCode.BlockCode == 28)
                        {
                            showSundryParts = false;
                            break;
                        }
                    }

                    ((Garvidor.Enterprise.Entities.Assessment)DocumentForReport.Root).Attributes["ShowSundryParts"].Value = showSundryParts.ToString().ToUpper();
                }
            }
        }

        /// <summary>
        /// Both lookup lists are read before the persistence object is disposed, and then only the
        /// in-memory lists are used. Each block code of the last calculation gets a Description and
        /// a ReportSection. Codes missing from the valid list get an empty description and "|0|".
        /// </summary>
        private void AddIdBlockCodeSections()
        {
            EntityList<ValidBlockCode> vbListFather;
            EntityList<VBlockCode_SectRep> vbListSect;
            using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence())
            {
                vbListFather = (EntityList<ValidBlockCode>)persistence.Search(string.Empty, string.Empty, typeof(ValidBlockCode));
                vbListSect = (EntityList<VBlockCode_SectRep>)persistence.Search(string.Empty, string.Empty, typeof(VBlockCode_SectRep));
            }

            if (((Assessment)DocumentForReport.Root).DamageEstimate.Calculation.Count > 0)
            {
                Calculation calculation = ((Assessment)DocumentForReport.Root).DamageEstimate.Calculation[((Assessment)DocumentForReport.Root).DamageEstimate.Calculation.Count - 1];

                if (calculation != null)
                {
                    EntityList<IDBlockCode> idBlockCodes = calculation.IDBlockCode;
                    if (idBlockCodes.Count > 0)
                    {
                        foreach (IDBlockCode iDBlockCode in idBlockCodes)
                        {
                            ValidBlockCode vb = SearchValidBlockCode(iDBlockCode.BlockCode, vbListFather);
                            iDBlockCode.AddAttributeInfo("ReportSection", 60, typeof(string));
                            iDBlockCode.AddAttributeInfo("Description", 200, typeof(string));

                            if (vb == null)
                            {
                                iDBlockCode.Attributes["Description"].Value = "";
                                iDBlockCode.Attributes["ReportSection"].Value = "|0|";
                            }
                            else
                            {
                                iDBlockCode.Attributes["ReportSection"].Value = GetReportSection(vb, vbListSect);
                                iDBlockCode.Attributes["Description"].Value = (vb).Description;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear search that returns the first entry with a matching code, or null when there is
        /// none.
        /// </summary>
        private ValidBlockCode SearchValidBlockCode(int code, EntityList<ValidBlockCode> validBlockCodes)
        {
            ValidBlockCode validBlockCodeTmp = null;

            foreach (ValidBlockCode item in validBlockCodes)
            {
                if (code == item.BlockCode)
                {
                    validBlockCodeTmp = item;
                    break;
                }
            }

            return validBlockCodeTmp;
        }

        /// <summary>
        /// Builds a pipe-delimited list of the section numbers whose association key OBID matches
        /// the block code's OBID. The leading pipe is added only at the first match. Sections 3 and
        /// 7 give "|3|7|", and no match gives "|0|", so every number is enclosed by pipes on both
        /// sides.
        /// </summary>
        private string GetReportSection(ValidBlockCode validBlockCode, EntityList<VBlockCode_SectRep> reportSections)
        {
            string reportSection = string.Empty;

            foreach (VBlockCode_SectRep item in reportSections)
            {
                if (item.Associated["VBlockCode_SectRep", false].AssociationKey.OBID == validBlockCode.OBID)
                {
                    if (reportSection == string.Empty)
                        reportSection += "|";

                    reportSection += (int)item.SectionReport + "|";
                }
            }

            if (reportSection == string.Empty)
                reportSection = "|0|";

            return reportSection;
        }

        /// <summary>
        /// Authorisation is set to AUTHORISED only when a workflow definition exists and the event
        /// type code is in the comma-separated setting; otherwise it is left unchanged. Entries are
        /// compared exactly without trimming, so "A, B" holds " B" rather than "B".
        /// </summary>
        private void WFDefinitionValues()
        {
            if (((Assessment)DocumentForReport.Root).WFDefinition != null)
            {
                string authorizedCodes = Garvidor.Common.Configuration.ConfigManager.Get<string>("WorkFlow.AuthorizedCodes");
                List<string> tmp = new List<string>(authorizedCodes.Split(','));
                if (tmp.Exists(p => p == GetEventTypeCode()))
                {
                    ((Assessment)DocumentForReport.Root).Authorisation.AuthorisationStatus = AuthorisationStatusEnum.AUTHORISED;
                }
            }
        }

        /// <summary>
        /// With no Events, the fixed code "CLD" is returned and compared against the authorized
        /// list.
        /// </summary>
        private string GetEventTypeCode()
        {
            if (((Assessment)DocumentForReport.Root).Events == null) return "CLD";

            return ((Assessment)DocumentForReport.Root).Events.EventType.Code;
        }
    }
}
