/*
 * Turns the builder's current assessment into flat row models and binds them as named data sources
 * of a ReportViewer LocalReport, for the main report and for every subreport it renders. Bind
 * checks that the assessment, its damage estimate and its claim exist. It then calls one private
 * Create method per data source, clears the report's data sources and registers each collection
 * under a fixed name through ReportBinder. The same collections are captured by a
 * SubreportProcessing handler and registered again for each subreport. Entity fields whose IsNull
 * flag is set become empty strings, zero, false or a null date, so report expressions do not meet
 * missing values. Initialize stores the report code, description and session id that several
 * helpers read, so it has to run on an instance before Bind.
 */
namespace Garvidor.Enterprise.Common.WebReports.Binders
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.Configuration;
    using Garvidor.Enterprise.Common.WebReports.Models;
    using Garvidor.Enterprise.Common.WebReports.Models.Master;
    using Garvidor.Enterprise.Common.WebReports.Properties;
    using Garvidor.Enterprise.Common.WebReports.Utils;
    using Garvidor.Enterprise.Entities;
    using Microsoft.Reporting.WinForms;

    /// <summary>
    /// Implements IModelBinder. All per-report state sits in the three properties below. The row
    /// collections live only inside one Bind call and the subreport handler it attaches, so nothing
    /// from one report's data is stored on the instance.
    /// </summary>
    public class MFullBrasilBinder : IModelBinder
    {
        /// <summary>
        /// Report code given to Initialize. CalculateReportName builds the configuration key
        /// ReportName.&lt;code&gt; from it, so it decides which configured title the report shows.
        /// </summary>
        public string ReportCode { get; private set; }

        /// <summary>
        /// Fallback title. It is the configuration default when ReportName.&lt;code&gt; is not set,
        /// and CalculateReportName returns it outright if looking up or formatting the configured
        /// title throws.
        /// </summary>
        public string ReportDescription { get; private set; }

        /// <summary>
        /// Session id given to Initialize. The helpers pass it to builder.GetTimeZoneOffset and to
        /// AssessmentHelper, so the shown authorisation time and the non-marked option code text
        /// depend on it.
        /// </summary>
        public Guid SessionId { get; private set; }

        /// <summary>
        /// Stores the per-report values. This is kept apart from construction because Create hands
        /// out a blank instance: until this runs, ReportCode and ReportDescription are null and
        /// SessionId is Guid.Empty, and Bind's helpers would read those defaults.
        /// </summary>
        public void Initialize(string reportCode, string reportDescription, Guid sessionId)
        {
            this.ReportCode = reportCode;
            this.ReportDescription = reportDescription;
            this.SessionId = sessionId;
        }

        /// <summary>
        /// Factory for a fresh binder. The new instance carries none of this one's values, so the
        /// caller has to call Initialize on it before Bind.
        /// </summary>
        public IModelBinder Create()
        {
            return new MFullBrasilBinder();
        }

        /// <summary>
        /// Builds every data source from builder.CurrentAssessment and attaches them to
        /// localReport. The three checks come first because several Create methods dereference
        /// CurrentAssessment, DamageEstimate and Claim without testing them. Failing early gives a
        /// ClientReportsException with a readable message instead of a NullReferenceException
        /// partway through. All collections are built before the report's data sources are cleared,
        /// so an exception in any Create method leaves the report's existing sources untouched.
        /// </summary>
        public void Bind(ReportsBuilder builder, LocalReport localReport)
        {
            // VALIDATION

            if (builder.CurrentAssessment == null)
            {
                // Nothing can be reported without an assessment; every Create method reads through
                // CurrentAssessment.
                throw new ClientReportsException("CurrentAssessment information is required");
            }

            if (builder.CurrentAssessment.DamageEstimate == null)
            {
                // CreateHeadersModel and CreateMobileFullModel read DamageEstimate without a null
                // test of their own, so this check is what keeps them from failing.
                throw new ClientReportsException("DamageEstimate information is required");
            }

            if (builder.CurrentAssessment.Claim == null)
            {
                // CreateClaimModel and CreateMobileFullModel read Claim fields directly, and this
                // check is their only guard.
                throw new ClientReportsException("Claim information is required");
            }

            // CREATE DATASOURCES

            IEnumerable<Models.Master.MobileFullModel> mobileFull = this.CreateMobileFullModel(builder);
            // The single-record sources (headers, claim, admin data, authorisation, policy,
            // salvage, tag, vehicle, vehicle details) come back as one-element arrays holding a
            // default model when their entity is absent. The report therefore always has one row
            // to bind to. The list sources may be empty.
            IEnumerable<HeadersModel> headers = this.CreateHeadersModel(builder);
            IEnumerable<ClaimModel> claim = this.CreateClaimModel(builder);
            IEnumerable<AdminDataModel> adminData = this.CreateAdminDataModel(builder);
            IEnumerable<AuthorisationModel> authorisation = this.CreateAuthorisationModel(builder);
            IEnumerable<PolicyModel> policy = this.CreatePolicyModel(builder);
            IEnumerable<SalvageModel> salvage = this.CreateSalvageModel(builder);
            IEnumerable<AssessmentTagModel> assessmentTag = this.CreateAssessmentTagModel(builder);
            IEnumerable<VehicleModel> vehicle = this.CreateVehicleModel(builder);
            IEnumerable<VehicleDetailsModel> vehicleDetails = this.CreateVehicleDetailsModel(builder);
            // CreateVehicleCheckModel runs once for each of these four sources and builds a new
            // list each time. Each list is wrapped with AsQueryable and passed to Filter with a
            // single VehicleCheckEnum value. The four calls read the same vehicle checks; only the
            // enum value differs, giving one source per check kind.
            IQueryable<VehicleCheckModel>
                vehicleCheckForDamageCondition01 =
                    this.CreateVehicleCheckModel(builder).AsQueryable()
                    .Filter(new[] { VehicleCheckEnum.StdDamageCondition01 });
            IQueryable<VehicleCheckModel>
                vehicleCheckForDamageCondition02 =
                    this.CreateVehicleCheckModel(builder).AsQueryable().Filter(new[] { VehicleCheckEnum.StdDamageCondition02 });
            IQueryable<VehicleCheckModel>
                vehicleCheckForTyres =
                    this.CreateVehicleCheckModel(builder).AsQueryable().Filter(new[] { VehicleCheckEnum.StdTyres });
            IQueryable<VehicleCheckModel>
                vehicleCheckForDamageSeverity =
                    this.CreateVehicleCheckModel(builder).AsQueryable().Filter(new[] { VehicleCheckEnum.StdDamageSeverity });
            IEnumerable<CalculationModel> calculation = this.CreateCalculationModel(builder);
            IEnumerable<ModelOptionModel> modelOption = this.CreateModelOptionModel(builder);
            IEnumerable<ImpactAreaModel> impactArea = this.CreateImpactAreaModel(builder);
            IEnumerable<ImpactDirectionModel> impactDirection = this.CreateImpactDirectionModel(builder);
            // useIOT is false and every ContactTypeEnum value is passed. The IOT-specific
            // selection in CreateContactDetailModel is therefore skipped, and any contact type on
            // the assessment that has contact details can produce a row, at most one per type.
            List<ContactDetailModel> contactDetail = this.CreateContactDetailModel(builder, false,
                (ContactTypeEnum[])Enum.GetValues(typeof(ContactTypeEnum)));
            IEnumerable<ValidPartModel> validPart = this.CreateValidPartModel(builder);
            IEnumerable<BlockCodeModel> blockCode = this.CreateBlockCodeModel(builder);
            IEnumerable<GeneralCostsModel> generalCosts = this.CreateGeneralCostsModel(builder);
            // Counts valid parts whose amount lies within 0.0001 of zero. ValidPartModel.Amount is
            // already 0 for a null amount, so unset prices count as well. For amounts 0, 0.00005
            // and 12.5 the count is 2. It is wrapped in a one-element array so the report can show
            // it as a single field.
            PartDetailsModel[] partDetails = new[] { new PartDetailsModel { NumUnpricedParts = validPart.Count(x => Math.Abs(x.Amount) < 0.0001), } };
            IEnumerable<RateModel> rate = this.CreateRateModel(builder);
            IEnumerable<CalculationItemModel> calculationItem = this.CreateCalculationItemModel(builder);
            IEnumerable<PaintCostsModel> paintCosts = this.CreatePaintCostsModel(builder);
            IEnumerable<TextModel> text = this.CreateTextModel(builder);
            IEnumerable<UserCommentsModel> userComments = this.CreateUserCommentsModel(builder);
            IEnumerable<CalculationSplitModel> calculationSplit = this.CreateCalculationSplitModel(builder);
            IEnumerable<CalculationSplitModelEx> calculationSplitEx = this.CreateCalculationSplitModelEx(builder);

            // BIND DATASOURCES

            localReport.DataSources.Clear();
            // The Clear call just above removes sources bound by an earlier Bind, so they are not
            // doubled when the same LocalReport is bound again. GetDataSourceNames returns the
            // dataset names the report definition declares, and ReportBinder receives them
            // together with the collection it adds to.
            IList<string> reportDataSourceNames = localReport.GetDataSourceNames();
            // One binder serves the main report. The subreport handler builds its own binder from
            // each event's names and collection, because subreports declare their own datasets.
            ReportBinder dsBinder = new ReportBinder(reportDataSourceNames, localReport.DataSources);

            // Each name string has to match the dataset name used in the report definition, since
            // the name is the only link between a collection and its dataset.
            dsBinder.AddDataSource("MobileFullModel", mobileFull);

            dsBinder.AddDataSource("HeadersModel", headers);
            dsBinder.AddDataSource("ClaimModel", claim);
            dsBinder.AddDataSource("AdminDataModel", adminData);
            dsBinder.AddDataSource("AuthorisationModel", authorisation);
            dsBinder.AddDataSource("PolicyModel", policy);
            dsBinder.AddDataSource("SalvageModel", salvage);
            dsBinder.AddDataSource("AssessmentTagModel", assessmentTag);
            dsBinder.AddDataSource("VehicleModel", vehicle);
            dsBinder.AddDataSource("VehicleDetailsModel", vehicleDetails);
            // The four vehicle check sources share one model type but are bound under separate
            // names, one per check kind, so the report can lay each kind out on its own.
            dsBinder.AddDataSource("VehicleCheckModelForDamageCondition01", vehicleCheckForDamageCondition01);
            dsBinder.AddDataSource("VehicleCheckModelForDamageCondition02", vehicleCheckForDamageCondition02);
            dsBinder.AddDataSource("VehicleCheckModelForTyres", vehicleCheckForTyres);
            dsBinder.AddDataSource("VehicleCheckModelForDamageSeverity", vehicleCheckForDamageSeverity);
            dsBinder.AddDataSource("CalculationModel", calculation);
            dsBinder.AddDataSource("ModelOptionModel", modelOption);
            dsBinder.AddDataSource("ImpactAreaModel", impactArea);
            dsBinder.AddDataSource("ImpactDirectionModel", impactDirection);
            dsBinder.AddDataSource("ContactDetailModel", contactDetail);
            dsBinder.AddDataSource("ValidPartModel", validPart);
            dsBinder.AddDataSource("BlockCodeModel", blockCode);
            dsBinder.AddDataSource("GeneralCostsModel", generalCosts);
            dsBinder.AddDataSource("PartDetailsModel", partDetails);
            dsBinder.AddDataSource("RateModel", rate);
            dsBinder.AddDataSource("CalculationItemModel", calculationItem);
            dsBinder.AddDataSource("PaintCostsModel", paintCosts);
            dsBinder.AddDataSource("TextModel", text);
            dsBinder.AddDataSource("UserCommentsModel", userComments);
            dsBinder.AddDataSource("CalculationSplitModel", calculationSplit);
            dsBinder.AddDataSource("CalculationSplitModelEx", calculationSplitEx);
            
            // bind we need it for subreports
            localReport.SubreportProcessing += (sender, e) =>
            {
                // Subreports request their data at render time through this event, each with its
                // own list of dataset names and its own DataSources collection, so a new
                // ReportBinder is made per event. The lambda captures the collections built above,
                // and every subreport receives the same objects as the main report. This list has
                // to stay in step with the main list; a name added only above is not supplied to
                // subreports.
                ReportBinder subreportDsBinder = new ReportBinder(e.DataSourceNames, e.DataSources);
                subreportDsBinder.AddDataSource("MobileFullModel", mobileFull);
                subreportDsBinder.AddDataSource("HeadersModel", headers);
                subreportDsBinder.AddDataSource("ClaimModel", claim);
                subreportDsBinder.AddDataSource("AdminDataModel", adminData);
                subreportDsBinder.AddDataSource("AuthorisationModel", authorisation);
                subreportDsBinder.AddDataSource("PolicyModel", policy);
                subreportDsBinder.AddDataSource("SalvageModel", salvage);
                subreportDsBinder.AddDataSource("AssessmentTagModel", assessmentTag);
                subreportDsBinder.AddDataSource("VehicleModel", vehicle);
                subreportDsBinder.AddDataSource("VehicleDetailsModel", vehicleDetails);
                subreportDsBinder.AddDataSource("VehicleCheckModelForDamageCondition01", vehicleCheckForDamageCondition01);
                subreportDsBinder.AddDataSource("VehicleCheckModelForDamageCondition02", vehicleCheckForDamageCondition02);
                subreportDsBinder.AddDataSource("VehicleCheckModelForTyres", vehicleCheckForTyres);
                subreportDsBinder.AddDataSource("VehicleCheckModelForDamageSeverity", vehicleCheckForDamageSeverity);
                subreportDsBinder.AddDataSource("CalculationModel", calculation);
                subreportDsBinder.AddDataSource("ModelOptionModel", modelOption);
                subreportDsBinder.AddDataSource("ImpactAreaModel", impactArea);
                subreportDsBinder.AddDataSource("ImpactDirectionModel", impactDirection);
                subreportDsBinder.AddDataSource("ContactDetailModel", contactDetail);
                subreportDsBinder.AddDataSource("ValidPartModel", validPart);
                subreportDsBinder.AddDataSource("BlockCodeModel", blockCode);
                subreportDsBinder.AddDataSource("GeneralCostsModel", generalCosts);
                subreportDsBinder.AddDataSource("PartDetailsModel", partDetails);
                subreportDsBinder.AddDataSource("RateModel", rate);
                subreportDsBinder.AddDataSource("CalculationItemModel", calculationItem);
                subreportDsBinder.AddDataSource("PaintCostsModel", paintCosts);
                subreportDsBinder.AddDataSource("TextModel", text);
                subreportDsBinder.AddDataSource("UserCommentsModel", userComments);
                subreportDsBinder.AddDataSource("CalculationSplitModel", calculationSplit);
                subreportDsBinder.AddDataSource("CalculationSplitModelEx", calculationSplitEx);
            };
        }

        /// <summary>
        /// Builds comment lines from the repairs whose method is NewPartPaint_LE. The trimmed
        /// description and work text of consecutive repairs that share a guide number are joined
        /// into one comment. Grouping follows runs in list order: guide numbers 10, 10, 20, 10 give
        /// three comments, namely 10 with two repairs joined, then 20, then 10 again.
        /// RemoveDuplicatedComments then receives the list by reference before projection.
        /// </summary>
        private IEnumerable<UserCommentsModel> CreateUserCommentsModel(ReportsBuilder builder)
        {
            List<ClientReportsHelper.UserComment> comments = new List<ClientReportsHelper.UserComment>(0);
            // The guard tests the calculation count, while the loops read DamageEstimate.Repair.
            // An estimate whose calculation list is empty yields no comments, and the result is
            // then an empty list.
            if (builder.CurrentAssessment.DamageEstimate.Calculation.Count > 0)
            {
                string actualComment = string.Empty;
                string actualGuideNumber = string.Empty;
                int count = 0;
                bool isWorkItemFound = false;
                // Holds only the NewPartPaint_LE repairs, in the order they appear on the
                // estimate. That order decides how runs are grouped below.
                EntityList<Repair> repairs = new EntityList<Repair>(0);
                foreach (Repair item in builder.CurrentAssessment.DamageEstimate.Repair)
                {
                    if (item.RepairMethod == RepairMethodEnum.NewPartPaint_LE)
                    {
                        repairs.Add(item);
                    }
                }

                foreach (Repair repair in repairs)
                {
                    // Guide numbers are compared as text, so two repairs fall into one group only
                    // when their ToString results are equal.
                    string guideNumber = repair.GuideNumber.ToString();
                    count++;

                    // The first repair opens the first group: its description and work text,
                    // joined by a space, become the running comment. A null description or work
                    // text becomes empty, so a repair with only work text W gives " W" with a
                    // leading space.
                    if (count == 1)
                    {
                        string desc = repair.Description != null ? repair.Description.Trim() : string.Empty;
                        string work = repair.WorkText != null ? repair.WorkText.Trim() : string.Empty;
                        actualComment = desc + " " + work;
                        actualGuideNumber = guideNumber;
                    }

                    // From the second repair on there are two cases. A matching guide number
                    // appends the repair's text to the running comment after a space. A new guide
                    // number first saves the finished group and then restarts the running comment
                    // from this repair.
                    if (count > 1)
                    {
                        if (actualGuideNumber == guideNumber)
                        {
                            isWorkItemFound = false;
                            string desc = repair.Description != null ? repair.Description.Trim() : string.Empty;
                            string work = repair.WorkText != null ? repair.WorkText.Trim() : string.Empty;
                            actualComment = actualComment + " " + desc + " " + work;
                        }

                        // isWorkItemFound records whether the latest repair started a new group.
                        // It is reset to false when a following repair extends that group.
                        if (actualGuideNumber != guideNumber)
                        {
                            isWorkItemFound = true;
                            comments.Add(new ClientReportsHelper.UserComment(actualGuideNumber, actualComment));
                            string desc = repair.Description != null ? repair.Description.Trim() : string.Empty;
                            string work = repair.WorkText != null ? repair.WorkText.Trim() : string.Empty;
                            actualComment = desc + " " + work;
                            actualGuideNumber = guideNumber;
                        }
                    }
                }

                // Flushes the last open group, which the loop itself never saves. Once any repair
                // has been read, actualComment holds at least the joining space. The last clause
                // is then true, so the final group is saved whenever repairs is non-empty, and
                // with no repairs nothing is added.
                if (repairs.Count > 0 && ((repairs.Count == 1 || !isWorkItemFound) || actualComment != string.Empty))
                {
                    comments.Add(new ClientReportsHelper.UserComment(actualGuideNumber, actualComment));
                }

                // Passed by reference, so the helper may hand back a different list; the
                // projection below reads whatever list comments refers to afterwards.
                ClientReportsHelper.RemoveDuplicatedComments(ref comments);
            }

            // Copies each helper comment's guide number and text into the report model. ToList
            // fixes the rows, so repeated enumeration by the main report and subreports does not
            // rerun the projection.
            IEnumerable<UserCommentsModel> result = comments.Select(x => new UserCommentsModel()
            {
                CommentDescriptionLine = x.commentDescriptionLine,
                CommentGuideNumber = x.commentGuideNumber
            }).ToList();

            return result;
        }

        /// <summary>
        /// Produces one row per assessment text entry, in list order, and an empty source when
        /// there are none. Author is "first last" with each part trimmed; a missing part becomes
        /// empty, so an author with only a last name gives that name after a leading space, and a
        /// missing author entity gives an empty string.
        /// </summary>
        private IEnumerable<TextModel> CreateTextModel(ReportsBuilder builder)
        {
            List<TextModel> list = new List<TextModel>();

            if (builder.CurrentAssessment.Text != null && builder.CurrentAssessment.Text.Count > 0)
            {
                foreach (Text item in builder.CurrentAssessment.Text)
                {
                    // TextType holds the localised enum text from ResourceHelperCommon and
                    // TextTypeName the raw enum name. The report can display one and compare
                    // against the other. Content and Header are trimmed, and an unset date stays
                    // null instead of becoming DateTime.MinValue.
                    list.Add(new TextModel
                    {
                        Author = item.Author == null
                                ? string.Empty
                                : string.Format(
                                    "{0} {1}",
                                    item.Author.IsNull.Firstname ? "" : item.Author.Firstname.Trim(),
                                    item.Author.IsNull.Lastname ? "" : item.Author.Lastname.Trim()),
                        Content = item.IsNull.Text ? string.Empty : item._Text.Trim(),
                        DateCreated = item.IsNull.DateCreated ? default(DateTime?) : item.DateCreated,
                        Header = item.IsNull.Header ? string.Empty : item.Header.Trim(),
                        TextType = item.IsNull.TextType ? string.Empty : ResourceHelperCommon.GetEnumText(item.TextType),
                        TextTypeName = item.IsNull.TextType ? string.Empty : item.TextType.ToString()
                    });
                }
            }

            return list;
        }

        /// <summary>
        /// Always returns exactly one row. It scans the Normal calculations and rebuilds item for
        /// each one that has both calculation items and paint costs, so the last such calculation
        /// wins. With none, the row is a default PaintCostsModel. Money fields are cast to double,
        /// work-unit and count fields are copied as they are, and any field flagged null becomes 0.
        /// </summary>
        private IEnumerable<PaintCostsModel> CreatePaintCostsModel(ReportsBuilder builder)
        {
            PaintCostsModel item = new PaintCostsModel();

            // Bind has already checked DamageEstimate, but the Calculation collection has no such
            // check, so it is tested here.
            if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
            {
                // Only calculations of type Normal feed the paint costs. Other calculation types
                // on the estimate are ignored here, as in the other calculation-based Create
                // methods.
                List<Calculation> calcs = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

                foreach (Calculation calculation in calcs)
                {
                    // A calculation missing either part is skipped without touching item, so
                    // values taken from an earlier calculation stay in place.
                    if (calculation.CalculationItem == null || calculation.PaintCosts == null)
                    {
                        continue;
                    }

                    PaintCosts paintCosts = calculation.PaintCosts;

                    // A new model replaces the previous one instead of updating it. No values are
                    // merged across calculations; every field comes from this calculation's paint
                    // costs.
                    item = new PaintCostsModel
                    {
                        AZTPrepDegreaseWU = paintCosts.IsNull.AZTPrepDegreaseWU ? 0 : paintCosts.AZTPrepDegreaseWU,
                        AZTPrepIDManufWU = paintCosts.IsNull.AZTPrepIDManufWU ? 0 : paintCosts.AZTPrepIDManufWU,
                        AZTPrepMaskGlassWU = paintCosts.IsNull.AZTPrepMaskGlassWU ? 0 : paintCosts.AZTPrepMaskGlassWU,
                        AZTPrepMaskingWU = paintCosts.IsNull.AZTPrepMaskingWU ? 0 : paintCosts.AZTPrepMaskingWU,
                        AZTPrepMixingWU = paintCosts.IsNull.AZTPrepMixingWU ? 0 : paintCosts.AZTPrepMixingWU,
                        AZTPrepSampleWU = paintCosts.IsNull.AZTPrepSampleWU ? 0 : paintCosts.AZTPrepSampleWU,
                        BettermentDedPaintAmt = paintCosts.IsNull.BettermentDedPaintAmt ? 0 : (double)paintCosts.BettermentDedPaintAmt,
                        BettermentPaintAmt = paintCosts.IsNull.BettermentPaintAmt ? 0 : (double)paintCosts.BettermentPaintAmt,
                        CalcLabourPcnt = paintCosts.IsNull.CalcLabourPcnt ? 0 : paintCosts.CalcLabourPcnt,
                        FixedLabourPaintAmt = paintCosts.IsNull.FixedLabourPaintAmt ? 0 : (double)paintCosts.FixedLabourPaintAmt,
                        FixedPaintMaterialAmt = paintCosts.IsNull.FixedPaintMaterialAmt ? 0 : (double)paintCosts.FixedPaintMaterialAmt,
                        FlatMatAmountDeduct = paintCosts.IsNull.FlatMatAmountDeduct ? 0 : (double)paintCosts.FlatMatAmountDeduct,
                        FlatMaterialAmt = paintCosts.IsNull.FlatMaterialAmt ? 0 : (double)paintCosts.FlatMaterialAmt,
                        IndexChangeAmt = paintCosts.IsNull.IndexChangeAmt ? 0 : (double)paintCosts.IndexChangeAmt,
                        LabourPaintAmt = paintCosts.IsNull.LabourPaintAmt ? 0 : (double)paintCosts.LabourPaintAmt,
                        MatConPrePnt = paintCosts.IsNull.MatConPrePnt ? 0 : (double)paintCosts.MatConPrePnt,
                        MatConstMetalAmt = paintCosts.IsNull.MatConstMetalAmt ? 0 : (double)paintCosts.MatConstMetalAmt,
                        MatConstPerSpotAmt = paintCosts.IsNull.MatConstPerSpotAmt ? 0 : (double)paintCosts.MatConstPerSpotAmt,
                        MatConstPlasticAmt = paintCosts.IsNull.MatConstPlasticAmt ? 0 : (double)paintCosts.MatConstPlasticAmt,
                        MatConstSpotAmt = paintCosts.IsNull.MatConstSpotAmt ? 0 : (double)paintCosts.MatConstSpotAmt,
                        NewPartAmt = paintCosts.IsNull.NewPartAmt ? 0 : (double)paintCosts.NewPartAmt,
                        NewPartAreaCount = paintCosts.IsNull.NewPartAreaCount ? 0 : paintCosts.NewPartAreaCount,
                        NewPartMetalAmt = paintCosts.IsNull.NewPartMetalAmt ? 0 : (double)paintCosts.NewPartMetalAmt,
                        NewPartPlasticLE1Amt = paintCosts.IsNull.NewPartPlasticLE1Amt ? 0 : (double)paintCosts.NewPartPlasticLE1Amt,
                        NewPartPlasticLE2Amt = paintCosts.IsNull.NewPartPlasticLE2Amt ? 0 : (double)paintCosts.NewPartPlasticLE2Amt,
                        NewPartPlasticLE3Amt = paintCosts.IsNull.NewPartPlasticLE3Amt ? 0 : (double)paintCosts.NewPartPlasticLE3Amt,
                        NewPartPlasticLE4Amt = paintCosts.IsNull.NewPartPlasticLE4Amt ? 0 : (double)paintCosts.NewPartPlasticLE4Amt,
                        NewPartUnitCount = paintCosts.IsNull.NewPartUnitCount ? 0 : paintCosts.NewPartUnitCount,
                        PaintDiscountAmount = paintCosts.IsNull.PaintDiscountAmount ? 0 : (double)paintCosts.PaintDiscountAmount,
                        PaintLabCESSTaxAmt = paintCosts.IsNull.PaintLabCESSTaxAmt ? 0 : (double)paintCosts.PaintLabCESSTaxAmt,
                        PaintLabServiceTaxAmt = paintCosts.IsNull.PaintLabServiceTaxAmt ? 0 : (double)paintCosts.PaintLabServiceTaxAmt,
                        PaintMaterialAmt = paintCosts.IsNull.PaintMaterialAmt ? 0 : (double)paintCosts.PaintMaterialAmt,
                        PaintWU = paintCosts.IsNull.PaintWU ? 0 : paintCosts.PaintWU,
                        PearlescentPaintAmt = paintCosts.IsNull.PearlescentPaintAmt ? 0 : (double)paintCosts.PearlescentPaintAmt,
                        PreparePaintSundryAmt = paintCosts.IsNull.PreparePaintSundryAmt ? 0 : (double)paintCosts.PreparePaintSundryAmt,
                        PreparePartsWU = paintCosts.IsNull.PreparePartsWU ? 0 : paintCosts.PreparePartsWU,
                        PrepInCaseofPrepaint = paintCosts.IsNull.PrepInCaseofPrepaint ? 0 : (double)paintCosts.PrepInCaseofPrepaint,
                        PrepPanelsOffCar = paintCosts.IsNull.PrepPanelsOffCar ? 0 : paintCosts.PrepPanelsOffCar,
                        PrepSinglePanelOffCar = paintCosts.IsNull.PrepSinglePanelOffCar ? 0 : paintCosts.PrepSinglePanelOffCar,
                        PrepSpotPaintingWU = paintCosts.IsNull.PrepSpotPaintingWU ? 0 : paintCosts.PrepSpotPaintingWU,
                        PrepWorkMetalWU = paintCosts.IsNull.PrepWorkMetalWU ? 0 : paintCosts.PrepWorkMetalWU,
                        PrepWorkPlasticWU = paintCosts.IsNull.PrepWorkPlasticWU ? 0 : paintCosts.PrepWorkPlasticWU,
                        Repair1Amt = paintCosts.IsNull.Repair1Amt ? 0 : (double)paintCosts.Repair1Amt,
                        Repair1AreaCount = paintCosts.IsNull.Repair1AreaCount ? 0 : paintCosts.Repair1AreaCount,
                        Repair1UnitCount = paintCosts.IsNull.Repair1UnitCount ? 0 : paintCosts.Repair1UnitCount,
                        RepairAmt = paintCosts.IsNull.RepairAmt ? 0 : (double)paintCosts.RepairAmt,
                        RepairAreaCount = paintCosts.IsNull.RepairAreaCount ? 0 : paintCosts.RepairAreaCount,
                        RepairPaintMetalAmt = paintCosts.IsNull.RepairPaintMetalAmt ? 0 : (double)paintCosts.RepairPaintMetalAmt,
                        RepairPaintPlasticAmt = paintCosts.IsNull.RepairPaintPlasticAmt ? 0 : (double)paintCosts.RepairPaintPlasticAmt,
                        RepairUnitCount = paintCosts.IsNull.RepairUnitCount ? 0 : paintCosts.RepairUnitCount,
                        SpotPaintCount = paintCosts.IsNull.SpotPaintCount ? 0 : paintCosts.SpotPaintCount,
                        SpotPaintMatAmt = paintCosts.IsNull.SpotPaintMatAmt ? 0 : (double)paintCosts.SpotPaintMatAmt,
                        SundryCostsAmt = paintCosts.IsNull.SundryCostsAmt ? 0 : (double)paintCosts.SundryCostsAmt,
                        SurfaceAmt = paintCosts.IsNull.SurfaceAmt ? 0 : (double)paintCosts.SurfaceAmt,
                        SurfaceAreaCount = paintCosts.IsNull.SurfaceAreaCount ? 0 : paintCosts.SurfaceAreaCount,
                        SurfacePaintMetalAmt = paintCosts.IsNull.SurfacePaintMetalAmt ? 0 : (double)paintCosts.SurfacePaintMetalAmt,
                        SurfacePaintPlasticAmt = paintCosts.IsNull.SurfacePaintPlasticAmt ? 0 : (double)paintCosts.SurfacePaintPlasticAmt,
                        SurfaceUnitCount = paintCosts.IsNull.SurfaceUnitCount ? 0 : paintCosts.SurfaceUnitCount,
                        TotalLabourPaintAmt = paintCosts.IsNull.TotalLabourPaintAmt ? 0 : (double)paintCosts.TotalLabourPaintAmt,
                        TotalPaintAmt = paintCosts.IsNull.TotalPaintAmt ? 0 : (double)paintCosts.TotalPaintAmt,
                        TotalPaintWU = paintCosts.IsNull.TotalPaintWU ? 0 : paintCosts.TotalPaintWU,
                        TotalPaintWUFAK = paintCosts.IsNull.TotalPaintWUFAK ? 0 : paintCosts.TotalPaintWUFAK,
                        TotalUnits = paintCosts.IsNull.TotalUnits ? 0 : paintCosts.TotalUnits,
                    };
                }
            }

            // Wrapped as a one-element array whether or not any calculation qualified, so the
            // paint section always has a row.
            return new[] { item };
        }

        /// <summary>
        /// Flattens the items of every Normal calculation into one list, in calculation then item
        /// order. Common fields come from CalculationItem, and the type tests below add fields for
        /// work items, extras, paint and labour, each marked by its own Is flag. The tests are
        /// independent, so an item matching more than one type gets more than one flag. The paint
        /// block then overwrites the WUCount and WUIndicator a work-item block set.
        /// </summary>
        private IEnumerable<CalculationItemModel> CreateCalculationItemModel(ReportsBuilder builder)
        {
            List<CalculationItemModel> list = new List<CalculationItemModel>();

            if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
            {
                List<Calculation> calcs = builder.CurrentAssessment.DamageEstimate.Calculation
                    .Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

                foreach (Calculation calculation in calcs)
                {
                    // A calculation without an item collection adds no rows; the others still do.
                    if (calculation.CalculationItem == null)
                    {
                        continue;
                    }

                    foreach (CalculationItem item in calculation.CalculationItem)
                    {
                        // DescriptionText goes through ReportBinder.StripWhiteSpace rather than
                        // Trim. RepairMethod holds the localised text and RepairMethodName the
                        // enum name, and both are empty when the method is unset.
                        var claimItem = new CalculationItemModel
                        {
                            Amount = item.IsNull.Amount ? 0 : (double)item.Amount,
                            AmountIndicator = item.IsNull.AmountIndicator ? string.Empty : item.AmountIndicator,
                            DescriptionText = item.IsNull.DescriptionText ? string.Empty : ReportBinder.StripWhiteSpace(item.DescriptionText),
                            GuideNumber = item.IsNull.GuideNumber ? 0 : item.GuideNumber,
                            ReferenceSequence = item.IsNull.ReferenceSequence ? 0 : item.ReferenceSequence,
                            RepairMethod = item.IsNull.RepairMethod ? string.Empty : ResourceHelperCommon.GetEnumText(item.RepairMethod),
                            RepairMethodName = item.IsNull.RepairMethod ? string.Empty : item.RepairMethod.ToString()
                        };
                        // The type tests use "as", so each test matches the runtime type or any
                        // type derived from it.
                        var workItem = item as WorkItem;
                        if (workItem != null)
                        {
                            // The item is treated as a work item only when it has a code text or a
                            // work-unit indicator. Otherwise IsWorkItem stays unset and its
                            // work-unit fields are not copied, even though the cast succeeded.
                            if (!workItem.IsNull.CodeText || !workItem.IsNull.WUIndicator)
                            {
                                claimItem.IsWorkItem = true;
                                claimItem.CodeText = workItem.IsNull.CodeText ? string.Empty : workItem.CodeText;
                                claimItem.WUCount = workItem.IsNull.WUCount ? 0 : workItem.WUCount;
                                claimItem.WUIndicator = workItem.IsNull.WUIndicator
                                    ? string.Empty
                                    : workItem.WUIndicator;
                            }
                        }

                        var extra = item as Extra;
                        if (extra != null)
                        {
                            // Besides the common fields, extras carry only their labour text.
                            claimItem.IsExtra = true;
                            claimItem.LabourText = extra.IsNull.LabourText ? string.Empty : extra.LabourText;
                        }

                        var paint = item as Paint;
                        if (paint != null)
                        {
                            // JalrozoPaint is a referenced entity, so a null reference gives empty
                            // text rather than an IsNull test. WUCount and WUIndicator are read
                            // through a WorkItem cast, and the null flags decide between 0 or
                            // empty and the value.
                            claimItem.IsPaint = true;
                            claimItem.AreaCount = paint.IsNull.AreaCount ? 0 : paint.AreaCount;
                            claimItem.AreaIndicator = paint.IsNull.AreaIndicator ? string.Empty : paint.AreaIndicator;
                            claimItem.BettermentDeductionPcnt = paint.IsNull.BettermentDeductionPcnt ? 0 : paint.BettermentDeductionPcnt;
                            claimItem.FixedRateAmt = paint.IsNull.FixedRateAmt ? 0 : (double)paint.FixedRateAmt;
                            claimItem.FixedRateIndicator = paint.IsNull.FixedRateIndicator ? string.Empty : paint.FixedRateIndicator;
                            claimItem.MaterialUnitsCount = paint.IsNull.MaterialUnitsCount ? 0 : paint.MaterialUnitsCount;
                            claimItem.JalrozoPaint = paint.JalrozoPaint == null ? string.Empty : paint.JalrozoPaint.Description;
                            claimItem.WUCount = paint.IsNull.WUCount ? 0 : ((WorkItem)paint).WUCount;
                            claimItem.WUIndicator = paint.IsNull.WUIndicator ? string.Empty : ((WorkItem)paint).WUIndicator;
                        }

                        // Labour items add their labour class, 0 when unset.
                        var labour = item as Labour;
                        if (labour != null)
                        {
                            claimItem.IsLabour = true;
                            claimItem.LabourClass = labour.IsNull.LabourClass ? 0 : labour.LabourClass;
                        }

                        // Every item is added whether or not it matched a subtype, so plain
                        // calculation items appear with all Is flags left at their defaults.
                        list.Add(claimItem);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Produces one row per split entry of every Normal calculation, holding the split code and
        /// five totals. Calculations without split entries add nothing, and a null code becomes
        /// empty while null totals become 0.
        /// </summary>
        private IEnumerable<CalculationSplitModel> CreateCalculationSplitModel(ReportsBuilder builder)
        {
            List<CalculationSplitModel> splitResult = new List<CalculationSplitModel>();

            if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
            {
                List<Calculation> calcs = builder.CurrentAssessment.DamageEstimate.Calculation
                    .Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

                foreach (Calculation calculation in calcs)
                {
                    if (calculation.GCSplitCalc == null)
                    {
                        continue;
                    }

                    foreach (GCSplitCalc sc in calculation.GCSplitCalc)
                    {
                        CalculationSplitModel splitItem = new CalculationSplitModel
                        {
                            CalcSplitCode = sc.IsNull.CalcSplitCode ? "" : sc.CalcSplitCode,
                            TotalAmtIncludingVAT = sc.IsNull.TotalAmtIncludingVAT ? 0 : (double)sc.TotalAmtIncludingVAT,
                            TotalAmtLabour = sc.IsNull.TotalAmtLabour ? 0 : (double)sc.TotalAmtLabour,
                            TotalAmtPrts = sc.IsNull.TotalAmtPrts ? 0 : (double)sc.TotalAmtPrts,
                            TotalAmtFranchise = sc.IsNull.TotalAmtFranchise ? 0 : (double)sc.TotalAmtFranchise,
                            TotalAmtMalfunctions = sc.IsNull.TotalAmtMalfunctions ? 0 : (double)sc.TotalAmtMalfunctions
                        };
                        splitResult.Add(splitItem);
                    }
                }
            }

            return splitResult;
        }

        /// <summary>
        /// Builds at most one summary row that combines the Normal calculations with the rate and
        /// the claim. It needs DamageEstimate, Rate, Claim and the calculation list; if any is
        /// missing the result is empty, unlike the single-row sources. One item is updated for each
        /// Normal calculation, so later calculations replace earlier values field by field. Fields
        /// a later calculation skips keep the earlier value.
        /// </summary>
        private IEnumerable<CalculationSplitModelEx> CreateCalculationSplitModelEx(ReportsBuilder builder)
        {
            List<CalculationSplitModelEx> result = new List<CalculationSplitModelEx>();

            if (builder.CurrentAssessment.DamageEstimate != null 
                && builder.CurrentAssessment.DamageEstimate.Rate != null
                && builder.CurrentAssessment.Claim != null
                && builder.CurrentAssessment.DamageEstimate.Calculation != null)
            {
                Rate rate = builder.CurrentAssessment.DamageEstimate.Rate;

                Claim claim = builder.CurrentAssessment.Claim;

                // One item is shared across the loop instead of one per calculation, which is why
                // values accumulate by overwriting.
                CalculationSplitModelEx item = new CalculationSplitModelEx();

                List<Calculation> calcs = builder.CurrentAssessment.DamageEstimate.Calculation
                    .Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

                // TotalValue is set before the GeneralCosts test, so even a calculation without
                // general costs updates it. The cost, hour and split fields after the test keep
                // whatever an earlier calculation stored.
                foreach (Calculation calculation in calcs)
                {
                    item.TotalValue = (double)calculation.GrandTotalIncludingVAT;
                    if (calculation.GeneralCosts == null)
                    {
                        continue;
                    }

                    item.TotalLabourAmt = (double)calculation.GeneralCosts.TotalLabourAmt;
                    item.PartsAmt = (double)calculation.GeneralCosts.PartsAmt;
                    item.TotalPartsAmt = (double)calculation.GeneralCosts.TotalPartsAmt;

                    // Converts work units into hours by dividing by the calculation's non-paint
                    // time basis: LabourClass1WU 120 with a basis of 10 gives HoursCount1 = 12.
                    // Slot 2 uses the paint work units from PaintCosts, or 0 when there are none.
                    // A null or zero basis skips all five, keeping division by zero out and
                    // leaving the hours as they were.
                    if (!calculation.IsNull.NonPaintTimeBasis && calculation.NonPaintTimeBasis != 0)
                    {
                        item.HoursCount1 = (decimal)calculation.LabourClass1WU / calculation.NonPaintTimeBasis;
                        item.HoursCount2 = calculation.PaintCosts == null ? 0 : (decimal)calculation.PaintCosts.PaintWU / calculation.NonPaintTimeBasis;
                        item.HoursCount3 = (decimal)calculation.LabourClass3WU / calculation.NonPaintTimeBasis;
                        item.HoursCount4 = (decimal)calculation.LabourClass4WU / calculation.NonPaintTimeBasis;
                        item.HoursCount5 = (decimal)calculation.LabourClass5WU / calculation.NonPaintTimeBasis;
                    }

                    // Without split entries, the remaining totals (parts supplied, damage not
                    // covered, franchise, extras and estimate) are not updated for this
                    // calculation, even though GeneralCosts exists.
                    if (calculation.GCSplitCalc == null)
                    {
                        continue;
                    }

                    // The franchise total is taken from the general costs deduction amount, while
                    // TotalMalfunctions comes from the claim after the loop.
                    item.TotalAmtPartSupplied = (double)calculation.GeneralCosts.PartsSupplied;
                    item.TotalAmtDmgNotCvrd = (double)calculation.GeneralCosts.DamageNotCovered;
                    item.TotalAmtFranchise = (double)calculation.GeneralCosts.DeductionAmt;
                    item.TotalExtrasAmt = (double)calculation.GeneralCosts.TotalExtrasAmt;
                    item.Estimate = (double)calculation.GeneralCosts.Estimate;
                }

                // These fields come from claim and rate once, after the loop, so they are set even
                // when there is no Normal calculation. Labour rate slot 2 is filled from
                // PaintRate, matching hours slot 2, which came from paint work units.
                item.TotalMalfunctions = (double)claim.Malfunctions;
                item.LabourRate1 = (double)rate.LabourRate;
                item.LabourRate2 = (double)rate.PaintRate;
                item.LabourRate3 = (double)rate.LabourRate3;
                item.LabourRate4 = (double)rate.LabourRate4;
                item.LabourRate5 = (double)rate.LabourRate5;

                // Each value is rate times hours: LabourRate 50 with HoursCount1 12 gives Value1 =
                // 600. The double rate is cast to decimal for the multiplication, so values stay
                // decimal like the hours, and a slot whose hours were never set multiplies by the
                // hours' initial value.
                item.Value1 = (decimal)item.LabourRate1 * item.HoursCount1;
                item.Value2 = (decimal)item.LabourRate2 * item.HoursCount2;
                item.Value3 = (decimal)item.LabourRate3 * item.HoursCount3;
                item.Value4 = (decimal)item.LabourRate4 * item.HoursCount4;
                item.Value5 = (decimal)item.LabourRate5 * item.HoursCount5;

                // Added once, after the loop, so the result holds exactly one row whenever the
                // guard passed.
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Always returns one row. When the estimate has a rate, money fields are cast to double,
        /// percentage and index fields are copied, and null fields become 0. Without a rate the row
        /// is a default RateModel.
        /// </summary>
        private IEnumerable<RateModel> CreateRateModel(ReportsBuilder builder)
        {
            RateModel item = new RateModel();
            if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Rate != null)
            {
                Rate rate = builder.CurrentAssessment.DamageEstimate.Rate;

                item = new RateModel
                {
                    CorrosionProtection = rate.IsNull.CorrosionProtection ? 0d : (double)rate.CorrosionProtection,
                    FixedPricePaintAndMaterials = rate.IsNull.FixedPricePaintAndMaterials ? 0d : (double)rate.FixedPricePaintAndMaterials,
                    FixedSundryParts = rate.IsNull.FixedSundryParts ? 0d : (double)rate.FixedSundryParts,
                    LabourRate = rate.IsNull.LabourRate ? 0d : (double)rate.LabourRate,
                    LabourRate2 = rate.IsNull.LabourRate2 ? 0d : (double)rate.LabourRate2,
                    LabourRate3 = rate.IsNull.LabourRate3 ? 0d : (double)rate.LabourRate3,
                    LabourRate4 = rate.IsNull.LabourRate4 ? 0d : (double)rate.LabourRate4,
                    LabourRate5 = rate.IsNull.LabourRate5 ? 0d : (double)rate.LabourRate5,
                    PaintRate = rate.IsNull.PaintRate ? 0d : (double)rate.PaintRate,
                    PaintRate2 = rate.IsNull.PaintRate2 ? 0d : (double)rate.PaintRate2,

                    AgreedSplDiscount = rate.IsNull.AgreedSplDiscount ? 0d : rate.AgreedSplDiscount,
                    LabourVATRate = rate.IsNull.LabourVATRate ? 0d : rate.LabourVATRate,
                    MaterialVATRate = rate.IsNull.MaterialVATRate ? 0d : rate.MaterialVATRate,
                    OverallDiscountPcnt = rate.IsNull.OverallDiscountPcnt ? 0d : rate.OverallDiscountPcnt,
                    PaintDiscount = rate.IsNull.PaintDiscount ? 0d : rate.PaintDiscount,
                    PaintIndex = rate.IsNull.PaintIndex ? 0d : rate.PaintIndex,
                    PaintMatSplitPcnt = rate.IsNull.PaintMatSplitPcnt ? 0d : rate.PaintMatSplitPcnt,
                    PaintMatVATRate = rate.IsNull.PaintMatVATRate ? 0d : rate.PaintMatVATRate,
                    PanMechLabourDiscnt = rate.IsNull.PanMechLabourDiscnt ? 0d : rate.PanMechLabourDiscnt,
                    PartialPaintDiscount = rate.IsNull.PartialPaintDiscount ? 0d : rate.PartialPaintDiscount,
                    PartialPaintDiscountGT50 = rate.IsNull.PartialPaintDiscountGT50 ? 0d : rate.PartialPaintDiscountGT50,
                    PartsDiscountPcnt = rate.IsNull.PartsDiscountPcnt ? 0d : rate.PartsDiscountPcnt,
                    PearlescentUpliftPcnt = rate.IsNull.PearlescentUpliftPcnt ? 0d : rate.PearlescentUpliftPcnt,
                    SundryPartsPcnt = rate.IsNull.SundryPartsPcnt ? 0d : rate.SundryPartsPcnt,
                    TaxRate1 = rate.IsNull.TaxRate1 ? 0d : rate.TaxRate1,
                    TaxRate2 = rate.IsNull.TaxRate2 ? 0d : rate.TaxRate2,
                };
            }

            var result = new[] { item };

            return result;
        }

        /// <summary>
        /// Produces one row per Normal calculation that has general costs, in calculation order.
        /// Null fields become 0, money fields are cast to double, and percentages and FAK work
        /// units are copied as they are.
        /// </summary>
        private IEnumerable<GeneralCostsModel> CreateGeneralCostsModel(ReportsBuilder builder)
        {
            List<GeneralCostsModel> list = new List<GeneralCostsModel>();

            if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
            {
                List<Calculation> calcs = builder.CurrentAssessment.DamageEstimate.Calculation
                    .Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

                foreach (Calculation calculation in calcs)
                {
                    // Calculations without general costs add no row, so this source can have fewer
                    // rows than CalculationModel.
                    if (calculation.GeneralCosts == null)
                    {
                        continue;
                    }

                    GeneralCosts costs = calculation.GeneralCosts;

                    list.Add(new GeneralCostsModel
                    {
                        AdhesiveSealMatAmt = costs.IsNull.AdhesiveSealMatAmt ? 0 : (double)costs.AdhesiveSealMatAmt,
                        BettermentDedPartsAmt = costs.IsNull.BettermentDedPartsAmt ? 0 : (double)costs.BettermentDedPartsAmt,
                        BodyFillerAmt = costs.IsNull.BodyFillerAmt ? 0 : (double)costs.BodyFillerAmt,
                        CorrProtection01Amt = costs.IsNull.CorrProtection01Amt ? 0 : (double)costs.CorrProtection01Amt,
                        CorrProtection02Amt = costs.IsNull.CorrProtection02Amt ? 0 : (double)costs.CorrProtection02Amt,
                        DeductionAdditionalAmt = costs.IsNull.DeductionAdditionalAmt ? 0 : (double)costs.DeductionAdditionalAmt,
                        DeductionCAfterVatAmt = costs.IsNull.DeductionCAfterVatAmt ? 0 : (double)costs.DeductionCAfterVatAmt,
                        DeductionCAfterVatPcnt = costs.IsNull.DeductionCAfterVatPcnt ? 0 : costs.DeductionCAfterVatPcnt,
                        DeductionCBeforeVatAmt = costs.IsNull.DeductionCBeforeVatAmt ? 0 : (double)costs.DeductionCBeforeVatAmt,
                        DeductionCBeforeVatPcnt = costs.IsNull.DeductionCBeforeVatPcnt ? 0 : costs.DeductionCBeforeVatPcnt,
                        DeductionRepairCostPC = costs.IsNull.DeductionRepairCostPC ? 0 : (double)costs.DeductionRepairCostPC,
                        DeductionReusePartsAmt = costs.IsNull.DeductionReusePartsAmt ? 0 : (double)costs.DeductionReusePartsAmt,
                        DepFiberglassAmt = costs.IsNull.DepFiberglassAmt ? 0 : (double)costs.DepFiberglassAmt,
                        DepGlassAmt = costs.IsNull.DepGlassAmt ? 0 : (double)costs.DepGlassAmt,
                        DepMetalAmt = costs.IsNull.DepMetalAmt ? 0 : (double)costs.DepMetalAmt,
                        DepOtherAmt = costs.IsNull.DepOtherAmt ? 0 : (double)costs.DepOtherAmt,
                        DepPlasticAmt = costs.IsNull.DepPlasticAmt ? 0 : (double)costs.DepPlasticAmt,
                        DiscountPrePaidAmt = costs.IsNull.DiscountPrePaidAmt ? 0 : (double)costs.DiscountPrePaidAmt,
                        DiscountPrePaidPcnt = costs.IsNull.DiscountPrePaidPcnt ? 0 : costs.DiscountPrePaidPcnt,
                        DiscountSoonPaidAmt = costs.IsNull.DiscountSoonPaidAmt ? 0 : (double)costs.DiscountSoonPaidAmt,
                        DiscountSoonPaidPcnt = costs.IsNull.DiscountSoonPaidPcnt ? 0 : costs.DiscountSoonPaidPcnt,
                        EmergencyRprAmt = costs.IsNull.EmergencyRprAmt ? 0 : (double)costs.EmergencyRprAmt,
                        FixedLabourPanMechAmt = costs.IsNull.FixedLabourPanMechAmt ? 0 : (double)costs.FixedLabourPanMechAmt,
                        FixedNonStdItemsAmt = costs.IsNull.FixedNonStdItemsAmt ? 0 : (double)costs.FixedNonStdItemsAmt,
                        HollowCavityLabour = costs.IsNull.HollowCavityLabour ? 0 : (double)costs.HollowCavityLabour,
                        HollowCavSealMatAmt = costs.IsNull.HollowCavSealMatAmt ? 0 : (double)costs.HollowCavSealMatAmt,
                        IntermediateRepairCostsExVat = costs.IsNull.IntermediateRepairCostsExVat ? 0 : (double)costs.IntermediateRepairCostsExVat,
                        IREMaterial = costs.IsNull.IREMaterial ? 0 : (double)costs.IREMaterial,
                        LabourAmt2 = costs.IsNull.LabourAmt2 ? 0 : (double)costs.LabourAmt2,
                        LabourAmt3 = costs.IsNull.LabourAmt3 ? 0 : (double)costs.LabourAmt3,
                        LabourAmt4 = costs.IsNull.LabourAmt4 ? 0 : (double)costs.LabourAmt4,
                        LabourAmt5 = costs.IsNull.LabourAmt5 ? 0 : (double)costs.LabourAmt5,
                        LabourPanelMechAmt = costs.IsNull.LabourPanelMechAmt ? 0 : (double)costs.LabourPanelMechAmt,
                        LbrAmtDecrease = costs.IsNull.LbrAmtDecrease ? 0 : (double)costs.LbrAmtDecrease,
                        LbrAmtIncrease = costs.IsNull.LbrAmtIncrease ? 0 : (double)costs.LbrAmtIncrease,
                        LbrDeductReUsePrts = costs.IsNull.LbrDeductReUsePrts ? 0 : (double)costs.LbrDeductReUsePrts,
                        MeasuringAmt = costs.IsNull.MeasuringAmt ? 0 : (double)costs.MeasuringAmt,
                        OverAllDiscountAmt = costs.IsNull.OverAllDiscountAmt ? 0 : (double)costs.OverAllDiscountAmt,
                        PanMechLabourDiscntAmount = costs.IsNull.PanMechLabourDiscntAmount ? 0 : (double)costs.PanMechLabourDiscntAmount,
                        PartsAmt = costs.IsNull.PartsAmt ? 0 : (double)costs.PartsAmt,
                        PartsAmtCalmeZa = costs.IsNull.PartsAmtCalmeZa ? 0 : (double)costs.PartsAmtCalmeZa,
                        PartsAmtBInpart = costs.IsNull.PartsAmtBInpart ? 0 : (double)costs.PartsAmtBInpart,
                        PartsAmtInpart = costs.IsNull.PartsAmtInpart ? 0 : (double)costs.PartsAmtInpart,
                        PartsAmtOther = costs.IsNull.PartsAmtOther ? 0 : (double)costs.PartsAmtOther,
                        PartsSaving = costs.IsNull.PartsSaving ? 0 : (double)costs.PartsSaving,
                        PnlLabourCESSTaxAmt = costs.IsNull.PnlLabourCESSTaxAmt ? 0 : (double)costs.PnlLabourCESSTaxAmt,
                        PnlLabourServiceTaxAmt = costs.IsNull.PnlLabourServiceTaxAmt ? 0 : (double)costs.PnlLabourServiceTaxAmt,
                        PolishingAmt = costs.IsNull.PolishingAmt ? 0 : (double)costs.PolishingAmt,
                        RailageAmt = costs.IsNull.RailageAmt ? 0 : (double)costs.RailageAmt,
                        RepairCostAmt = costs.IsNull.RepairCostAmt ? 0 : (double)costs.RepairCostAmt,
                        RepairCostIncVatBefDed = costs.IsNull.RepairCostIncVatBefDed ? 0 : (double)costs.RepairCostIncVatBefDed,
                        RustProofingAmt = costs.IsNull.RustProofingAmt ? 0 : (double)costs.RustProofingAmt,
                        SalvageLabour = costs.IsNull.SalvageLabour ? 0 : (double)costs.SalvageLabour,
                        SalvagePartsAmt = costs.IsNull.SalvagePartsAmt ? 0 : (double)costs.SalvagePartsAmt,
                        Savings = costs.IsNull.Savings ? 0 : (double)costs.Savings,
                        SpecialLabour = costs.IsNull.SpecialLabour ? 0 : (double)costs.SpecialLabour,
                        SubjectToCheckAmt = costs.IsNull.SubjectToCheckAmt ? 0 : (double)costs.SubjectToCheckAmt,
                        SundryPartsAmt = costs.IsNull.SundryPartsAmt ? 0 : (double)costs.SundryPartsAmt,
                        SundryPartsPcnt = costs.IsNull.SundryPartsPcnt ? 0 : costs.SundryPartsPcnt,
                        SupplementaryWorkAmt = costs.IsNull.SupplementaryWorkAmt ? 0 : (double)costs.SupplementaryWorkAmt,
                        TotalAdditionalAmt = costs.IsNull.TotalAdditionalAmt ? 0 : (double)costs.TotalAdditionalAmt,
                        TotalAdditionalAmtIncCP = costs.IsNull.TotalAdditionalAmtIncCP ? 0 : (double)costs.TotalAdditionalAmtIncCP,
                        TotalDeductionAmt = costs.IsNull.TotalDeductionAmt ? 0 : (double)costs.TotalDeductionAmt,
                        TotalExtrasAmt = costs.IsNull.TotalExtrasAmt ? 0 : (double)costs.TotalExtrasAmt,
                        TotalLabourAmt = costs.IsNull.TotalLabourAmt ? 0 : (double)costs.TotalLabourAmt,
                        TotalLabourAmtExCP = costs.IsNull.TotalLabourAmtExCP ? 0 : (double)costs.TotalLabourAmtExCP,
                        TotalPaintMaterialAmt = costs.IsNull.TotalPaintMaterialAmt ? 0 : (double)costs.TotalPaintMaterialAmt,
                        TotalPartsAmt = costs.IsNull.TotalPartsAmt ? 0 : (double)costs.TotalPartsAmt,
                        TotalWUClass1FAK = costs.IsNull.TotalWUClass1FAK ? 0 : costs.TotalWUClass1FAK,
                        TotalWUFAK = costs.IsNull.TotalWUFAK ? 0 : costs.TotalWUFAK,
                        TotUBHollowCavAmt = costs.IsNull.TotUBHollowCavAmt ? 0 : (double)costs.TotUBHollowCavAmt,
                        TransportCost = costs.IsNull.TransportCost ? 0 : (double)costs.TransportCost,
                        UpholsteryAmt = costs.IsNull.UpholsteryAmt ? 0 : (double)costs.UpholsteryAmt,
                        VatAmtBefDed = costs.IsNull.VatAmtBefDed ? 0 : (double)costs.VatAmtBefDed,
                        VisualAlignmentAmt = costs.IsNull.VisualAlignmentAmt ? 0 : (double)costs.VisualAlignmentAmt,
                        WasteCollectionPaintMat = costs.IsNull.WasteCollectionPaintMat ? 0 : (double)costs.WasteCollectionPaintMat,
                        WasteCollectionPctPaintMat = costs.IsNull.WasteCollectionPctPaintMat ? 0 : costs.WasteCollectionPctPaintMat,
                        WasteCollectionPctSpareParts = costs.IsNull.WasteCollectionPctSpareParts ? 0 : costs.WasteCollectionPctSpareParts,
                        WasteCollectionSpareParts = costs.IsNull.WasteCollectionSpareParts ? 0 : (double)costs.WasteCollectionSpareParts,
                        WasteCollectionTotalAmt = costs.IsNull.WasteCollectionTotalAmt ? 0 : (double)costs.WasteCollectionTotalAmt
                    });
                }
            }

            return list;
        }

        /// <summary>
        /// Produces one row per block code across all Normal calculations. IsActive is true only
        /// when the flag is set and true.
        /// </summary>
        private IEnumerable<BlockCodeModel> CreateBlockCodeModel(ReportsBuilder builder)
        {
            List<BlockCodeModel> list = new List<BlockCodeModel>();
            if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
            {
                List<Calculation> calcs = builder.CurrentAssessment.DamageEstimate.Calculation
                    .Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

                foreach (Calculation calculation in calcs)
                {
                    foreach (IDBlockCode item in calculation.IDBlockCode)
                    {
                        // Description and ReportSection are read by name from the entity's
                        // Attributes through the Entity base rather than through typed members. A
                        // null text becomes empty.
                        list.Add(new BlockCodeModel
                        {
                            Amount = item.IsNull.Amount ? 0 : (double)item.Amount,
                            BlockCode = item.IsNull.BlockCode ? 0 : item.BlockCode,
                            IsActive = !item.IsNull.IsActive && item.IsActive,
                            Value = item.IsNull.Value ? 0 : item.Value,
                            ValueType = item.IsNull.ValueType ? string.Empty : item.ValueType,
                            Description = ((Entity)item).Attributes["Description"].Text ?? string.Empty,
                            ReportSection = ((Entity)item).Attributes["ReportSection"].Text ?? string.Empty
                        });
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Produces one row per part of each Normal calculation that is a ValidPart. ErrorCode is
        /// always empty, and the flags IsCalmeZa, IsInpart and PartVoucherPaid are true only when
        /// set and true.
        /// </summary>
        private IEnumerable<ValidPartModel> CreateValidPartModel(ReportsBuilder builder)
        {
            List<ValidPartModel> list = new List<ValidPartModel>();
            if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
            {
                List<Calculation> calcs = builder.CurrentAssessment.DamageEstimate.Calculation
                    .Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

                foreach (Calculation calculation in calcs)
                {
                    foreach (Part item in calculation.Part)
                    {
                        // Parts of any other type are skipped, so this source lists only valid
                        // parts; Bind's unpriced-part count is based on it.
                        var validPart = item as ValidPart;

                        if (validPart == null)
                        {
                            continue;
                        }

                        // GuideNumber, ReferenceSequence and RepairMethod are read through a Part
                        // cast, so the members as declared on Part are used. MaterialType,
                        // PartType and RepairMethod become localised enum text, and
                        // SendDateToInpart stays null when unset.
                        list.Add(new ValidPartModel
                        {
                            Amount = validPart.IsNull.Amount ? 0 : (double)validPart.Amount,
                            AmountBINP = validPart.IsNull.AmountBINP ? 0 : (double)validPart.AmountBINP,
                            AmountIndicator = validPart.IsNull.AmountIndicator ? string.Empty : validPart.AmountIndicator,
                            AmountInpart = validPart.IsNull.AmountInpart ? 0 : (double)validPart.AmountInpart,
                            BettermentDeductionPcnt = validPart.IsNull.BettermentDeductionPcnt ? 0 : validPart.BettermentDeductionPcnt,
                            ChangeAmount = validPart.IsNull.ChangeAmount ? 0 : (double)validPart.ChangeAmount,
                            DescriptionText = validPart.IsNull.DescriptionText ? string.Empty : validPart.DescriptionText,
                            ErrorCode = string.Empty,
                            FamilySGN = validPart.IsNull.FamilySGN ? string.Empty : validPart.FamilySGN,
                            GroupSGN = validPart.IsNull.GroupSGN ? string.Empty : validPart.GroupSGN,
                            GuideNumber = validPart.IsNull.GuideNumber ? 0 : ((Part)validPart).GuideNumber,
                            InpartDiscount = validPart.IsNull.InpartDiscount ? 0 : (double)validPart.InpartDiscount,
                            InpartGuidNumber = validPart.IsNull.InpartGuidNumber ? string.Empty : validPart.InpartGuidNumber,
                            InpartStatus = validPart.IsNull.InpartStatus ? 0 : validPart.InpartStatus,
                            InpartStatusDsc = validPart.IsNull.InpartStatusDsc ? string.Empty : validPart.InpartStatusDsc,
                            IsCalmeZa = !validPart.IsNull.IsCalmeZa && validPart.IsCalmeZa,
                            IsInpart = !validPart.IsNull.IsInpart && validPart.IsInpart,
                            MaterialType = validPart.IsNull.MaterialType ? string.Empty : ResourceHelperCommon.GetEnumText(validPart.MaterialType),
                            OemAmt = validPart.IsNull.OemAmt ? 0 : (double)validPart.OemAmt,
                            PartNumber = validPart.IsNull.PartNumber ? string.Empty : validPart.PartNumber,
                            PartType = validPart.IsNull.PartType ? string.Empty : ResourceHelperCommon.GetEnumText(validPart.PartType),
                            PartVoucherPaid = !validPart.IsNull.PartVoucherPaid && validPart.PartVoucherPaid,
                            PosIdSGN = validPart.IsNull.PosIdSGN ? string.Empty : validPart.PosIdSGN,
                            PublicPrice = validPart.IsNull.PublicPrice ? 0 : (double)validPart.PublicPrice,
                            Reference = validPart.IsNull.Reference ? string.Empty : validPart.Reference,
                            ReferenceSequence = validPart.IsNull.ReferenceSequence ? 0 : ((Part)validPart).ReferenceSequence,
                            RepairMethod = validPart.IsNull.RepairMethod ? string.Empty : ResourceHelperCommon.GetEnumText(((Part)validPart).RepairMethod),
                            ReturnedPart = validPart.IsNull.ReturnedPart ? string.Empty : validPart.ReturnedPart,
                            SendDateToInpart = validPart.IsNull.SendDateToInpart ? default(DateTime?) : validPart.SendDateToInpart,
                            TextNumSGN = validPart.IsNull.TextNumSGN ? string.Empty : validPart.TextNumSGN,
                            VariantSGN = validPart.IsNull.VariantSGN ? string.Empty : validPart.VariantSGN
                        });
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Produces one row per impact direction of the vehicle, with source and destination as
        /// localised enum text, and a null half becomes empty. With no vehicle or no directions the
        /// source is empty.
        /// </summary>
        private IEnumerable<ImpactDirectionModel> CreateImpactDirectionModel(ReportsBuilder builder)
        {
            List<ImpactDirectionModel> list = new List<ImpactDirectionModel>();
            if (builder.CurrentAssessment.Vehicle != null && builder.CurrentAssessment.Vehicle.ImpactDirection != null)
            {
                foreach (ImpactDirection item in builder.CurrentAssessment.Vehicle.ImpactDirection)
                {
                    list.Add(new ImpactDirectionModel
                             {
                                 Source = item.IsNull.Source ? "" : ResourceHelperCommon.GetEnumText(item.Source),
                                 Destination = item.IsNull.Destination
                                     ? ""
                                     : ResourceHelperCommon.GetEnumText(item.Destination)
                             });
                }
            }

            return list;
        }

        private IEnumerable<ImpactAreaModel> CreateImpactAreaModel(ReportsBuilder builder)
        {
            List<ImpactAreaModel> list = new List<ImpactAreaModel>();

            if (builder.CurrentAssessment.Vehicle != null && builder.CurrentAssessment.Vehicle.ImpactArea != null)
            {
                foreach (ImpactArea item in builder.CurrentAssessment.Vehicle.ImpactArea)
                {
                    string area;
                    // Area is switched as stored; any value without a case, including one left
                    // unset, gets an empty label.
                    switch (item.Area)
                    {
                        case ImpactAreaEnum.J_All:
                            area = "Todo";
                            break;
                        case ImpactAreaEnum.K_Mechanical:
                            area = "Mecánica";
                            break;
                        case ImpactAreaEnum.L_Underbody:
                            area = "Estructura";
                            break;
                        case ImpactAreaEnum.M_Interior:
                            area = "Interior";
                            break;
                        case ImpactAreaEnum.N_Glass:
                            area = "Cristal";
                            break;
                        case ImpactAreaEnum.O_NoDamage:
                            area = "Sin Daños";
                            break;
                        default:
                            area = "";
                            break;
                    }

                    // An empty label marks an area with no mapping, so that area gets no row.
                    if (area != "")
                        list.Add(new ImpactAreaModel { Area = area });
                }
            }

            return list;
        }

        /// <summary>
        /// Produces one row per model option of each Normal calculation, holding code, indicator
        /// and text, and null fields become empty. Calculations without options add nothing.
        /// </summary>
        private IEnumerable<ModelOptionModel> CreateModelOptionModel(ReportsBuilder builder)
        {
            List<ModelOptionModel> list = new List<ModelOptionModel>();

            if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
            {
                List<Calculation> calcs = builder.CurrentAssessment.DamageEstimate.Calculation
                    .Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

                foreach (Calculation calculation in calcs)
                {
                    if (calculation.ModelOption != null)
                    {
                        foreach (ModelOption item in calculation.ModelOption)
                        {
                            list.Add(new ModelOptionModel
                            {
                                Code = item.IsNull.Code ? string.Empty : item.Code,
                                Ind = item.IsNull.Ind ? string.Empty : item.Ind,
                                Text = item.IsNull.Text ? string.Empty : item.Text
                            });
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Produces one row per Normal calculation, holding totals, VAT amounts and rates,
        /// labour-class work units, time bases and vehicle texts. Unset dates become null, numbers
        /// 0 and strings empty. CalculationType becomes localised text and PaintTypeText is
        /// trimmed.
        /// </summary>
        private IEnumerable<CalculationModel> CreateCalculationModel(ReportsBuilder builder)
        {
            List<CalculationModel> list = new List<CalculationModel>();

            if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
            {
                List<Calculation> calcs = builder.CurrentAssessment.DamageEstimate.Calculation
                    .Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

                foreach (Calculation item in calcs)
                {
                    var claimCalculation = new CalculationModel
                                           {
                                               CalculationDate =
                                                   item.IsNull.CalculationDate
                                                       ? default(DateTime?)
                                                       : item.CalculationDate,
                                               ClassRelease = item.IsNull.ClassRelease ? 0 : item.ClassRelease,
                                               DepVATAmount = item.IsNull.DepVATAmount ? 0 : (double)item.DepVATAmount,
                                               ExcessAmt = item.IsNull.ExcessAmt ? 0 : (double)item.ExcessAmt,
                                               GrandTotalAfterExcessAmt = item.IsNull.GrandTotalAfterExcessAmt
                                                                              ? 0
                                                                              : (double)item.GrandTotalAfterExcessAmt,
                                               GrandTotalExcludingVAT = item.IsNull.GrandTotalExcludingVAT
                                                                            ? 0
                                                                            : (double)item.GrandTotalExcludingVAT,
                                               GrandTotalIncludingVAT = item.IsNull.GrandTotalIncludingVAT
                                                                            ? 0
                                                                            : (double)item.GrandTotalIncludingVAT,
                                               LabourClass1WU =
                                                   item.IsNull.LabourClass1WU ? 0 : item.LabourClass1WU,
                                               LabourClass2WU =
                                                   item.IsNull.LabourClass2WU ? 0 : item.LabourClass2WU,
                                               LabourClass3WU =
                                                   item.IsNull.LabourClass3WU ? 0 : item.LabourClass3WU,
                                               LabourClass4WU =
                                                   item.IsNull.LabourClass4WU ? 0 : item.LabourClass4WU,
                                               LabourClass5WU =
                                                   item.IsNull.LabourClass5WU ? 0 : item.LabourClass5WU,
                                               LabourVATAmount =
                                                   item.IsNull.LabourVATAmount ? 0 : (double)item.LabourVATAmount,
                                               LabourVATPcnt = item.IsNull.LabourVATPcnt ? 0 : item.LabourVATPcnt,
                                               MaterialVATAmount =
                                                   item.IsNull.MaterialVATAmount

                                                       ? 0
                                                       : (double)item.MaterialVATAmount,
                                               MaterialVATPcnt = item.IsNull.MaterialVATPcnt ? 0 : item.MaterialVATPcnt,
                                               PCAdditionalMaterial =
                                                   item.IsNull.PCAdditionalMaterial
                                                       ? 0
                                                       : (double)item.PCAdditionalMaterial,
                                               PCGrandTotalIncVAT =
                                                   item.IsNull.PCGrandTotalIncVAT ? 0 : (double)item.PCGrandTotalIncVAT,
                                               PCInsuredLiability =
                                                   item.IsNull.PCInsuredLiability ? 0 : (double)item.PCInsuredLiability,
                                               PCInsurersLiability =
                                                   item.IsNull.PCInsurersLiability
                                                       ? 0
                                                       : (double)item.PCInsurersLiability,
                                               PCLabourOverDisc =
                                                   item.IsNull.PCLabourOverDisc ? 0 : (double)item.PCLabourOverDisc,
                                               PCMaterialOverDisc =
                                                   item.IsNull.PCMaterialOverDisc ? 0 : (double)item.PCMaterialOverDisc,
                                               PCPaintMatOverDisc =
                                                   item.IsNull.PCPaintMatOverDisc ? 0 : (double)item.PCPaintMatOverDisc,
                                               PCTotalDepreciation =
                                                   item.IsNull.PCTotalDepreciation
                                                       ? 0
                                                       : (double)item.PCTotalDepreciation,
                                               PCTotalLabIncVATDisc =
                                                   item.IsNull.PCTotalLabIncVATDisc
                                                       ? 0
                                                       : (double)item.PCTotalLabIncVATDisc,
                                               PCTotalLabPostDisc =
                                                   item.IsNull.PCTotalLabPostDisc ? 0 : (double)item.PCTotalLabPostDisc,
                                               PCTotalLabour =
                                                   item.IsNull.PCTotalLabour ? 0 : (double)item.PCTotalLabour,
                                               PCTotalMatIncVATDisc =
                                                   item.IsNull.PCTotalMatIncVATDisc
                                                       ? 0
                                                       : (double)item.PCTotalMatIncVATDisc,
                                               PCTotalMatPostDisc =
                                                   item.IsNull.PCTotalMatPostDisc ? 0 : (double)item.PCTotalMatPostDisc,
                                               PCTotalMaterial =
                                                   item.IsNull.PCTotalMaterial ? 0 : (double)item.PCTotalMaterial,
                                               PCTotalPaintLabour =
                                                   item.IsNull.PCTotalPaintLabour ? 0 : (double)item.PCTotalPaintLabour,
                                               PCTotalPaintMat =
                                                   item.IsNull.PCTotalPaintMat ? 0 : (double)item.PCTotalPaintMat,
                                               PCTotalPaintMatIncVATDisc =
                                                   item.IsNull.PCTotalPaintMatIncVATDisc
                                                       ? 0
                                                       : (double)item.PCTotalPaintMatIncVATDisc,
                                               PCTotalPaintMatPostDisc =
                                                   item.IsNull.PCTotalPaintMatPostDisc
                                                       ? 0
                                                       : (double)item.PCTotalPaintMatPostDisc,
                                               PaintMatVATAmount =
                                                   item.IsNull.PaintMatVATAmount ? 0 : (double)item.PaintMatVATAmount,
                                               PaintMatVATPcnt =
                                                   item.IsNull.PaintMatVATPcnt ? 0 : item.PaintMatVATPcnt,
                                               PartPriceDate =
                                                   item.IsNull.PartPriceDate
                                                       ? default(DateTime?)
                                                       : item.PartPriceDate,
                                               PartsVATAmt = item.IsNull.PartsVATAmt ? 0 : (double)item.PartsVATAmt,
                                               SubTotalLabourAmt =
                                                   item.IsNull.SubTotalLabourAmt ? 0 : (double)item.SubTotalLabourAmt,
                                               VATAmt = item.IsNull.VATAmt ? 0 : (double)item.VATAmt,
                                               VATPcnt = item.IsNull.VATPcnt ? 0 : item.VATPcnt,
                                               CalcVersion = item.IsNull.CalcVersion ? 0 : item.CalcVersion,
                                               CorrProtection01WU =
                                                   item.IsNull.CorrProtection01WU ? 0 : item.CorrProtection01WU,
                                               CorrProtection02WU =
                                                   item.IsNull.CorrProtection02WU ? 0 : item.CorrProtection02WU,

                                               ErrorCode = item.IsNull.ErrorCode ? 0 : item.ErrorCode,
                                               NonPaintTimeBasis =
                                                   item.IsNull.NonPaintTimeBasis ? 0 : item.NonPaintTimeBasis,
                                               PaintTimeBasis = item.IsNull.PaintTimeBasis ? 0 : item.PaintTimeBasis,
                                               VisualAlignmentWU =
                                                   item.IsNull.VisualAlignmentWU ? 0 : item.VisualAlignmentWU,
                                               CalculationType = item.IsNull.CalculationType
                                                                     ? string.Empty
                                                                     : ResourceHelperCommon.GetEnumText(
                                                                         item.CalculationType),
                                               EngineTypeText = item.IsNull.EngineTypeText ? string.Empty : item.EngineTypeText,
                                               ErrorOptionCode = item.IsNull.ErrorOptionCode ? string.Empty : item.ErrorOptionCode,
                                               ManufacturerText = item.IsNull.ManufacturerText ? string.Empty : item.ManufacturerText,
                                               ModelText = item.IsNull.ModelText ? string.Empty : item.ModelText,
                                               PaintTypeText = item.IsNull.PaintTypeText ? string.Empty : item.PaintTypeText.Trim(),
                                               SubModelText = item.IsNull.SubModelText ? string.Empty : item.SubModelText,
                                               TPSVersion = item.IsNull.TPSVersion ? string.Empty : item.TPSVersion,
                                               TTSVersion = item.IsNull.TTSVersion ? string.Empty : item.TTSVersion,
                                               TyreSizeText = item.IsNull.TyreSizeText ? string.Empty : item.TyreSizeText,
                                           };

                    list.Add(claimCalculation);
                }
            }

            return list;
        }

        /// <summary>
        /// Builds one row per vehicle check, unfiltered; Bind filters separate copies of this list
        /// per check kind. Value and ValueEx come only from lookup checks and Description only from
        /// string checks. The tests compare GetType for equality, so a type derived from VC_Lookup
        /// or VC_StringDesc is not matched and keeps the defaults: 0 and null.
        /// </summary>
        private IEnumerable<VehicleCheckModel> CreateVehicleCheckModel(ReportsBuilder builder)
        {
            List<VehicleCheckModel> result = new List<VehicleCheckModel>();

            if (builder.CurrentAssessment.Vehicle != null && builder.CurrentAssessment.Vehicle.VehicleCheck != null)
            {
                foreach (VehicleCheck item in builder.CurrentAssessment.Vehicle.VehicleCheck)
                {
                    // The numeric check type, or -1 when unset. The -1 also keeps the label switch
                    // below from running, since that switch runs only for 0 or above.
                    int type = item.IsNull.VCType ? -1 : (int)item.VCType;
                    string description = null;
                    int value = 0;
                    string valueWithEnum = null;

                    if (item.GetType() == typeof(VC_Lookup))
                    {
                        VC_Lookup itemLookup = (VC_Lookup)item;
                        value = itemLookup.Value;

                        // ValueEx is a readable label for the stored value. Damage condition 01
                        // labels values 0 to 9 and damage condition 02 labels 1 to 5, each with a
                        // fixed Spanish text, while damage severity uses the localised
                        // DamageSeverityEnum text. Other kinds, including tyres, and values
                        // outside those ranges leave ValueEx null. A condition 02 value of 3 gives
                        // "Regular", and a value of 0 gives null.
                        if (type >= 0)
                        {
                            switch ((VehicleCheckEnum)type)
                            {
                                case VehicleCheckEnum.StdDamageCondition01:

                                    switch (value)
                                    {
                                        case 0:
                                            valueWithEnum = "Completo y Devuelto";
                                            break;
                                        case 1:
                                            valueWithEnum = "Móvil";
                                            break;
                                        case 2:
                                            valueWithEnum = "Desmantelado";
                                            break;
                                        case 3:
                                            valueWithEnum = "Parcialmente Reparado";
                                            break;
                                        case 4:
                                            valueWithEnum = "Reparado";
                                            break;
                                        case 5:
                                            valueWithEnum = "No apropiado para conducir";
                                            break;
                                        case 6:
                                            valueWithEnum = "Propio para conducir";
                                            break;
                                        case 7:
                                            valueWithEnum = "Daño por Fuego";
                                            break;
                                        case 8:
                                            valueWithEnum = "Daño por Robo";
                                            break;
                                        case 9:
                                            valueWithEnum = "Vandalizado";
                                            break;
                                    }

                                    break;
                                case VehicleCheckEnum.StdDamageCondition02:
                                    switch (value)
                                    {
                                        case 1:
                                            valueWithEnum = "Muy Bueno";
                                            break;
                                        case 2:
                                            valueWithEnum = "Bueno";
                                            break;
                                        case 3:
                                            valueWithEnum = "Regular";
                                            break;
                                        case 4:
                                            valueWithEnum = "Malo";
                                            break;
                                        case 5:
                                            valueWithEnum = "No Respetar Señalamientos";
                                            break;
                                    }

                                    break;
                                // value is cast straight to DamageSeverityEnum, and
                                // ResourceHelperCommon supplies the text for it.
                                case VehicleCheckEnum.StdDamageSeverity:
                                    valueWithEnum = ResourceHelperCommon.GetEnumText((DamageSeverityEnum)value);
                                    break;
                            }
                        }
                    }

                    // String checks carry free text in Description; their Value stays 0 and
                    // ValueEx null.
                    if (item.GetType() == typeof(VC_StringDesc))
                    {
                        VC_StringDesc itemStringDesc = (VC_StringDesc)item;
                        description = itemStringDesc.Description;
                    }

                    // Required is true only when set and true. VCType holds the localised check
                    // type text, while VCTypeInt keeps the number.
                    var vehicle = new VehicleCheckModel
                                  {
                                      Name = item.IsNull.Name ? string.Empty : item.Name,
                                      Note = item.IsNull.Note ? string.Empty : item.Note,
                                      Required = !item.IsNull.Required && item.Required,
                                      VCType = item.IsNull.VCType ? string.Empty : ResourceHelperCommon.GetEnumText(item.VCType),
                                      VCTypeInt = type,
                                      Description = description,
                                      Value = value,
                                      ValueEx = valueWithEnum
                                  };
                    result.Add(vehicle);
                }
            }

            return result;
        }

        /// <summary>
        /// Always returns one row; without a vehicle it is a default VehicleModel. Fuel type and
        /// gear box become fixed Spanish labels, and an unlisted value gives empty text. Flags are
        /// true only when set and true, and unset dates become null.
        /// </summary>
        private IEnumerable<VehicleModel> CreateVehicleModel(ReportsBuilder builder)
        {
            VehicleModel item = new VehicleModel();

            if (builder.CurrentAssessment.Vehicle != null)
            {
                Vehicle vehicle = builder.CurrentAssessment.Vehicle;

                string fuelType;
                // A null fuel type is switched as the enum's zero value, so it gets a label only
                // if a listed member equals zero. Otherwise the default case gives empty text. The
                // gear box switch below works the same way.
                switch (vehicle.IsNull.FuelType ? (FuelEnum)0 : vehicle.FuelType)
                {
                    case FuelEnum.Petrol: fuelType = "Gasolina"; break;
                    case FuelEnum.Diesel: fuelType = "Diesel"; break;
                    case FuelEnum.Electric: fuelType = "Eléctrico"; break;
                    case FuelEnum.Hybrid: fuelType = "Híbrido"; break;
                    case FuelEnum.Gas: fuelType = "Gas"; break;
                    case FuelEnum.DualFuel: fuelType = "Combustible Dual"; break;
                    case FuelEnum.NA: fuelType = "No Disponible"; break;
                    default:
                        fuelType = string.Empty;
                        break;
                }
                string gearBox;
                switch (vehicle.IsNull.GearBox ? (VehicleGearBoxEnum)0 : vehicle.GearBox)
                {
                    case VehicleGearBoxEnum.Automatic: gearBox = "Automático"; break;
                    case VehicleGearBoxEnum.Manual: gearBox = "Manual"; break;
                    default:
                        gearBox = string.Empty;
                        break;
                }
                // Localised text of the odometer status, empty when unset.
                string odometerStatus = vehicle.IsNull.OdometerStatus ? string.Empty : ResourceHelperCommon.GetEnumText(vehicle.OdometerStatus);

                // Marked option codes are taken from the first calculation in the list, whatever
                // its type, not only from Normal ones. Codes A1 and B2 give "A1 B2". Without
                // calculations or options the value is null rather than empty.
                string markedOptionCodes = (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null
                    && builder.CurrentAssessment.DamageEstimate.Calculation.Count > 0
                    && builder.CurrentAssessment.DamageEstimate.Calculation[0].ModelOption != null)
                    ? string.Join(" ",
                        builder.CurrentAssessment.DamageEstimate.Calculation[0].ModelOption.Select(x => x.Code).ToList())
                    : null;

                // Text for option codes that are not marked, produced by AssessmentHelper for this
                // session and assessment.
                string nonMarkedOptionCodes = builder.CurrentAssessment == null
                       ? null
                       : AssessmentHelper.AddNonMarkedOptionCodesInReportText(SessionId, builder.CurrentAssessment);

                // Null when the assessment has no VIN search type, otherwise the enum name.
                string vinSearchType = builder.CurrentAssessment.IsNull.VinSearchType ? null : builder.CurrentAssessment.VinSearchType.ToString();

                // Odometer becomes one display string. It is "Desconocido" when OdometerTBA is set
                // and true, or when the reading or its isMiles flag is unset. Otherwise it is the
                // reading followed by " Millas" or " Km": 12345 with isMiles true gives "12345
                // Millas", and with isMiles false "12345 Km".
                item = new VehicleModel
                {
                    FuelType = fuelType,
                    GearBox = gearBox,
                    OdometerStatus = odometerStatus,
                    AccessoriesValueAmt = vehicle.IsNull.AccessoriesValueAmt ? 0 : (double)vehicle.AccessoriesValueAmt,
                    AirBagDeployedDriver = !vehicle.IsNull.AirBagDeployedDriver && vehicle.AirBagDeployedDriver,
                    AirBagDeployedNearside = !vehicle.IsNull.AirBagDeployedNearside && vehicle.AirBagDeployedNearside,
                    AirBagDeployedOffside = !vehicle.IsNull.AirBagDeployedOffside && vehicle.AirBagDeployedOffside,
                    AirBagDeployedPassenger = !vehicle.IsNull.AirBagDeployedPassenger && vehicle.AirBagDeployedPassenger,
                    AirBagFittedDriver = !vehicle.IsNull.AirBagFittedDriver && vehicle.AirBagFittedDriver,
                    AirBagFittedNearside = !vehicle.IsNull.AirBagFittedNearside && vehicle.AirBagFittedNearside,
                    AirBagFittedOffside = !vehicle.IsNull.AirBagFittedOffside && vehicle.AirBagFittedOffside,
                    AirBagFittedPassenger = !vehicle.IsNull.AirBagFittedPassenger && vehicle.AirBagFittedPassenger,
                    AirConFitted = !vehicle.IsNull.AirConFitted && vehicle.AirConFitted,
                    AirConOperational = !vehicle.IsNull.AirConOperational && vehicle.AirConOperational,
                    AirbagsFitted = vehicle.IsNull.AirbagsFitted ? string.Empty : ResourceHelperCommon.GetEnumText(vehicle.AirbagsFitted),
                    BodyColour = vehicle.IsNull.BodyColour ? string.Empty : vehicle.BodyColour,
                    BodyStyle = vehicle.IsNull.BodyStyle ? string.Empty : vehicle.BodyStyle,
                    CDPlayerPresent = !vehicle.IsNull.CDPlayerPresent && vehicle.CDPlayerPresent,
                    CherishedPlateIndicator = !vehicle.IsNull.CherishedPlateIndicator && vehicle.CherishedPlateIndicator,
                    DateOfCarTax = vehicle.IsNull.DateOfCarTax ? default(DateTime?) : vehicle.DateOfCarTax,
                    DateOfMOT = vehicle.IsNull.DateOfMOT ? default(DateTime?) : vehicle.DateOfMOT,
                    DateOfSale = vehicle.IsNull.DateOfSale ? default(DateTime?) : vehicle.DateOfSale,
                    EngineCC = vehicle.IsNull.EngineCC ? 0 : vehicle.EngineCC,
                    EngineDesc = vehicle.IsNull.EngineDesc ? string.Empty : vehicle.EngineDesc,
                    EngineNumber = vehicle.IsNull.EngineNumber ? string.Empty : vehicle.EngineNumber,
                    EngineOutput = vehicle.IsNull.EngineOutput ? 0 : vehicle.EngineOutput,
                    EngineOutputUnit = vehicle.IsNull.EngineOutputUnit ? string.Empty : ResourceHelperCommon.GetEnumText(vehicle.EngineOutputUnit),
                    FullServiceHistoryAvail = !vehicle.IsNull.FullServiceHistoryAvail && vehicle.FullServiceHistoryAvail,
                    ICEValueAmt = vehicle.IsNull.ICEValueAmt ? 0 : (double)vehicle.ICEValueAmt,
                    KeysAvailable = !vehicle.IsNull.KeysAvailable && vehicle.KeysAvailable,
                    MonthManufacture = vehicle.IsNull.MonthManufacture ? 0 : vehicle.MonthManufacture,
                    MonthReg = vehicle.IsNull.MonthReg ? 0 : vehicle.MonthReg,
                    NumAxles = vehicle.IsNull.NumAxles ? 0 : vehicle.NumAxles,
                    OdometerTBA = !vehicle.IsNull.OdometerTBA && vehicle.OdometerTBA,
                    Odometer = !(vehicle.IsNull.OdometerTBA || !vehicle.OdometerTBA) ? "Desconocido" : vehicle.IsNull.Odometer ? "Desconocido" : vehicle.IsNull.isMiles ? "Desconocido" : vehicle.isMiles ? vehicle.Odometer + " Millas" : vehicle.Odometer + " Km",
                    PaintNumber = vehicle.IsNull.PaintNumber ? string.Empty : vehicle.PaintNumber,
                    RadioPresent = !vehicle.IsNull.RadioPresent && vehicle.RadioPresent,
                    RegCode = vehicle.IsNull.RegCode ? string.Empty : vehicle.RegCode,
                    Registration = vehicle.IsNull.Registration ? string.Empty : vehicle.Registration,
                    SpareWheelPresent = !vehicle.IsNull.SpareWheelPresent && vehicle.SpareWheelPresent,
                    TaxDiscPresent = !vehicle.IsNull.TaxDiscPresent && vehicle.TaxDiscPresent,
                    TmisBillingGroup = vehicle.IsNull.TmisBillingGroup ? 0 : vehicle.TmisBillingGroup,
                    TmisDerivativeCode = vehicle.IsNull.TmisDerivativeCode ? string.Empty : vehicle.TmisDerivativeCode,
                    TmisReference = vehicle.IsNull.TmisReference ? 0 : vehicle.TmisReference,
                    TmisSerialNumber = vehicle.IsNull.TmisSerialNumber ? string.Empty : vehicle.TmisSerialNumber,
                    TmisSubscriberTerminalId = vehicle.IsNull.TmisSubscriberTerminalId ? string.Empty : vehicle.TmisSubscriberTerminalId,
                    UnderWarranty = vehicle.IsNull.UnderWarranty ? string.Empty : ResourceHelperCommon.GetEnumText(vehicle.UnderWarranty),
                    VIN = vehicle.IsNull.VIN ? string.Empty : vehicle.VIN,
                    VIN2 = vehicle.IsNull.VIN2 ? string.Empty : vehicle.VIN2,
                    VINSearchDone = !vehicle.IsNull.VINSearchDone && vehicle.VINSearchDone,
                    MarkedOptionCodes = markedOptionCodes,
                    NonMarkedOptionCodes1 = string.Join(Environment.NewLine, nonMarkedOptionCodes.Where(x => (int)x.GetType().GetProperty("Col").GetValue(x, null) == 1).ToList().Select(y => y.GetType().GetProperty("Text").GetValue(y, null).ToString()).ToArray()),
                    NonMarkedOptionCodes2 = string.Join(Environment.NewLine, nonMarkedOptionCodes.Where(x => (int)x.GetType().GetProperty("Col").GetValue(x, null) == 2).ToList().Select(y => y.GetType().GetProperty("Text").GetValue(y, null).ToString()).ToArray()),
                    NonMarkedOptionCodes3 = string.Join(Environment.NewLine, nonMarkedOptionCodes.Where(x => (int)x.GetType().GetProperty("Col").GetValue(x, null) == 3).ToList().Select(y => y.GetType().GetProperty("Text").GetValue(y, null).ToString()).ToArray()),

                    VinSearchType = vinSearchType,
                    VINTBA = !vehicle.IsNull.VINTBA && vehicle.VINTBA,
                    VehicleRegistrationDate = vehicle.IsNull.VehicleRegistrationDate ? default(DateTime?) : vehicle.VehicleRegistrationDate,
                    WarrantyDate = vehicle.IsNull.WarrantyDate ? default(DateTime?) : vehicle.WarrantyDate,
                    YearManufacture = vehicle.IsNull.YearManufacture ? 0 : vehicle.YearManufacture,
                    YearReg = vehicle.IsNull.YearReg ? 0 : vehicle.YearReg,
                    isMiles = !vehicle.IsNull.isMiles && vehicle.isMiles
                };
            }

            // Wrapped as a one-element array so the vehicle dataset always has a row.
            IEnumerable<VehicleModel> result = new[] { item };

            return result;

        }

        /// <summary>
        /// Always returns one row, a default one when the estimate has no model. Vehicle type
        /// becomes localised text, and other null fields become empty or 0.
        /// </summary>
        private IEnumerable<VehicleDetailsModel> CreateVehicleDetailsModel(ReportsBuilder builder)
        {
            VehicleDetailsModel item = new VehicleDetailsModel();

            if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Model != null)
            {
                Model model = builder.CurrentAssessment.DamageEstimate.Model;

                // ManufDatSubCode is not read from the model. ClientReportsHelper derives it from
                // the assessment of builder.DataDocuments[0], so this needs at least one data
                // document even though the other fields come from the current assessment.
                item = new VehicleDetailsModel
                       {
                           ManufDatCode = model.IsNull.ManufDatCode ? string.Empty : model.ManufDatCode,
                           ManufDatSubCode = ClientReportsHelper.GetVehicleSubModel(builder.DataDocuments[0].Assessment),
                           ManufacturerName = model.IsNull.ManufacturerName ? string.Empty : model.ManufacturerName,
                           ModelName = model.IsNull.ModelName ? string.Empty : model.ModelName,
                           NumDoors = model.IsNull.NumDoors ? 0 : model.NumDoors,
                           NumSeats = model.IsNull.NumSeats ? 0 : model.NumSeats,
                           OriginalManufacturerName = model.IsNull.OriginalManufacturerName ? string.Empty : model.OriginalManufacturerName,
                           OriginalModelName = model.IsNull.OriginalModelName ? string.Empty : model.OriginalModelName,
                           OriginalSubModelName = model.IsNull.OriginalSubModelName ? string.Empty : model.OriginalSubModelName,
                           PaintCodes = model.IsNull.PaintCodes ? string.Empty : model.PaintCodes,
                           SubModelName = model.IsNull.SubModelName ? string.Empty : model.SubModelName,
                           VehicleType = model.IsNull.VehicleType ? string.Empty : ResourceHelperCommon.GetEnumText(model.VehicleType)
                       };
            }

            var result = new[] { item };

            return result;
        }

        /// <summary>
        /// One row from the assessment tag, or a default row when there is none.
        /// </summary>
        private IEnumerable<AssessmentTagModel> CreateAssessmentTagModel(ReportsBuilder builder)
        {
            AssessmentTagModel item = new AssessmentTagModel();

            if (builder.CurrentAssessment.AssessmentTag != null)
            {
                AssessmentTag assessmentTag = builder.CurrentAssessment.AssessmentTag;

                // AuthorisingDescription comes from the authorising user entity and is empty when
                // that user or its description is missing. The user names come from the tag's own
                // fields.
                item = new AssessmentTagModel
                       {
                           ApprovingUserName = assessmentTag.IsNull.ApprovingUserName ? string.Empty : assessmentTag.ApprovingUserName,
                           AssessorUserName = assessmentTag.IsNull.AssessorUserName ? string.Empty : assessmentTag.AssessorUserName,
                           AuthorisingUserName = assessmentTag.IsNull.AuthorisingUserName ? string.Empty : assessmentTag.AuthorisingUserName,
                           AuthorisingDescription = assessmentTag.AuthorisingUser == null || assessmentTag.AuthorisingUser.IsNull.Description ? string.Empty : assessmentTag.AuthorisingUser.Description,
                           EstimatingUserName = assessmentTag.IsNull.EstimatingUserName ? string.Empty : assessmentTag.EstimatingUserName
                       };
            }

            var result = new[] { item };

            return result;
        }

        /// <summary>
        /// One row from the vehicle's salvage record, or a default row when the vehicle or its
        /// salvage is missing.
        /// </summary>
        private IEnumerable<SalvageModel> CreateSalvageModel(ReportsBuilder builder)
        {
            SalvageModel item = new SalvageModel();

            if (builder.CurrentAssessment.Vehicle != null && builder.CurrentAssessment.Vehicle.Salvage != null)
            {
                Salvage salvage = builder.CurrentAssessment.Vehicle.Salvage;

                // A null salvage id becomes Guid.Empty. Flags are true only when set and true,
                // enum fields become localised text, amounts become doubles (0 when unset) and
                // unset dates become null.
                item = new SalvageModel
                       {
                           ZendarexSalvageId = salvage.IsNull.ZendarexSalvageId ? Guid.Empty : salvage.ZendarexSalvageId,
                           BidsObtained = salvage.IsNull.BidsObtained
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(salvage.BidsObtained),
                           CashInLieu = salvage.IsNull.CashInLieu ? 0 : (double)salvage.CashInLieu,
                           CashInLieuFlag = !salvage.IsNull.CashInLieuFlag && salvage.CashInLieuFlag,
                           CauseOfDamage = salvage.IsNull.CauseOfDamage
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(salvage.CauseOfDamage),
                           ChargesWaived = salvage.IsNull.ChargesWaived
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(salvage.ChargesWaived),
                           ClearedForDisposal = !salvage.IsNull.ClearedForDisposal && salvage.ClearedForDisposal,
                           DailyStorageCharge = salvage.IsNull.DailyStorageCharge ? 0 : (double)salvage.DailyStorageCharge,
                           DailyStorageTBA = !salvage.IsNull.DailyStorageTBA && salvage.DailyStorageTBA,
                           DateValueAgreed =
                               salvage.IsNull.DateValueAgreed
                                   ? default(DateTime?)
                                   : salvage.DateValueAgreed,
                           HldGrgInterested = !salvage.IsNull.HldGrgInterested && salvage.HldGrgInterested,
                           HldGrgOffer = salvage.IsNull.HldGrgOffer ? 0 : (double)salvage.HldGrgOffer,
                           KeyHolder = salvage.IsNull.KeyHolder
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(salvage.KeyHolder),
                           LiabilityCode = salvage.IsNull.LiabilityCode
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(salvage.LiabilityCode),
                           MayMoveSalvage = !salvage.IsNull.MayMoveSalvage && salvage.MayMoveSalvage,
                           NetworkToSalvageAgent = !salvage.IsNull.NetworkToSalvageAgent && salvage.NetworkToSalvageAgent,
                           NewForOld = salvage.IsNull.NewForOld
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(salvage.NewForOld),
                           OwnerRetainsSalvage = salvage.IsNull.OwnerRetainsSalvage ? 0 : (double)salvage.OwnerRetainsSalvage,
                           OwnerRetainsSalvageFlag =
                               !salvage.IsNull.OwnerRetainsSalvageFlag && salvage.OwnerRetainsSalvageFlag,
                           PersonalEffectsPresent = !salvage.IsNull.PersonalEffectsPresent && salvage.PersonalEffectsPresent,
                           PreAccidentValue = salvage.IsNull.PreAccidentValue ? 0 : (double)salvage.PreAccidentValue,
                           RecoveryCharge = salvage.IsNull.RecoveryCharge ? 0 : (double)salvage.RecoveryCharge,
                           RecoveryTBA = !salvage.IsNull.RecoveryTBA && salvage.RecoveryTBA,
                           SalvageAction = salvage.IsNull.SalvageAction
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(salvage.SalvageAction),
                           SalvageCategory = salvage.IsNull.SalvageCategory
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(salvage.SalvageCategory),
                           SalvageReference = salvage.IsNull.SalvageReference ? string.Empty : salvage.SalvageReference,
                           SalvageValue = salvage.IsNull.SalvageValue ? 0 : (double)salvage.SalvageValue,
                           SelectedValuation = salvage.IsNull.SelectedValuation
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(salvage.SelectedValuation),
                           SellingVehicle = salvage.IsNull.SellingVehicle
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(salvage.SellingVehicle),
                           StorageStartDate =
                               salvage.IsNull.StorageStartDate
                                   ? default(DateTime?)
                                   : salvage.StorageStartDate,
                           TotalLossDetails = salvage.IsNull.TotalLossDetails
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(salvage.TotalLossDetails),
                           TotalStorageCharge = salvage.IsNull.TotalStorageCharge ? 0 : (double)salvage.TotalStorageCharge,
                           TotalStorageTBA = !salvage.IsNull.TotalStorageTBA && salvage.TotalStorageTBA,
                           ValueAgreed = salvage.IsNull.ValueAgreed ? 0 : (double)salvage.ValueAgreed,
                           ValueAgreedFlag = !salvage.IsNull.ValueAgreedFlag && salvage.ValueAgreedFlag,
                           VehicleAtInsured = !salvage.IsNull.VehicleAtInsured && salvage.VehicleAtInsured,
                           VehicleDriveable = salvage.IsNull.VehicleDriveable
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(salvage.VehicleDriveable),
                       };
            }

            var result = new[] { item };

            return result;
        }

        /// <summary>
        /// One row from the policy, or a default row without one.
        /// </summary>
        private IEnumerable<PolicyModel> CreatePolicyModel(ReportsBuilder builder)
        {
            PolicyModel item = new PolicyModel();
            Policy policy = builder.CurrentAssessment.Policy;

            if (policy != null)
            {
                // Cover type and VAT status become localised text, unset dates null, and the
                // excess and VAT portion 0 when unset.
                item = new PolicyModel
                       {
                           CoverType = policy.IsNull.CoverType
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(policy.CoverType),
                           Excess = policy.IsNull.Excess ? 0 : (double)policy.Excess,
                           ExcessTBA = !policy.IsNull.ExcessTBA && policy.ExcessTBA,
                           FirstSecondSaleCode = policy.IsNull.FirstSecondSaleCode ? string.Empty : policy.FirstSecondSaleCode,
                           PolicyExpiryDate =
                               policy.IsNull.PolicyExpiryDate
                                   ? default(DateTime?)
                                   : policy.PolicyExpiryDate,
                           PolicyIssuedDate =
                               policy.IsNull.PolicyIssuedDate
                                   ? default(DateTime?)
                                   : policy.PolicyIssuedDate,
                           PolicyNumber = policy.IsNull.PolicyNumber ? string.Empty : policy.PolicyNumber,
                           ProductDescription = policy.IsNull.ProductDescription ? string.Empty : policy.ProductDescription,
                           VATPortionPayablePcnt = policy.IsNull.VATPortionPayablePcnt ? 0 : policy.VATPortionPayablePcnt,
                           VATStatus = policy.IsNull.VATStatus
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(policy.VATStatus)
                       };
            }

            var result = new[] { item };

            return result;
        }

        /// <summary>
        /// One row from the authorisation, or a default row without one.
        /// </summary>
        private IEnumerable<AuthorisationModel> CreateAuthorisationModel(ReportsBuilder builder)
        {
            AuthorisationModel item = new AuthorisationModel();
            Authorisation authorisation = builder.CurrentAssessment.Authorisation;

            if (authorisation != null)
            {
                string assessmentStatus = authorisation.IsNull.AuthorisationStatus ? string.Empty : ResourceHelperCommon.GetEnumText(authorisation.AuthorisationStatus);
                // When the ShowCustomAssessmentStatusInReport setting is on (off by default), the
                // localised status is wrapped in "!#!" markers and passed to builder.GetCaseState.
                // Its result replaces the status. An unset status is still passed, as "!#!!#!".
                if (ConfigManager.GetBoolean("ShowCustomAssessmentStatusInReport", false))
                {
                    assessmentStatus = builder.GetCaseState("!#!" + assessmentStatus + "!#!");
                }

                // WfStatus comes from the workflow status entity's description and is empty when
                // the entity or its description is missing. Decline reason and repairs authorised
                // become localised text.
                item = new AuthorisationModel
                       {
                           ApproveDate =
                               authorisation.IsNull.ApproveDate
                                   ? default(DateTime?)
                                   : authorisation.ApproveDate,
                           AuthorisationCode =
                               authorisation.IsNull.AuthorisationCode ? string.Empty : authorisation.AuthorisationCode,
                           AuthorisationDate =
                               authorisation.IsNull.AuthorisationDate
                                   ? default(DateTime?)
                                   : authorisation.AuthorisationDate,
                           AuthorisationStatus = assessmentStatus,
                           AuthorisationTime =
                               authorisation.IsNull.AuthorisationTime
                                   ? default(DateTime?)
                                   : authorisation.AuthorisationTime,
                           DeclineDate =
                               authorisation.IsNull.DeclineDate
                                   ? default(DateTime?)
                                   : authorisation.DeclineDate,
                           DeclineNotes = authorisation.IsNull.DeclineNotes ? string.Empty : authorisation.DeclineNotes,
                           DeclineReason = authorisation.IsNull.DeclineReason
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(authorisation.DeclineReason),
                           EngineerReference =
                               authorisation.IsNull.EngineerReference ? string.Empty : authorisation.EngineerReference,
                           RepairsAuthorised = authorisation.IsNull.RepairsAuthorised
                               ? string.Empty
                               : ResourceHelperCommon.GetEnumText(authorisation.RepairsAuthorised),
                           WfStatus = authorisation.WFStatus == null || authorisation.WFStatus.IsNull.Description
                               ? string.Empty
                               : authorisation.WFStatus.Description
                       };
            }

            var result = new[] { item };

            return result;
        }

        /// <summary>
        /// One row of the four admin-field captions configured for the assessment's work provider.
        /// ClaimModel carries the matching AdminDataA to AdminDataD values.
        /// </summary>
        private IEnumerable<AdminDataModel> CreateAdminDataModel(ReportsBuilder builder)
        {
            AdminDataModel item = new AdminDataModel();
            CommonTools.AssessmentUtilities assessmentUtilities = new CommonTools.AssessmentUtilities();
            // Options are looked up by the work provider's code. Without a work provider, no
            // lookup happens and the default row is kept; the same holds when the lookup returns
            // nothing.
            WorkProviderOptions wpo = builder.CurrentAssessment.WorkProvider == null
                ? null
                : assessmentUtilities.GetWorkProviderOptions(builder.CurrentAssessment.WorkProvider.Code);

            if (wpo != null)
            {
                // When options exist but a caption is unset, "Admin 1" to "Admin 4" fills in, so
                // each admin field still has a caption.
                item = new AdminDataModel
                {
                    LabelAdminA = wpo.IsNull.LabelAdminA ? "Admin 1" : wpo.LabelAdminA,
                    LabelAdminB = wpo.IsNull.LabelAdminB ? "Admin 2" : wpo.LabelAdminB,
                    LabelAdminC = wpo.IsNull.LabelAdminC ? "Admin 3" : wpo.LabelAdminC,
                    LabelAdminD = wpo.IsNull.LabelAdminD ? "Admin 4" : wpo.LabelAdminD
                };
            }

            var result = new[] { item };

            return result;
        }

        /// <summary>
        /// Always one row. Claim is not null-checked here because Bind has already thrown when it
        /// is missing.
        /// </summary>
        private IEnumerable<ClaimModel> CreateClaimModel(ReportsBuilder builder)
        {
            Claim claim = builder.CurrentAssessment.Claim;
            // CodeReference1 and CodeReference2 are always empty. Enum fields such as fraud
            // inquiry reason and IOT reference become localised text, flags are true only when set
            // and true, and unset dates become null.
            ClaimModel item = new ClaimModel
            {
                ClaimReferenceNumber = claim.IsNull.ClaimReferenceNumber ? string.Empty : claim.ClaimReferenceNumber,
                InternalReference = claim.IsNull.InternalReference ? string.Empty : claim.InternalReference,
                AdminDataA = claim.IsNull.AdminDataA ? string.Empty : claim.AdminDataA,
                AdminDataB = claim.IsNull.AdminDataB ? string.Empty : claim.AdminDataB,
                AdminDataC = claim.IsNull.AdminDataC ? string.Empty : claim.AdminDataC,
                AdminDataD = claim.IsNull.AdminDataD ? string.Empty : claim.AdminDataD,
                AssessorCode = claim.IsNull.AssessorCode ? string.Empty : claim.AssessorCode,
                AuthorizedBy = claim.IsNull.AuthorizedBy ? string.Empty : claim.AuthorizedBy,
                CauseOfAccident = claim.IsNull.CauseOfAccident ? string.Empty : claim.CauseOfAccident,
                ClaimAuthSite = claim.IsNull.ClaimAuthSite ? string.Empty : claim.ClaimAuthSite,
                ClaimHandlerSite = claim.IsNull.ClaimHandlerSite ? string.Empty : claim.ClaimHandlerSite,
                CodeReference1 = string.Empty,
                CodeReference2 = string.Empty,
                CreatedBy = claim.IsNull.CreatedBy ? string.Empty : claim.CreatedBy,
                DateBookedInForRepair =
                    claim.IsNull.DateBookedInForRepair ? default(DateTime?) : claim.DateBookedInForRepair,
                DateDocumentsVerified =
                    claim.IsNull.DateDocumentsVerified ? default(DateTime?) : claim.DateDocumentsVerified,
                DateOfDecision = claim.IsNull.DateOfDecision ? default(DateTime?) : claim.DateOfDecision,
                DateOfIncident = claim.IsNull.DateOfIncident ? default(DateTime?) : claim.DateOfIncident,
                DateOfIncidentTBA = !claim.IsNull.DateOfIncidentTBA && claim.DateOfIncidentTBA,
                DateOfInspection = claim.IsNull.DateOfInspection ? default(DateTime?) : claim.DateOfInspection,
                DateOfNextVisit = claim.IsNull.DateOfNextVisit ? default(DateTime?) : claim.DateOfNextVisit,
                DocumentsVerified = !claim.IsNull.DocumentsVerified && claim.DocumentsVerified,
                DriverPolicySeen = !claim.IsNull.DriverPolicySeen && claim.DriverPolicySeen,
                FIRNumber = claim.IsNull.FIRNumber ? string.Empty : claim.FIRNumber,
                FraudInquiry = !claim.IsNull.FraudInquiry && claim.FraudInquiry,
                FraudInquiryReason = claim.IsNull.FraudInquiryReason
                    ? string.Empty
                    : ResourceHelperCommon.GetEnumText(claim.FraudInquiryReason),
                HandlingFee = claim.IsNull.HandlingFee ? 0 : (double)claim.HandlingFee,
                IOTReference = claim.IsNull.IOTReference ? string.Empty : ResourceHelperCommon.GetEnumText(claim.IOTReference),
                IncidentSite = claim.IsNull.IncidentSite ? string.Empty : claim.IncidentSite,
                InspectionRequest = !claim.IsNull.InspectionRequest && claim.InspectionRequest,
                InspectionSite = claim.IsNull.InspectionSite ? string.Empty : claim.InspectionSite,
                InspectionSiteVehPresent = !claim.IsNull.InspectionSiteVehPresent && claim.InspectionSiteVehPresent,
                InsuredAmount = claim.IsNull.InsuredAmount ? 0 : (double)claim.InsuredAmount,
                InsuredName = claim.IsNull.InsuredName ? string.Empty : claim.InsuredName,
                NonAssessmentReason = claim.IsNull.NonAssessmentReason
                    ? string.Empty
                    : ResourceHelperCommon.GetEnumText(claim.NonAssessmentReason),
                NonAssessmentReasonText =
                    claim.IsNull.NonAssessmentReasonText ? string.Empty : claim.NonAssessmentReasonText,
                NonRepairReason = claim.IsNull.NonRepairReason
                    ? string.Empty
                    : ResourceHelperCommon.GetEnumText(claim.NonRepairReason),
                NonRepairReasonText = claim.IsNull.NonRepairReasonText ? string.Empty : claim.NonRepairReasonText,
                NumberOfIncidents = claim.IsNull.NumberOfIncidents ? 0 : claim.NumberOfIncidents,
                NumberOfTPs = claim.IsNull.NumberOfTPs ? 0 : claim.NumberOfTPs,
                NumberOfVisits = claim.IsNull.NumberOfVisits ? 0 : claim.NumberOfVisits,
                OriginalManufacturer =
                    claim.IsNull.OriginalManufacturer ? string.Empty : claim.OriginalManufacturer,
                OriginalModel = claim.IsNull.OriginalModel ? string.Empty : claim.OriginalModel,
                OtherReference = claim.IsNull.OtherReference ? string.Empty : claim.OtherReference,
                PartnerNumber = claim.IsNull.PartnerNumber ? string.Empty : claim.PartnerNumber,
                PartsOrderDate =
                    claim.IsNull.PartsOrderDate ? default(DateTime?) : claim.PartsOrderDate,
                PartsOrdered = !claim.IsNull.PartsOrdered && claim.PartsOrdered,
                PreviousClaimReference =
                    claim.IsNull.PreviousClaimReference ? string.Empty : claim.PreviousClaimReference,
                ReferenceName = claim.IsNull.ReferenceName ? string.Empty : claim.ReferenceName,
                RepairCompleteDate =
                    claim.IsNull.RepairCompleteDate ? default(DateTime?) : claim.RepairCompleteDate,
                RepairDuration = claim.IsNull.RepairDuration ? 0 : claim.RepairDuration,
                RepairEstCost = claim.IsNull.RepairEstCost ? 0 : (double)claim.RepairEstCost,
                RepairEstCostTBA = !claim.IsNull.RepairEstCostTBA && claim.RepairEstCostTBA,
                RepairEstDuration = claim.IsNull.RepairEstDuration ? 0 : claim.RepairEstDuration,
                RepairStartDate =
                    claim.IsNull.RepairStartDate ? default(DateTime?) : claim.RepairStartDate,
                RepairerTBA = !claim.IsNull.RepairerTBA && claim.RepairerTBA,
                ThirdPartyClaim = !claim.IsNull.ThirdPartyClaim && claim.ThirdPartyClaim
            };

            var result = new[] { item };

            return result;
        }

        /// <summary>
        /// One row of the four header lines, or a default row when the estimate has no headers.
        /// DamageEstimate itself is guaranteed by Bind.
        /// </summary>
        private IEnumerable<HeadersModel> CreateHeadersModel(ReportsBuilder builder)
        {
            HeadersModel item = new HeadersModel();
            Headers headers = builder.CurrentAssessment.DamageEstimate.Headers;

            if (headers != null)
            {
                item = new HeadersModel
                {
                    Line01 = headers.IsNull.Line01 ? string.Empty : headers.Line01,
                    Line02 = headers.IsNull.Line02 ? string.Empty : headers.Line02,
                    Line03 = headers.IsNull.Line03 ? string.Empty : headers.Line03,
                    Line04 = headers.IsNull.Line04 ? string.Empty : headers.Line04
                };
            }

            var result = new[] { item };

            return result;
        }

        /// <summary>
        /// Builds the single row of report-wide values. These are the references, assessment type,
        /// work provider, the values shown only under configuration flags, the authorisation time,
        /// the part supplier, resource texts and the report title. The configuration flags are read
        /// on each call and default to off.
        /// </summary>
        private IEnumerable<MobileFullModel> CreateMobileFullModel(ReportsBuilder builder)
        {
            string paintLevel = string.Empty;
            // With UsePaintLevels off, PaintLevel stays empty.
            if (ConfigManager.GetBoolean("UsePaintLevels", false))
            {
                // The selected paint level is shown in parentheses, so a level text L gives "(L)".
                paintLevel = "(" + builder.GetSelectedPaintLevel(builder.CurrentAssessment) + ")";
            }

            string caseState = string.Empty;
            // With the flag off, CaseState stays empty. With it on, builder.GetState supplies the
            // text, separately from the status handling in CreateAuthorisationModel.
            if (ConfigManager.GetBoolean("ShowCustomAssessmentStatusInReport", false))
            {
                caseState = builder.GetState();
            }

            // Offset in hours for this session, taken from builder; it is subtracted from the
            // authorisation date below.
            double offset = builder.GetTimeZoneOffset(this.SessionId);

            string authDate = string.Empty;
            Authorisation authorisation = builder.CurrentAssessment.Authorisation;
            if (authorisation != null)
            {
                // AuthDate is filled only for an authorised assessment that has a date; in every
                // other case it stays empty.
                if (authorisation.AuthorisationStatus == AuthorisationStatusEnum.Authorised &&
                    !authorisation.IsNull.AuthorisationDate)
                {
                    // The offset is subtracted: with an offset of 3, 14:00 becomes 11:00, and a
                    // negative offset moves the time forward. Convert.ToString formats with the
                    // current culture, so the text follows the thread's culture.
                    authDate = Convert.ToString(authorisation.AuthorisationDate.Add(TimeSpan.FromHours(-offset)));
                }
            }

            string partSupplier = string.Empty;
            if (builder.CurrentAssessment.PriceList != null)
            {
                // Shown as "indicator = description", for example "A = List"; it stays empty when
                // the assessment has no price list.
                partSupplier = string.Format("{0} = {1}", builder.CurrentAssessment.PriceList.Indicator,
                    builder.CurrentAssessment.PriceList.Description);
            }

            // Only Normal calculations count. ClassVersion comes from the first of them, formatted
            // with the invariant culture, and is empty when there are none.
            List<Calculation> calcs = builder.CurrentAssessment.DamageEstimate.Calculation
                    .Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

            // ClaimReferenceNumber is copied without an IsNull test, unlike InternalReference.
            // WorkProvider falls back to "UNKNOWN", ReportName is CalculateReportName with version
            // 0, and NumVersion is always empty.
            var item = new MobileFullModel
            {
                ClassVersion = calcs.Count == 0 ? string.Empty : calcs[0].ClassRelease.ToString(CultureInfo.InvariantCulture),
                UserLoginname = ClientReportsHelper.GetLoginNameForLoggedInUser(),
                ClaimReferenceNumber = builder.CurrentAssessment.Claim.ClaimReferenceNumber,
                InternalReference =
                    builder.CurrentAssessment.Claim.IsNull.InternalReference
                        ? string.Empty
                        : builder.CurrentAssessment.Claim.InternalReference,
                AssessmentNumber = builder.CurrentAssessment.AssessmentNumber,
                AssessmentType = builder.CurrentAssessment.IsNull.AssessmentType
                    ? string.Empty
                    : ResourceHelperCommon.GetEnumText(builder.CurrentAssessment.AssessmentType),
                WorkProvider = builder.CurrentAssessment.WorkProvider == null
                    ? "UNKNOWN"
                    : builder.CurrentAssessment.WorkProvider.Description,
                PaintLevel = paintLevel,
                CaseState = caseState,
                ToolPrepirePlast = Properties.Resources.TOOLPREPIREPLAST,
                ToolPrepireMetal = Properties.Resources.TOOLPREPIREMETAL,
                LightRepair = Properties.Resources.LIGHTREPAIR,
                MediumRepair = Properties.Resources.MEDIUMREPAIR,
                HeavyRepair = Properties.Resources.HEAVYREPAIR,
                AuthDate = authDate,
                PartSupplier = partSupplier,
                ReportName = this.CalculateReportName(this.ReportCode, 0),
                WorkstationVersion = builder.CurrentAssessment.WorkstationVersion,
                NumVersion = string.Empty
            };

            // Wrapped as a one-element array so the header dataset always has a row.
            var result = new[] { item };

            return result;
        }

        /// <summary>
        /// Builds contact rows for the assessment's points of contact, at most one per contact type
        /// and only for types in contactTypesToShow. Rows are ordered by contact type name, because
        /// sortedPOCs is keyed by the enum name, and RowNum counts from 1 in that order. With
        /// useIOT, the insured, owner and third-party contacts are replaced by the single one the
        /// claim's IOT reference points to.
        /// </summary>
        private List<ContactDetailModel> CreateContactDetailModel(ReportsBuilder builder, bool useIOT, params ContactTypeEnum[] contactTypesToShow)
        {
            List<ContactDetailModel> result = new List<ContactDetailModel>();
            Assessment assessment = builder.CurrentAssessment;
            EntityList iPocs = assessment.POC;
            // Keyed by the contact type's name. Only one contact per type can be held, and
            // iterating the values follows key order.
            SortedList sortedPOCs = new SortedList();

            // In IOT mode exactly one of insured, owner or third party is chosen first: the one
            // named by the claim's IOT reference, or the insured when the reference is unset or
            // holds another value. It is added whether or not its type is in contactTypesToShow
            // and whether or not it has details.
            if (useIOT)
            {
                POC tmpPoc = null;

                // The raw attribute value is checked before reading IOTReference, so an unset
                // reference takes the insured fallback in the else branch instead of being
                // switched.
                if (assessment.Claim != null
                    && ((Entity)assessment.Claim).Attributes["IOTReference"].Value != null)
                {
                    switch (assessment.Claim.IOTReference)
                    {
                        case IOTReferenceEnum.Insured:
                            tmpPoc = iPocs.FindEntity("ContactType", ContactTypeEnum.Insured) as POC;
                            if (tmpPoc != null) sortedPOCs.Add(ContactTypeEnum.Insured.ToString(), tmpPoc);
                            break;
                        case IOTReferenceEnum.Owner:
                            tmpPoc = iPocs.FindEntity("ContactType", ContactTypeEnum.Owner) as POC;
                            if (tmpPoc != null) sortedPOCs.Add(ContactTypeEnum.Owner.ToString(), tmpPoc);
                            break;
                        case IOTReferenceEnum.ThirdParty:
                            tmpPoc = iPocs.FindEntity("ContactType", ContactTypeEnum.ThirdParty) as POC;
                            if (tmpPoc != null) sortedPOCs.Add(ContactTypeEnum.ThirdParty.ToString(), tmpPoc);
                            break;
                        default:
                            tmpPoc = iPocs.FindEntity("ContactType", ContactTypeEnum.Insured) as POC;
                            if (tmpPoc != null) sortedPOCs.Add(ContactTypeEnum.Insured.ToString(), tmpPoc);
                            break;
                    }
                }
                else
                {
                    tmpPoc = iPocs.FindEntity("ContactType", ContactTypeEnum.Insured) as POC;
                    if (tmpPoc != null) sortedPOCs.Add(ContactTypeEnum.Insured.ToString(), tmpPoc);
                }
            }

            // The other contacts must have a type in contactTypesToShow. In IOT mode, insured,
            // owner and third party are skipped because the choice above covers them. The first
            // contact of each type wins, since later ones find the key taken, and a contact
            // without details is not added.
            foreach (POC itemPOC in iPocs)
            {
                if (contactTypesToShow.Contains(itemPOC.ContactType))
                {
                    if (!useIOT || (useIOT && (itemPOC.ContactType != ContactTypeEnum.Insured &&
                                               itemPOC.ContactType != ContactTypeEnum.Owner &&
                                               itemPOC.ContactType != ContactTypeEnum.ThirdParty)))
                    {
                        if (!sortedPOCs.Contains(itemPOC.ContactType.ToString()))
                        {
                            if (itemPOC.ContactDetail != null) sortedPOCs.Add(itemPOC.ContactType.ToString(), itemPOC);
                        }
                    }
                }
            }

            int rownum = 0;

            // Iterates in key order. The SortedList uses its default comparer, which compares the
            // type names as strings, so "Insured" comes before "Owner".
            foreach (POC itemPoc in sortedPOCs.Values)
            {
                ContactDetail item = itemPoc.ContactDetail;

                // Only a contact chosen in IOT mode can lack details here. It is skipped without
                // taking a row number, so row numbers stay consecutive.
                if (item == null)
                {
                    continue;
                }

                // rownum counts only contacts that become rows, starting at 1.
                rownum++;

                string line02 = string.Empty;
                string line03 = string.Empty;
                string line04 = string.Empty;
                string line05 = string.Empty;

                if (itemPoc.ContactType == ContactTypeEnum.Insured ||
                    itemPoc.ContactType == ContactTypeEnum.UserDriver
                    || itemPoc.ContactType == ContactTypeEnum.Owner
                    || itemPoc.ContactType == ContactTypeEnum.AccidentLocation ||
                    itemPoc.ContactType == ContactTypeEnum.Repairer
                    || itemPoc.ContactType == ContactTypeEnum.Home ||
                    itemPoc.ContactType == ContactTypeEnum.VehicleLocation
                    || itemPoc.ContactType == ContactTypeEnum.ThirdParty ||
                    itemPoc.ContactType == ContactTypeEnum.Insurer)
                {
                    line02 = Properties.Resources.Line02 + ": ";
                    line03 = Properties.Resources.Line03 + ": ";
                    line04 = Properties.Resources.Line04 + ": ";
                    line05 = "Line05: ";
                }

                string email2 = string.Empty;
                string lglCertificate = string.Empty;

                // A second set of types shows the captions for the second e-mail and the legal
                // certificate. The two sets overlap but differ: SalvageLocation is only in this
                // one, and Insured, Owner and UserDriver only in the first.
                if (itemPoc.ContactType == ContactTypeEnum.Insurer || itemPoc.ContactType == ContactTypeEnum.Repairer
                    || itemPoc.ContactType == ContactTypeEnum.Home ||
                    itemPoc.ContactType == ContactTypeEnum.ThirdParty
                    || itemPoc.ContactType == ContactTypeEnum.SalvageLocation ||
                    itemPoc.ContactType == ContactTypeEnum.VehicleLocation
                    || itemPoc.ContactType == ContactTypeEnum.AccidentLocation)
                {
                    email2 = Properties.Resources.Email2 + ": ";
                    lglCertificate = Properties.Resources.LegalCertificate + ": ";
                }

                // Each value sits next to its caption. Captions for the main fields come from
                // resources with ": " appended, the rest are fixed English words, and the captions
                // chosen above may be empty. ContactType holds the enum name, not a localised
                // name.
                var claimContactDetail = new ContactDetailModel
                {
                    RowNum = rownum,
                    ContactType = itemPoc.ContactType.ToString(),
                    LabelForContactType = "ContactType: ",
                    Name = item.IsNull.Name ? string.Empty : item.Name,
                    LabelForName = Properties.Resources.Name + ": ",
                    Surname = item.IsNull.Surname ? string.Empty : item.Surname,
                    LabelForSurname = Properties.Resources.Surname + ": ",
                    Comments = item.IsNull.Comments ? string.Empty : item.Comments,
                    LabelForComments = "Comments: ",
                    EMailAddress = item.IsNull.EMailAddress ? string.Empty : item.EMailAddress,
                    LabelForEMailAddress = Properties.Resources.EmailAddress + ": ",
                    EMailAddress2 = item.IsNull.EMailAddress2 ? string.Empty : item.EMailAddress2,
                    LabelForEMailAddress2 = email2,
                    ExternalType = item.IsNull.ExternalType ? string.Empty : item.ExternalType,
                    LabelForExternalType = "ExternalType: ",
                    Forename = item.IsNull.Forename ? string.Empty : item.Forename,
                    LabelForForename = "Forename: ",
                    IDNumber = item.IsNull.IDNumber ? string.Empty : item.IDNumber,
                    LabelForIDNumber = "IDNumber: ",
                    LegalCertificate = item.IsNull.LegalCertificate ? string.Empty : item.LegalCertificate,
                    LabelForLegalCertificate = lglCertificate,
                    Line01 = item.IsNull.Line01 ? string.Empty : item.Line01,
                    LabelForLine01 = Properties.Resources.Address + ": ",
                    Line02 = item.IsNull.Line02 ? string.Empty : item.Line02,
                    LabelForLine02 = line02,
                    Line03 = item.IsNull.Line03 ? string.Empty : item.Line03,
                    LabelForLine03 = line03,
                    Line04 = item.IsNull.Line04 ? string.Empty : item.Line04,
                    LabelForLine04 = line04,
                    Line05 = item.IsNull.Line05 ? string.Empty : item.Line05,
                    LabelForLine05 = line05,
                    Organisation = item.IsNull.Organisation ? string.Empty : item.Organisation,
                    LabelForOrganisation = "Organisation: ",
                    PostCode = item.IsNull.PostCode ? string.Empty : item.PostCode,
                    LabelForPostCode = Properties.Resources.PostCode + ": ",
                    ReferenceCode = item.IsNull.ReferenceCode ? string.Empty : item.ReferenceCode,
                    LabelForReferenceCode = "ReferenceCode: ",
                    TelBusiness = item.IsNull.TelBusiness ? string.Empty : item.TelBusiness,
                    LabelForTelBusiness = Properties.Resources.BusinessTel + ": ",
                    TelFax = item.IsNull.TelFax ? string.Empty : item.TelFax,
                    LabelForTelFax = Properties.Resources.FaxTel + ": ",
                    TelHome = item.IsNull.TelHome ? string.Empty : item.TelHome,
                    LabelForTelHome = Properties.Resources.HomeTel + ": ",
                    TelMobile = item.IsNull.TelMobile ? string.Empty : item.TelMobile,
                    LabelForTelMobile = Properties.Resources.MobileTel + ": ",
                    TelOther = item.IsNull.TelOther ? string.Empty : item.TelOther,
                    LabelForTelOther = Properties.Resources.OtherTel + ": ",
                    Title = item.IsNull.Title ? string.Empty : item.Title,
                    LabelForTitle = "Title: ",
                    VATIDNumber = item.IsNull.VATIDNumber ? string.Empty : item.VATIDNumber,
                    LabelForVATIDNumber = "VATIDNumber: "
                };

                // Rows are added in key order, so the list order matches RowNum.
                result.Add(claimContactDetail);
            }

            return result;
        }

        /// <summary>
        /// Looks up the configured title format under "ReportName.&lt;code&gt;", with
        /// ReportDescription as the default, then inserts numVersion into {0}. A setting "Estimate
        /// v{0}" with version 0 gives "Estimate v0".
        /// </summary>
        private string CalculateReportName(string reportNameSetting, int numVersion)
        {
            try
            {
                string reportNameFormat = ConfigManager.Get<string>(string.Format("ReportName.{0}", reportNameSetting), this.ReportDescription);
                // A format without a placeholder comes back unchanged. One that string.Format
                // rejects, such as a format using {1}, throws and is handled below.
                reportNameFormat = string.Format(reportNameFormat, numVersion);
                return reportNameFormat;
            }
            catch
            {
                // Any failure, in the lookup or in formatting, falls back to ReportDescription, so
                // the report always gets a title.
                return this.ReportDescription;
            }
        }

        /// <summary>
        /// Maps a contact type to its localised resource name. The enum name is the starting value,
        /// so a type without a case keeps its ToString text.
        /// </summary>
        private string GetContactTypeNameFromEnum(ContactTypeEnum contactType)
        {
            string name = contactType.ToString();

            switch (contactType)
            {
                case ContactTypeEnum.Insurer:
                    name = Properties.Resources.Insurer;
                    break;
                case ContactTypeEnum.Insured:
                    name = Properties.Resources.Insured;
                    break;
                case ContactTypeEnum.Owner:
                    name = Properties.Resources.Owner;
                    break;
                case ContactTypeEnum.Repairer:
                    name = Properties.Resources.Repairer;
                    break;
                case ContactTypeEnum.SalvageLocation:
                    name = Properties.Resources.SalvageLocation;
                    break;
                case ContactTypeEnum.ThirdParty:
                    name = Properties.Resources.ThirdParty;
                    break;
                case ContactTypeEnum.UserDriver:
                    name = Properties.Resources.UserDriver;
                    break;
                case ContactTypeEnum.Home:
                    name = Properties.Resources.Home;
                    break;
                case ContactTypeEnum.VehicleLocation:
                    name = Properties.Resources.VehicleLocation;
                    break;
                case ContactTypeEnum.ThirdPartyInsurer:
                    name = Properties.Resources.ThirdPartyInsurer;
                    break;
                case ContactTypeEnum.AccidentLocation:
                    name = Properties.Resources.AccidentLocation;
                    break;
            }

            // Returns the resource text for the listed types and the enum name for the rest.
            return name;
        }
    }
}
