/*
 * Checks that the loaded report documents carry the data a report type needs, then builds a
 * StringEvaluator whose named parameters ($ClaimDocument, $Root, tables, strings and functions) a
 * report template can evaluate, and separately rewrites case-state markers in rendered HTML.
 * SetupReportEvaluator first calls CheckProperties, which throws unless m_dataDocuments is
 * non-empty and, per m_reportType, each document holds its assessment, mail or TTS estimate. The
 * switch then registers parameters per report type; assessment-based types go through
 * SetupAssessmentReportEvaluator, which reads company features, lookup lists and session fields
 * such as SessionId, UserLogin and SupplierName. GetCaseState relies on currentAssessment being
 * set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web;
using System.Web.Mvc;
using Garvidor.Enterprise.Common.WebReports.Models;

using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Common.WebReports.TableBuilders;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Common.WebReports.RenderingEngines;
using Garvidor.Enterprise.Persistence;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Business.Framework;
using Garvidor.Enterprise.Common.WebReports.ModelsEx;
using Garvidor.Enterprise.Common.WebReports.Properties;
using Garvidor.Enterprise.Features;
using Garvidor.Common.BaseContracts.ExtendedData;
using CommonTools;
using Garvidor.Enterprise.Common.ReportsCommon.Snapshot;

namespace Garvidor.Enterprise.Common.WebReports
{
    public partial class LegacyRenderEngine : IRenderingEngine
    {
        /// <summary>
        /// Hands the lookup to a new AssessmentUtilities instance, passing the current SessionId
        /// with the requested block code.
        /// </summary>
        public EntityList<ValidBlockCode> GetIdBlockCodeDescription(int idBlockCode)
        {
            var svc = new AssessmentUtilities();
            return svc.GetIdBlockCodeDescription(SessionId, idBlockCode);
        }

        /// <summary>
        /// Throws ClientReportsException before any evaluator is built if the inputs cannot serve
        /// m_reportType. An empty m_dataDocuments fails for every type. Types with no case below,
        /// such as FinalCosting, need only a non-empty list.
        /// </summary>
        private void CheckProperties()
        {
            if (m_dataDocuments.Count == 0)
                throw new ClientReportsException(Properties.Resources.TXT_REPORTS_EXCEPTION_NO_REPORT_DOCUMENT_SET);

            switch (m_reportType)
            {

                case ReportTypeEnum.Assessment:
                case ReportTypeEnum.AdministrationDocument:
                case ReportTypeEnum.CustomerInvoice:
                case ReportTypeEnum.AssessmentPrintoutWithClassReport:
                    EnsureAssessment();
                    break;

                case ReportTypeEnum.Mail:
                    EnsureMail();
                    break;

                // A CyriTor calculation report needs both checks, so each document must carry an
                // Assessment and a TTSEstimate.
                case ReportTypeEnum.CyriTorCalculation:
                    EnsureAssessment();
                    EnsureCyriTorEstimate();
                    break;
            }

        }

        /// <summary>
        /// The pattern matches "!#", one or more "!", then the shortest run of characters up to the
        /// next "!#!". For example "State: !#!CaseState!#!" becomes "State: " plus the text from
        /// GetState. Every match gets the same state text whatever it holds between the markers.
        /// </summary>
        public string GetCaseState(string HTML)
        {
            try
            {
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("!#!+.+?!#!");
                return reg.Replace(HTML, new System.Text.RegularExpressions.MatchEvaluator(this.GetState));
            }
            catch
            {
                // Any exception during replacement, for instance from reading currentAssessment,
                // returns the HTML unchanged rather than failing the render.
                return HTML;
            }
        }

        /// <summary>
        /// Builds the replacement text for one marker from currentAssessment; the match itself is
        /// not read.
        /// </summary>
        protected string GetState(System.Text.RegularExpressions.Match m)
        {
            string caseState = "";
            // Branch order matters. Entered or Uninitialised wins first; Transmitted or Partial
            // counts as not approved only while authorisation is none of Approved, Supplementary
            // or Rejected. Otherwise the authorisation status alone decides. For example
            // Transmitted with Approved skips the second branch and yields the authorised text.
            if (currentAssessment.WFDefinition == null)
            {
                // Backup solution for projects without Workflow support
                if (currentAssessment.State == AssessmentStateEnum.Entered || currentAssessment.State == AssessmentStateEnum.Uninitialised)
                {
                    caseState = Properties.Resources.TXT_REPORTS_NOTSENT;
                }
                else if ((currentAssessment.State == AssessmentStateEnum.Transmitted || currentAssessment.State == AssessmentStateEnum.Partial) && ((currentAssessment.Authorisation.AuthorisationStatus != AuthorisationStatusEnum.Approved
                        && currentAssessment.Authorisation.AuthorisationStatus != AuthorisationStatusEnum.Supplementary)
                        && currentAssessment.Authorisation.AuthorisationStatus != AuthorisationStatusEnum.Rejected))
                {
                    caseState = Properties.Resources.TXT_REPORTS_NOTAPPROVED;
                }
                else if (currentAssessment.Authorisation.AuthorisationStatus == AuthorisationStatusEnum.Rejected)
                {
                    caseState = Properties.Resources.TXT_REPORTS_REJECTED;
                }
                else if ((currentAssessment.Authorisation.AuthorisationStatus == AuthorisationStatusEnum.Approved))
                {
                    caseState = Properties.Resources.TXT_REPORTS_AUTHORISED;
                }
                else if ((currentAssessment.Authorisation.AuthorisationStatus == AuthorisationStatusEnum.Supplementary))
                {
                    caseState = Properties.Resources.TXT_REPORTS_SUPPLEMENTARY;
                }
                else
                {
                    caseState = Properties.Resources.TXT_REPORTS_UNKNOWN;
                }
            }
            else
            {
                // Rules based solution for Workflow implemented projects
                caseState = currentAssessment.StatusDescription;
            }

            return caseState;
        }

        /// <summary>
        /// Changes number formatting for everything formatted later on the current thread, using
        /// the currency of the document's Assessment root. GetCurrencyDefinition receives null when
        /// the document is null or its root is not an Assessment.
        /// </summary>
        private void SetCultureToReflectAssessmentCurrency(AssessmentDocument assessmentDocument)
        {
            Assessment assessment = null;
            if (assessmentDocument != null)
            {
                assessment = assessmentDocument.Root as Assessment;
            }
            CurrencyDefinition currencyDefinition = CurrencyDefinition.GetCurrencyDefinition(assessment);
            System.Globalization.NumberFormatInfo numberFormatInfo = CurrencyDefinition.CreateNumberFormatInfo(currencyDefinition);
            // The culture is cloned because CultureInfo.NumberFormat can only be set on a writable
            // culture, and the thread's current culture may be read-only.
            System.Globalization.CultureInfo cultureInfo = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            cultureInfo.NumberFormat = numberFormatInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;
        }

        /// <summary>
        /// Returns a new evaluator loaded with the parameters that fit m_reportType and the given
        /// document. CheckProperties runs first, so a missing assessment, mail or estimate throws
        /// here before any parameter is built.
        /// </summary>
        private StringEvaluator SetupReportEvaluator(ClientReportsData reportData)
        {
            CheckProperties();

            // Every branch of the switch assigns documentRule, directly or through the ref
            // argument, so the access after the switch has a value. documentRuleTwo and
            // documentRuleThree are set only for administration documents.
            DocumentRuleParameter documentRule = null,
                                  documentRuleTwo = null,
                                  documentRuleThree = null,
                                  documentRuleFour = null;
            StringEvaluator evaluator = new StringEvaluator();

            switch (m_reportType)
            {
                case ReportTypeEnum.Assessment:
                case ReportTypeEnum.CustomerInvoice:
                case ReportTypeEnum.CyriTorCalculation:
                case ReportTypeEnum.AssessmentPrintoutWithClassReport:
                    // documentRule and documentRuleFour are passed by ref so the helper can create
                    // $ClaimDocument. The shared code after the switch can then set its mode and
                    // register it.
                    SetupAssessmentReportEvaluator(reportData, ref documentRule, ref documentRuleFour, evaluator);
                    break;
                // A final-costing report adds three cost tables and $ClaimDocumentFirst, all built
                // from CheckForFirstAuthAssessment's result, on top of the full assessment
                // parameter set.
                case ReportTypeEnum.FinalCosting:
                    {
                        documentRuleFour = new DocumentRuleParameter("$ClaimDocumentFirst", CheckForFirstAuthAssessment(reportData, m_reportType), Guid.Empty);
                        FinalReportCostSumaryTable fcCostSummaryTable = new FinalReportCostSumaryTable("$FCCostSummaryTable", reportData.Assessment, CheckForFirstAuthAssessment(reportData, m_reportType));
                        FinalReportInitialCostsTable fcInitialCostsTable = new FinalReportInitialCostsTable("$FCInitialCostsTable", reportData.Assessment, CheckForFirstAuthAssessment(reportData, m_reportType));
                        FinalReportSuppCostsTable fcSuppCostsTable = new FinalReportSuppCostsTable("$FCSuppCostsTable", reportData.Assessment, CheckForFirstAuthAssessment(reportData, m_reportType), GetWhoAddedPartsToAssessment(reportData, m_reportType));

                        evaluator.AddParameter(fcCostSummaryTable);
                        evaluator.AddParameter(fcInitialCostsTable);
                        evaluator.AddParameter(fcSuppCostsTable);
                        SetupAssessmentReportEvaluator(reportData, ref documentRule, ref documentRuleFour, evaluator);
                        break;
                    }
                // Administration documents expose the assessment plus the admin and instruction
                // mails as $AdminMail and $InstructionMail, each evaluated in HTML reporting mode.
                case ReportTypeEnum.AdministrationDocument:
                    {
                        documentRule = new DocumentRuleParameter("$ClaimDocument", reportData.Assessment, Guid.Empty);
                        documentRuleTwo = new DocumentRuleParameter("$AdminMail", reportData.AdminMail, Guid.Empty) { EvaluationMode = EntityParameter.EvaluationModeEnum.HTMLReporting };
                        evaluator.AddParameter(documentRuleTwo);
                        documentRuleThree = new DocumentRuleParameter("$InstructionMail", reportData.InstructionMail, Guid.Empty) { EvaluationMode = EntityParameter.EvaluationModeEnum.HTMLReporting };
                        evaluator.AddParameter(documentRuleThree);
                        break;
                    }
                // Mail and any type without its own case read reportData.Mail.MailDoc. For Mail,
                // EnsureMail has already required a non-null Mail on every document.
                case ReportTypeEnum.Mail:
                default:

                    documentRule = new DocumentRuleParameter("$ClaimDocument", reportData.Mail.MailDoc, Guid.Empty);
                    StringParameter companyName = new StringParameter("$CompanyName", ClientReportsHelper.GetDescriptionForLoggedInUser());
                    BettermentTotalRuleParameter bettermentTotalRule = new BettermentTotalRuleParameter("$BettermentTotal", reportData.Mail.MailDoc);
                    BodyStyleRuleParameter bodyStyleRuleParameter = new BodyStyleRuleParameter("$BodyStyle", reportData.Mail.MailDoc);

                    evaluator.AddParameter(bettermentTotalRule);
                    evaluator.AddParameter(bodyStyleRuleParameter);
                    evaluator.AddParameter(companyName);


                    break;
            }
            // $ClaimDocument is registered here for all types. The preprocessor lets templates use
            // $Root as a short form of $ClaimDocument.Root.
            documentRule.EvaluationMode = EntityParameter.EvaluationModeEnum.HTMLReporting;
            evaluator.PreProcessor = "$Root=$ClaimDocument.Root";
            evaluator.AddParameter(documentRule);
            evaluator.AddProcessor(new EntityListProcessor("EntityList"));

            // Only the assessment-based and final-costing paths can set documentRuleFour, so other
            // types skip this.
            if (documentRuleFour != null)
            {
                documentRuleFour.EvaluationMode = EntityParameter.EvaluationModeEnum.HTMLReporting;
                evaluator.AddParameter(documentRuleFour);
            }
            // For mail reports $OriginalDocument points at the same mail document as
            // $ClaimDocument.
            if (m_reportType == ReportTypeEnum.Mail && reportData.Mail.MailDoc != null)
            {
                DocumentRuleParameter originalDocument = new DocumentRuleParameter("$OriginalDocument", reportData.Mail.MailDoc, Guid.Empty);
                originalDocument.EvaluationMode = EntityParameter.EvaluationModeEnum.HTMLReporting;
                evaluator.AddParameter(originalDocument);
            }

            if (m_reportType == ReportTypeEnum.Mail)
            {
                // The direct cast requires the mail document's root to be an Assessment. A missing
                // root document leaves the sender lookup skipped.
                Assessment mailedAssessment = reportData.Mail.MailDoc != null ? (Assessment)reportData.Mail.MailDoc.Root : null;
                Company companyForCode = null;
                if ((mailedAssessment != null) &&
                    (mailedAssessment.NetworkOrigin != null) &&
                    (mailedAssessment.NetworkOrigin.FromLocation != null))
                {
                    companyForCode = GetCompanyForCode(mailedAssessment.NetworkOrigin.FromLocation);
                }

                // $Sender is registered even when no company was found, in which case it carries
                // null.
                EntityParameter sender = new EntityParameter("$Sender", companyForCode, Guid.Empty);
                evaluator.AddParameter(sender);
            }
            // The enum value serves only to reach the assembly that defines CompanyTypeEnum, whose
            // functions are registered on the evaluator.
            CompanyTypeEnum company = CompanyTypeEnum.Uninitialised;
            FunctionParameter.AddAssemblySpecificFunctions(evaluator, company.GetType().Assembly);
            FunctionParameter.AddAllStringFunctions(evaluator);



            return evaluator;
        }

        /// <summary>
        /// Throws if the list is empty or if any document lacks an Assessment; a single bad
        /// document fails the whole report.
        /// </summary>
        private void EnsureAssessment()
        {
            if (m_dataDocuments.Count == 0)
            {
                throw new ClientReportsException(Properties.Resources.TXT_REPORTS_EXCEPTION_NO_REPORT_ASSESSMENT_DOCUMENT_SET);
            }
            foreach (ClientReportsData data in m_dataDocuments)
                if (data.Assessment == null)
                    throw new ClientReportsException(Properties.Resources.TXT_REPORTS_EXCEPTION_NO_REPORT_ASSESSMENT_DOCUMENT_SET);
        }

        /// <summary>
        /// Throws if the list is empty or if any document has a null Mail.
        /// </summary>
        private void EnsureMail()
        {
            if (m_dataDocuments.Count == 0)
            {
                throw new ClientReportsException(Properties.Resources.TXT_REPORTS_EXCEPTION_NO_REPORT_MAIL_DOCUMENT_SET);
            }
            foreach (ClientReportsData data in m_dataDocuments)
                if (data.Mail == null)
                    throw new ClientReportsException(Properties.Resources.TXT_REPORTS_EXCEPTION_NO_REPORT_MAIL_DOCUMENT_SET);
        }

        /// <summary>
        /// Throws if the list is empty or if any document has a null TTSEstimate.
        /// </summary>
        private void EnsureCyriTorEstimate()
        {
            if (m_dataDocuments.Count == 0)
                throw new ClientReportsException(Properties.Resources.TXT_REPORTS_EXCEPTION_NO_TTS_CALCULATION_DOCUMENT_SET);

            foreach (ClientReportsData data in m_dataDocuments)
                if (data.TTSEstimate == null)
                    throw new ClientReportsException(Properties.Resources.TXT_REPORTS_EXCEPTION_NO_TTS_CALCULATION_DOCUMENT_SET);
        }


        /// <summary>
        /// Fills stringEvaluator with the assessment parameter set and hands back $ClaimDocument
        /// through documentRule. The assessment root is cast to Assessment throughout, so the
        /// document's root must be one with a WorkProvider and a Vehicle.
        /// </summary>
        private void SetupAssessmentReportEvaluator(ClientReportsData reportData, ref DocumentRuleParameter documentRule, ref DocumentRuleParameter documentRuleFour, StringEvaluator stringEvaluator)
        {
            FeaturesByCompanyResolver resolver = new FeaturesByCompanyResolver(SessionId);
            // The company feature "RoValueUseForConvFactor" of the work provider supplies
            // $ExternalChange. An absent feature or a null CustomData leaves it as an empty
            // string.
            FeaturesByCompany objFeaturesByCompany = resolver.GetFeature(((Assessment)reportData.Assessment.Root).WorkProvider.OBID,
                                                                                        "RoValueUseForConvFactor", true);
            StringParameter externalChange = new StringParameter("$ExternalChange", "");

            if (objFeaturesByCompany != null && !objFeaturesByCompany.IsNull.CustomData)
                externalChange = new StringParameter("$ExternalChange", objFeaturesByCompany.CustomData);

            // The same lookup pattern gives $CurrencySymbol from the "RoCurrencySymbol" feature,
            // with an empty string as the default.
            objFeaturesByCompany = resolver.GetFeature(((Assessment)reportData.Assessment.Root).WorkProvider.OBID,
                                                                     "RoCurrencySymbol", true);
            StringParameter currencySymbol = new StringParameter("$CurrencySymbol", "");

            if (objFeaturesByCompany != null && !objFeaturesByCompany.IsNull.CustomData)
                currencySymbol = new StringParameter("$CurrencySymbol", objFeaturesByCompany.CustomData);


            documentRule = new DocumentRuleParameter("$ClaimDocument", reportData.Assessment, Guid.Empty);

            Vehicle vehicle = ((Assessment)reportData.Assessment.Root).Vehicle;
            StringParameter VehicleCondition = new StringParameter("$VehicleCondition", "");
            string _VehicleCondition = string.Empty;

            if (vehicle.VehicleCheck != null && vehicle.VehicleCheck.Count > 0)
            {
                string valVC = string.Empty;

                EntityList entitylistVC = (EntityList)vehicle.VehicleCheck;
                // Each GeneralCondition lookup overwrites valVC, so the last one wins. A null or
                // non-positive value resets it to empty. For example value 3 gives "3", which is
                // then matched against the available condition values.
                foreach (VehicleCheck vc in entitylistVC)
                {
                    if (vc is VC_Lookup)
                    {
                        VC_Lookup vclookup = (VC_Lookup)vc;
                        switch (vclookup.VCType)
                        {
                            case VehicleCheckEnum.GeneralCondition:
                                if (!vclookup.IsNull.Value && vclookup.Value > 0)
                                    valVC = vclookup.Value.ToString();
                                else
                                    valVC = string.Empty;
                                break;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(valVC))
                {
                    // Takes the text of the first condition entry whose Value equals the stored
                    // number; no match leaves $VehicleCondition empty.
                    var availableConditions = GetListVehicleCondition().ToList();
                    foreach (var avail in availableConditions)
                    {
                        if (avail.Value == valVC)
                        {
                            _VehicleCondition = avail.Text;
                            break;
                        }
                    }
                }
            }
            VehicleCondition = new StringParameter("$VehicleCondition", _VehicleCondition);


            // The company's assessment-type list is matched by value against the assessment's
            // AssessmentType as a string. The matching item's text becomes $AssessmentType, and
            // with no match the parameter stays empty.
            var listCE = InitializeAssessmentTypeByCompany((Assessment)reportData.Assessment.Root);
            string _AssessmentTypeByCompany = string.Empty;
            string _AssessmentTypeCurrent = string.Empty;
            if (!((Assessment)reportData.Assessment.Root).IsNull.AssessmentType)
            {
                _AssessmentTypeCurrent = string.IsNullOrEmpty(((Assessment)reportData.Assessment.Root).AssessmentType.ToString()) ?
                                                                                                    string.Empty
                                                                                                    : ((Assessment)reportData.Assessment.Root).AssessmentType.ToString();

            }


            if (listCE != null && listCE.Count > 0)
            {
                foreach (var itemCE in listCE)
                {
                    if (itemCE.Value == _AssessmentTypeCurrent)
                    {
                        _AssessmentTypeByCompany = itemCE.Text;
                        break;
                    }
                }
            }
            StringParameter AssessmentTypeByCompany = new StringParameter("$AssessmentType", "");

            if (AssessmentTypeByCompany != null && _AssessmentTypeByCompany != "")
                AssessmentTypeByCompany = new StringParameter("$AssessmentType", _AssessmentTypeByCompany);


            ImpactLocationRuleParameter impactLocationRuleParameter = new ImpactLocationRuleParameter("$ImpactLocationGraphic", reportData.Assessment);
            DirectionalImpactLocationImageParameter directionalImpactLocationRuleParameter = new DirectionalImpactLocationImageParameter("$DirectionalImpactLocationGraphic", reportData.Assessment);
            BettermentTotalRuleParameter bettermentTotalRule = new BettermentTotalRuleParameter("$BettermentTotal", reportData.Assessment);
            TyreTableRuleParameter tyreTableRule = new TyreTableRuleParameter("$TyreTable", reportData.Assessment);
            AddressTableRuleParameter addressTableRule = new AddressTableRuleParameter("$AddressTable", reportData.Assessment);
            AddressTableRuleParameter addressERTTableRule = new AddressTableRuleParameter("$InsuredAndInsurerOnlyAddressTable", reportData.Assessment, new ContactTypeEnum[] { ContactTypeEnum.Insured, ContactTypeEnum.Insurer }, true);
            GuideNumbersTableRuleParameter guideNumbersTableRule = new GuideNumbersTableRuleParameter("$GuideNumbers", reportData.Assessment);
            BodyStyleRuleParameter bodyStyleRuleParameter = new BodyStyleRuleParameter("$BodyStyle", reportData.Assessment);
            SubjectToCheckRuleParameter subjectToCheckRuleParameter = new SubjectToCheckRuleParameter("$SubjectToCheck", reportData.Assessment);
            StringParameter supplierName = new StringParameter("$SupplierName", "");
            if (!string.IsNullOrWhiteSpace(SupplierName))
                supplierName = new StringParameter("$SupplierName", SupplierName);
            StringParameter userName = new StringParameter("$Username", UserLogin);
            StringParameter userLoginName = new StringParameter("$UserLoginname", UserLogin);
            StringParameter subModelCode = new StringParameter("$SubModelCode", ClientReportsHelper.GetVehicleSubModel(reportData.Assessment));
            StringParameter usesSalvage = new StringParameter("$UsesSalvage", ClientReportsHelper.UsesSalvage());
            // When there is no class report the parameter shows the resource text about
            // calculating in offline mode.
            string calculateInOfflineMode = Properties.Resources.TXT_REPORTS_ReportUnavailableCalculateInOfflineMode;
            if (!string.IsNullOrEmpty(reportData.ClassReport))
                // 748665 fix xml escaping
                calculateInOfflineMode = reportData.ClassReport.Replace("&", "&amp;")
                                                               .Replace("<", "&lt;")
                                                               .Replace(">", "&gt;")
                                                               .Replace("£", "&pound;")
                                                               .Replace("\r\n", "<br>");
            StringParameter classReport = new StringParameter("$ClassReport", calculateInOfflineMode);
            MileageTextRuleParameter dynamicMileageTextRuleParameter = new MileageTextRuleParameter("$MileageText", reportData.Assessment);
            RuleParameter printControlDetails;

            // The control-details report code forces $PrintControlDetails to true; any other
            // report derives it from the assessment.
            if (m_reportCode == "M_CONTROLDETAILS")
            {
                printControlDetails = new ObjectToStringParameter("$PrintControlDetails", true);
            }
            else
            {
                printControlDetails = new PrintControlDetailsParameter("$PrintControlDetails", reportData.Assessment);
            }

            SiteAddressRuleParameter siteAddressParameter = new SiteAddressRuleParameter(reportData.Assessment);
            NumUnpricedPartsParameter numUnpricedPartsParameter = new NumUnpricedPartsParameter("$NumUnpricedParts", reportData.Assessment);
            // A missing estimate is replaced on reportData itself with an empty TTSEstimate, so
            // $TTSEstimate always wraps an entity and the caller's data object is changed.
            if (reportData.TTSEstimate == null)
                reportData.TTSEstimate = new TTSEstimate();
            EntityParameter ttsEstimate = new EntityParameter("$TTSEstimate", reportData.TTSEstimate, Guid.Empty);


            // Registers the full part listing and three calculation-item lists filtered by repair
            // method: renew, repair, and dismantle.
            EntityListParameter fullPartList = ClientReportsHelper.GetFullPartListing(reportData.Assessment);

            stringEvaluator.AddParameter(fullPartList);
            stringEvaluator.AddParameter(ClientReportsHelper.GetFilteredCalcItemParameter("$CalcItems_Renew", reportData.Assessment, new RepairMethodEnum[] { RepairMethodEnum.Renew_E, RepairMethodEnum.Renew_ET }));
            stringEvaluator.AddParameter(ClientReportsHelper.GetFilteredCalcItemParameter("$CalcItems_Repair", reportData.Assessment, new RepairMethodEnum[] { RepairMethodEnum.Repair_I, RepairMethodEnum.Repair_IT, RepairMethodEnum.Repair_IE }));
            stringEvaluator.AddParameter(ClientReportsHelper.GetFilteredCalcItemParameter("$CalcItems_RandR", reportData.Assessment, new RepairMethodEnum[] { RepairMethodEnum.Dismantle, RepairMethodEnum.DismantleRepair }));
            stringEvaluator.AddParameter(impactLocationRuleParameter);
            stringEvaluator.AddParameter(directionalImpactLocationRuleParameter);
            stringEvaluator.AddParameter(bettermentTotalRule);
            stringEvaluator.AddParameter(tyreTableRule);
            stringEvaluator.AddParameter(addressTableRule);
            stringEvaluator.AddParameter(addressERTTableRule);
            stringEvaluator.AddParameter(guideNumbersTableRule);
            stringEvaluator.AddParameter(bodyStyleRuleParameter);
            stringEvaluator.AddParameter(subjectToCheckRuleParameter);
            stringEvaluator.AddParameter(userName);
            stringEvaluator.AddParameter(subModelCode);
            stringEvaluator.AddParameter(printControlDetails);
            stringEvaluator.AddParameter(siteAddressParameter);
            stringEvaluator.AddParameter(numUnpricedPartsParameter);
            stringEvaluator.AddParameter(classReport);
            stringEvaluator.AddParameter(dynamicMileageTextRuleParameter);
            stringEvaluator.AddParameter(usesSalvage);
            stringEvaluator.AddParameter(userLoginName);
            stringEvaluator.AddParameter(externalChange);
            stringEvaluator.AddParameter(currencySymbol);
            stringEvaluator.AddParameter(supplierName);
            stringEvaluator.AddParameter(VehicleCondition);
            stringEvaluator.AddParameter(AssessmentTypeByCompany);
            ttsEstimate.EvaluationMode = EntityParameter.EvaluationModeEnum.HTMLReporting;
            stringEvaluator.AddParameter(ttsEstimate);
        }

        private Company GetCompanyForCode(string companyCode)
        {
            AssessmentUtilities svc = new AssessmentUtilities();
            return svc.GetCompanyForCode(companyCode);
        }
        /// <summary>
        /// Builds select items for the work provider's assessment types. The list starts with
        /// whatever ExtensionsModel.AddSelect inserts, then adds one item per entry with the key's
        /// string as Value.
        /// </summary>
        private List<SelectListItem> InitializeAssessmentTypeByCompany(Assessment assessment)
        {
            var selectListItems = new List<SelectListItem>();

            var svc = new AssessmentUtilities(SessionId);
            var dropDown = svc.InitializeAssessmentTypeByCompany(SessionId, assessment.WorkProvider.OBID);
            ExtensionsModel.AddSelect(selectListItems);
            foreach (var item in dropDown)
            {
                string description = string.Empty;
                // A blank stored description falls back to the enum resource text. When the
                // resource helper answers with its "BadString" sentinel, the key's own string is
                // used instead.
                if (string.IsNullOrWhiteSpace(item.Value))
                {
                    description = ResourceHelperCommon.GetEnumText(item.Key);
                    if (description.Equals("BadString"))
                        description = item.Key.ToString();
                }
                else
                    description = item.Value;
                selectListItems.Add(new SelectListItem { Text = description, Value = item.Key.ToString() });
            }

            return selectListItems;
        }
        public byte[] GetFirstAuthorisedAssessment(Guid snapshotId)
        {
            byte[] data = null;

            return data;
        }
    }
}
