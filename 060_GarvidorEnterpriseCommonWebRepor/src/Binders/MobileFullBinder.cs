/*
 * Fills a ReportViewer LocalReport with every dataset that the mobile full assessment report
 * reads, all taken from the builder's current assessment. Bind first checks that the assessment,
 * its damage estimate and its claim exist. It then calls one private Create method per dataset;
 * each copies entity fields into flat model rows, turning unset fields into zero, false, null
 * dates or empty strings, and enum values into display text. The finished collections are
 * registered by name on the main report, and the same collections are registered again each time a
 * subreport asks for data. Initialize must run before Bind, because the report name, the time-zone
 * shift and the option-code lookup use its values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using Garvidor.Common.Configuration;
using System.Data;
using System.Data.OleDb;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Entities.Common;
using Garvidor.Enterprise.Common.WebReports.Models;
using Garvidor.Enterprise.Common.WebReports.Utils;
using Garvidor.Enterprise.Common.WebReports.Models.SubReports;
using Garvidor.Enterprise.Common.WebReports.Models.Master.MobileFull;
using Garvidor.Enterprise.Common.WebReports.Models.Master;

namespace Garvidor.Enterprise.Common.WebReports.Binders
{
    /// <summary>
    /// Instances are used in three steps: Create hands out a fresh, empty binder, Initialize stores
    /// the report code, description and session, and Bind fills a report. Bind writes nothing back
    /// to the instance, so the only state it holds is the three values set by Initialize.
    /// </summary>
    public class MobileFullBinder : IModelBinder
    {
        /// <summary>
        /// Used by CalculateReportName to build the "ReportName.&lt;code&gt;" setting key. It stays
        /// null until Initialize runs.
        /// </summary>
        public string ReportCode { get; private set; }
        /// <summary>
        /// Fallback report name, used when the ReportName setting is missing or its format string
        /// cannot be applied.
        /// </summary>
        public string ReportDescription { get; private set; }
        /// <summary>
        /// Passed to the builder to get the user's time-zone offset for the authorisation date, and
        /// to AssessmentHelper to get the non-marked option codes.
        /// </summary>
        public Guid SessionId { get; private set; }

        /// <summary>
        /// Must be called before Bind. The setters are private, so after construction this is the
        /// only way these three values change.
        /// </summary>
        public void Initialize(string reportCode, string reportDescription, Guid sessionId)
        {
            ReportCode = reportCode;
            ReportDescription = reportDescription;
            SessionId = sessionId;
        }

        /// <summary>
        /// Returns a new binder whose code, description and session are unset. Initialize has to be
        /// called on the returned instance, not on this one, before it can bind.
        /// </summary>
        public IModelBinder Create()
        {
            return new MobileFullBinder();
        }

                                            /// <summary>
                                            /// Builds every dataset first, then registers them on
                                            /// the main report and hooks subreport processing so
                                            /// that subreports get the same rows. The dataset name
                                            /// strings passed to AddDataSource are what pair each
                                            /// collection with a dataset, so renaming a variable is
                                            /// harmless but changing a string is not.
                                            /// </summary>
                                            public void Bind(ReportsBuilder builder, LocalReport localReport)        
                                            {
                                                // These three checks are the only guards for the
                                                // root objects. CreateHeadersModel, CreateClaimModel
                                                // and CreateMobileFullModel read DamageEstimate and
                                                // Claim without null checks. Without these lines,
                                                // missing data would surface as a
                                                // NullReferenceException deep inside a builder
                                                // instead of this ClientReportsException.
                                                if (builder.CurrentAssessment == null) throw new ClientReportsException("CurrentAssessment information is required");
                                                if (builder.CurrentAssessment.DamageEstimate == null) throw new ClientReportsException("DamageEstimate information is required");
                                                if (builder.CurrentAssessment.Claim == null) throw new ClientReportsException("Claim information is required");

                                                // Every dataset is built eagerly, before any data
                                                // source is touched, so an exception in one builder
                                                // stops the whole bind and leaves the report's data
                                                // sources as they were. Most builders return a List
                                                // or a one-element array, so the subreport handler
                                                // reuses rows already built instead of reading the
                                                // assessment again.
                                                IEnumerable<MobileFullModel> MobileFullModel = CreateMobileFullModel(builder);
                                                IEnumerable<HeadersModel> HeadersModel = CreateHeadersModel(builder);
                                                IEnumerable<ClaimModel> ClaimModel = CreateClaimModel(builder);
                                                IEnumerable<AdminDataModel> AdminDataModel = CreateAdminDataModel(builder);
                                                IEnumerable<AuthorisationModel> AuthorisationModel = CreateAuthorisationModel(builder);
                                                IEnumerable<PolicyModel> PolicyModel = CreatePolicyModel(builder);
                                                IEnumerable<SalvageModel> SalvageModel = CreateSalvageModel(builder);
                                                IEnumerable<AssessmentTagModel> AssessmentTagModel = CreateAssessmentTagModel(builder);
                                                IEnumerable<VehicleModel> VehicleModel = CreateVehicleModel(builder);
                                                IEnumerable<VehicleDetailsModel> VehicleDetailsModel = CreateVehicleDetailsModel(builder);
                                                // CreateVehicleCheckModel runs once on each of these
                                                // four lines and builds a full list of all vehicle
                                                // checks each time. Each list goes through Filter
                                                // with one check type, which gives four separately
                                                // named datasets: the two damage conditions, the
                                                // tyres and the damage severity.
                                                var VehicleCheckModelForDamageCondition01 = CreateVehicleCheckModel(builder).AsQueryable().Filter(new[] { VehicleCheckEnum.StdDamageCondition01 });
                                                var VehicleCheckModelForDamageCondition02 = CreateVehicleCheckModel(builder).AsQueryable().Filter(new[] { VehicleCheckEnum.StdDamageCondition02 });
                                                var VehicleCheckModelForTyres = CreateVehicleCheckModel(builder).AsQueryable().Filter(new[] { VehicleCheckEnum.StdTyres });
                                                var VehicleCheckModelForDamageSeverity = CreateVehicleCheckModel(builder).AsQueryable().Filter(new[] { VehicleCheckEnum.StdDamageSeverity });
                                                IEnumerable<CalculationModel> CalculationModel = CreateCalculationModel(builder);
                                                IEnumerable<ModelOptionModel> ModelOptionModel = CreateModelOptionModel(builder);
                                                IEnumerable<ImpactAreaModel> ImpactAreaModel = CreateImpactAreaModel(builder);
                                                IEnumerable<ImpactDirectionModel> ImpactDirectionModel = CreateImpactDirectionModel(builder);
                                                // Passing false skips the IOT selection in
                                                // CreateContactDetailModel. Passing every
                                                // ContactTypeEnum value lets every contact type
                                                // through its type filter, so each type that has
                                                // contact details gives one row.
                                                List<ContactDetailModel> ContactDetailModel = CreateContactDetailModel(builder, false, (ContactTypeEnum[])Enum.GetValues(typeof(ContactTypeEnum)));
                                                IEnumerable<ValidPartModel> ValidPartModel = CreateValidPartModel(builder);
                                                IEnumerable<BlockCodeModel> BlockCodeModel = CreateBlockCodeModel(builder);
                                                IEnumerable<GeneralCostsModel> GeneralCostsModel = CreateGeneralCostsModel(builder);

        // One-row dataset built inline rather than by a Create method. Its single value comes from
        // the valid parts: an amount whose magnitude is below 0.0001 counts as unpriced. For part
        // amounts 0, 12.5 and -0.00005, NumUnpricedParts is 2.
        PartDetailsModel[] PartDetailsModel = new PartDetailsModel[]
                                            {
                                                new PartDetailsModel 
                                            {
                                                NumUnpricedParts = ValidPartModel.Count(x => Math.Abs(x.Amount) < 0.0001), 
                                            }
                                            };

                                                IEnumerable<RateModel> RateModel = CreateRateModel(builder);
                                                IEnumerable<CalculationItemModel> CalculationItemModel = CreateCalculationItemModel(builder);
                                                IEnumerable<PaintCostsModel> PaintCostsModel = CreatePaintCostsModel(builder);
                                                IEnumerable<TextModel> TextModel = CreateTextModel(builder);
                                                
IEnumerable<UserCommentsModel> UserCommentsModel = CreateUserCommentsModel(builder);
List<ImagesModel> ImageModel = CreateImagesModel(builder);

// Clearing first ensures that data sources left from an earlier bind of the same LocalReport do
// not remain beside the new ones.
localReport.DataSources.Clear();


                                                // ReportBinder gets the dataset names this report
                                                // declares together with the report's DataSources
                                                // collection, so each AddDataSource call below works
                                                // against that pair.
                                                IList<string> dataSourceNames = localReport.GetDataSourceNames();
                                                ReportBinder reportBinder = new ReportBinder(dataSourceNames, localReport.DataSources);
                                                
                            reportBinder.AddDataSource("MobileFullModel", MobileFullModel); 
                            reportBinder.AddDataSource("HeadersModel", HeadersModel); 
                            reportBinder.AddDataSource("ClaimModel", ClaimModel); 
                            reportBinder.AddDataSource("AdminDataModel", AdminDataModel); 
                            reportBinder.AddDataSource("AuthorisationModel", AuthorisationModel); 
                            reportBinder.AddDataSource("PolicyModel", PolicyModel); 
                            reportBinder.AddDataSource("SalvageModel", SalvageModel); 
                            reportBinder.AddDataSource("AssessmentTagModel", AssessmentTagModel); 
                            reportBinder.AddDataSource("VehicleModel", VehicleModel); 
                            reportBinder.AddDataSource("VehicleDetailsModel", VehicleDetailsModel); 
                            reportBinder.AddDataSource("VehicleCheckModelForDamageCondition01", VehicleCheckModelForDamageCondition01); 
                            reportBinder.AddDataSource("VehicleCheckModelForDamageCondition02", VehicleCheckModelForDamageCondition02); 
                            reportBinder.AddDataSource("VehicleCheckModelForTyres", VehicleCheckModelForTyres); 
                            reportBinder.AddDataSource("VehicleCheckModelForDamageSeverity", VehicleCheckModelForDamageSeverity); 
                            reportBinder.AddDataSource("CalculationModel", CalculationModel); 
                            reportBinder.AddDataSource("ModelOptionModel", ModelOptionModel); 
                            reportBinder.AddDataSource("ImpactAreaModel", ImpactAreaModel); 
                            reportBinder.AddDataSource("ImpactDirectionModel", ImpactDirectionModel); 
                            reportBinder.AddDataSource("ContactDetailModel", ContactDetailModel); 
                            reportBinder.AddDataSource("ValidPartModel", ValidPartModel); 
                            reportBinder.AddDataSource("BlockCodeModel", BlockCodeModel); 
                            reportBinder.AddDataSource("GeneralCostsModel", GeneralCostsModel); 
                            // PartDetailsModel is an array built in this method, not by a builder,
                            // but it is registered the same way as the others.
                            reportBinder.AddDataSource("PartDetailsModel", PartDetailsModel);   
                            reportBinder.AddDataSource("RateModel", RateModel); 
                            reportBinder.AddDataSource("CalculationItemModel", CalculationItemModel); 
                            reportBinder.AddDataSource("PaintCostsModel", PaintCostsModel); 
                            reportBinder.AddDataSource("TextModel", TextModel); 
                            
                            reportBinder.AddDataSource("UserCommentsModel", UserCommentsModel); 
                            // The dataset name is "ImagesModel" while the local variable is
                            // ImageModel. The string is what the report sees.
                            reportBinder.AddDataSource("ImagesModel", ImageModel); 

                                                // This handler runs each time the report processes a
                                                // subreport. The event arguments carry that
                                                // subreport's own dataset names and DataSources, so
                                                // a new ReportBinder is made for every event. The
                                                // lambda captures the collections built above, so
                                                // every subreport gets the very same rows as the
                                                // main report. This list of names has to be kept in
                                                // step with the list above when a dataset is added
                                                // or renamed.
                                                localReport.SubreportProcessing +=
                                                   (sender, e) =>
                                                   {
                                                       // Works on the subreport's collections from the
                                                       // event arguments, not on localReport.DataSources.
                                                       ReportBinder reportBinderReport = new ReportBinder(e.DataSourceNames, e.DataSources);
                                                       
                            reportBinderReport.AddDataSource("MobileFullModel", MobileFullModel); 
                            reportBinderReport.AddDataSource("HeadersModel", HeadersModel); 
                            reportBinderReport.AddDataSource("ClaimModel", ClaimModel); 
                            reportBinderReport.AddDataSource("AdminDataModel", AdminDataModel); 
                            reportBinderReport.AddDataSource("AuthorisationModel", AuthorisationModel); 
                            reportBinderReport.AddDataSource("PolicyModel", PolicyModel); 
                            reportBinderReport.AddDataSource("SalvageModel", SalvageModel); 
                            reportBinderReport.AddDataSource("AssessmentTagModel", AssessmentTagModel); 
                            reportBinderReport.AddDataSource("VehicleModel", VehicleModel); 
                            reportBinderReport.AddDataSource("VehicleDetailsModel", VehicleDetailsModel); 
                            reportBinderReport.AddDataSource("VehicleCheckModelForDamageCondition01", VehicleCheckModelForDamageCondition01); 
                            reportBinderReport.AddDataSource("VehicleCheckModelForDamageCondition02", VehicleCheckModelForDamageCondition02); 
                            reportBinderReport.AddDataSource("VehicleCheckModelForTyres", VehicleCheckModelForTyres); 
                            reportBinderReport.AddDataSource("VehicleCheckModelForDamageSeverity", VehicleCheckModelForDamageSeverity); 
                            reportBinderReport.AddDataSource("CalculationModel", CalculationModel); 
                            reportBinderReport.AddDataSource("ModelOptionModel", ModelOptionModel); 
                            reportBinderReport.AddDataSource("ImpactAreaModel", ImpactAreaModel); 
                            reportBinderReport.AddDataSource("ImpactDirectionModel", ImpactDirectionModel); 
                            reportBinderReport.AddDataSource("ContactDetailModel", ContactDetailModel); 
                            reportBinderReport.AddDataSource("ValidPartModel", ValidPartModel); 
                            reportBinderReport.AddDataSource("BlockCodeModel", BlockCodeModel); 
                            reportBinderReport.AddDataSource("GeneralCostsModel", GeneralCostsModel); 
                            reportBinderReport.AddDataSource("PartDetailsModel", PartDetailsModel);   
                            reportBinderReport.AddDataSource("RateModel", RateModel); 
                            reportBinderReport.AddDataSource("CalculationItemModel", CalculationItemModel); 
                            reportBinderReport.AddDataSource("PaintCostsModel", PaintCostsModel); 
                            reportBinderReport.AddDataSource("TextModel", TextModel); 
                            
                            reportBinderReport.AddDataSource("UserCommentsModel", UserCommentsModel); 
                            reportBinderReport.AddDataSource("ImagesModel", ImageModel); 
                                                   };
    }
    /// <summary>
    /// Builds one comment row per run of consecutive NewPartPaint_LE repairs that share a guide
    /// number, joining their trimmed descriptions and work texts into one line.
    /// </summary>
    private IEnumerable<UserCommentsModel> CreateUserCommentsModel(ReportsBuilder builder)
    {
        List<ClientReportsHelper.UserComment> comments = new List<ClientReportsHelper.UserComment>();
        // Comments are built only when the damage estimate has at least one calculation, even
        // though the text comes from the Repair list. With no calculation the method returns an
        // empty list.
        if (builder.CurrentAssessment.DamageEstimate.Calculation.Count > 0){
            String commentText = string.Empty;
            String comparisonNum = string.Empty;
            Int32 itemCount = 0;
            bool duplicatedAdded = false;
            EntityList<Repair> manualRepairs = new EntityList<Repair>(0);
            // Repairs are kept in Repair list order, and the grouping below depends on that order.
            foreach (Repair repair in builder.CurrentAssessment.DamageEstimate.Repair)
            {
                if (repair.RepairMethod == RepairMethodEnum.NewPartPaint_LE)
                {
                    manualRepairs.Add(repair);
                }
            }
            // Walks the collected repairs while holding one open group: comparisonNum is the
            // group's guide number and commentText its text so far. itemCount only tells the first
            // repair apart from the rest.
            foreach (Repair repairO in manualRepairs)
            {
                var guidNumber = repairO.GuideNumber.ToString();
                itemCount++;
                // The first repair opens the first group. Its description and work text are each
                // trimmed (null becomes empty) and joined by one space, so description "Bumper"
                // and work "Replace" give "Bumper Replace".
                if (itemCount == 1)
                {
                    var desc = repairO.Description != null ? repairO.Description.Trim() : String.Empty;
                    var work = repairO.WorkText != null ? repairO.WorkText.Trim() : String.Empty;
                    commentText = desc + " " + work;
                    comparisonNum = guidNumber;
                }
                if (itemCount > 1)
                {
                    // Same guide number as the open group, so the repair's text is appended with a
                    // space. Grouping is by adjacency only: guide numbers 10, 20, 10 give three
                    // comments, not two.
                    if (comparisonNum == guidNumber)
                    {
                        duplicatedAdded = false;
                        var desc1 = repairO.Description != null ? repairO.Description.Trim() : String.Empty;
                        var work1 = repairO.WorkText != null ? repairO.WorkText.Trim() : String.Empty;

                        commentText = commentText + " " + desc1 + " " + work1;
                    }
                    else
                    {
                        // A new guide number closes the open group, which is written out as a
                        // comment, and a new group starts with this repair. Example: guide numbers
                        // 10, 10, 20 with texts "A a", "B b", "C c" write (10, "A a B b") here,
                        // then open group 20 with "C c".
                        duplicatedAdded = true;
                        comments.Add(new ClientReportsHelper.UserComment(comparisonNum, commentText));
                        var desc1 = repairO.Description != null ? repairO.Description.Trim() : String.Empty;
                        var work1 = repairO.WorkText != null ? repairO.WorkText.Trim() : String.Empty;
                        commentText = desc1 + " " + work1;
                        comparisonNum = guidNumber;
                    }
                }
            }
            // Writes out the last open group. Each group's text holds at least the space that
            // joins description and work text, so once any repair has been seen commentText is not
            // empty and this adds the final group. In the 10, 10, 20 example it adds (20, "C c").
            if (manualRepairs.Count > 0 && (!(manualRepairs.Count != 1 && duplicatedAdded) || commentText != string.Empty))
                comments.Add(new ClientReportsHelper.UserComment(comparisonNum, commentText));
            // The list is passed by ref, so the helper can replace the list object itself and not
            // only its contents. The projection below reads whatever list comes back.
            ClientReportsHelper.RemoveDuplicatedComments(ref comments);
        }
        // Each helper comment becomes one report row carrying its guide number and its joined
        // text.
        var myList = comments.Select(x =>new UserCommentsModel{
                        CommentDescriptionLine = x.commentDescriptionLine,
                        CommentGuideNumber = x.commentGuideNumber, 
                                                }).ToList();
        return myList;
    }
    /// <summary>
    /// Gives one row per assessment text entry, in list order, and an empty list when there is
    /// none.
    /// </summary>
    private IEnumerable<TextModel> CreateTextModel(ReportsBuilder builder)
    {
        List<TextModel> items = new List<TextModel>();
        if (builder.CurrentAssessment.Text != null && builder.CurrentAssessment.Text.Count > 0)
        {
            foreach(Text t in builder.CurrentAssessment.Text)
            {
                // Author joins the first name and last name with a space, each trimmed, and leaves
                // an unset part empty, so an author with only the last name "Smith" shows as "
                // Smith". TextType holds the display text from GetEnumText and TextTypeName the
                // enum member name; both are empty when the type is unset.
                items.Add(new TextModel{
                        Author = t.Author == null ? string.Empty : string.Format("{0} {1}",
                        t.Author.IsNull.Firstname ? "" : t.Author.Firstname.Trim(),
                        t.Author.IsNull.Lastname ? "" : t.Author.Lastname.Trim()),
                        Content = t.IsNull.Text ? string.Empty : t._Text.Trim(),
                        DateCreated = t.IsNull.DateCreated ? (DateTime?)null : t.DateCreated,
                        Header = t.IsNull.Header ? string.Empty : t.Header.Trim(),
                        TextType =  t.IsNull.TextType ? string.Empty : ResourceHelperCommon.GetEnumText(t.TextType),
                        TextTypeName = t.IsNull.TextType ? string.Empty : t.TextType.ToString()
        });
            }
        }
        return items;
    }
    /// <summary>
    /// Always returns exactly one row, so the report's paint cost dataset is never empty.
    /// </summary>
    private IEnumerable<PaintCostsModel> CreatePaintCostsModel(ReportsBuilder builder)
    {
        PaintCostsModel model = new PaintCostsModel();
        if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
        {
            // Only Normal calculations are used here, as in the other builders that read
            // calculations.
            List<Calculation> calculations = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();
            foreach (Calculation calculation in calculations)
            {
                // A calculation without items or paint costs is skipped and leaves the current row
                // unchanged.
                if (calculation.CalculationItem == null || calculation.PaintCosts == null) continue;

                PaintCosts x = calculation.PaintCosts;

                // The row is replaced for each qualifying calculation, so with several Normal
                // calculations it reflects the last one in list order. Every unset field becomes
                // 0.
                model = new PaintCostsModel
                {
                    AZTPrepDegreaseWU = x.IsNull.AZTPrepDegreaseWU ? 0 : x.AZTPrepDegreaseWU,
                    AZTPrepIDManufWU = x.IsNull.AZTPrepIDManufWU ? 0 : x.AZTPrepIDManufWU,
                    AZTPrepMaskGlassWU = x.IsNull.AZTPrepMaskGlassWU ? 0 : x.AZTPrepMaskGlassWU,
                    AZTPrepMaskingWU = x.IsNull.AZTPrepMaskingWU ? 0 : x.AZTPrepMaskingWU,
                    AZTPrepMixingWU = x.IsNull.AZTPrepMixingWU ? 0 : x.AZTPrepMixingWU,
                    AZTPrepSampleWU = x.IsNull.AZTPrepSampleWU ? 0 : x.AZTPrepSampleWU,
                    BettermentDedPaintAmt = x.IsNull.BettermentDedPaintAmt ? 0 : x.BettermentDedPaintAmt,
                    BettermentPaintAmt = x.IsNull.BettermentPaintAmt ? 0 : x.BettermentPaintAmt,
                    CalcLabourPcnt = x.IsNull.CalcLabourPcnt ? 0 : x.CalcLabourPcnt,
                    FixedLabourPaintAmt = x.IsNull.FixedLabourPaintAmt ? 0 : x.FixedLabourPaintAmt,
                    FixedPaintMaterialAmt = x.IsNull.FixedPaintMaterialAmt ? 0 : x.FixedPaintMaterialAmt,
                    FlatMatAmountDeduct = x.IsNull.FlatMatAmountDeduct ? 0 : x.FlatMatAmountDeduct,
                    FlatMaterialAmt = x.IsNull.FlatMaterialAmt ? 0 : x.FlatMaterialAmt,
                    IndexChangeAmt = x.IsNull.IndexChangeAmt ? 0 : x.IndexChangeAmt,
                    LabourPaintAmt = x.IsNull.LabourPaintAmt ? 0 : x.LabourPaintAmt,
                    MatConPrePnt = x.IsNull.MatConPrePnt ? 0 : x.MatConPrePnt,
                    MatConstMetalAmt = x.IsNull.MatConstMetalAmt ? 0 : x.MatConstMetalAmt,
                    MatConstPerSpotAmt = x.IsNull.MatConstPerSpotAmt ? 0 : x.MatConstPerSpotAmt,
                    MatConstPlasticAmt = x.IsNull.MatConstPlasticAmt ? 0 : x.MatConstPlasticAmt,
                    MatConstSpotAmt = x.IsNull.MatConstSpotAmt ? 0 : x.MatConstSpotAmt,
                    NewPartAmt = x.IsNull.NewPartAmt ? 0 : x.NewPartAmt,
                    NewPartAreaCount = x.IsNull.NewPartAreaCount ? 0 : x.NewPartAreaCount,
                    NewPartMetalAmt = x.IsNull.NewPartMetalAmt ? 0 : x.NewPartMetalAmt,
                    NewPartPlasticLE1Amt = x.IsNull.NewPartPlasticLE1Amt ? 0 : x.NewPartPlasticLE1Amt,
                    NewPartPlasticLE2Amt = x.IsNull.NewPartPlasticLE2Amt ? 0 : x.NewPartPlasticLE2Amt,
                    NewPartPlasticLE3Amt = x.IsNull.NewPartPlasticLE3Amt ? 0 : x.NewPartPlasticLE3Amt,
                    NewPartPlasticLE4Amt = x.IsNull.NewPartPlasticLE4Amt ? 0 : x.NewPartPlasticLE4Amt,
                    NewPartUnitCount = x.IsNull.NewPartUnitCount ? 0 : x.NewPartUnitCount,
                    PaintDiscountAmount = x.IsNull.PaintDiscountAmount ? 0 : x.PaintDiscountAmount,
                    PaintLabCESSTaxAmt = x.IsNull.PaintLabCESSTaxAmt ? 0 : x.PaintLabCESSTaxAmt, 
                    PaintLabServiceTaxAmt = x.IsNull.PaintLabServiceTaxAmt ? 0 : x.PaintLabServiceTaxAmt,
                    PaintMaterialAmt = x.IsNull.PaintMaterialAmt ? 0 : x.PaintMaterialAmt,
                    PaintWU = x.IsNull.PaintWU ? 0 : x.PaintWU,
                    PearlescentPaintAmt = x.IsNull.PearlescentPaintAmt ? 0 : x.PearlescentPaintAmt,
                    PreparePaintSundryAmt = x.IsNull.PreparePaintSundryAmt ? 0 : x.PreparePaintSundryAmt,
                    PreparePartsWU = x.IsNull.PreparePartsWU ? 0 : x.PreparePartsWU,
                    PrepInCaseofPrepaint = x.IsNull.PrepInCaseofPrepaint ? 0 : x.PrepInCaseofPrepaint,
                    PrepPanelsOffCar = x.IsNull.PrepPanelsOffCar ? 0 : x.PrepPanelsOffCar,
                    PrepSinglePanelOffCar = x.IsNull.PrepSinglePanelOffCar ? 0 : x.PrepSinglePanelOffCar,
                    PrepSpotPaintingWU = x.IsNull.PrepSpotPaintingWU ? 0 : x.PrepSpotPaintingWU,
                    PrepWorkMetalWU = x.IsNull.PrepWorkMetalWU ? 0 : x.PrepWorkMetalWU,
                    PrepWorkPlasticWU = x.IsNull.PrepWorkPlasticWU ? 0 : x.PrepWorkPlasticWU,
                    Repair1Amt = x.IsNull.Repair1Amt ? 0 : x.Repair1Amt,
                    Repair1AreaCount = x.IsNull.Repair1AreaCount ? 0 : x.Repair1AreaCount,
                    Repair1UnitCount = x.IsNull.Repair1UnitCount ? 0 : x.Repair1UnitCount,
                    RepairAmt = x.IsNull.RepairAmt ? 0 : x.RepairAmt,
                    RepairAreaCount = x.IsNull.RepairAreaCount ? 0 : x.RepairAreaCount,
                    RepairPaintMetalAmt = x.IsNull.RepairPaintMetalAmt ? 0 : x.RepairPaintMetalAmt,
                    RepairPaintPlasticAmt = x.IsNull.RepairPaintPlasticAmt ? 0 : x.RepairPaintPlasticAmt,
                    RepairUnitCount = x.IsNull.RepairUnitCount ? 0 : x.RepairUnitCount,
                    SpotPaintCount = x.IsNull.SpotPaintCount ? 0 : x.SpotPaintCount,
                    SpotPaintMatAmt = x.IsNull.SpotPaintMatAmt ? 0 : x.SpotPaintMatAmt,
                    SundryCostsAmt = x.IsNull.SundryCostsAmt ? 0 : x.SundryCostsAmt,
                    SurfaceAmt = x.IsNull.SurfaceAmt ? 0 : x.SurfaceAmt,
                    SurfaceAreaCount = x.IsNull.SurfaceAreaCount ? 0 : x.SurfaceAreaCount,
                    SurfacePaintMetalAmt = x.IsNull.SurfacePaintMetalAmt ? 0 : x.SurfacePaintMetalAmt,
                    SurfacePaintPlasticAmt = x.IsNull.SurfacePaintPlasticAmt ? 0 : x.SurfacePaintPlasticAmt,
                    SurfaceUnitCount = x.IsNull.SurfaceUnitCount ? 0 : x.SurfaceUnitCount,
                    TotalLabourPaintAmt = x.IsNull.TotalLabourPaintAmt ? 0 : x.TotalLabourPaintAmt,
                    TotalPaintAmt = x.IsNull.TotalPaintAmt ? 0 : x.TotalPaintAmt,
                    TotalPaintWU = x.IsNull.TotalPaintWU ? 0 : x.TotalPaintWU,
                    TotalPaintWUFAK = x.IsNull.TotalPaintWUFAK ? 0 : x.TotalPaintWUFAK,
                    TotalUnits = x.IsNull.TotalUnits ? 0 : x.TotalUnits,
                };
            }
        }
        // When no calculation qualifies, the single row is a default PaintCostsModel.
        return new PaintCostsModel[] { model }; ;
    }
    /// <summary>
    /// Flattens the items of all Normal calculations into one list with one row per item, in
    /// calculation order and then item order. Type-specific fields are added by checking the item's
    /// runtime type.
    /// </summary>
    private IEnumerable<CalculationItemModel> CreateCalculationItemModel(ReportsBuilder builder)
    {
        List<CalculationItemModel> items = new List<CalculationItemModel>();
        if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
        {
            List<Calculation> calculations = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();
            foreach (Calculation calculation in calculations)
            {
                if (calculation.CalculationItem == null) continue;

                foreach (CalculationItem e in calculation.CalculationItem)
                {
                    // These base fields exist on every calculation item. DescriptionText goes
                    // through ReportBinder.StripWhiteSpace, and RepairMethod becomes display text
                    // while RepairMethodName keeps the enum member name.
                    CalculationItemModel item = new CalculationItemModel
                    {
                        Amount = e.IsNull.Amount ? 0 : e.Amount,
                        AmountIndicator = e.IsNull.AmountIndicator ? string.Empty : e.AmountIndicator,
                        DescriptionText = e.IsNull.DescriptionText ? string.Empty : ReportBinder.StripWhiteSpace(e.DescriptionText),
                        GuideNumber = e.IsNull.GuideNumber ? 0 : e.GuideNumber,
                        ReferenceSequence = e.IsNull.ReferenceSequence ? 0 : e.ReferenceSequence,
                        RepairMethod = e.IsNull.RepairMethod ? string.Empty : ResourceHelperCommon.GetEnumText(e.RepairMethod),
                        RepairMethodName = e.IsNull.RepairMethod ? string.Empty : e.RepairMethod.ToString(),
                    };

                    
                    // The type tests below are separate if statements, not a chain, so an item
                    // that matches more than one of these types gets every matching flag and field
                    // set.
                    var workitem = e as WorkItem;
                    if (workitem != null)
                    {
                        // Work-item fields are copied only when code text or WU indicator is set.
                        // Otherwise IsWorkItem stays false even though the item is a WorkItem.
                        if (!workitem.IsNull.CodeText || !workitem.IsNull.WUIndicator)
                        {
                            item.IsWorkItem = true;
                            item.CodeText = workitem.IsNull.CodeText ? string.Empty : workitem.CodeText;
                            item.WUCount = workitem.IsNull.WUCount ? 0 : workitem.WUCount;
                            item.WUIndicator = workitem.IsNull.WUIndicator ? string.Empty : workitem.WUIndicator;
                        }
                    }
                    var extra = e as Extra;
                    if (extra != null)
                    {
                        item.IsExtra = true;
                        item.LabourText = extra.IsNull.LabourText ? string.Empty : extra.LabourText;
                    }
                    // For paint items, the WU count and indicator are read through a WorkItem
                    // cast. If the work-item block also ran for this item, these later assignments
                    // win.
                    var paint = e as Paint;
                    if (paint != null)
                    {
                        item.IsPaint = true;
                        item.AreaCount = paint.IsNull.AreaCount ? 0 : paint.AreaCount;
                        item.AreaIndicator = paint.IsNull.AreaIndicator ? string.Empty : paint.AreaIndicator;
                        item.BettermentDeductionPcnt = paint.IsNull.BettermentDeductionPcnt ? 0 : paint.BettermentDeductionPcnt;
                        item.FixedRateAmt = paint.IsNull.FixedRateAmt ? (Currency)0 : paint.FixedRateAmt;
                        item.FixedRateIndicator = paint.IsNull.FixedRateIndicator ? string.Empty : paint.FixedRateIndicator;
                        item.MaterialUnitsCount = paint.IsNull.MaterialUnitsCount ? 0 : paint.MaterialUnitsCount;
                        // Uses the related paint entity's description, or an empty string when
                        // there is no related entity.
                        item.JalrozoPaint = paint.JalrozoPaint == null ? string.Empty : paint.JalrozoPaint.Description;
                        item.WUCount = paint.IsNull.WUCount ? 0 : ((WorkItem)paint).WUCount;
                        item.WUIndicator = paint.IsNull.WUIndicator ? string.Empty : ((WorkItem)paint).WUIndicator;
                    }
                    // Labour items add only their labour class, 0 when unset.
                    var labour = e as Garvidor.Enterprise.Entities.Labour;
                    if (labour != null)
                    {
                        item.IsLabour = true;
                        item.LabourClass = labour.IsNull.LabourClass ? 0 : labour.LabourClass;
                    }

                    items.Add(item);
                }
            }
        }
        return items;

    }
    /// <summary>
    /// Always returns one row of rate settings. It holds the defaults of RateModel when the
    /// estimate has no Rate, and 0 for each unset field.
    /// </summary>
    private IEnumerable<RateModel> CreateRateModel(ReportsBuilder builder)
    {
        RateModel model = new RateModel();
        if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Rate != null)
        {
            Rate p = builder.CurrentAssessment.DamageEstimate.Rate;
            model = new RateModel
            {                 
                CorrosionProtection = p.IsNull.CorrosionProtection ? 0 : p.CorrosionProtection,
                FixedPricePaintAndMaterials = p.IsNull.FixedPricePaintAndMaterials ? 0 : p.FixedPricePaintAndMaterials,
                FixedSundryParts = p.IsNull.FixedSundryParts ? 0 : p.FixedSundryParts,
                LabourRate = p.IsNull.LabourRate ? 0 : p.LabourRate,
                LabourRate2 = p.IsNull.LabourRate2 ? 0 : p.LabourRate2,
                LabourRate3 = p.IsNull.LabourRate3 ? 0 : p.LabourRate3,
                LabourRate4 = p.IsNull.LabourRate4 ? 0 : p.LabourRate4, 
                LabourRate5 = p.IsNull.LabourRate5 ? 0 : p.LabourRate5, 
                PaintRate = p.IsNull.PaintRate ? 0 : p.PaintRate,
                PaintRate2 = p.IsNull.PaintRate2 ? 0 : p.PaintRate2,
                AgreedSplDiscount = p.IsNull.AgreedSplDiscount ? 0 : p.AgreedSplDiscount,
                LabourVATRate = p.IsNull.LabourVATRate ? 0 : p.LabourVATRate,
                MaterialVATRate = p.IsNull.MaterialVATRate ? 0 : p.MaterialVATRate,
                OverallDiscountPcnt = p.IsNull.OverallDiscountPcnt ? 0 : p.OverallDiscountPcnt,
                PaintDiscount = p.IsNull.PaintDiscount ? 0 : p.PaintDiscount,
                PaintIndex = p.IsNull.PaintIndex ? 0 : p.PaintIndex,
                PaintMatSplitPcnt = p.IsNull.PaintMatSplitPcnt ? 0 : p.PaintMatSplitPcnt,
                PaintMatVATRate = p.IsNull.PaintMatVATRate ? 0 : p.PaintMatVATRate,
                PanMechLabourDiscnt = p.IsNull.PanMechLabourDiscnt ? 0 : p.PanMechLabourDiscnt,
                PartialPaintDiscount = p.IsNull.PartialPaintDiscount ? 0 : p.PartialPaintDiscount,
                PartialPaintDiscountGT50 = p.IsNull.PartialPaintDiscountGT50 ? 0 : p.PartialPaintDiscountGT50,
                PartsDiscountPcnt = p.IsNull.PartsDiscountPcnt ? 0 : p.PartsDiscountPcnt,
                PearlescentUpliftPcnt = p.IsNull.PearlescentUpliftPcnt ? 0 : p.PearlescentUpliftPcnt,
                SundryPartsPcnt = p.IsNull.SundryPartsPcnt ? 0 : p.SundryPartsPcnt,
                TaxRate1 = p.IsNull.TaxRate1 ? 0 : p.TaxRate1,
                TaxRate2 = p.IsNull.TaxRate2 ? 0 : p.TaxRate2,
            };    
        }
        return new RateModel[] { model };
    }
    /// <summary>
    /// Adds one row per Normal calculation that has general costs. Unlike the paint cost row,
    /// earlier calculations are kept, so two qualifying calculations give two rows.
    /// </summary>
    private IEnumerable<GeneralCostsModel> CreateGeneralCostsModel(ReportsBuilder builder)
    {
        List<GeneralCostsModel> items = new List<GeneralCostsModel>();
        if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
        {
            List<Calculation> calculations = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();
            foreach (Calculation calculation in calculations)
            {
                if (calculation.GeneralCosts == null) continue;

                GeneralCosts p = calculation.GeneralCosts;
                items.Add(new GeneralCostsModel
                                            {
                                                AdhesiveSealMatAmt = p.IsNull.AdhesiveSealMatAmt ? 0 : p.AdhesiveSealMatAmt,
                                                BettermentDedPartsAmt = p.IsNull.BettermentDedPartsAmt ? 0 : p.BettermentDedPartsAmt,
                                                BodyFillerAmt = p.IsNull.BodyFillerAmt ? 0 : p.BodyFillerAmt,
                                                CorrProtection01Amt = p.IsNull.CorrProtection01Amt ? 0 : p.CorrProtection01Amt,
                                                CorrProtection02Amt = p.IsNull.CorrProtection02Amt ? 0 : p.CorrProtection02Amt,
                                                DeductionAdditionalAmt = p.IsNull.DeductionAdditionalAmt ? 0 : p.DeductionAdditionalAmt,
                                                DeductionCAfterVatAmt = p.IsNull.DeductionCAfterVatAmt ? 0 : p.DeductionCAfterVatAmt,
                                                DeductionCAfterVatPcnt = p.IsNull.DeductionCAfterVatPcnt ? 0 : p.DeductionCAfterVatPcnt,
                                                DeductionCBeforeVatAmt = p.IsNull.DeductionCBeforeVatAmt ? 0 : p.DeductionCBeforeVatAmt,
                                                DeductionCBeforeVatPcnt = p.IsNull.DeductionCBeforeVatPcnt ? 0 : p.DeductionCBeforeVatPcnt,
                                                DeductionRepairCostPC = p.IsNull.DeductionRepairCostPC ? 0 : p.DeductionRepairCostPC,
                                                DeductionReusePartsAmt = p.IsNull.DeductionReusePartsAmt ? 0 : p.DeductionReusePartsAmt,
                                                DepFiberglassAmt = p.IsNull.DepFiberglassAmt ? 0 : p.DepFiberglassAmt,
                                                DepGlassAmt = p.IsNull.DepGlassAmt ? 0 : p.DepGlassAmt,
                                                DepMetalAmt = p.IsNull.DepMetalAmt ? 0 : p.DepMetalAmt,
                                                DepOtherAmt = p.IsNull.DepOtherAmt ? 0 : p.DepOtherAmt,
                                                DepPlasticAmt = p.IsNull.DepPlasticAmt ? 0 : p.DepPlasticAmt,
                                                DiscountPrePaidAmt = p.IsNull.DiscountPrePaidAmt ? 0 : p.DiscountPrePaidAmt,
                                                DiscountPrePaidPcnt = p.IsNull.DiscountPrePaidPcnt ? 0 : p.DiscountPrePaidPcnt,
                                                DiscountSoonPaidAmt = p.IsNull.DiscountSoonPaidAmt ? 0 : p.DiscountSoonPaidAmt,
                                                DiscountSoonPaidPcnt = p.IsNull.DiscountSoonPaidPcnt ? 0 : p.DiscountSoonPaidPcnt,
                                                EmergencyRprAmt = p.IsNull.EmergencyRprAmt ? 0 : p.EmergencyRprAmt,
                                                FixedLabourPanMechAmt = p.IsNull.FixedLabourPanMechAmt ? 0 : p.FixedLabourPanMechAmt,
                                                FixedNonStdItemsAmt = p.IsNull.FixedNonStdItemsAmt ? 0 : p.FixedNonStdItemsAmt,
                                                HollowCavityLabour = p.IsNull.HollowCavityLabour ? 0 : p.HollowCavityLabour,
                                                HollowCavSealMatAmt = p.IsNull.HollowCavSealMatAmt ? 0 : p.HollowCavSealMatAmt,
                                                IntermediateRepairCostsExVat = p.IsNull.IntermediateRepairCostsExVat ? 0 : p.IntermediateRepairCostsExVat,
                                                IREMaterial = p.IsNull.IREMaterial ? 0 : p.IREMaterial,
                                                LabourAmt2 = p.IsNull.LabourAmt2 ? 0 : p.LabourAmt2,
                                                LabourAmt3 = p.IsNull.LabourAmt3 ? 0 : p.LabourAmt3,
                                                LabourAmt4 = p.IsNull.LabourAmt4 ? 0 : p.LabourAmt4,
                                                LabourAmt5 = p.IsNull.LabourAmt5 ? 0 : p.LabourAmt5,
                                                LabourPanelMechAmt = p.IsNull.LabourPanelMechAmt ? 0 : p.LabourPanelMechAmt,
                                                LbrAmtDecrease = p.IsNull.LbrAmtDecrease ? 0 : p.LbrAmtDecrease,
                                                LbrAmtIncrease = p.IsNull.LbrAmtIncrease ? 0 : p.LbrAmtIncrease,
                                                LbrDeductReUsePrts = p.IsNull.LbrDeductReUsePrts ? 0 : p.LbrDeductReUsePrts,
                                                MeasuringAmt = p.IsNull.MeasuringAmt ? 0 : p.MeasuringAmt,
                                                OverAllDiscountAmt = p.IsNull.OverAllDiscountAmt ? 0 : p.OverAllDiscountAmt,
                                                PanMechLabourDiscntAmount = p.IsNull.PanMechLabourDiscntAmount ? 0 : p.PanMechLabourDiscntAmount,
                                                PartsAmt = p.IsNull.PartsAmt ? 0 : p.PartsAmt,
                                                PartsAmtCalmeZa = p.IsNull.PartsAmtCalmeZa ? 0 : p.PartsAmtCalmeZa,
                                                PartsAmtBInpart = p.IsNull.PartsAmtBInpart ? 0 : p.PartsAmtBInpart,
                                                PartsAmtInpart = p.IsNull.PartsAmtInpart ? 0 : p.PartsAmtInpart,
                                                PartsAmtOther = p.IsNull.PartsAmtOther ? 0 : p.PartsAmtOther,
                                                PartsSaving = p.IsNull.PartsSaving ? 0 : p.PartsSaving,
                                                PnlLabourCESSTaxAmt = p.IsNull.PnlLabourCESSTaxAmt ? 0 : p.PnlLabourCESSTaxAmt,
                                                PnlLabourServiceTaxAmt = p.IsNull.PnlLabourServiceTaxAmt ? 0 : p.PnlLabourServiceTaxAmt, 
                                                PolishingAmt = p.IsNull.PolishingAmt ? 0 : p.PolishingAmt,
                                                RailageAmt = p.IsNull.RailageAmt ? 0 : p.RailageAmt,
                                                RepairCostAmt = p.IsNull.RepairCostAmt ? 0 : p.RepairCostAmt,
                                                RepairCostIncVatBefDed = p.IsNull.RepairCostIncVatBefDed ? 0 : p.RepairCostIncVatBefDed,
                                                RustProofingAmt = p.IsNull.RustProofingAmt ? 0 : p.RustProofingAmt,
                                                SalvageLabour = p.IsNull.SalvageLabour ? 0 : p.SalvageLabour,
                                                SalvagePartsAmt = p.IsNull.SalvagePartsAmt ? 0 : p.SalvagePartsAmt,
                                                Savings = p.IsNull.Savings ? 0 : p.Savings,
                                                SpecialLabour = p.IsNull.SpecialLabour ? 0 : p.SpecialLabour,
                                                SubjectToCheckAmt = p.IsNull.SubjectToCheckAmt ? 0 : p.SubjectToCheckAmt,
                                                SundryPartsAmt = p.IsNull.SundryPartsAmt ? 0 : p.SundryPartsAmt,
                                                SundryPartsPcnt = p.IsNull.SundryPartsPcnt ? 0 : p.SundryPartsPcnt,
                                                SupplementaryWorkAmt = p.IsNull.SupplementaryWorkAmt ? 0 : p.SupplementaryWorkAmt,
                                                TotalAdditionalAmt = p.IsNull.TotalAdditionalAmt ? 0 : p.TotalAdditionalAmt,
                                                TotalAdditionalAmtIncCP = p.IsNull.TotalAdditionalAmtIncCP ? 0 : p.TotalAdditionalAmtIncCP,
                                                TotalDeductionAmt = p.IsNull.TotalDeductionAmt ? 0 : p.TotalDeductionAmt,
                                                TotalExtrasAmt = p.IsNull.TotalExtrasAmt ? 0 : p.TotalExtrasAmt,
                                                TotalLabourAmt = p.IsNull.TotalLabourAmt ? 0 : p.TotalLabourAmt,
                                                TotalLabourAmtExCP = p.IsNull.TotalLabourAmtExCP ? 0 : p.TotalLabourAmtExCP,
                                                TotalPaintMaterialAmt = p.IsNull.TotalPaintMaterialAmt ? 0 : p.TotalPaintMaterialAmt,
                                                TotalPartsAmt = p.IsNull.TotalPartsAmt ? 0 : p.TotalPartsAmt,
                                                TotalWUClass1FAK = p.IsNull.TotalWUClass1FAK ? 0 : p.TotalWUClass1FAK,
                                                TotalWUFAK = p.IsNull.TotalWUFAK ? 0 : p.TotalWUFAK,
                                                TotUBHollowCavAmt = p.IsNull.TotUBHollowCavAmt ? 0 : p.TotUBHollowCavAmt,
                                                TransportCost = p.IsNull.TransportCost ? 0 : p.TransportCost,
                                                UpholsteryAmt = p.IsNull.UpholsteryAmt ? 0 : p.UpholsteryAmt,
                                                VatAmtBefDed = p.IsNull.VatAmtBefDed ? 0 : p.VatAmtBefDed,
                                                VisualAlignmentAmt = p.IsNull.VisualAlignmentAmt ? 0 : p.VisualAlignmentAmt,
                                                WasteCollectionPaintMat = p.IsNull.WasteCollectionPaintMat ? 0 : p.WasteCollectionPaintMat,
                                                WasteCollectionPctPaintMat = p.IsNull.WasteCollectionPctPaintMat ? 0 : p.WasteCollectionPctPaintMat,
                                                WasteCollectionPctSpareParts = p.IsNull.WasteCollectionPctSpareParts ? 0 : p.WasteCollectionPctSpareParts,
                                                WasteCollectionSpareParts = p.IsNull.WasteCollectionSpareParts ? 0 : p.WasteCollectionSpareParts,
                                                WasteCollectionTotalAmt = p.IsNull.WasteCollectionTotalAmt ? 0 : p.WasteCollectionTotalAmt,
                                            });
            }
        }
        return items;

    }
    /// <summary>
    /// Lists every block code of every Normal calculation. Numeric fields default to 0 and IsActive
    /// to false when unset.
    /// </summary>
    private IEnumerable<BlockCodeModel> CreateBlockCodeModel(ReportsBuilder builder)
    {
        List<BlockCodeModel> items = new List<BlockCodeModel>();
        if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
        {
            List<Calculation> calculations = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();
            foreach (Calculation calculation in calculations)
            {
                // The IDBlockCode collection is read without a null check, so every Normal
                // calculation must carry it.
                foreach (IDBlockCode x in calculation.IDBlockCode)
                {
                    // Description and ReportSection are not typed properties. They are read by
                    // name from the attribute bag of the base Entity, and a null Text becomes an
                    // empty string.
                    items.Add( new BlockCodeModel
                                        {
                                            Amount = x.IsNull.Amount ? 0 : x.Amount,
                                            BlockCode = x.IsNull.BlockCode ? 0 : x.BlockCode,
                                            IsActive = x.IsNull.IsActive ? false : x.IsActive,
                                            Value = x.IsNull.Value ? 0 : x.Value,
                                            ValueType = x.IsNull.ValueType ? string.Empty : x.ValueType,

                                            Description = ((Garvidor.Common.BaseEntities.Entity)x).Attributes["Description"].Text ?? string.Empty,
                                            ReportSection = ((Garvidor.Common.BaseEntities.Entity)x).Attributes["ReportSection"].Text ?? string.Empty,
                                        });
                }
            }
        }
        return items;
    }
    /// <summary>
    /// Only parts that are ValidPart become rows; other Part subtypes are skipped by the as check.
    /// The result also feeds the unpriced-part count in Bind, so changing which parts are included
    /// changes that count too.
    /// </summary>
    private IEnumerable<ValidPartModel> CreateValidPartModel(ReportsBuilder builder)
    {
        List<ValidPartModel> items = new List<ValidPartModel>();
        if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
        {
            List<Calculation> calculations = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();
            foreach (Calculation calculation in calculations)
            {
                foreach (Part p in calculation.Part)
                {
                    ValidPart item = p as ValidPart;
                    if (item == null) continue;

                    // ChangeAmount is converted to double and ErrorCode is always empty.
                    // GuideNumber, ReferenceSequence and RepairMethod are read through a Part
                    // cast, and MaterialType, PartType and RepairMethod become display text.
                    items.Add(new ValidPartModel
                    {
                        Amount = item.IsNull.Amount ? 0 : item.Amount,
                        AmountBINP = item.IsNull.AmountBINP ? 0 : item.AmountBINP,
                        AmountIndicator = item.IsNull.AmountIndicator ? string.Empty : item.AmountIndicator,
                        AmountInpart = item.IsNull.AmountInpart ? 0 : item.AmountInpart,
                        BettermentDeductionPcnt = item.IsNull.BettermentDeductionPcnt ? 0 : item.BettermentDeductionPcnt,
                        ChangeAmount = item.IsNull.ChangeAmount ? 0 : (double)item.ChangeAmount,
                        DescriptionText = item.IsNull.DescriptionText ? string.Empty : item.DescriptionText,
                        ErrorCode = string.Empty,
                        FamilySGN = item.IsNull.FamilySGN ? string.Empty : item.FamilySGN,
                        GroupSGN = item.IsNull.GroupSGN ? string.Empty : item.GroupSGN,
                        GuideNumber = item.IsNull.GuideNumber ? 0 : ((Part)item).GuideNumber,
                        InpartDiscount = item.IsNull.InpartDiscount ? 0 : item.InpartDiscount,
                        InpartGuidNumber = item.IsNull.InpartGuidNumber ? string.Empty : item.InpartGuidNumber,
                        InpartStatus = item.IsNull.InpartStatus ? 0 : item.InpartStatus,
                        InpartStatusDsc = item.IsNull.InpartStatusDsc ? string.Empty : item.InpartStatusDsc,
                        IsCalmeZa = item.IsNull.IsCalmeZa ? false : item.IsCalmeZa,
                        IsInpart = item.IsNull.IsInpart ? false : item.IsInpart,
                        MaterialType = item.IsNull.MaterialType ? string.Empty : ResourceHelperCommon.GetEnumText(item.MaterialType),
                        OemAmt = item.IsNull.OemAmt ? 0 : item.OemAmt,
                        PartNumber = item.IsNull.PartNumber ? string.Empty : item.PartNumber,
                        PartType = item.IsNull.PartType ? string.Empty : ResourceHelperCommon.GetEnumText(item.PartType),
                        PartVoucherPaid = item.IsNull.PartVoucherPaid ? false : item.PartVoucherPaid,
                        PosIdSGN = item.IsNull.PosIdSGN ? string.Empty : item.PosIdSGN,
                        PublicPrice = item.IsNull.PublicPrice ? 0 : item.PublicPrice,
                        Reference = item.IsNull.Reference ? string.Empty : item.Reference,
                        ReferenceSequence = item.IsNull.ReferenceSequence ? 0 : ((Part)item).ReferenceSequence,
                        RepairMethod = item.IsNull.RepairMethod ? string.Empty : ResourceHelperCommon.GetEnumText(((Part)item).RepairMethod),
                        ReturnedPart = item.IsNull.ReturnedPart ? string.Empty : item.ReturnedPart,
                        SendDateToInpart = item.IsNull.SendDateToInpart ? (DateTime?)null : item.SendDateToInpart,
                        TextNumSGN = item.IsNull.TextNumSGN ? string.Empty : item.TextNumSGN,
                        VariantSGN = item.IsNull.VariantSGN ? string.Empty : item.VariantSGN,
                    });
                }
            }
        }
        return items;
    }

    /// <summary>
    /// Gives one row per impact direction on the vehicle, with source and destination as enum
    /// display text, empty when unset.
    /// </summary>
    private IEnumerable<ImpactDirectionModel> CreateImpactDirectionModel(ReportsBuilder builder)
    {
        List<ImpactDirectionModel> items = new List<ImpactDirectionModel>();
        if (builder.CurrentAssessment.Vehicle != null && builder.CurrentAssessment.Vehicle.ImpactDirection != null)
        {
            foreach (ImpactDirection p in builder.CurrentAssessment.Vehicle.ImpactDirection)
            {
                items.Add(new ImpactDirectionModel
                {
                    Source = p.IsNull.Source ? "" : ResourceHelperCommon.GetEnumText(p.Source),
                    Destination = p.IsNull.Destination ? "" : ResourceHelperCommon.GetEnumText(p.Destination),
                });            
            }
        }
        return items;        
    }
    /// <summary>
    /// Gives one row per impact area that has a fixed label. The label is chosen in code rather
    /// than taken from enum text.
    /// </summary>
    private IEnumerable<ImpactAreaModel> CreateImpactAreaModel(ReportsBuilder builder)
    {
        List<ImpactAreaModel> items = new List<ImpactAreaModel>();
        if (builder.CurrentAssessment.Vehicle != null && builder.CurrentAssessment.Vehicle.ImpactArea != null)
        {
            foreach (ImpactArea p in builder.CurrentAssessment.Vehicle.ImpactArea)
            {
                string text = "";
                // Only the six listed areas produce a label. Any other value leaves text empty,
                // and the check below then drops that area, so an estimate with only unlisted
                // areas gives an empty dataset.
                switch (p.Area)
                {
                    case ImpactAreaEnum.J_All:
                        text = "Todo";
                        break;
                    case ImpactAreaEnum.K_Mechanical:
                        text = "Mecánica";
                        break;
                    case ImpactAreaEnum.L_Underbody:
                        text = "Estructura";
                        break;
                    case ImpactAreaEnum.M_Interior:
                        text = "Interior";
                        break;
                    case ImpactAreaEnum.N_Glass:
                        text = "Cristal";
                        break;
                    case ImpactAreaEnum.O_NoDamage:
                        text = "Sin Daños";
                        break;
                    default:
                        break;
                }
                if (text != "") items.Add(new ImpactAreaModel
                {
                    Area = text
                });
            }
        }
        return items;
    }
    /// <summary>
    /// Flattens the model options of all Normal calculations into code, indicator and text rows,
    /// skipping calculations that have no option list.
    /// </summary>
    private IEnumerable<ModelOptionModel> CreateModelOptionModel(ReportsBuilder builder)
    {
        List<ModelOptionModel> items = new List<ModelOptionModel>();
        if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
        {
            List<Calculation> calculations = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();
            foreach (Calculation calculation in calculations)
            {
                if (calculation.ModelOption != null)
                {
                    foreach (ModelOption p in calculation.ModelOption)
                    {
                        items.Add(new ModelOptionModel
                        {
                            Code = p.IsNull.Code ? string.Empty : p.Code,
                            Ind = p.IsNull.Ind ? string.Empty : p.Ind,
                            Text = p.IsNull.Text ? string.Empty : p.Text,
                        });
                    }
                }
            }
        }
        return items;
    }
    /// <summary>
    /// Gives one summary row per Normal calculation with totals, VAT figures, labour class WU and
    /// the version texts. Unset numbers become 0, unset dates null and unset texts empty.
    /// </summary>
    private IEnumerable<CalculationModel> CreateCalculationModel(ReportsBuilder builder)
    {
        List<CalculationModel> items = new List<CalculationModel>();
        if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
        {
            List<Calculation> calculations = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();
            foreach (Calculation calculation in calculations)
            {
                items.Add(new CalculationModel
                {
                    CalculationDate = calculation.IsNull.CalculationDate ? (DateTime?)null : calculation.CalculationDate,
                    ClassRelease = calculation.IsNull.ClassRelease ? 0 : calculation.ClassRelease,
                    DepVATAmount = calculation.IsNull.DepVATAmount ? 0 : calculation.DepVATAmount,
                    ExcessAmt = calculation.IsNull.ExcessAmt ? 0 : calculation.ExcessAmt,
                    GrandTotalAfterExcessAmt = calculation.IsNull.GrandTotalAfterExcessAmt ? 0 : calculation.GrandTotalAfterExcessAmt,
                    GrandTotalExcludingVAT = calculation.IsNull.GrandTotalExcludingVAT ? 0 : calculation.GrandTotalExcludingVAT,
                    GrandTotalIncludingVAT = calculation.IsNull.GrandTotalIncludingVAT ? 0 : calculation.GrandTotalIncludingVAT,
                    LabourClass1WU = calculation.IsNull.LabourClass1WU ? 0 : calculation.LabourClass1WU,
                    LabourClass2WU = calculation.IsNull.LabourClass2WU ? 0 : calculation.LabourClass2WU,
                    LabourClass3WU = calculation.IsNull.LabourClass3WU ? 0 : calculation.LabourClass3WU,
                    LabourClass4WU = calculation.IsNull.LabourClass4WU ? 0 : calculation.LabourClass4WU,
                    LabourClass5WU = calculation.IsNull.LabourClass5WU ? 0 : calculation.LabourClass5WU,
                    LabourVATAmount = calculation.IsNull.LabourVATAmount ? 0 : calculation.LabourVATAmount,
                    LabourVATPcnt = calculation.IsNull.LabourVATPcnt ? 0 : calculation.LabourVATPcnt,
                    MaterialVATAmount = calculation.IsNull.MaterialVATAmount ? 0 : calculation.MaterialVATAmount,
                    MaterialVATPcnt = calculation.IsNull.MaterialVATPcnt ? 0 : calculation.MaterialVATPcnt,
                    PCAdditionalMaterial = calculation.IsNull.PCAdditionalMaterial ? 0 : calculation.PCAdditionalMaterial,
                    PCGrandTotalIncVAT = calculation.IsNull.PCGrandTotalIncVAT ? 0 : calculation.PCGrandTotalIncVAT,
                    PCInsuredLiability = calculation.IsNull.PCInsuredLiability ? 0 : calculation.PCInsuredLiability,
                    PCInsurersLiability = calculation.IsNull.PCInsurersLiability ? 0 : calculation.PCInsurersLiability,
                    PCLabourOverDisc = calculation.IsNull.PCLabourOverDisc ? 0 : calculation.PCLabourOverDisc,
                    PCMaterialOverDisc = calculation.IsNull.PCMaterialOverDisc ? 0 : calculation.PCMaterialOverDisc,
                    PCPaintMatOverDisc = calculation.IsNull.PCPaintMatOverDisc ? 0 : calculation.PCPaintMatOverDisc,
                    PCTotalDepreciation = calculation.IsNull.PCTotalDepreciation ? 0 : calculation.PCTotalDepreciation,
                    PCTotalLabIncVATDisc = calculation.IsNull.PCTotalLabIncVATDisc ? 0 : calculation.PCTotalLabIncVATDisc,
                    PCTotalLabPostDisc = calculation.IsNull.PCTotalLabPostDisc ? 0 : calculation.PCTotalLabPostDisc,
                    PCTotalLabour = calculation.IsNull.PCTotalLabour ? 0 : calculation.PCTotalLabour,
                    PCTotalMatIncVATDisc = calculation.IsNull.PCTotalMatIncVATDisc ? 0 : calculation.PCTotalMatIncVATDisc,
                    PCTotalMatPostDisc = calculation.IsNull.PCTotalMatPostDisc ? 0 : calculation.PCTotalMatPostDisc,
                    PCTotalMaterial = calculation.IsNull.PCTotalMaterial ? 0 : calculation.PCTotalMaterial,
                    PCTotalPaintLabour = calculation.IsNull.PCTotalPaintLabour ? 0 : calculation.PCTotalPaintLabour,
                    PCTotalPaintMat = calculation.IsNull.PCTotalPaintMat ? 0 : calculation.PCTotalPaintMat,
                    PCTotalPaintMatIncVATDisc = calculation.IsNull.PCTotalPaintMatIncVATDisc ? 0 : calculation.PCTotalPaintMatIncVATDisc,
                    PCTotalPaintMatPostDisc = calculation.IsNull.PCTotalPaintMatPostDisc ? 0 : calculation.PCTotalPaintMatPostDisc,
                    PaintMatVATAmount = calculation.IsNull.PaintMatVATAmount ? 0 : calculation.PaintMatVATAmount,
                    PaintMatVATPcnt = calculation.IsNull.PaintMatVATPcnt ? 0 : calculation.PaintMatVATPcnt,
                    PartPriceDate = calculation.IsNull.PartPriceDate ? (DateTime?)null : calculation.PartPriceDate,
                    PartsVATAmt = calculation.IsNull.PartsVATAmt ? 0 : calculation.PartsVATAmt,
                    SubTotalLabourAmt = calculation.IsNull.SubTotalLabourAmt ? 0 : calculation.SubTotalLabourAmt,
                    VATAmt = calculation.IsNull.VATAmt ? 0 : calculation.VATAmt,
                    VATPcnt = calculation.IsNull.VATPcnt ? 0 : calculation.VATPcnt,
                    CalcVersion = calculation.IsNull.CalcVersion ? 0 : calculation.CalcVersion,
                    CorrProtection01WU = calculation.IsNull.CorrProtection01WU ? 0 : calculation.CorrProtection01WU,
                    CorrProtection02WU = calculation.IsNull.CorrProtection02WU ? 0 : calculation.CorrProtection02WU,
                    ErrorCode = calculation.IsNull.ErrorCode ? 0 : calculation.ErrorCode,
                    NonPaintTimeBasis = calculation.IsNull.NonPaintTimeBasis ? 0 : calculation.NonPaintTimeBasis,
                    PaintTimeBasis = calculation.IsNull.PaintTimeBasis ? 0 : calculation.PaintTimeBasis,
                    VisualAlignmentWU = calculation.IsNull.VisualAlignmentWU ? 0 : calculation.VisualAlignmentWU,
                    CalculationType = calculation.IsNull.CalculationType ? string.Empty : ResourceHelperCommon.GetEnumText(calculation.CalculationType),
                    EngineTypeText = calculation.IsNull.EngineTypeText ? string.Empty : calculation.EngineTypeText,
                    ErrorOptionCode = calculation.IsNull.ErrorOptionCode ? string.Empty : calculation.ErrorOptionCode,
                    ManufacturerText = calculation.IsNull.ManufacturerText ? string.Empty : calculation.ManufacturerText,
                    ModelText = calculation.IsNull.ModelText ? string.Empty : calculation.ModelText,
                    PaintTypeText = calculation.IsNull.PaintTypeText ? string.Empty : calculation.PaintTypeText.Trim(),
                    SubModelText = calculation.IsNull.SubModelText ? string.Empty : calculation.SubModelText,
                    TPSVersion = calculation.IsNull.TPSVersion ? string.Empty : calculation.TPSVersion,
                    TTSVersion = calculation.IsNull.TTSVersion ? string.Empty : calculation.TTSVersion,
                    TyreSizeText = calculation.IsNull.TyreSizeText ? string.Empty : calculation.TyreSizeText,

                });
            }
        }
        return items;
    }
    /// <summary>
    /// Builds one row for every vehicle check, whatever its type. Bind filters this list into four
    /// per-type datasets.
    /// </summary>
    private IEnumerable<VehicleCheckModel> CreateVehicleCheckModel(ReportsBuilder builder)
    {
        List<VehicleCheckModel> items = new List<VehicleCheckModel>();
        if (builder.CurrentAssessment.Vehicle != null && builder.CurrentAssessment.Vehicle.VehicleCheck != null)
        {
            foreach (VehicleCheck p in builder.CurrentAssessment.Vehicle.VehicleCheck)
            {
                // -1 marks an unset check type. The lookup switch runs only for non-negative
                // values, and VCTypeInt passes -1 on to the report.
                int vCType = p.IsNull.VCType ? -1 : (int)p.VCType;
                string vCValue = null;
                int vCValueInt = 0;
                string vCValueEx = null;

                // This is an exact type comparison, so an instance of a class derived from
                // VC_Lookup does not take this branch. Value is the raw lookup code and is kept
                // for every check type.
                if (p.GetType() == typeof(VC_Lookup))
                {
                    vCValueInt = ((VC_Lookup)p).Value;
                    if(vCType >= 0)
                    {
                        switch ((VehicleCheckEnum)vCType)
                        {
                            // Damage condition 01 codes 0 to 9 map to fixed Spanish labels. Any
                            // other code leaves ValueEx null, while Value still carries the raw
                            // code.
                            case VehicleCheckEnum.StdDamageCondition01:
                                switch (vCValueInt)
                                {
                                    case 0:
                                        vCValueEx = "Completo y Devuelto";
                                        break;
                                    case 1:
                                        vCValueEx = "Móvil";
                                        break;
                                    case 2:
                                        vCValueEx = "Desmantelado";
                                        break;
                                    case 3:
                                        vCValueEx = "Parcialmente Reparado";
                                        break;
                                    case 4:
                                        vCValueEx = "Reparado";
                                        break;
                                    case 5:
                                        vCValueEx = "No apropiado para conducir";
                                        break;
                                    case 6:
                                        vCValueEx = "Propio para conducir";
                                        break;
                                    case 7:
                                        vCValueEx = "Daño por Fuego";
                                        break;
                                    case 8:
                                        vCValueEx = "Daño por Robo";
                                        break;
                                    case 9:
                                        vCValueEx = "Vandalizado";
                                        break;
                                    default:
                                        break;
                                }
                        break;

                            // Damage condition 02 uses codes 1 to 5. Code 0 or any other code
                            // leaves ValueEx null.
                            case VehicleCheckEnum.StdDamageCondition02:
                                switch (vCValueInt)
                                {
                                    case 1:
                                        vCValueEx = "Muy Bueno";
                                        break;
                                    case 2:
                                        vCValueEx = "Bueno";
                                        break;
                                    case 3:
                                        vCValueEx = "Regular";
                                        break;
                                    case 4:
                                        vCValueEx = "Malo";
                                        break;
                                    case 5:
                                        vCValueEx = "No Respetar Señalamientos";
                                        break;
                                    default:
                                        break;
                                }       
                        break;

                            // Damage severity casts the raw code to DamageSeverityEnum and uses
                            // its display text. Tyre checks and all other types have no case, so
                            // their ValueEx stays null.
                            case VehicleCheckEnum.StdDamageSeverity:
                                vCValueEx = ResourceHelperCommon.GetEnumText((DamageSeverityEnum)vCValueInt);
                        break;

                            default:
                        break;
                        }
                    }
                }
                // String-description checks put their text in Description, while Value stays 0 and
                // ValueEx stays null. Lookup checks leave Description null.
                if (p.GetType() == typeof(VC_StringDesc))
                {
                    vCValue = ((VC_StringDesc)p).Description;  
                }

                // Merges the common check fields with the values worked out above. Required
                // defaults to false and VCType becomes display text.
                VehicleCheckModel item = new VehicleCheckModel
                                            {
                                                Name = p.IsNull.Name ? string.Empty : p.Name,
                                                Note = p.IsNull.Note ? string.Empty : p.Note,
                                                Required = p.IsNull.Required ? false : p.Required,
                                                VCType = p.IsNull.VCType ? string.Empty : ResourceHelperCommon.GetEnumText(p.VCType),
                                                VCTypeInt = vCType,
                                                Description = vCValue,
                                                Value = vCValueInt,
                                                ValueEx = vCValueEx,
                                            };
                items.Add(item);
            }
        }
        return items;
    }
    /// <summary>
    /// Always returns one vehicle row, which is a default VehicleModel when the assessment has no
    /// vehicle.
    /// </summary>
    private IEnumerable<VehicleModel> CreateVehicleModel(ReportsBuilder builder)
    {
        VehicleModel model = new VehicleModel();
        if (builder.CurrentAssessment.Vehicle != null)
        {
            Vehicle v = builder.CurrentAssessment.Vehicle;
            string fuelType;
            // An unset fuel type is switched as Uninitialised, which falls to the default and
            // gives an empty string. Gear box is handled the same way below.
            switch (v.IsNull.FuelType ? FuelEnum.Uninitialised : v.FuelType)
            {
                case FuelEnum.Petrol:
                    fuelType = "Gasolina";
                    break;
                case FuelEnum.Diesel:
                    fuelType = "Diesel";
                    break;
                case FuelEnum.Electric:
                    fuelType = "Eléctrico";
                    break;
                case FuelEnum.Hybrid:
                    fuelType = "Híbrido";
                    break;
                case FuelEnum.Gas:
                    fuelType = "Gas";
                    break;
                case FuelEnum.DualFuel:
                    fuelType = "Combustible Dual";
                    break;
                case FuelEnum.NA:
                    fuelType = "No Disponible";
                    break;
                default:
                    fuelType = string.Empty;
                    break;
            }
            string gearBox;
            switch (v.IsNull.GearBox ? VehicleGearBoxEnum.Uninitialised : v.GearBox)
            {
                case VehicleGearBoxEnum.Automatic:
                    gearBox = "Automático";
                    break;
                case VehicleGearBoxEnum.Manual:
                    gearBox = "Manual";
                    break;
                default:
                    gearBox = string.Empty;
                    break;
            }
            // Odometer status is enum display text, or empty when unset.
            string odometerStatus = v.IsNull.OdometerStatus ? string.Empty : ResourceHelperCommon.GetEnumText(v.OdometerStatus);
            // Marked option codes come from the calculation at index 0, whatever its type, joined
            // by single spaces, so codes "A1" and "B2" give "A1 B2". The value is null when there
            // is no calculation or no option list.
            string markedOptionCodes = builder.CurrentAssessment.DamageEstimate != null
                           && builder.CurrentAssessment.DamageEstimate.Calculation != null 
                           && builder.CurrentAssessment.DamageEstimate.Calculation.Count > 0
                           && builder.CurrentAssessment.DamageEstimate.Calculation[0].ModelOption != null
                           ? string.Join(" ",builder.CurrentAssessment.DamageEstimate.Calculation[0].ModelOption.Select(x => x.Code).ToList()) : null;
            // Elements are read by reflection below, so each one must expose an int Col property
            // and a Text property. GetProperty returns null for a missing property, and the call
            // on it then throws. Elements with Col 1, 2 or 3 go into the three
            // NonMarkedOptionCodes columns joined by newlines, and other Col values are left out.
            var nonMarkedOptionCodes = builder.CurrentAssessment == null ? null : AssessmentHelper.AddNonMarkedOptionCodesInReportText(SessionId, builder.CurrentAssessment);
            // The VIN search type is the enum member name, not display text, and null when unset.
            string vinSearchType = builder.CurrentAssessment.IsNull.VinSearchType ? (string)null: builder.CurrentAssessment.VinSearchType.ToString();
            // Odometer is shown as a value with its unit only when OdometerTBA is unset or false
            // and both Odometer and isMiles are set. For example, 12345 with isMiles false gives
            // "12345 Km". In every other case, including OdometerTBA true, it shows the fixed
            // label "Desconocido".
            model = new VehicleModel
            {
                AccessoriesValueAmt = v.IsNull.AccessoriesValueAmt ? 0 : v.AccessoriesValueAmt,
                AirBagDeployedDriver = v.IsNull.AirBagDeployedDriver ? false : v.AirBagDeployedDriver,
                AirBagDeployedNearside = v.IsNull.AirBagDeployedNearside ? false : v.AirBagDeployedNearside,
                AirBagDeployedOffside = v.IsNull.AirBagDeployedOffside ? false : v.AirBagDeployedOffside,
                AirBagDeployedPassenger = v.IsNull.AirBagDeployedPassenger ? false : v.AirBagDeployedPassenger,
                AirBagFittedDriver = v.IsNull.AirBagFittedDriver ? false : v.AirBagFittedDriver,
                AirBagFittedNearside = v.IsNull.AirBagFittedNearside ? false : v.AirBagFittedNearside,
                AirBagFittedOffside = v.IsNull.AirBagFittedOffside ? false : v.AirBagFittedOffside,
                AirBagFittedPassenger = v.IsNull.AirBagFittedPassenger ? false : v.AirBagFittedPassenger,
                AirConFitted = v.IsNull.AirConFitted ? false : v.AirConFitted,
                AirConOperational = v.IsNull.AirConOperational ? false : v.AirConOperational,
                AirbagsFitted = v.IsNull.AirbagsFitted ? string.Empty : ResourceHelperCommon.GetEnumText(v.AirbagsFitted),
                BodyColour = v.IsNull.BodyColour ? string.Empty : v.BodyColour,
                BodyStyle = v.IsNull.BodyStyle ? string.Empty : v.BodyStyle,
                CDPlayerPresent = v.IsNull.CDPlayerPresent ? false : v.CDPlayerPresent,
                CherishedPlateIndicator = v.IsNull.CherishedPlateIndicator ? false : v.CherishedPlateIndicator,
                DateOfCarTax = v.IsNull.DateOfCarTax ? (DateTime?)null : v.DateOfCarTax,
                DateOfMOT = v.IsNull.DateOfMOT ? (DateTime?)null : v.DateOfMOT,
                DateOfSale = v.IsNull.DateOfSale ? (DateTime?)null : v.DateOfSale,
                EngineCC = v.IsNull.EngineCC ? 0 : v.EngineCC,
                EngineDesc = v.IsNull.EngineDesc ? string.Empty : v.EngineDesc,
                EngineNumber = v.IsNull.EngineNumber ? string.Empty : v.EngineNumber,
                EngineOutput = v.IsNull.EngineOutput ? 0 : v.EngineOutput,
                EngineOutputUnit = v.IsNull.EngineOutputUnit ? string.Empty : ResourceHelperCommon.GetEnumText(v.EngineOutputUnit),
                FuelType = fuelType,
                FullServiceHistoryAvail = v.IsNull.FullServiceHistoryAvail ? false : v.FullServiceHistoryAvail,
                GearBox = gearBox,
                ICEValueAmt = v.IsNull.ICEValueAmt ? 0 : v.ICEValueAmt,
                KeysAvailable = v.IsNull.KeysAvailable ? false : v.KeysAvailable,
                MonthManufacture = v.IsNull.MonthManufacture ? 0 : v.MonthManufacture,
                MonthReg = v.IsNull.MonthReg ? 0 : v.MonthReg,
                NumAxles = v.IsNull.NumAxles ? 0 : v.NumAxles,
                OdometerTBA = v.IsNull.OdometerTBA ? false : v.OdometerTBA,
                Odometer = v.IsNull.OdometerTBA || !v.OdometerTBA ?
                    (v.IsNull.Odometer ? "Desconocido" :
                        (v.IsNull.isMiles ? "Desconocido" :
                        string.Format("{0} {1}", v.Odometer, v.isMiles ? "Millas" : "Km")))
                    : "Desconocido",
                OdometerStatus = odometerStatus,
                PaintNumber = v.IsNull.PaintNumber ? string.Empty : v.PaintNumber,
                RadioPresent = v.IsNull.RadioPresent ? false : v.RadioPresent,
                RegCode = v.IsNull.RegCode ? string.Empty : v.RegCode,
                Registration = v.IsNull.Registration ? string.Empty : v.Registration,
                SpareWheelPresent = v.IsNull.SpareWheelPresent ? false : v.SpareWheelPresent,
                TaxDiscPresent = v.IsNull.TaxDiscPresent ? false : v.TaxDiscPresent,
                TmisBillingGroup = v.IsNull.TmisBillingGroup ? 0 : v.TmisBillingGroup,
                TmisDerivativeCode = v.IsNull.TmisDerivativeCode ? string.Empty : v.TmisDerivativeCode,
                TmisReference = v.IsNull.TmisReference ? 0 : v.TmisReference,
                TmisSerialNumber = v.IsNull.TmisSerialNumber ? string.Empty : v.TmisSerialNumber,
                TmisSubscriberTerminalId = v.IsNull.TmisSubscriberTerminalId ? string.Empty : v.TmisSubscriberTerminalId,
                UnderWarranty = v.IsNull.UnderWarranty ? string.Empty : ResourceHelperCommon.GetEnumText(v.UnderWarranty),
                VIN = v.IsNull.VIN ? string.Empty : v.VIN,
                VIN2 = v.IsNull.VIN2 ? string.Empty : v.VIN2,
                VINSearchDone = v.IsNull.VINSearchDone ? false : v.VINSearchDone,
                MarkedOptionCodes = markedOptionCodes,
                NonMarkedOptionCodes1 = string.Join(Environment.NewLine,nonMarkedOptionCodes.Where(x => (int)x.GetType().GetProperty("Col").GetValue(x, null) == 1)
                    .Select(y => y.GetType().GetProperty("Text").GetValue(y, null).ToString()).ToArray()),
                NonMarkedOptionCodes2 = string.Join(Environment.NewLine,nonMarkedOptionCodes.Where(x => (int)x.GetType().GetProperty("Col").GetValue(x, null) == 2)
                    .Select(y => y.GetType().GetProperty("Text").GetValue(y, null).ToString()).ToArray()),
                NonMarkedOptionCodes3 = string.Join(Environment.NewLine,nonMarkedOptionCodes.Where(x => (int)x.GetType().GetProperty("Col").GetValue(x, null) == 3)
                    .Select(y => y.GetType().GetProperty("Text").GetValue(y, null).ToString()).ToArray()),
                VinSearchType = vinSearchType,
                VINTBA = v.IsNull.VINTBA ? false : v.VINTBA,
                VehicleRegistrationDate = v.IsNull.VehicleRegistrationDate ? (DateTime?)null : v.VehicleRegistrationDate,
                WarrantyDate = v.IsNull.WarrantyDate ? (DateTime?)null : v.WarrantyDate,
                YearManufacture = v.IsNull.YearManufacture ? 0 : v.YearManufacture,
                YearReg = v.IsNull.YearReg ? 0 : v.YearReg,
                isMiles = v.IsNull.isMiles ? false : v.isMiles,
            };
        }
        return new VehicleModel[] { model };        
    }
    /// <summary>
    /// Always returns one row of make and model details, which is a default VehicleDetailsModel
    /// when the estimate has no Model.
    /// </summary>
    private IEnumerable<VehicleDetailsModel> CreateVehicleDetailsModel(ReportsBuilder builder)
    {
        VehicleDetailsModel model = new VehicleDetailsModel();
        if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Model != null)
        {
            Model p = builder.CurrentAssessment.DamageEstimate.Model;
            // ManufDatSubCode comes from the assessment of the first data document, not from
            // CurrentAssessment, so DataDocuments must hold at least one entry whenever the
            // estimate has a Model.
            model = new VehicleDetailsModel
            {
                ManufDatCode = p.IsNull.ManufDatCode ? string.Empty : p.ManufDatCode,
                ManufDatSubCode = ClientReportsHelper.GetVehicleSubModel(builder.DataDocuments[0].Assessment),
                ManufacturerName = p.IsNull.ManufacturerName ? string.Empty : p.ManufacturerName,
                ModelName = p.IsNull.ModelName ? string.Empty : p.ModelName,
                NumDoors = p.IsNull.NumDoors ? 0 : p.NumDoors,
                NumSeats = p.IsNull.NumSeats ? 0 : p.NumSeats,
                OriginalManufacturerName = p.IsNull.OriginalManufacturerName ? string.Empty : p.OriginalManufacturerName,
                OriginalModelName = p.IsNull.OriginalModelName ? string.Empty : p.OriginalModelName,
                OriginalSubModelName = p.IsNull.OriginalSubModelName ? string.Empty : p.OriginalSubModelName,
                PaintCodes = p.IsNull.PaintCodes ? string.Empty : p.PaintCodes,
                SubModelName = p.IsNull.SubModelName ? string.Empty : p.SubModelName,
                VehicleType = p.IsNull.VehicleType ? string.Empty : ResourceHelperCommon.GetEnumText(p.VehicleType),
            };
        }
        return new VehicleDetailsModel[] { model };        
    }
    /// <summary>
    /// Always returns one row of user names. AuthorisingDescription comes from the related
    /// authorising user entity, empty when there is none or its description is unset.
    /// </summary>
    private IEnumerable<AssessmentTagModel> CreateAssessmentTagModel(ReportsBuilder builder)
    {
        AssessmentTagModel model = new AssessmentTagModel();
        if (builder.CurrentAssessment.AssessmentTag != null)
        {
            AssessmentTag p = builder.CurrentAssessment.AssessmentTag;
            model = new AssessmentTagModel
            {
                ApprovingUserName = p.IsNull.ApprovingUserName ? string.Empty : p.ApprovingUserName,
                AssessorUserName = p.IsNull.AssessorUserName ? string.Empty : p.AssessorUserName,
                AuthorisingUserName = p.IsNull.AuthorisingUserName ? string.Empty : p.AuthorisingUserName,
                AuthorisingDescription = (p.AuthorisingUser != null && !p.AuthorisingUser.IsNull.Description) ? p.AuthorisingUser.Description : string.Empty,
                EstimatingUserName = p.IsNull.EstimatingUserName ? string.Empty : p.EstimatingUserName,
            };
        }
        return new AssessmentTagModel[] { model };        
    }
    /// <summary>
    /// Always returns one salvage row. The salvage id defaults to Guid.Empty and enum fields become
    /// display text.
    /// </summary>
    private IEnumerable<SalvageModel> CreateSalvageModel(ReportsBuilder builder)
    {
        SalvageModel model = new SalvageModel();
        if (builder.CurrentAssessment.Vehicle != null && builder.CurrentAssessment.Vehicle.Salvage != null)
        {
            Salvage p = builder.CurrentAssessment.Vehicle.Salvage;
            model = new SalvageModel
            {
                ZendarexSalvageId = p.IsNull.ZendarexSalvageId ? Guid.Empty : p.ZendarexSalvageId,
                BidsObtained = p.IsNull.BidsObtained ? string.Empty : ResourceHelperCommon.GetEnumText(p.BidsObtained),
                CashInLieu = p.IsNull.CashInLieu ? 0 : p.CashInLieu,
                CashInLieuFlag = p.IsNull.CashInLieuFlag ? false : p.CashInLieuFlag,
                CauseOfDamage = p.IsNull.CauseOfDamage ? string.Empty : ResourceHelperCommon.GetEnumText(p.CauseOfDamage),
                ChargesWaived = p.IsNull.ChargesWaived ? string.Empty : ResourceHelperCommon.GetEnumText(p.ChargesWaived),
                ClearedForDisposal = p.IsNull.ClearedForDisposal ? false : p.ClearedForDisposal,
                DailyStorageCharge = p.IsNull.DailyStorageCharge ? 0 : p.DailyStorageCharge,
                DailyStorageTBA = p.IsNull.DailyStorageTBA ? false : p.DailyStorageTBA,
                DateValueAgreed = p.IsNull.DateValueAgreed ? (DateTime?)null : p.DateValueAgreed,
                HldGrgInterested = p.IsNull.HldGrgInterested ? false : p.HldGrgInterested,
                HldGrgOffer = p.IsNull.HldGrgOffer ? 0 : p.HldGrgOffer,
                KeyHolder = p.IsNull.KeyHolder ? string.Empty : ResourceHelperCommon.GetEnumText(p.KeyHolder),
                LiabilityCode = p.IsNull.LiabilityCode ? string.Empty : ResourceHelperCommon.GetEnumText(p.LiabilityCode),
                MayMoveSalvage = p.IsNull.MayMoveSalvage ? false : p.MayMoveSalvage,
                NetworkToSalvageAgent = p.IsNull.NetworkToSalvageAgent ? false : p.NetworkToSalvageAgent,
                NewForOld = p.IsNull.NewForOld ? string.Empty : ResourceHelperCommon.GetEnumText(p.NewForOld),
                OwnerRetainsSalvage = p.IsNull.OwnerRetainsSalvage ? 0 : p.OwnerRetainsSalvage,
                OwnerRetainsSalvageFlag = p.IsNull.OwnerRetainsSalvageFlag ? false : p.OwnerRetainsSalvageFlag,
                PersonalEffectsPresent = p.IsNull.PersonalEffectsPresent ? false : p.PersonalEffectsPresent,
                PreAccidentValue = p.IsNull.PreAccidentValue ? 0 : p.PreAccidentValue,
                RecoveryCharge = p.IsNull.RecoveryCharge ? 0 : p.RecoveryCharge,
                RecoveryTBA = p.IsNull.RecoveryTBA ? false : p.RecoveryTBA,
                SalvageAction = p.IsNull.SalvageAction ? string.Empty : ResourceHelperCommon.GetEnumText(p.SalvageAction),
                SalvageCategory = p.IsNull.SalvageCategory ? string.Empty : ResourceHelperCommon.GetEnumText(p.SalvageCategory),
                SalvageReference = p.IsNull.SalvageReference ? string.Empty : p.SalvageReference,
                SalvageValue = p.IsNull.SalvageValue ? 0 : p.SalvageValue,
                SelectedValuation = p.IsNull.SelectedValuation ? string.Empty : ResourceHelperCommon.GetEnumText(p.SelectedValuation),
                SellingVehicle = p.IsNull.SellingVehicle ? string.Empty : ResourceHelperCommon.GetEnumText(p.SellingVehicle),
                StorageStartDate = p.IsNull.StorageStartDate ? (DateTime?)null : p.StorageStartDate,
                TotalLossDetails = p.IsNull.TotalLossDetails ? string.Empty : ResourceHelperCommon.GetEnumText(p.TotalLossDetails),
                TotalStorageCharge = p.IsNull.TotalStorageCharge ? 0 : p.TotalStorageCharge,
                TotalStorageTBA = p.IsNull.TotalStorageTBA ? false : p.TotalStorageTBA,
                ValueAgreed = p.IsNull.ValueAgreed ? 0 : p.ValueAgreed,
                ValueAgreedFlag = p.IsNull.ValueAgreedFlag ? false : p.ValueAgreedFlag,
                VehicleAtInsured = p.IsNull.VehicleAtInsured ? false : p.VehicleAtInsured,
                VehicleDriveable = p.IsNull.VehicleDriveable ? string.Empty : ResourceHelperCommon.GetEnumText(p.VehicleDriveable),
            };
        }
        return new SalvageModel[] { model };        
    }
    /// <summary>
    /// Always returns one policy row, which holds defaults when the assessment has no policy.
    /// </summary>
    private IEnumerable<PolicyModel> CreatePolicyModel(ReportsBuilder builder)
    {
        PolicyModel model = new PolicyModel();
        Policy p = builder.CurrentAssessment.Policy;
        if (p != null)
        {
            model = new PolicyModel
            {
                CoverType = p.IsNull.CoverType ? string.Empty : ResourceHelperCommon.GetEnumText(p.CoverType),
                Excess = p.IsNull.Excess ? 0 : p.Excess,
                ExcessTBA = p.IsNull.ExcessTBA ? false : p.ExcessTBA,
                FirstSecondSaleCode = p.IsNull.FirstSecondSaleCode ? string.Empty : p.FirstSecondSaleCode,
                PolicyExpiryDate = p.IsNull.PolicyExpiryDate ? (DateTime?)null : p.PolicyExpiryDate,
                PolicyIssuedDate = p.IsNull.PolicyIssuedDate ? (DateTime?)null : p.PolicyIssuedDate,
                PolicyNumber = p.IsNull.PolicyNumber ? string.Empty : p.PolicyNumber,
                ProductDescription = p.IsNull.ProductDescription ? string.Empty : p.ProductDescription,
                VATPortionPayablePcnt = p.IsNull.VATPortionPayablePcnt ? 0 : p.VATPortionPayablePcnt,
                VATStatus = p.IsNull.VATStatus ? string.Empty : ResourceHelperCommon.GetEnumText(p.VATStatus),
            };
        }
        return new PolicyModel[] { model };  
    }
    /// <summary>
    /// Always returns one authorisation row, which holds defaults when the assessment has no
    /// authorisation.
    /// </summary>
    private IEnumerable<AuthorisationModel> CreateAuthorisationModel(ReportsBuilder builder)
    {
        AuthorisationModel model = new AuthorisationModel();
        Authorisation p = builder.CurrentAssessment.Authorisation;
        if (p != null)
        {
            string authorisationStatus = p.IsNull.AuthorisationStatus ? string.Empty : ResourceHelperCommon.GetEnumText(p.AuthorisationStatus);
            // Off unless the ShowCustomAssessmentStatusInReport setting is true. The same setting
            // controls CaseState in CreateMobileFullModel.
            if (ConfigManager.GetBoolean("ShowCustomAssessmentStatusInReport", false))
            {
                    // The status display text is wrapped in "!#!" markers and passed to
                    // builder.GetCaseState, whose result replaces the status shown on the report.
                    authorisationStatus = builder.GetCaseState("!#!" + authorisationStatus + "!#!");
            }
            // WfStatus comes from the related workflow status entity's description, empty when
            // there is none. DeclineReason and RepairsAuthorised become display text.
            model = new AuthorisationModel
                                    {
                                        ApproveDate = p.IsNull.ApproveDate ? (DateTime?)null : p.ApproveDate,
                                        AuthorisationCode = p.IsNull.AuthorisationCode ? string.Empty : p.AuthorisationCode,
                                        AuthorisationDate = p.IsNull.AuthorisationDate ? (DateTime?)null : p.AuthorisationDate,
                                        AuthorisationStatus = authorisationStatus,
                                        AuthorisationTime = p.IsNull.AuthorisationTime ? (DateTime?)null : p.AuthorisationTime,
                                        DeclineDate = p.IsNull.DeclineDate ? (DateTime?)null : p.DeclineDate,
                                        DeclineNotes = p.IsNull.DeclineNotes ? string.Empty : p.DeclineNotes,
                                        DeclineReason = p.IsNull.DeclineReason ? string.Empty : ResourceHelperCommon.GetEnumText(p.DeclineReason),
                                        EngineerReference = p.IsNull.EngineerReference ? string.Empty : p.EngineerReference,
                                        RepairsAuthorised = p.IsNull.RepairsAuthorised ? string.Empty : ResourceHelperCommon.GetEnumText(p.RepairsAuthorised),
                                        WfStatus = (p.WFStatus != null && !p.WFStatus.IsNull.Description) ? p.WFStatus.Description : string.Empty,
                                    };
        }
        return new AuthorisationModel[] { model };  
    }
    /// <summary>
    /// Always returns one row of admin field labels, which the report can show beside the claim's
    /// AdminDataA to AdminDataD values.
    /// </summary>
    private IEnumerable<AdminDataModel> CreateAdminDataModel(ReportsBuilder builder)
    {
        AdminDataModel model = new AdminDataModel();
        
        CommonTools.AssessmentUtilities assessmentUtilities = new CommonTools.AssessmentUtilities();
        // Without a work provider no options are looked up, and the row keeps the defaults of
        // AdminDataModel.
        WorkProviderOptions options = builder.CurrentAssessment.WorkProvider == null ? null : assessmentUtilities.GetWorkProviderOptions(builder.CurrentAssessment.WorkProvider.Code);
        if (options != null)
        {
            // Each label falls back to its own fixed text, "Admin 1" to "Admin 4", when the work
            // provider option is unset.
            model = new AdminDataModel
            {
                LabelAdminA = options.IsNull.LabelAdminA ? "Admin 1" : options.LabelAdminA,
                LabelAdminB = options.IsNull.LabelAdminB ? "Admin 2" : options.LabelAdminB,
                LabelAdminC = options.IsNull.LabelAdminC ? "Admin 3" : options.LabelAdminC,
                LabelAdminD = options.IsNull.LabelAdminD ? "Admin 4" : options.LabelAdminD,
            };
        }
        return new AdminDataModel[] { model };  
    }
    private IEnumerable<ClaimModel> CreateClaimModel(ReportsBuilder builder)
    {
        // This is read without a null check because Bind has already rejected an assessment
        // without a claim.
        Claim p = builder.CurrentAssessment.Claim;

        // CodeReference1 and CodeReference2 are always empty. Enum fields such as
        // FraudInquiryReason become display text, and every other unset field becomes its empty,
        // zero, false or null default.
        ClaimModel model = new ClaimModel
        {
            ClaimReferenceNumber = p.IsNull.ClaimReferenceNumber ? string.Empty : p.ClaimReferenceNumber,
            InternalReference = p.IsNull.InternalReference ? string.Empty : p.InternalReference,
            AdminDataA = p.IsNull.AdminDataA ? string.Empty : p.AdminDataA,
            AdminDataB = p.IsNull.AdminDataB ? string.Empty : p.AdminDataB,
            AdminDataC = p.IsNull.AdminDataC ? string.Empty : p.AdminDataC,
            AdminDataD = p.IsNull.AdminDataD ? string.Empty : p.AdminDataD,
            AssessorCode = p.IsNull.AssessorCode ? string.Empty : p.AssessorCode,
            AuthorizedBy = p.IsNull.AuthorizedBy ? string.Empty : p.AuthorizedBy,
            CauseOfAccident = p.IsNull.CauseOfAccident ? string.Empty : p.CauseOfAccident,
            ClaimAuthSite = p.IsNull.ClaimAuthSite ? string.Empty : p.ClaimAuthSite,
            ClaimHandlerSite = p.IsNull.ClaimHandlerSite ? string.Empty : p.ClaimHandlerSite,
            CodeReference1 = string.Empty,
            CodeReference2 = string.Empty,
            CreatedBy = p.IsNull.CreatedBy ? string.Empty : p.CreatedBy,
            DateBookedInForRepair = p.IsNull.DateBookedInForRepair ? (DateTime?)null : p.DateBookedInForRepair,
            DateDocumentsVerified = p.IsNull.DateDocumentsVerified ? (DateTime?)null : p.DateDocumentsVerified,
            DateOfDecision = p.IsNull.DateOfDecision ? (DateTime?)null : p.DateOfDecision,
            DateOfIncident = p.IsNull.DateOfIncident ? (DateTime?)null : p.DateOfIncident,
            DateOfIncidentTBA = p.IsNull.DateOfIncidentTBA ? false : p.DateOfIncidentTBA,
            DateOfInspection = p.IsNull.DateOfInspection ? (DateTime?)null : p.DateOfInspection,
            DateOfNextVisit = p.IsNull.DateOfNextVisit ? (DateTime?)null : p.DateOfNextVisit,
            DocumentsVerified = p.IsNull.DocumentsVerified ? false : p.DocumentsVerified,
            DriverPolicySeen = p.IsNull.DriverPolicySeen ? false : p.DriverPolicySeen,
            FIRNumber = p.IsNull.FIRNumber ? string.Empty : p.FIRNumber,
            FraudInquiry = p.IsNull.FraudInquiry ? false : p.FraudInquiry,
            FraudInquiryReason = p.IsNull.FraudInquiryReason ? string.Empty : ResourceHelperCommon.GetEnumText(p.FraudInquiryReason),
            HandlingFee = p.IsNull.HandlingFee ? 0 : p.HandlingFee,
            IOTReference = p.IsNull.IOTReference ? string.Empty : ResourceHelperCommon.GetEnumText(p.IOTReference),
            IncidentSite = p.IsNull.IncidentSite ? string.Empty : p.IncidentSite,
            InspectionRequest = p.IsNull.InspectionRequest ? false : p.InspectionRequest,
            InspectionSite = p.IsNull.InspectionSite ? string.Empty : p.InspectionSite,
            InspectionSiteVehPresent = p.IsNull.InspectionSiteVehPresent ? false : p.InspectionSiteVehPresent,
            InsuredAmount = p.IsNull.InsuredAmount ? 0 : p.InsuredAmount,
            InsuredName = p.IsNull.InsuredName ? string.Empty : p.InsuredName,
            NonAssessmentReason = p.IsNull.NonAssessmentReason ? string.Empty : ResourceHelperCommon.GetEnumText(p.NonAssessmentReason),
            NonAssessmentReasonText = p.IsNull.NonAssessmentReasonText ? string.Empty : p.NonAssessmentReasonText,
            NonRepairReason = p.IsNull.NonRepairReason ? string.Empty : ResourceHelperCommon.GetEnumText(p.NonRepairReason),
            NonRepairReasonText = p.IsNull.NonRepairReasonText ? string.Empty : p.NonRepairReasonText,
            NumberOfIncidents = p.IsNull.NumberOfIncidents ? 0 : p.NumberOfIncidents,
            NumberOfTPs = p.IsNull.NumberOfTPs ? 0 : p.NumberOfTPs,
            NumberOfVisits = p.IsNull.NumberOfVisits ? 0 : p.NumberOfVisits,
            OriginalManufacturer = p.IsNull.OriginalManufacturer ? string.Empty : p.OriginalManufacturer,
            OriginalModel = p.IsNull.OriginalModel ? string.Empty : p.OriginalModel,
            OtherReference = p.IsNull.OtherReference ? string.Empty : p.OtherReference,
            PartnerNumber = p.IsNull.PartnerNumber ? string.Empty : p.PartnerNumber,
            PartsOrderDate = p.IsNull.PartsOrderDate ? (DateTime?)null : p.PartsOrderDate,
            PartsOrdered = p.IsNull.PartsOrdered ? false : p.PartsOrdered,
            PreviousClaimReference = p.IsNull.PreviousClaimReference ? string.Empty : p.PreviousClaimReference,
            ReferenceName = p.IsNull.ReferenceName ? string.Empty : p.ReferenceName,
            RepairCompleteDate = p.IsNull.RepairCompleteDate ? (DateTime?)null : p.RepairCompleteDate,
            RepairDuration = p.IsNull.RepairDuration ? 0 : p.RepairDuration,
            RepairEstCost = p.IsNull.RepairEstCost ? 0 : p.RepairEstCost,
            RepairEstCostTBA = p.IsNull.RepairEstCostTBA ? false : p.RepairEstCostTBA,
            RepairEstDuration = p.IsNull.RepairEstDuration ? 0 : p.RepairEstDuration,
            RepairStartDate = p.IsNull.RepairStartDate ? (DateTime?)null : p.RepairStartDate,
            RepairerTBA = p.IsNull.RepairerTBA ? false : p.RepairerTBA,
            ThirdPartyClaim = p.IsNull.ThirdPartyClaim ? false : p.ThirdPartyClaim,
        };

        return new ClaimModel[] { model };
    }
    /// <summary>
    /// Always returns one row holding the four estimate header lines.
    /// </summary>
    private IEnumerable<HeadersModel> CreateHeadersModel(ReportsBuilder builder)
    {
        HeadersModel model = new HeadersModel();
        // DamageEstimate is read without a check because Bind has already rejected an assessment
        // without one.
        Headers p = builder.CurrentAssessment.DamageEstimate.Headers;
        if (p != null)
        {
            model = new HeadersModel
            {
                Line01 = p.IsNull.Line01 ? string.Empty : p.Line01,
                Line02 = p.IsNull.Line02 ? string.Empty : p.Line02,
                Line03 = p.IsNull.Line03 ? string.Empty : p.Line03,
                Line04 = p.IsNull.Line04 ? string.Empty : p.Line04,
            };
        }
        return new HeadersModel[] { model };        
    }
    
    /// <summary>
    /// Builds the single report header row: identifiers, optional paint level and case state, the
    /// authorisation date in local time, the part supplier, resource texts and the report name.
    /// </summary>
    private IEnumerable<MobileFullModel> CreateMobileFullModel(ReportsBuilder builder)
    {
        string paintLevel = string.Empty;
        // With UsePaintLevels on, the selected level is wrapped in parentheses, for example "(2)".
        // Otherwise PaintLevel is empty.
        if (ConfigManager.GetBoolean("UsePaintLevels", false))
        {
            paintLevel = "(" + builder.GetSelectedPaintLevel(builder.CurrentAssessment) + ")";
        }
        string caseState = string.Empty;
        if (ConfigManager.GetBoolean("ShowCustomAssessmentStatusInReport", false))
        {
            // GetState is called with null. The result is shown only when the custom status
            // setting is on.
            caseState = builder.GetState(null);
        }
        // The offset is taken as hours. TimeSpan.FromHours(-offset) below subtracts it, so an
        // offset of 2 turns 10:00 into 08:00 and an offset of -5 turns 10:00 into 15:00.
        double timeZoneOffset = builder.GetTimeZoneOffset(SessionId);
        string authDate = string.Empty;

        Authorisation authorisation = builder.CurrentAssessment.Authorisation;
        if (authorisation != null)
        {
            // Only an approved authorisation with a set date gets a date. Every other status
            // leaves AuthDate empty.
            if (authorisation.AuthorisationStatus == AuthorisationStatusEnum.Approved && !authorisation.IsNull.AuthorisationDate)
            {
                // Convert.ToString formats the shifted date with the current culture, so the text
                // varies with the server's culture settings.
                authDate = Convert.ToString(authorisation.AuthorisationDate.Add(TimeSpan.FromHours(-timeZoneOffset)));
            }
        }

        string partSupplier = string.Empty;
        if (builder.CurrentAssessment.PriceList != null)
        {
            // Formatted as "indicator = description" from the assessment's price list, empty when
            // there is no price list.
            partSupplier = string.Format("{0} = {1}", builder.CurrentAssessment.PriceList.Indicator, builder.CurrentAssessment.PriceList.Description);
        }

        // The first Normal calculation supplies ClassVersion below, written in invariant culture,
        // for example "3.5" rather than "3,5". With no Normal calculation ClassVersion is empty.
        List<Calculation> manualCalculations = builder.CurrentAssessment.DamageEstimate.Calculation
                    .Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

        // WorkProvider shows "UNKNOWN" when none is set. ReportName is CalculateReportName with
        // version 0, and NumVersion is always empty.
        MobileFullModel model = new MobileFullModel
        {
            ClassVersion = manualCalculations.Count == 0 ? string.Empty : manualCalculations[0].ClassRelease.ToString(System.Globalization.CultureInfo.InvariantCulture),
            UserLoginname = ClientReportsHelper.GetLoginNameForLoggedInUser(),

            ClaimReferenceNumber = builder.CurrentAssessment.Claim.ClaimReferenceNumber,
            InternalReference = builder.CurrentAssessment.Claim.IsNull.InternalReference ? string.Empty : builder.CurrentAssessment.Claim.InternalReference,
            AssessmentNumber = builder.CurrentAssessment.AssessmentNumber,
            AssessmentType = builder.CurrentAssessment.IsNull.AssessmentType ? string.Empty : ResourceHelperCommon.GetEnumText(builder.CurrentAssessment.AssessmentType),
            WorkProvider = builder.CurrentAssessment.WorkProvider == null ? "UNKNOWN" : builder.CurrentAssessment.WorkProvider.Description,
            PaintLevel = paintLevel,
            CaseState = caseState,

            ToolPrepirePlast = Garvidor.Enterprise.Common.WebReports.Properties.Resources.TOOLPREPIREPLAST,
            ToolPrepireMetal = Garvidor.Enterprise.Common.WebReports.Properties.Resources.TOOLPREPIREMETAL,


            LightRepair = Garvidor.Enterprise.Common.WebReports.Properties.Resources.LIGHTREPAIR,
            MediumRepair = Garvidor.Enterprise.Common.WebReports.Properties.Resources.MEDIUMREPAIR,
            HeavyRepair = Garvidor.Enterprise.Common.WebReports.Properties.Resources.HEAVYREPAIR,

            AuthDate = authDate,
            PartSupplier = partSupplier,

            ReportName = CalculateReportName(ReportCode, 0),
            WorkstationVersion = builder.CurrentAssessment.WorkstationVersion,
            NumVersion = string.Empty
        };
        return new MobileFullModel[] { model };

    }
    /// <summary>
    /// Builds one row per collected contact, with field values and the label text shown beside each
    /// field. A contact type appears at most once, and the rows come out in the sort order of the
    /// type names.
    /// </summary>
    private List<ContactDetailModel> CreateContactDetailModel(ReportsBuilder builder, bool useIOT, ContactTypeEnum[] contactTypesToShow)
    {
        List<ContactDetailModel> detailsModel = new List<ContactDetailModel>();
        Assessment assessment = builder.CurrentAssessment;
        // The non-generic list is cast to POC element by element in the loop below, so any element
        // that is not a POC throws InvalidCastException.
        EntityList poties = (EntityList)assessment.POC;

        // Keyed by contact type name, which allows one contact per type. A SortedList orders its
        // values by key, so rows follow type names alphabetically (for example Home before Insured
        // before ThirdParty) rather than the order of the POC list.
        SortedList listOfCollectedPoCs = new SortedList();

        // With useIOT, the one contact chosen by the claim's IOT reference is collected first, and
        // the general loop later skips the Insured, Owner and ThirdParty types.
        if (useIOT)
        {
            POC aux = null;

            // The raw attribute value is tested for null before the typed IOTReference is read.
            // When there is no claim or no IOT reference, the else branch falls back to the
            // Insured contact.
            if (assessment.Claim != null && ((Garvidor.Common.BaseEntities.Entity)assessment.Claim).Attributes["IOTReference"].Value != null)
            {
                // Insured, Owner and ThirdParty pick the contact of the matching type, and any
                // other reference falls back to Insured. When no such contact is found, nothing is
                // added.
                switch (assessment.Claim.IOTReference)
                {
                    case IOTReferenceEnum.Insured:
                        aux = poties.FindEntity("ContactType", ContactTypeEnum.Insured) as POC;
                        if (aux != null) listOfCollectedPoCs.Add(ContactTypeEnum.Insured.ToString(), aux);
                        break;
                    case IOTReferenceEnum.Owner:
                        aux = poties.FindEntity("ContactType", ContactTypeEnum.Owner) as POC;
                        if (aux != null) listOfCollectedPoCs.Add(ContactTypeEnum.Owner.ToString(), aux);
                        break;
                    case IOTReferenceEnum.ThirdParty:
                        aux = poties.FindEntity("ContactType", ContactTypeEnum.ThirdParty) as POC;
                        if (aux != null) listOfCollectedPoCs.Add(ContactTypeEnum.ThirdParty.ToString(), aux);
                        break;
                    default:
                        aux = poties.FindEntity("ContactType", ContactTypeEnum.Insured) as POC;
                        if (aux != null) listOfCollectedPoCs.Add(ContactTypeEnum.Insured.ToString(), aux);
                        break;
                }
            }
            else
            {
                aux = poties.FindEntity("ContactType", ContactTypeEnum.Insured) as POC;
                if (aux != null) listOfCollectedPoCs.Add(ContactTypeEnum.Insured.ToString(), aux);
            }
        }

        // Keeps the first contact of each allowed type that has contact details. Later contacts of
        // the same type are ignored, which also keeps SortedList.Add from throwing on a duplicate
        // key.
        foreach (POC p in poties)
        {
            if (contactTypesToShow.Contains(p.ContactType))
            {
                // With useIOT false every allowed type passes. With useIOT true the three IOT
                // types are excluded here because the selection above already chose at most one of
                // them.
                if (!useIOT || useIOT && !(p.ContactType == ContactTypeEnum.Insured ||
                       p.ContactType == ContactTypeEnum.Owner ||
                       p.ContactType == ContactTypeEnum.ThirdParty))
                {
                    if (!listOfCollectedPoCs.Contains(p.ContactType.ToString()))
                    {
                        if (p.ContactDetail != null)
                            listOfCollectedPoCs.Add(p.ContactType.ToString(), p);
                    }
                }
            }
        }
        int rowNumber = 0;

        // rowNumber counts only contacts that have details, so RowNum runs 1, 2, 3 in key order
        // even when a contact collected through IOT is skipped.
        foreach (POC po in listOfCollectedPoCs.Values)
        {
            ContactDetail contactDetail = po.ContactDetail;
            // A contact found through the IOT selection is collected without checking its details,
            // so this check is where such a contact is dropped.
            if (contactDetail == null) continue;
            rowNumber++;

            string line02 = string.Empty;
            string line03 = string.Empty;
            string line04 = string.Empty;
            string line05 = string.Empty;

            if ((po.ContactType == ContactTypeEnum.Insured
                || po.ContactType == ContactTypeEnum.UserDriver
                || po.ContactType == ContactTypeEnum.Owner
                || po.ContactType == ContactTypeEnum.AccidentLocation
                || po.ContactType == ContactTypeEnum.Repairer
                || po.ContactType == ContactTypeEnum.Home
                || po.ContactType == ContactTypeEnum.VehicleLocation
                || po.ContactType == ContactTypeEnum.ThirdParty)
                || po.ContactType == ContactTypeEnum.Insurer)
            {
                line02 = Properties.Resources.Line02 + ": ";
                line03 = Properties.Resources.Line03 + ": ";
                line04 = Properties.Resources.Line04 + ": ";
                line05 = "Line05: ";
            }

            string eMailAddress2 = string.Empty;
            string legalCertificate = string.Empty;

            // The second email and legal certificate labels come from a different set of types.
            // For example, UserDriver gets address line labels but no second email label, and
            // SalvageLocation gets the reverse.
            if ((po.ContactType == ContactTypeEnum.Insurer
                || po.ContactType == ContactTypeEnum.Home
                || po.ContactType == ContactTypeEnum.SalvageLocation
                || po.ContactType == ContactTypeEnum.ThirdParty
                || po.ContactType == ContactTypeEnum.VehicleLocation
                || po.ContactType == ContactTypeEnum.Repairer)
                || po.ContactType == ContactTypeEnum.AccidentLocation)
            {
                eMailAddress2 = Properties.Resources.Email2 + ": ";
                legalCertificate = Properties.Resources.LegalCertificate + ": ";
            }

            // Every field pairs a value, empty when unset, with its label. Some labels come from
            // resources and others are fixed English texts.
            ContactDetailModel detailModel = new ContactDetailModel
            {
                RowNum = rowNumber,

                ContactType = this.GetContactTypeNameFromEnum(po.ContactType),
                LabelForContactType = "ContactType: ",
                Name = contactDetail.IsNull.Name ? string.Empty : contactDetail.Name,
                LabelForName = Properties.Resources.Name + ": ",
                Surname = contactDetail.IsNull.Surname ? string.Empty : contactDetail.Surname,
                LabelForSurname = Properties.Resources.Surname + ": ",
                Comments = contactDetail.IsNull.Comments ? string.Empty : contactDetail.Comments,
                LabelForComments = "Comments: ",
                EMailAddress = contactDetail.IsNull.EMailAddress ? string.Empty : contactDetail.EMailAddress,
                LabelForEMailAddress = Properties.Resources.EmailAddress + ": ",
                EMailAddress2 = contactDetail.IsNull.EMailAddress2 ? string.Empty : contactDetail.EMailAddress2,
                LabelForEMailAddress2 = eMailAddress2,
                ExternalType = contactDetail.IsNull.ExternalType ? string.Empty : contactDetail.ExternalType,
                LabelForExternalType = "ExternalType: ",
                Forename = contactDetail.IsNull.Forename ? string.Empty : contactDetail.Forename,
                LabelForForename = "Forename: ",
                IDNumber = contactDetail.IsNull.IDNumber ? string.Empty : contactDetail.IDNumber,
                LabelForIDNumber = "IDNumber: ",
                LegalCertificate = contactDetail.IsNull.LegalCertificate ? string.Empty : contactDetail.LegalCertificate, 
                LabelForLegalCertificate = legalCertificate,
                Line01 = contactDetail.IsNull.Line01 ? string.Empty : contactDetail.Line01,
                LabelForLine01 = Properties.Resources.Address + ": ",
                Line02 = contactDetail.IsNull.Line02 ? string.Empty : contactDetail.Line02,
                LabelForLine02 = line02,
                Line03 = contactDetail.IsNull.Line03 ? string.Empty : contactDetail.Line03,
                LabelForLine03 = line03,
                Line04 = contactDetail.IsNull.Line04 ? string.Empty : contactDetail.Line04,
                LabelForLine04 = line04,
                Line05 = contactDetail.IsNull.Line05 ? string.Empty : contactDetail.Line05,
                LabelForLine05 = line05,
                Organisation = contactDetail.IsNull.Organisation ? string.Empty : contactDetail.Organisation,
                LabelForOrganisation = "Organisation: ",
                PostCode = contactDetail.IsNull.PostCode ? string.Empty : contactDetail.PostCode,
                LabelForPostCode = Properties.Resources.PostCode + ": ",
                ReferenceCode = contactDetail.IsNull.ReferenceCode ? string.Empty : contactDetail.ReferenceCode,
                LabelForReferenceCode = "ReferenceCode: ",
                TelBusiness = contactDetail.IsNull.TelBusiness ? string.Empty : contactDetail.TelBusiness,
                LabelForTelBusiness = Properties.Resources.BusinessTel + ": ",
                TelFax = contactDetail.IsNull.TelFax ? string.Empty : contactDetail.TelFax,
                LabelForTelFax = Properties.Resources.FaxTel + ": ",
                TelHome = contactDetail.IsNull.TelHome ? string.Empty : contactDetail.TelHome,
                LabelForTelHome = Properties.Resources.HomeTel + ": ",
                TelMobile = contactDetail.IsNull.TelMobile ? string.Empty : contactDetail.TelMobile,
                LabelForTelMobile = Properties.Resources.MobileTel + ": ",
                TelOther = contactDetail.IsNull.TelOther ? string.Empty : contactDetail.TelOther,
                LabelForTelOther = Properties.Resources.OtherTel + ": ",
                Title = contactDetail.IsNull.Title ? string.Empty : contactDetail.Title,
                LabelForTitle = "Title: ",
                VATIDNumber = contactDetail.IsNull.VATIDNumber ? string.Empty : contactDetail.VATIDNumber,
                LabelForVATIDNumber = "VATIDNumber: "
            };

            detailsModel.Add(detailModel);
        }

        return detailsModel;
    }
    /// <summary>
    /// Looks up "ReportName.&lt;code&gt;" with ReportDescription as the default, then applies
    /// string.Format with numVersion. A setting of "Estimate {0}" with version 0 gives "Estimate
    /// 0".
    /// </summary>
    private string CalculateReportName(string reportNameSetting, int numVersion)
    {
        try
        {
            string reportName = ConfigManager.Get<string>(string.Format("ReportName.{0}", reportNameSetting), this.ReportDescription);
            // A setting without placeholders comes back unchanged. A malformed format string
            // throws, and the catch below then returns ReportDescription.
            reportName = string.Format(reportName, numVersion);
            return reportName;
        }
        catch
        {
            // Any exception from the lookup or the formatting falls back to the description set by
            // Initialize.
            return this.ReportDescription;
        }
    }
    /// <summary>
    /// Maps a contact type to its resource display name, falling back to the enum member name.
    /// </summary>
    private string GetContactTypeNameFromEnum(ContactTypeEnum contactType)
    {
        string contactTypeName = contactType.ToString();

        switch (contactType)
        {
            // Uninitialised, and any type without a case, keeps the enum member name set above.
            case ContactTypeEnum.Uninitialised: break;
            case ContactTypeEnum.Insurer: contactTypeName = Properties.Resources.Insurer; break;
            case ContactTypeEnum.Insured: contactTypeName = Properties.Resources.Insured; break;
            case ContactTypeEnum.Owner: contactTypeName = Properties.Resources.Owner; break;
            case ContactTypeEnum.Repairer: contactTypeName = Properties.Resources.Repairer; break;
            case ContactTypeEnum.SalvageLocation: contactTypeName = Properties.Resources.SalvageLocation; break;
            case ContactTypeEnum.ThirdParty: contactTypeName = Properties.Resources.ThirdParty; break;
            case ContactTypeEnum.UserDriver: contactTypeName = Properties.Resources.UserDriver; break;
            case ContactTypeEnum.Home: contactTypeName = Properties.Resources.Home; break;
            case ContactTypeEnum.VehicleLocation: contactTypeName = Properties.Resources.VehicleLocation; break;
            case ContactTypeEnum.ThirdPartyInsurer: contactTypeName = Properties.Resources.ThirdPartyInsurer; break;
            case ContactTypeEnum.AccidentLocation: contactTypeName = Properties.Resources.AccidentLocation; break;
        }

        return contactTypeName;
    }

    /// <summary>
    /// Gives one row per image header, and only when the builder asks for images. Otherwise the
    /// list is empty and the report's image dataset has no rows.
    /// </summary>
    private List<ImagesModel> CreateImagesModel(ReportsBuilder builder)
    {
        ImagesModel model = new ImagesModel();
        List<ImagesModel> items = new List<ImagesModel>();
        // IncludeImages is checked first, so the header list is not read when images are off.
        if (builder.IncludeImages && builder.CurrentAssessment.ZendarexImageHeader.Count > 0)
        {
            foreach (ZendarexImageHeader p in builder.CurrentAssessment.ZendarexImageHeader)
            {
                DateTime? localCreatedDate = p.CreatedDate;

                // A new row is created on each pass, so reusing the variable does not share rows.
                // AnnexedBy reads the related business role's description, so each header must
                // carry that role. ImageContent is the image data from the related content entity.
                model = new ImagesModel
                {
                    CreatedDate = localCreatedDate,
                    Comments = String.IsNullOrEmpty(p.Comments) ? String.Empty : p.Comments,
                    AnnexedBy = String.IsNullOrEmpty(p.AeeBusRole.Description) ? String.Empty : p.AeeBusRole.Description,
                    ImageContent = p.ZendarexImageContent.Image,
                };
                items.Add(model);
            }
        }
        return items;
    }
}
}
