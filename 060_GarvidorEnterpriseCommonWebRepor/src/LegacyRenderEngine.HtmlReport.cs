/*
 * Builds the HTML for the loaded report data documents and returns it as one pipe-separated
 * string. For each document it first prepares the assessment by report code: it recalculates a
 * copy with block code 20 forced to 100%, fills item-count attributes, or loads a stored
 * additional-parts report. It then renders the body, header and footer through the three-argument
 * GenerateHTMLReport overload and adds work provider header rows. Report tokens are replaced with
 * generated sections and resource texts. The instance field currentAssessment is reset and
 * refilled for each document. finalHtml is reassigned on each pass, so the returned string comes
 * from the last document processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Garvidor.Common;
using Garvidor.Common.Configuration;
using Garvidor.Common.Reporting;
using Garvidor.Common.Reporting.BaseReportCreators;
using Garvidor.Common.Reporting.Data;
using Garvidor.Enterprise.Entities;
using static Garvidor.Enterprise.Business.AssessmentServiceCommon;
using Garvidor.Enterprise.Business.VersionCompare;
using Garvidor.Enterprise.Common.WebReports.Models;
using Garvidor.Enterprise.Common.WebReports.Properties;
using Garvidor.Enterprise.Common.WebReports.RenderingEngines;
using Garvidor.Enterprise.Common.WebReports.Utils;
using Garvidor.Enterprise.Entities.Services;

using System.Configuration;
using System.Globalization;

namespace Garvidor.Enterprise.Common.WebReports
{
    public partial class LegacyRenderEngine : IRenderingEngine
    {
        /// <summary>
        /// Main entry point.  Generates the HTML report for the loaded report data documents.
        /// </summary>
        public string GenerateHTMLReport(bool useMarginSettings)
        {
            // Stays empty if no document reaches the composition step.
            string finalHtml = string.Empty;
            // Nothing in this method assigns revision, so the version token in the header is
            // replaced with an empty string.
            string revision = string.Empty;
            CheckProperties();
            // Declared outside the loop, so once an ADDITIONALPARTS document sets it, its text is
            // also inserted into later documents' {ADDITIONALREPORT} token.
            string opAdditionalReport = string.Empty;
            // Stays -1 unless an ADDITIONALPARTS document supplies NumVersions, and is passed to
            // ReplaceReportName.
            int OPsCount = -1;
            // Result is set to OK for every document except ADDITIONALPARTS ones, and it gates
            // both per-document rendering and the final return.
            ReturnClass result = new ReturnClass();

            // Hour offset applied to image and authorisation dates. It stays 0 while no document
            // has a Job and keeps the previous document's value when the current one has none.
            double localDifferenceTime = 0;
            try
            {
                AxTrace.TraceEnter();
                // A single helper bound to the session serves every document in the loop.
                var commonUtils = new RenderEngineCommon(SessionId);

                foreach (ClientReportsData ri in m_dataDocuments)
                {
                    // Cleared so the assessment used below comes from this document, including any
                    // recalculated copy assigned earlier in this pass.
                    currentAssessment = null;
                    if (ri.Job != null)
                    {
                        localDifferenceTime = RenderEngineCommon.GetDateTimeOffset(SessionId);
                    }
                    
                    // Works on a deep copy so ri.Assessment is only replaced once a recalculation
                    // has succeeded. Existing calculations are cleared so the service produces
                    // fresh ones.
                    if (ri.Definition.ReportCode == "MOBILEWOPIECEP")
                    {
                        AssessmentDocument assessmentDoc = new AssessmentDocument();
                        Assessment assessment = null;
                        IDBlockCode iDBlockCode = null;

                        assessmentDoc.DeepCopyFrom(ri.Assessment);
                        assessment = (assessmentDoc.Root as Assessment);
                        assessment.DamageEstimate.Calculation.Clear();

                        // Removes any block code 20 entry on the rate before adding a new one, so
                        // the rate carries a single entry for that code.
                        iDBlockCode = assessment.DamageEstimate.Rate.IDBlockCode.FindEntity("BlockCode", 20) as IDBlockCode;
                        if (iDBlockCode != null)
                        {
                            iDBlockCode.Delete();
                        }

                        iDBlockCode = new IDBlockCode();
                        iDBlockCode.BlockCode = 20;
                        iDBlockCode.Value = 100;
                        iDBlockCode.ValueType = "%";
                        assessment.DamageEstimate.Rate.IDBlockCode.Add(iDBlockCode);

                        // Snapshot ids are null when the document has no Job, because of the
                        // null-conditional access.
                        ZendarexGraphicsModel model = new ZendarexGraphicsModel
                        {
                            SnapshotId = ri.Job?.SnapshotId.ToString(),
                            DownloadSnapshotId = ri.Job?.DownloadedSnapshotId.ToString()
                        };

                        // Serialisation and the calculation call run under the invariant culture.
                        // The finally block restores both cultures even when the method returns
                        // null or throws.
                        CultureInfo originalCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                        CultureInfo originalUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                        System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                        System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;

                        try
                        {
                            // The compressed bytes are JSON-encoded, and Json.NET writes a byte
                            // array as a base64 string, so AssessmentBytes holds a quoted base64
                            // literal.
                            byte[] assBytes = commonUtils.SerialiseAndCompressDocument(assessmentDoc);

                            model.AssessmentBytes = Newtonsoft.Json.JsonConvert.SerializeObject(assBytes);

                            // The returned model carries Success and, on success, the recalculated
                            // document in the same encoded form.
                            model = commonUtils.CalculateAssessmentWithOutSave(model);

                            if (model.Success)
                            {
                                // Reverses the encoding: the string form of AssessmentBytes is
                                // parsed back to bytes, then decompressed into a new
                                // AssessmentDocument.
                                assBytes = Newtonsoft.Json.JsonConvert.DeserializeObject<byte[]>(string.Format("{0}",model.AssessmentBytes));
                                assessmentDoc = (AssessmentDocument) commonUtils.UncompressAndDeserialiseDocument(typeof(AssessmentDocument), assBytes);
                                assessment = (assessmentDoc.Root as Assessment);
                            }
                            else
                            {
                                // A failed calculation ends the whole method with null, discarding
                                // output from earlier documents. The finally blocks still restore
                                // culture and exit the trace.
                                return null;
                            }
                        }
                        finally
                        {
                            System.Threading.Thread.CurrentThread.CurrentCulture = originalCulture;
                            System.Threading.Thread.CurrentThread.CurrentUICulture = originalUICulture;
                        }

                        // Only applies when the recalculation produced at least one calculation.
                        // Block code 20 is then removed from the first calculation, and
                        // ri.Assessment ends up as the recalculated copy.
                        if (model.Success && assessment.DamageEstimate.Calculation.Count > 0)
                        {
                            iDBlockCode = assessment.DamageEstimate.Calculation[0].IDBlockCode.FindEntity("BlockCode", 20) as IDBlockCode;
                            if (iDBlockCode != null)
                            {
                                iDBlockCode.Delete();
                            }

                            ProcessAssessmentForReport processAssessmentForReport = new ProcessAssessmentForReport();
                            ri.Assessment = processAssessmentForReport.GetAssessmentForReport(assessmentDoc);
                            ri.Assessment = assessmentDoc;
                        }
                    }
                    
                    // Fills the item-count attributes that the full mobile report reads.
                    if (ri.Definition.ReportCode == "MOBILEFULL")
                    {
                        ConfigureParams((Assessment)ri.Assessment.Root);
                    }

                    if (ri.Definition.ReportCode == "MOBILEFULLBR")
                    {
                        ConfigureBRParams((Assessment)ri.Assessment.Root);
                    }

                    // Requires ri.Job, since the stored additional report is looked up by its
                    // snapshot id.
                    if (ri.Definition.ReportCode == "ADDITIONALPARTS")
                    {
                        string additionalReport = string.Empty;
                        var str = new StringBuilder();
                        ReportWrapper reportWrapper = commonUtils.GetReportAdditionalInfo(ri.Job.SnapshotId);
                        if (reportWrapper != null && reportWrapper.Data != null)
                        {
                            OPsCount = reportWrapper.NumVersions;
                            // The stored data is decompressed and deserialised into the report
                            // text.
                            str.Append((string)Compression.UncompressAndDeserialise(reportWrapper.Data));
                            additionalReport = str.ToString();
                            // The CultureToUse app setting supplies the currency symbol for the
                            // !#C#! token. For example, "en-GB" gives RegionInfo's "£". Without
                            // the setting the token is removed.
                            String str1 = ConfigurationManager.AppSettings["CultureToUse"];
                            if (str1 != null)
                            {
                                var culture = new CultureInfo(str1);
                                var regionInfo = new RegionInfo(culture.LCID);
                                opAdditionalReport = additionalReport.Replace("!#C#!", regionInfo.CurrencySymbol);
                            }
                            else
                            {
                                opAdditionalReport = additionalReport.Replace("!#C#!", "");
                            }
                            // Newlines are stripped and !#BLANK#! becomes a non-breaking space
                            // before the text is embedded in the body.
                            opAdditionalReport = opAdditionalReport.Replace("\n", "");
                            opAdditionalReport = opAdditionalReport.Replace("!#BLANK#!","&nbsp;");
                        }
                    }
                    else result.Result = ReturnCode.OK;

                    if (result.Result == ReturnCode.OK)
                    {
                        // The list of images created for this document is kept on
                        // ri.CreatedTempImages.
                        if (IncludeImages)
                        {
                            ri.CreatedTempImages = commonUtils.EnsureImagesLoaded(ri);
                        }

                        if (currentAssessment == null)
                        {
                            currentAssessment = (ri.Assessment.Root as Assessment);
                        }

                        // The model must be a FullModel; any other type throws, and the exception
                        // is wrapped below.
                        DamageEstimate DE = currentAssessment.DamageEstimate;
                        FullModel model = (FullModel)DE.Model;

                        // Option texts in the first calculation are overwritten from the model.
                        // For example, an option whose Code equals VehicleAddModOpsCode02 gets
                        // VehicleAddModOpsDesc02 as its Text.
                        if (DE.Calculation.Count>0)
                        {
                            foreach (ModelOption mo in DE.Calculation[0].ModelOption)
                            {
                                if (model.VehicleAddModOpsCode01 == mo.Code)
                                    mo.Text = model.VehicleAddModOpsDesc01;
                                else if (model.VehicleAddModOpsCode02 == mo.Code)
                                    mo.Text = model.VehicleAddModOpsDesc02;
                            }
                        }

                        // Commas in non-null field metadata become pipes before rendering.
                        if ((ri.Assessment.Root as Assessment).AssessmentFields != null)
                        {
                            foreach (AssessmentFields var in (ri.Assessment.Root as Assessment).AssessmentFields)
                            {
                                if (!var.IsNull.MetaData)
                                    var.MetaData = var.MetaData.Replace(",", "|");
                            }
                        }

                        // Section index 0 renders the body, 1 the header and 2 the footer. Only
                        // the body is trimmed.
                        string body = GenerateHTMLReport(ri.Definition, 0, ri).Trim();
                        // Off unless the setting is present and true.
                        if (ConfigManager.GetBoolean("ShowCustomAssessmentStatusInReport", false))
                        {
                            //If configured, replace the generic ASSESSED or NON-ASSESSED tags with the name of the custom assessment status in the body
                            body = GetCaseState(body);
                        }

                        string header = GenerateHTMLReport(ri.Definition, 1, ri);
                        string footer = GenerateHTMLReport(ri.Definition, 2, ri);
                        header = header.Replace("!#!AEG_Version!#!", revision);

                        List<WorkProviderHeader> workProviderHeaderDefinition = null;
                        List<WorkProviderFooter> workProviderFooterDefinition = null;
                        List<SupplierHeader> supplierHeaderDefinition = null;
                        WorkProviderAdminInfo AdminInfo = null;
                        string headerWorkProvider = string.Empty;
                        string _suppliersInfo = string.Empty;
                        WorkProviderAdminInfoManager workProviderAdminInfoManager = new WorkProviderAdminInfoManager();
                        jobHeadersFooterManager jobHeadersFooterManager = new jobHeadersFooterManager();
                        DynamicHeaders dynamicHeader = new DynamicHeaders();
                        // Records whether owner-based header rows were found, so the work provider
                        // lookup below runs only as a fallback.
                        bool headerExists = false;

                        // Owner-based "Generic" rows come first. When any header rows exist, admin
                        // info is read for the work provider and appended inside a table after two
                        // spacer rows.
                        if (((Assessment)ri.Assessment.Root).Owner != null)
                        {
                            jobHeadersFooterManager.GetCompanyRowDefinitions(SessionId, ((Assessment)ri.Assessment.Root).Owner.OBID, out workProviderHeaderDefinition, out workProviderFooterDefinition, out supplierHeaderDefinition, "Generic");
                            if (workProviderHeaderDefinition.Count > 0)
                            {
                                workProviderAdminInfoManager.GetCompanyAdminInfo(SessionId, ((Assessment)ri.Assessment.Root).WorkProvider.OBID, out AdminInfo);
                                // _suppliersInfo comes out of header creation and is later placed
                                // before the header in the final string.
                                headerWorkProvider += dynamicHeader.CreateHeaderWorkProviderForReport(workProviderHeaderDefinition, AdminInfo, out _suppliersInfo);
                                header += "<table width=\"100%\">";
                                header += "<tr><td>&nbsp;</td></tr>";
                                header += "<tr><td>&nbsp;</td></tr>";
                                header += headerWorkProvider;
                                header += "</table>";
                                headerExists = true;
                            }
                        }

                        if (!headerExists)
                        {
                            // Fallback lookup by work provider. WorkProvider must be non-null
                            // here, and the same table layout is appended.
                            jobHeadersFooterManager.GetWorkProviderRowDefinitions(SessionId, ((Assessment)ri.Assessment.Root).WorkProvider.OBID, out workProviderHeaderDefinition, out workProviderFooterDefinition, out supplierHeaderDefinition, "Generic");
                            if (workProviderHeaderDefinition.Count > 0)
                            {
                                workProviderAdminInfoManager.GetAdminInfo(SessionId, ((Assessment)ri.Assessment.Root).WorkProvider.OBID, out AdminInfo);
                                headerWorkProvider += dynamicHeader.CreateHeaderWorkProviderForReport(workProviderHeaderDefinition, AdminInfo, out _suppliersInfo);
                                header += "<table width=\"100%\">";
                                header += "<tr><td>&nbsp;</td></tr>";
                                header += "<tr><td>&nbsp;</td></tr>";
                                header += headerWorkProvider;
                                header += "</table>";
                            }
                        }

                        // When a Contact_Title attribute exists, its value replaces #RFC in the
                        // header.
                        var assessment = ((Assessment)ri.Assessment.Root);
                        if (assessment.Attributes.Contains("Contact_Title"))
                            header = header.Replace("#RFC", assessment.Attributes["Contact_Title"].Value.ToString());

                        //NON_MARKED_OPTION_CODES
                        body = body.Replace("NON_MARKED_OPTION_CODES", AssessmentHelper.AddNonMarkedOptionCodesInReportHtml(SessionId, ri.Assessment.Root as Assessment));
                        //AVAILABLE_BLOCK_CODES
                        body = body.Replace("AVAILABLE_BLOCK_CODES", AddSelectedBlockCodesDescriptionInReport(ri.Assessment.Root as Assessment));
                        //COMMENTS_ADDED
                        body = body.Replace("COMMENTS_ADDED", ClientReportsHelper.GenObservations(ri.Assessment.Root as Assessment));
                        //PAINT_LEVEL
                        body = body.Replace("#!PAINT_LEVEL!#", GetSelectedPaintLevelV2(ri.Assessment.Root as Assessment));
                        //CALMEZA_INFO
                        if (ri.Definition.ReportCode == "MOBILEFULL" || ri.Definition.ReportCode == "PARTSONLY")
                            body = body.Replace("#!CALMEZA_INFO!#", commonUtils.GeCalmeZaSection(ri.Assessment.Root as Assessment));
                        //ADMIN INFO
                        body = body.Replace("#!ADMIN_INFO!#", GenAdminDataInfoSection(ri.Assessment.Root as Assessment));
                        //FINAL TOTALS
                        body = body.Replace("#!FINAL_TOTALS!#", GenTotalsFinalSummarySection(ri.Assessment.Root as Assessment));

                        //SELECTED PARTS
                        body = body.Replace("#!SELECTED_POSITIONS!#", ClientReportsHelper.ConvertDataTableToHtml(ClientReportsHelper.GetAllPartListing(ri.Assessment)));

                        //TOOL PREPARATION IRE PLASTIC ,TOOL PREPARATION IRE METAL,LIGHT REPAIR,MEDIUM REPAIR,HEAVY REPAIR
                        body = body.Replace("TOOL PREPARATION IRE PLASTIC", Properties.Resources.TXT_REPORTS_TOOLPREPIREPLAST);
                        body = body.Replace("TOOL PREPARATION IRE METAL", Properties.Resources.TXT_REPORTS_TOOLPREPIREMETAL);
                        // These are plain substring replacements, so the phrases are swapped
                        // wherever they occur in the body. Order matters: a resource text
                        // containing a later search phrase would be replaced again.
                        body = body.Replace("LIGHT REPAIR", Properties.Resources.TXT_REPORTS_LIGHTREPAIR);
                        body = body.Replace("MEDIUM REPAIR", Properties.Resources.TXT_REPORTS_MEDIUMREPAIR);
                        body = body.Replace("HEAVY REPAIR", Properties.Resources.TXT_REPORTS_HEAVYREPAIR);

                        // Shifts image creation dates in place by the offset. For example, an
                        // offset of 2 turns 10:00 into 12:00.
                        if (IncludeImages && (currentAssessment.ZendarexImageHeader.Count > 0))
                        {
                            foreach (ZendarexImageHeader zendarexImageHeader in currentAssessment.ZendarexImageHeader)
                            {
                                DateTime CreationDate = zendarexImageHeader.CreatedDate;
                                zendarexImageHeader.CreatedDate = CreationDate.Add(TimeSpan.FromHours(localDifferenceTime));
                            }
                        }

                        // Only an authorised assessment with a date gets !#AUTHDATE#!. The offset
                        // is subtracted here, so with an offset of 2, 10:00 prints as 08:00,
                        // formatted by the current culture.
                        if ((currentAssessment.Authorisation != null) && (currentAssessment.Authorisation.AuthorisationStatus == AuthorisationStatusEnum.Authorised) && (!currentAssessment.Authorisation.IsNull.AuthorisationDate))
                        {

                            DateTime authorisationDate = currentAssessment.Authorisation.AuthorisationDate;
                            body = body.Replace("!#AUTHDATE#!", Convert.ToString(authorisationDate.Add(TimeSpan.FromHours(-localDifferenceTime))));
                            
                        }
                        else
                        {
                            // Otherwise the token is removed so it never shows in the output.
                            body = body.Replace("!#AUTHDATE#!", string.Empty);
                        }

                        //new requirement 01025517 - display the price list to the users
                        string strPriceListCode = string.Empty;
                        if (currentAssessment.PriceList != null)
                        {
                            // Rendered as "Indicator = Description"; the token becomes empty when
                            // there is no price list.
                            strPriceListCode = string.Concat(currentAssessment.PriceList.Indicator, " = ", currentAssessment.PriceList.Description);
                        }
                        body = body.Replace("!#PSUPPLIER#!", strPriceListCode);                                

                        // Receives OPsCount, which is -1 unless an additional-parts report set it.
                        body = ReplaceReportName(body, ri.Definition.ReportCode, OPsCount);

                        // The additional report is wrapped in CRLF pairs; it is empty unless an
                        // ADDITIONALPARTS document set it.
                        body = body.Replace("{ADDITIONALREPORT}", "\r\n" + opAdditionalReport + "\r\n");

                        // The stylesheet and supplier info are joined without a separator, and the
                        // header, body and footer follow, each preceded by "|".
                        finalHtml = ri.Definition.ReportStyleSheet.StyleSheet + _suppliersInfo + "|" + header + "|" + body + "|" + footer;
                       
                        
                    }
                }
                // Null is returned when the last document left Result other than OK.
                if (result.Result == ReturnCode.OK)
                {
                    return finalHtml;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                // Every failure, including invalid casts and missing objects, reaches the caller
                // as a ClientReportsException.
                throw new ClientReportsException(ex);
            }
            finally
            {
                // Runs on every exit path, including the early null return.
                AxTrace.TraceExit();
            }
        }

        /// <summary>
        /// Ensures four Int32 attributes exist, resets them to 0, then fills them with counts taken
        /// from the first calculation.
        /// </summary>
        private void ConfigureParams(Assessment assessment)
        {
            // Without at least one calculation, the attributes are neither created nor changed.
            if ((assessment != null) &&
                (assessment.DamageEstimate != null) &&
                (assessment.DamageEstimate.Calculation != null) &&
                (assessment.DamageEstimate.Calculation.Count > 0))
            {
                if (!assessment.Attributes.Contains("LaborItemCount"))
                    assessment.AddAttributeInfo("LaborItemCount", 10, typeof(System.Int32));

                if (!assessment.Attributes.Contains("PaintItemCount"))
                    assessment.AddAttributeInfo("PaintItemCount", 10, typeof(System.Int32));

                if (!assessment.Attributes.Contains("PartItemCount1"))
                    assessment.AddAttributeInfo("PartItemCount1", 10, typeof(System.Int32));

                if (!assessment.Attributes.Contains("PartItemCount2"))
                    assessment.AddAttributeInfo("PartItemCount2", 10, typeof(System.Int32));

                // Resetting first means a count that throws below leaves 0 instead of a value from
                // an earlier run.
                assessment.Attributes["LaborItemCount"].Value = 0;
                assessment.Attributes["PaintItemCount"].Value = 0;
                assessment.Attributes["PartItemCount1"].Value = 0;
                assessment.Attributes["PartItemCount2"].Value = 0;

                // Matches exact runtime types, so subclasses of Labour or Paint are not counted.
                // For example, three Labour and two Paint items give 3 and 2.
                try { assessment.Attributes["LaborItemCount"].Value = assessment.DamageEstimate.Calculation[0].CalculationItem.Where(x => x.GetType() == typeof(Labour)).Count(); }
                catch { }
                try { assessment.Attributes["PaintItemCount"].Value = assessment.DamageEstimate.Calculation[0].CalculationItem.Where(x => x.GetType() == typeof(Paint)).Count(); }
                catch { }
                // ValidPart entries are split by AmountIndicator: PartItemCount1 counts any value
                // other than "T", including null, and PartItemCount2 counts "T". Indicators "T",
                // "E" and null give 2 and 1.
                try { assessment.Attributes["PartItemCount1"].Value = assessment.DamageEstimate.Calculation[0].Part.Where(x => x.GetType() == typeof(ValidPart) && ((ValidPart)x).AmountIndicator != "T").Count(); }
                catch { }
                try { assessment.Attributes["PartItemCount2"].Value = assessment.DamageEstimate.Calculation[0].Part.Where(x => x.GetType() == typeof(ValidPart) && ((ValidPart)x).AmountIndicator == "T").Count(); }
                catch { }
            }
        }
    }
}
