/*
 * Prepares an assessment document for report output. It adds root attributes and fills them,
 * recomputes labour and paint totals from the last calculation, attaches a description and a
 * report-section list to each ID block code, and sets authorisation from workflow settings.
 * GetAssessmentForReport stores the document in DocumentForReport and runs the steps in a fixed
 * order. Attributes are declared first so the later steps can write to them by name. Each step
 * edits the passed document in place, and that same object is returned. The resource dictionary
 * built while filling data stays in the dic field for GetResourceName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Common;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using System.Resources;
using System.Threading;
using System.Collections;
namespace Garvidor.Enterprise.Business.ServerReports
{
    public class ProcessAssessmentForReport
    {
        /// <summary>
        /// rm, rs and dic are set only inside the resource lookup of FillAdditionalDataForReport;
        /// dic keeps each entry of the current culture's resource set so GetResourceName can search
        /// it afterwards.
        /// </summary>
        ResourceManager rm;
        ResourceSet rs;
        Dictionary<object, object> dic;

        /// <summary>
        /// Holds the document being prepared and is shared by all the private steps; it is the
        /// caller's own object, so the caller sees every change.
        /// </summary>
        public AssessmentDocument DocumentForReport { get; set; }
        /// <summary>
        /// Modifies an Assessment document to have the header data required in the report.
        /// </summary>
        /// <param name="document">Assessment document to aument for the report</param>
        /// <param name="inPersistence">Persistence to use to retrieve extra information for report</param>
        public AssessmentDocument GetAssessmentForReport(AssessmentDocument document, OraclePersistence inPersistence)
        {
            this.DocumentForReport = document;

            AddAttributesForreport();

            FillAdditionalDataForReport();

            // Block codes are annotated after FillAdditionalDataForReport has adjusted the totals;
            // this step reads both lookup lists through the given persistence on every call.
            AddIdBlockCodeSections(inPersistence);

            WFDefinitionValues();

            return DocumentForReport;

        }

        /// <summary>
        /// As above, reading the extra information through a persistence of its own (the form 045 and 060 call).
        /// </summary>
        public AssessmentDocument GetAssessmentForReport(AssessmentDocument document)
        {
            // The persistence is created here and disposed when the using block ends, after the
            // lookups in the other overload have finished.
            using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence())
                return GetAssessmentForReport(document, persistence);
        }

        /// <summary>
        /// Each attribute is added only when missing, so a document that already carries them keeps
        /// its values; ShowSundryParts alone is reset to FALSE on each call and is changed later
        /// only by the sundry-parts check.
        /// </summary>
        private void AddAttributesForreport()
        {
            if (!DocumentForReport.Root.Attributes.Contains("DocumentType"))
                DocumentForReport.Root.AddAttributeInfo("DocumentType", 60, typeof(string));

            if (!DocumentForReport.Root.Attributes.Contains("TotalLabourAmt"))
                DocumentForReport.Root.AddAttributeInfo("TotalLabourAmt", 12, typeof(Currency));

            if (!DocumentForReport.Root.Attributes.Contains("LabourPaintAmt"))
                DocumentForReport.Root.AddAttributeInfo("LabourPaintAmt", 12, typeof(Currency));

            if (!DocumentForReport.Root.Attributes.Contains("IdBlockCode29"))
                DocumentForReport.Root.AddAttributeInfo("IdBlockCode29", 12, typeof(Currency));


             if (!DocumentForReport.Root.Attributes.Contains("ValueCeroCompare"))
                DocumentForReport.Root.AddAttributeInfo("ValueCeroCompare", 12, typeof(Currency));

             if (!DocumentForReport.Root.Attributes.Contains("ShowSundryParts"))
                 DocumentForReport.Root.AddAttributeInfo("ShowSundryParts", 10, typeof(string));
            
            
            DocumentForReport.Root.Attributes["ShowSundryParts"].Value = "FALSE";

        }
 
        private void FillAdditionalDataForReport()
        {
            // Index of the last calculation, or -1 when there is none; only that last calculation
            // is read or changed below.
            int conter = DocumentForReport.Root.DamageEstimate.Calculation.Count - 1;
            
            // ValueCeroCompare is set to Currency zero on every run, even when there are no
            // calculations.
            DocumentForReport.Root.Attributes["ValueCeroCompare"].Value = (Currency)0;

            string document = string.Empty;

            int paintTimeBasis;


            // The labour and paint recalculation runs only when the config flag
            // Reports.ReCalcFinalTotalsForCR is true (default false) and a calculation exists.
            if (conter >= 0 && ConfigManager.GetBoolean("Reports.ReCalcFinalTotalsForCR", false))
            {
                //if it is paint only and no labour amount fill in alternative with paint labour amount
                if (DocumentForReport.Root.DamageEstimate.Calculation[conter].PaintCosts.Attributes["LabourPaintAmt"].Value == null)
                {
                    DocumentForReport.Root.DamageEstimate.Calculation[conter].PaintCosts.LabourPaintAmt = DocumentForReport.Root.DamageEstimate.Calculation[conter].PaintCosts.TotalLabourPaintAmt;
                }

                // totalLabourAmt is captured from GeneralCosts before the fixed non-standard items
                // are subtracted below, so that subtraction changes the entity but not this local.
                Currency totalLabourAmt = 0;
                Currency totalLabourNetAmt = 0;
                Currency paintLabourAmt = 0;

                //double check so we make sure general cost shouldnt be null
                if (DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts != null)
                    totalLabourAmt = DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts.TotalLabourAmt;
                if (DocumentForReport.Root.DamageEstimate.Calculation[conter].PaintCosts != null)
                    paintLabourAmt = DocumentForReport.Root.DamageEstimate.Calculation[conter].PaintCosts.LabourPaintAmt;

                //Get type of assessment to translate value
                if (DocumentForReport.Root.Attributes["AssessmentType"].Value != null)
                {
                    try
                    {
                        // If the text lookup throws, document stays empty; it may still be
                        // replaced by the resource lookup further down.
                        document = AxEnum.Instance.GetText(typeof(AssessmentTypeEnum), DocumentForReport.Root.AssessmentType);
                    }
                    catch { }
                }
                DocumentForReport.Root.Attributes["DocumentType"].Value = document;

                if (DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts != null)
                {
                    // Worked example: TotalLabourAmt 500, FixedNonStdItemsAmt 50 and
                    // TotalAdditionalAmt 30 give GeneralCosts.TotalLabourAmt 450 and a local
                    // totalLabourAmt of 470, which is what the root TotalLabourAmt attribute
                    // receives.
                    if (DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts.Attributes["FixedNonStdItemsAmt"].Value != null)
                        if (DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts.FixedNonStdItemsAmt != 0)
                            DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts.TotalLabourAmt = DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts.TotalLabourAmt - DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts.FixedNonStdItemsAmt;
                    if (DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts.Attributes["TotalAdditionalAmt"].Value != null)
                        if (DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts.TotalAdditionalAmt != 0)
                            totalLabourAmt = totalLabourAmt - DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts.TotalAdditionalAmt;
                }

                totalLabourNetAmt = totalLabourAmt;

                // Block code 29 lowers GeneralCosts.TotalLabourAmt by its amount and is recorded
                // in IdBlockCode29; with several code-29 entries each one is subtracted and the
                // last one's amount remains. Block code 40 copies its Value into
                // PaintCosts.CalcLabourPcnt.
                foreach (IDBlockCode code in DocumentForReport.Root.DamageEstimate.Calculation[conter].IDBlockCode)
                {
                    if (code.BlockCode == 29)
                    {
                        DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts.TotalLabourAmt = DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts.TotalLabourAmt - code.Amount;
                        DocumentForReport.Root.Attributes["IdBlockCode29"].Value = code.Amount;
                    }                    
                    else if (code.BlockCode == 40)
                    {
                        DocumentForReport.Root.DamageEstimate.Calculation[conter].PaintCosts.CalcLabourPcnt = code.Value;
                    }
                }

                DocumentForReport.Root.Attributes["TotalLabourAmt"].Value = totalLabourAmt;
               
                //Paint only add up the fixed rates
                foreach (CalculationItem item in DocumentForReport.Root.DamageEstimate.Calculation[conter].CalculationItem)
                {
                    // Exact type comparison, so only items whose runtime type is Paint itself
                    // count, not subclasses. Items with a WUCount of zero are added, and a missing
                    // Amount is first filled from FixedRateAmt and written back to the item.
                    // Example: a LabourPaintAmt of 100 plus fixed items of 25 and 40 gives 165.
                    if (item.GetType() == typeof(Paint))
                    {
                        if (((Paint)item).WUCount == 0)
                        {
                            if (item.Amount == null)
                                item.Amount = ((Paint)item).FixedRateAmt;

                            paintLabourAmt += item.Amount;
                        }
                    }
                }
                DocumentForReport.Root.Attributes["LabourPaintAmt"].Value = paintLabourAmt;
            }

            if (DocumentForReport.Root.Attributes["AssessmentType"].Value != null)
            {
                try
                {
                    // The key is the full type name of AssessmentTypeEnum, a dot and the
                    // document's AssessmentType value. It is looked up in the resource set of the
                    // current thread culture, which is created if needed and falls back to parent
                    // cultures.
                    string key = string.Format("{0}.{1}", typeof(AssessmentTypeEnum), DocumentForReport.Root.AssessmentType);
                    rm = Properties.Resources.ResourceManager;
                    rs = rm.GetResourceSet(Thread.CurrentThread.CurrentCulture, true, true);

                    // Copies every entry into dic. dic[key] throws when the key is absent, and the
                    // cast throws for a non-string value; either exception is swallowed, leaving
                    // document as set by the earlier text lookup.
                    List<DictionaryEntry> resourceList = (from DictionaryEntry obj in rs select obj).ToList();
                    dic = new Dictionary<object, object>();

                    foreach (DictionaryEntry ent in resourceList)
                    {
                        dic.Add(ent.Key, ent.Value);
                    }
                    object value = dic[key];
                    document = (string)value;
                }
                catch { }
            }
            // DocumentType is written again here so the resource text, when found, replaces the
            // earlier AxEnum text.
            DocumentForReport.Root.Attributes["DocumentType"].Value = document;

            // Without calculations the method stops here, leaving ShowSundryParts at FALSE.
            if (conter < 0)
                return;

            // A positive configured PaintTimeBasis overrides the calculation's own value;
            // otherwise the non-paint time basis is copied in.
            paintTimeBasis = ConfigManager.GetInt32("PaintTimeBasis");
            if (paintTimeBasis > 0)
                DocumentForReport.Root.DamageEstimate.Calculation[conter].PaintTimeBasis = paintTimeBasis;
            else
                DocumentForReport.Root.DamageEstimate.Calculation[conter].PaintTimeBasis = DocumentForReport.Root.DamageEstimate.Calculation[conter].NonPaintTimeBasis;

            if (DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts != null && DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts.Attributes["SundryPartsPcnt"].Value != null)
            {
                // ShowSundryParts becomes TRUE when the sundry parts percentage is above zero and
                // no ID block code 28 exists. bool.ToString gives True or False, which is
                // upper-cased to match the FALSE default.
                if ((double)DocumentForReport.Root.DamageEstimate.Calculation[conter].GeneralCosts.Attributes["SundryPartsPcnt"].Value > 0.0)
                {

                    bool differentBlocks = true;
                    foreach (var item in DocumentForReport.Root.DamageEstimate.Calculation[conter].IDBlockCode)
                    {
                        if (item.BlockCode == 28)
                        {
                            differentBlocks = false;
                            break;
                        }
                    }
                    DocumentForReport.Root.Attributes["ShowSundryParts"].Value = differentBlocks.ToString().ToUpper();

                }
            }
        }

        /// <summary>
        /// Loads the valid block codes and the block-code-to-section links with empty search
        /// criteria. It then gives each ID block code of the last calculation a Description and a
        /// ReportSection attribute.
        /// </summary>
        private void AddIdBlockCodeSections(OraclePersistence inPersistence)
        {
            EntityList<ValidBlockCode> validBlockCodes =null;
            EntityList<VBlockCode_SectRep> reportSections = null;
            
            validBlockCodes = (EntityList<ValidBlockCode>)inPersistence.Search(string.Empty, string.Empty, typeof(ValidBlockCode), null, null, 0);
            reportSections = (EntityList<VBlockCode_SectRep>)inPersistence.Search(string.Empty, string.Empty, typeof(VBlockCode_SectRep), null, null, 0);

            if (DocumentForReport.Root.DamageEstimate.Calculation.Count > 0)
            {
                ValidBlockCode searchedBlockCode;

                Calculation calc = DocumentForReport.Root.DamageEstimate.Calculation[DocumentForReport.Root.DamageEstimate.Calculation.Count - 1];
                if (calc != null)
                {
                    EntityList<IDBlockCode> idBlockCodeEntities = calc.IDBlockCode;
                    if (idBlockCodeEntities.Count > 0)
                    {
                        foreach (IDBlockCode item in idBlockCodeEntities)
                        {
                            searchedBlockCode = SearchValidBlockCode(item.BlockCode, validBlockCodes);
                            
                            ((Entity)item).AddAttributeInfo("ReportSection", 60, typeof(string));
                            ((Entity)item).AddAttributeInfo("Description", 200, typeof(string));

                            // A block code with no valid entry gets an empty description and the
                            // section string |0|, the same form GetReportSection returns when
                            // nothing is linked.
                            if (searchedBlockCode == null)
                            {
                                ((Entity)item).Attributes["Description"].Value = "";
                                ((Entity)item).Attributes["ReportSection"].Value = "|0|";
                            }
                            else
                            {
                                ((Entity)item).Attributes["ReportSection"].Value = GetReportSection(searchedBlockCode, reportSections);
                                ((Entity)item).Attributes["Description"].Value = searchedBlockCode.Description;                                 
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear search that returns the first entry with the same BlockCode, or null when none
        /// matches.
        /// </summary>
        private ValidBlockCode SearchValidBlockCode(int code, EntityList<ValidBlockCode> validBlockCodes)
        {
            ValidBlockCode validBlockCode=null;

            foreach (ValidBlockCode item in validBlockCodes)
            {
                if (code==item.BlockCode)
                {
                    validBlockCode=item;
                    break;
                }
            }

            return validBlockCode;
        }

        /// <summary>
        /// Builds a pipe-delimited list, in list order, of the SectionReport numbers of every link
        /// whose associated key OBID equals the block code's OBID. Sections 3 and 7 give |3|7|, and
        /// no link gives |0|.
        /// </summary>
        private string GetReportSection(ValidBlockCode validBlockCode, EntityList<VBlockCode_SectRep> reportSections)
        {
            string reportSection = string.Empty;

            foreach (VBlockCode_SectRep item in reportSections)
            {
                if (item.Associated["VBlockCode_SectRep", false].AssociationKey.OBID == validBlockCode.OBID)
                {
                    if (reportSection == string.Empty)
                        reportSection+="|";
                    reportSection += (int)item.SectionReport + "|";
                }
            }

            if (reportSection == string.Empty)
                reportSection = "|0|";

            return reportSection;
        }

        /// <summary>
        /// Reverse lookup over dic that returns the key of the first entry whose value equals
        /// resource, as a string. It returns null if that key is not a string, and an empty string
        /// when nothing matches. It depends on dic having been built by the resource lookup in
        /// FillAdditionalDataForReport.
        /// </summary>
        private string GetResourceName(object resource)
        {
            foreach (KeyValuePair<object, object> kvp in dic)
            {
                if (kvp.Value.Equals(resource))
                {
                    return kvp.Key as string;
                }
            }
            return "";
        }

        /// <summary>
        /// Only documents with a WFDefinition are checked. The setting WorkFlow.AuthorizedCodes is
        /// split on commas without trimming, and the match is exact and case-sensitive. For
        /// example, with CLD,REP and no Events, GetEventTypeCode yields CLD and the status becomes
        /// Authorisedforrepair. When nothing matches, the existing status is left unchanged.
        /// </summary>
        private void WFDefinitionValues()
        {
            if (DocumentForReport.Root.WFDefinition != null)
            {
                string authCodeValue = ConfigManager.Get<string>("WorkFlow.AuthorizedCodes");

                //Fill list with the configurable comma separated codes
                List<string> authCodeList = new List<string>(authCodeValue.Split(','));

               if(authCodeList.Exists(p => p.Equals(GetEventTypeCode())))
                    DocumentForReport.Root.Authorisation.AuthorisationStatus = AuthorisationStatusEnum.Authorisedforrepair;
            }
        }

        /// <summary>
        /// Falls back to the literal CLD when the document has no Events; otherwise it returns the
        /// stored event type code.
        /// </summary>
        private string GetEventTypeCode()
        {
            if (DocumentForReport.Root.Events == null)
                return "CLD";
            else
                return DocumentForReport.Root.Events.EventType.Code;
        }
    }
}
