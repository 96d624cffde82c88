/*
 * Turns one assessment held by a ReportsBuilder into the named data sets that a LocalReport and
 * its subreports read. Bind checks that the assessment, its damage estimate and its claim are
 * present. It then calls one private Create method per data set. Each method reads nullable entity
 * fields through their IsNull flags and swaps in empty strings, zeros or null dates. Every list is
 * built once, registered on the main report, and registered again for each subreport from the same
 * captured lists, so every section of the output shows the same numbers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Common.WebReports.Models;
using Garvidor.Enterprise.Common.WebReports.Models.Master;
using Garvidor.Enterprise.Common.WebReports.Models.Reports;
using Garvidor.Enterprise.Common.WebReports.Properties;
using Garvidor.Enterprise.Common.WebReports.Utils;
using Garvidor.Enterprise.Entities;
using CommonTools;
using Microsoft.Reporting.WinForms;

namespace Garvidor.Enterprise.Common.WebReports.Binders
{
	/// <summary>
	/// Implements IModelBinder for one report layout. The three properties are set by Initialize
	/// and are read later during Bind: ReportCode and ReportDescription choose the report title,
	/// and SessionId feeds the time-zone lookup and the option-code helper. An instance therefore
	/// needs Initialize before Bind; one made by Create alone has null codes and an empty session
	/// id.
	/// </summary>
	public class MFullWOPPBinder : IModelBinder
	{
		/// <summary>
		/// Key of the report layout. CalculateReportName builds the configuration key
		/// "ReportName.&lt;code&gt;" from it, so changing the value changes which configured title
		/// is looked up.
		/// </summary>
		public string ReportCode
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the report description. If no alternative report has been configured, this is the default description.
		/// </summary>
		/// <value>The report description.</value>
		public string ReportDescription
		{
			get;
			private set;
		}

		/// <summary>
		/// Session id passed to builder.GetTimeZoneOffset for the authorisation date and to
		/// AssessmentHelper when the non-marked option code columns are built. If Initialize was
		/// never called it stays Guid.Empty.
		/// </summary>
		public Guid SessionId
		{
			get;
			private set;
		}

		/// <summary>
		/// Stores the values Bind depends on and does nothing else. Call it on the instance
		/// returned by Create before Bind, because Bind reads these properties indirectly through
		/// CreateMobileFullModel and CreateVehicleModel.
		/// </summary>
		public void Initialize(string reportCode, string reportDescription, Guid sessionId)
		{
			ReportCode = reportCode;
			ReportDescription = reportDescription;
			SessionId = sessionId;
		}

		/// <summary>
		/// Factory used through the IModelBinder interface. It returns a new, uninitialised binder,
		/// so each report run gets its own ReportCode, ReportDescription and SessionId and does not
		/// share them with other runs.
		/// </summary>
		public IModelBinder Create()
		{
			return new MFullWOPPBinder();
		}

		/// <summary>
		/// Fills localReport.DataSources with every data set the layout may ask for, and hooks
		/// SubreportProcessing so subreports receive the same data. The checks come first so that a
		/// missing assessment, damage estimate or claim fails with a ClientReportsException before
		/// any data is built. Most Create methods that follow dereference CurrentAssessment and
		/// DamageEstimate without checking them again, and CreateClaimModel and
		/// CreateMobileFullModel read Claim directly.
		/// </summary>
		public void Bind(ReportsBuilder builder, LocalReport localReport)
		{
			// The three checks run in order from the outer object to the inner ones. The first one
			// that fails sets the message, so an assessment with neither estimate nor claim
			// reports only the missing DamageEstimate.
			if (builder.CurrentAssessment == null)
			{
				throw new ClientReportsException("CurrentAssessment information is required");
			}
			if (builder.CurrentAssessment.DamageEstimate == null)
			{
				throw new ClientReportsException("DamageEstimate information is required");
			}
			if (builder.CurrentAssessment.Claim == null)
			{
				throw new ClientReportsException("Claim information is required");
			}

			// Every data set is built eagerly here, before any data source is registered. Most
			// Create methods return a materialised list or a one-element array, so the lambda
			// below reuses finished collections and does not run the queries again for each
			// subreport.
			IEnumerable<MobileFullModel> mobileFullModel = CreateMobileFullModel(builder);
			IEnumerable<HeadersModel> headersModel = CreateHeadersModel(builder);
			IEnumerable<ClaimModel> claimModel = CreateClaimModel(builder);
			IEnumerable<AdminDataModel> adminDataModel = CreateAdminDataModel(builder);
			IEnumerable<AuthorisationModel> authorisationModel = CreateAuthorisationModel(builder);
			IEnumerable<PolicyModel> policyModel = CreatePolicyModel(builder);
			IEnumerable<SalvageModel> salvageModel = CreateSalvageModel(builder);
			IEnumerable<AssessmentTagModel> assessmentTagModel = CreateAssessmentTagModel(builder);
			IEnumerable<VehicleModel> vehicleModel = CreateVehicleModel(builder);
			IEnumerable<VehicleDetailsModel> vehicleDetailsModel = CreateVehicleDetailsModel(builder);
			// CreateVehicleCheckModel runs four times, and each run builds a new list from the
			// same vehicle checks. Each copy is passed through Filter with one VehicleCheckEnum
			// value and registered under its own name. A layout that needs another check type
			// needs another line like these here and in the subreport handler.
			var vehicleCheckModelForDamageCondition01 = CreateVehicleCheckModel(builder).AsQueryable().Filter(new[] { VehicleCheckEnum.StdDamageCondition01 });
			var vehicleCheckModelForDamageCondition02 = CreateVehicleCheckModel(builder).AsQueryable().Filter(new[] { VehicleCheckEnum.StdDamageCondition02 });
			var vehicleCheckModelForTyres = CreateVehicleCheckModel(builder).AsQueryable().Filter(new[] { VehicleCheckEnum.StdTyres });
			var vehicleCheckModelForDamageSeverity = CreateVehicleCheckModel(builder).AsQueryable().Filter(new[] { VehicleCheckEnum.StdDamageSeverity });
			IEnumerable<CalculationModel> calculationModel = CreateCalculationModel(builder);
			IEnumerable<ModelOptionModel> modelOptionModel = CreateModelOptionModel(builder);
			IEnumerable<ImpactAreaModel> impactAreaModel = CreateImpactAreaModel(builder);
			IEnumerable<ImpactDirectionModel> impactDirectionModel = CreateImpactDirectionModel(builder);
			// The contact table is built with useIOT set to false and with every ContactTypeEnum
			// value allowed. Every contact type can appear, and each type appears once at most, as
			// CreateContactDetailModel shows.
			List<ContactDetailModel> contactDetailModel = CreateContactDetailModel(builder, false, (ContactTypeEnum[])Enum.GetValues(typeof(ContactTypeEnum)));
			IEnumerable<ValidPartModel> validPartModel = CreateValidPartModel(builder);
			IEnumerable<BlockCodeModel> blockCodeModel = CreateBlockCodeModel(builder);
			IEnumerable<GeneralCostsModel> generalCostsModel = CreateGeneralCostsModel(builder);
			// PartDetailsModel is a one-row summary computed from the valid parts that were just
			// built, so it has to come after CreateValidPartModel. A part counts as unpriced when
			// the absolute value of its amount is below 0.0001. For example, amounts 0, 12.50 and
			// 0.00005 give NumUnpricedParts = 2, because the null-amount default of 0 also counts.
			var partDetailsModel = new[]
			{
				new PartDetailsModel
				{
					///obtener el resumen en PartDetailsModel
					NumUnpricedParts = validPartModel.Count(x => Math.Abs(x.Amount) < 0.0001)
				}
			};
			IEnumerable<RateModel> rateModel = CreateRateModel(builder);
			IEnumerable<CalculationItemModel> calculationItemModel = CreateCalculationItemModel(builder);
			IEnumerable<PaintCostsModel> paintCostsModel = CreatePaintCostsModel(builder);
			IEnumerable<TextModel> textModel = CreateTextModel(builder);
			IEnumerable<UserCommentsModel> userCommentsModel = CreateUserCommentsModel(builder);

			// Clearing first removes sources left over from an earlier Bind on the same
			// LocalReport. The names the report definition declares are then read so ReportBinder
			// can match the sources added below against them.
			localReport.DataSources.Clear();
			var dataSourceNames = localReport.GetDataSourceNames();
			// ReportBinder receives the declared names and the live DataSources collection, and
			// every AddDataSource call goes through it. The string keys must match the dataset
			// names in the report definition exactly. The same list of keys appears again in the
			// subreport handler, and the two lists must be kept in step.
			ReportBinder rb = new ReportBinder(dataSourceNames, localReport.DataSources);
			rb.AddDataSource("MobileFullModel", mobileFullModel);
			rb.AddDataSource("HeadersModel", headersModel);
			rb.AddDataSource("ClaimModel", claimModel);
			rb.AddDataSource("AdminDataModel", adminDataModel);
			rb.AddDataSource("AuthorisationModel", authorisationModel);
			rb.AddDataSource("PolicyModel", policyModel);
			rb.AddDataSource("SalvageModel", salvageModel);
			rb.AddDataSource("AssessmentTagModel", assessmentTagModel);
			rb.AddDataSource("VehicleModel", vehicleModel);
			rb.AddDataSource("VehicleDetailsModel", vehicleDetailsModel);
			rb.AddDataSource("VehicleCheckModelForDamageCondition01", vehicleCheckModelForDamageCondition01);
			rb.AddDataSource("VehicleCheckModelForDamageCondition02", vehicleCheckModelForDamageCondition02);
			rb.AddDataSource("VehicleCheckModelForTyres", vehicleCheckModelForTyres);
			rb.AddDataSource("VehicleCheckModelForDamageSeverity", vehicleCheckModelForDamageSeverity);
			rb.AddDataSource("CalculationModel", calculationModel);
			rb.AddDataSource("ModelOptionModel", modelOptionModel);
			rb.AddDataSource("ImpactAreaModel", impactAreaModel);
			rb.AddDataSource("ImpactDirectionModel", impactDirectionModel);
			rb.AddDataSource("ContactDetailModel", contactDetailModel);
			rb.AddDataSource("ValidPartModel", validPartModel);
			rb.AddDataSource("BlockCodeModel", blockCodeModel);
			rb.AddDataSource("GeneralCostsModel", generalCostsModel);
			rb.AddDataSource("PartDetailsModel", partDetailsModel);
			rb.AddDataSource("RateModel", rateModel);
			rb.AddDataSource("CalculationItemModel", calculationItemModel);
			rb.AddDataSource("PaintCostsModel", paintCostsModel);
			rb.AddDataSource("TextModel", textModel);
			rb.AddDataSource("UserCommentsModel", userCommentsModel);

			// The lambda captures the local collections built above, so every subreport gets the
			// same instances as the main report. A new ReportBinder wraps the subreport's own
			// DataSourceNames and DataSources each time the event fires. A data set added above
			// but not here is not available to subreports.
			localReport.SubreportProcessing += (sender, e) =>
			{
				ReportBinder subReportBinder = new ReportBinder(e.DataSourceNames, e.DataSources);
				subReportBinder.AddDataSource("MobileFullModel", mobileFullModel);
				subReportBinder.AddDataSource("HeadersModel", headersModel);
				subReportBinder.AddDataSource("ClaimModel", claimModel);
				subReportBinder.AddDataSource("AdminDataModel", adminDataModel);
				subReportBinder.AddDataSource("AuthorisationModel", authorisationModel);
				subReportBinder.AddDataSource("PolicyModel", policyModel);
				subReportBinder.AddDataSource("SalvageModel", salvageModel);
				subReportBinder.AddDataSource("AssessmentTagModel", assessmentTagModel);
				subReportBinder.AddDataSource("VehicleModel", vehicleModel);
				subReportBinder.AddDataSource("VehicleDetailsModel", vehicleDetailsModel);
				subReportBinder.AddDataSource("VehicleCheckModelForDamageCondition01", vehicleCheckModelForDamageCondition01);
				subReportBinder.AddDataSource("VehicleCheckModelForDamageCondition02", vehicleCheckModelForDamageCondition02);
				subReportBinder.AddDataSource("VehicleCheckModelForTyres", vehicleCheckModelForTyres);
				subReportBinder.AddDataSource("VehicleCheckModelForDamageSeverity", vehicleCheckModelForDamageSeverity);
				subReportBinder.AddDataSource("CalculationModel", calculationModel);
				subReportBinder.AddDataSource("ModelOptionModel", modelOptionModel);
				subReportBinder.AddDataSource("ImpactAreaModel", impactAreaModel);
				subReportBinder.AddDataSource("ImpactDirectionModel", impactDirectionModel);
				subReportBinder.AddDataSource("ContactDetailModel", contactDetailModel);
				subReportBinder.AddDataSource("ValidPartModel", validPartModel);
				subReportBinder.AddDataSource("BlockCodeModel", blockCodeModel);
				subReportBinder.AddDataSource("GeneralCostsModel", generalCostsModel);
				subReportBinder.AddDataSource("PartDetailsModel", partDetailsModel);
				subReportBinder.AddDataSource("RateModel", rateModel);
				subReportBinder.AddDataSource("CalculationItemModel", calculationItemModel);
				subReportBinder.AddDataSource("PaintCostsModel", paintCostsModel);
				subReportBinder.AddDataSource("TextModel", textModel);
				subReportBinder.AddDataSource("UserCommentsModel", userCommentsModel);
			};
		}

		/// <summary>
		/// Builds the user comment rows from repairs whose method is NewPartPaint_LE. Each run of
		/// consecutive repairs with the same guide number becomes one comment made of their trimmed
		/// descriptions and work texts. For example, guides 10, 10, 20 with texts "A x", "B y", "C
		/// z" give (10, "A x B y") and (20, "C z"). Guides 10, 20, 10 give three comments, because
		/// only neighbouring repairs are merged.
		/// </summary>
		private IEnumerable<UserCommentsModel> CreateUserCommentsModel(ReportsBuilder builder)
		{
			var listUserComment = new List<ClientReportsHelper.UserComment>(0);

			// The gate tests the number of calculations, not the number of repairs, and
			// Calculation must be non-null for the Count to be read. With no calculations, no
			// comment is produced even when matching repairs exist.
			if (builder.CurrentAssessment.DamageEstimate.Calculation.Count > 0)
			{
				var commentDescription = string.Empty;
				var prevGuide = string.Empty;
				var cont = 0;
				var fin = false;

				// Matching repairs are copied first into their own list so the grouping loop sees
				// them in the order they had in DamageEstimate.Repair, with the other repair
				// methods already removed.
				var repairSectionRepair = new EntityList<Repair>(0);
				foreach (var repair in builder.CurrentAssessment.DamageEstimate.Repair)
				{
					if (repair.RepairMethod == RepairMethodEnum.NewPartPaint_LE)
					{
						repairSectionRepair.Add(repair);
					}
				}

				// cont counts the repairs seen so far and prevGuide holds the guide of the open
				// group. Guide numbers are compared as strings produced by ToString, so the
				// grouping follows their text form.
				foreach (var repair in repairSectionRepair)
				{
					string actualGuide = repair.GuideNumber.ToString();
					cont++;

					// The first repair opens the first group. A null Description or WorkText
					// becomes an empty string, so a repair with both null still adds a single
					// space as its text.
					if (cont == 1)
					{
						string strDescription = repair.Description != null ? repair.Description.Trim() : string.Empty;
						string strWorkText = repair.WorkText != null ? repair.WorkText.Trim() : string.Empty;

						commentDescription = strDescription + " " + strWorkText;

						prevGuide = actualGuide;
					}

					if (cont > 1)
					{
						// A repair with the same guide as the open group extends its text with a
						// space separator. This branch also clears fin, which records whether the
						// last step closed a group.
						if (prevGuide == actualGuide)
						{
							fin = false;

							string strDescription = repair.Description != null ? repair.Description.Trim() : string.Empty;
							string strWorkText = repair.WorkText != null ? repair.WorkText.Trim() : string.Empty;

							commentDescription = commentDescription + " " + strDescription + " " + strWorkText;
						}
						else
						{
							// A change of guide closes the open group, adds it to the list with
							// the earlier guide, and starts a new group from this repair. The
							// group that is still open when the loop ends is added after the loop.
							fin = true;
							listUserComment.Add(new ClientReportsHelper.UserComment(prevGuide, commentDescription));

							string strDescription = repair.Description != null ? repair.Description.Trim() : string.Empty;
							string strWorkText = repair.WorkText != null ? repair.WorkText.Trim() : string.Empty;

							commentDescription = strDescription + " " + strWorkText;
							prevGuide = actualGuide;
						}
					}
				}

				//Solo un comentario en la lista o hay que añadir el último
				if (repairSectionRepair.Count > 0 && (!(repairSectionRepair.Count != 1 && fin) || (commentDescription != string.Empty)))
				{
					// This adds the last open group. commentDescription holds at least one space
					// as soon as any repair has been read, so when repairSectionRepair is
					// non-empty the right-hand part of the condition is always true. The last
					// group is therefore always added whenever there was at least one matching
					// repair.
					listUserComment.Add(new ClientReportsHelper.UserComment(prevGuide, commentDescription));
				}

				// The list is passed by ref to ClientReportsHelper.RemoveDuplicatedComments, so
				// the variable may point to a different list afterwards. The projection below
				// reads the variable after this call.
				ClientReportsHelper.RemoveDuplicatedComments(ref listUserComment);
			}

			// Maps the helper's UserComment fields onto the report model. When no calculation
			// exists the list stays empty and the report gets zero rows.
			var list = listUserComment.Select(x => new UserCommentsModel { CommentDescriptionLine = x.commentDescriptionLine, CommentGuideNumber = x.commentGuideNumber }).ToList();

			return list;
		}

		/// <summary>
		/// One TextModel row per assessment text, in the order of the collection. A null or empty
		/// Text collection gives an empty list and not null.
		/// </summary>
		private IEnumerable<TextModel> CreateTextModel(ReportsBuilder builder)
		{
			var textModel = new List<TextModel>();
			if (builder.CurrentAssessment.Text != null && builder.CurrentAssessment.Text.Count > 0)
			{
				foreach (var text in builder.CurrentAssessment.Text)
				{
					// Author becomes the trimmed first name and trimmed last name joined by one
					// space. A null name part becomes empty, so an author with neither name gives
					// a single space, while a null Author gives an empty string. TextType holds
					// the localised enum text and TextTypeName the raw enum name, so the layout
					// can show one and compare against the other.
					textModel.Add(new TextModel
					{
						Author = text.Author == null ? string.Empty : string.Format("{0} {1}", text.Author.IsNull.Firstname ? "" : text.Author.Firstname.Trim(), text.Author.IsNull.Lastname ? "" : text.Author.Lastname.Trim()),

						Content = text.IsNull.Text ? string.Empty : text._Text.Trim(),
						DateCreated = text.IsNull.DateCreated ? null as DateTime? : text.DateCreated,
						Header = text.IsNull.Header ? string.Empty : text.Header.Trim(),
						TextType = text.IsNull.TextType ? string.Empty : ResourceHelperCommon.GetEnumText(text.TextType),
						TextTypeName = text.IsNull.TextType ? string.Empty : text.TextType.ToString()
					});
				}
			}

			return textModel;
		}

		/// <summary>
		/// Returns exactly one PaintCostsModel. It loops over the Normal calculations and copies
		/// the paint costs of each qualifying one into the same variable, so the last Normal
		/// calculation that has both CalculationItem and PaintCosts wins. When none qualifies, the
		/// row is a default-constructed model.
		/// </summary>
		private IEnumerable<PaintCostsModel> CreatePaintCostsModel(ReportsBuilder builder)
		{
			var paintCosts = new PaintCostsModel();

			if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
			{
				var calculation = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

				// Skipping a calculation keeps the value from an earlier one. With Normal
				// calculations A (qualifies), B (no PaintCosts) and C (qualifies), the result
				// shows C. With only A and B, it shows A.
				foreach (var calc in calculation)
				{
					if (calc.CalculationItem == null || calc.PaintCosts == null)
					{
						continue;
					}

					var item = calc.PaintCosts;

					// Each field falls back to 0 when its IsNull flag is set. The (Currency)0.0
					// casts keep both arms of each conditional the same type for currency fields,
					// while work-unit and count fields use plain numeric zeros.
					paintCosts = new PaintCostsModel
					{
						AZTPrepDegreaseWU = item.IsNull.AZTPrepDegreaseWU ? 0.0 : item.AZTPrepDegreaseWU,
						AZTPrepIDManufWU = item.IsNull.AZTPrepIDManufWU ? 0.0 : item.AZTPrepIDManufWU,
						AZTPrepMaskGlassWU = item.IsNull.AZTPrepMaskGlassWU ? 0.0 : item.AZTPrepMaskGlassWU,
						AZTPrepMaskingWU = item.IsNull.AZTPrepMaskingWU ? 0.0 : item.AZTPrepMaskingWU,
						AZTPrepMixingWU = item.IsNull.AZTPrepMixingWU ? 0.0 : item.AZTPrepMixingWU,
						AZTPrepSampleWU = item.IsNull.AZTPrepSampleWU ? 0.0 : item.AZTPrepSampleWU,
						BettermentDedPaintAmt = item.IsNull.BettermentDedPaintAmt ? (Currency)0.0 : item.BettermentDedPaintAmt,
						BettermentPaintAmt = item.IsNull.BettermentPaintAmt ? (Currency)0.0 : item.BettermentPaintAmt,
						CalcLabourPcnt = item.IsNull.CalcLabourPcnt ? 0.0 : item.CalcLabourPcnt,
						FixedLabourPaintAmt = item.IsNull.FixedLabourPaintAmt ? (Currency)0.0 : item.FixedLabourPaintAmt,
						FixedPaintMaterialAmt = item.IsNull.FixedPaintMaterialAmt ? (Currency)0.0 : item.FixedPaintMaterialAmt,
						FlatMatAmountDeduct = item.IsNull.FlatMatAmountDeduct ? (Currency)0.0 : item.FlatMatAmountDeduct,
						FlatMaterialAmt = item.IsNull.FlatMaterialAmt ? (Currency)0.0 : item.FlatMaterialAmt,
						IndexChangeAmt = item.IsNull.IndexChangeAmt ? (Currency)0.0 : item.IndexChangeAmt,
						LabourPaintAmt = item.IsNull.LabourPaintAmt ? (Currency)0.0 : item.LabourPaintAmt,
						MatConPrePnt = item.IsNull.MatConPrePnt ? (Currency)0.0 : item.MatConPrePnt,
						MatConstMetalAmt = item.IsNull.MatConstMetalAmt ? (Currency)0.0 : item.MatConstMetalAmt,
						MatConstPerSpotAmt = item.IsNull.MatConstPerSpotAmt ? (Currency)0.0 : item.MatConstPerSpotAmt,
						MatConstPlasticAmt = item.IsNull.MatConstPlasticAmt ? (Currency)0.0 : item.MatConstPlasticAmt,
						MatConstSpotAmt = item.IsNull.MatConstSpotAmt ? (Currency)0.0 : item.MatConstSpotAmt,
						NewPartAmt = item.IsNull.NewPartAmt ? (Currency)0.0 : item.NewPartAmt,
						NewPartAreaCount = item.IsNull.NewPartAreaCount ? 0 : item.NewPartAreaCount,
						NewPartMetalAmt = item.IsNull.NewPartMetalAmt ? (Currency)0.0 : item.NewPartMetalAmt,
						NewPartPlasticLE1Amt = item.IsNull.NewPartPlasticLE1Amt ? (Currency)0.0 : item.NewPartPlasticLE1Amt,
						NewPartPlasticLE2Amt = item.IsNull.NewPartPlasticLE2Amt ? (Currency)0.0 : item.NewPartPlasticLE2Amt,
						NewPartPlasticLE3Amt = item.IsNull.NewPartPlasticLE3Amt ? (Currency)0.0 : item.NewPartPlasticLE3Amt,
						NewPartPlasticLE4Amt = item.IsNull.NewPartPlasticLE4Amt ? (Currency)0.0 : item.NewPartPlasticLE4Amt,
						NewPartUnitCount = item.IsNull.NewPartUnitCount ? 0 : item.NewPartUnitCount,
						PaintDiscountAmount = item.IsNull.PaintDiscountAmount ? (Currency)0.0 : item.PaintDiscountAmount,
						PaintLabCESSTaxAmt = item.IsNull.PaintLabCESSTaxAmt ? (Currency)0.0 : item.PaintLabCESSTaxAmt,
						PaintLabServiceTaxAmt = item.IsNull.PaintLabServiceTaxAmt ? (Currency)0.0 : item.PaintLabServiceTaxAmt,
						PaintMaterialAmt = item.IsNull.PaintMaterialAmt ? (Currency)0.0 : item.PaintMaterialAmt,
						PaintWU = item.IsNull.PaintWU ? 0.0 : item.PaintWU,
						PearlescentPaintAmt = item.IsNull.PearlescentPaintAmt ? (Currency)0.0 : item.PearlescentPaintAmt,
						PreparePaintSundryAmt = item.IsNull.PreparePaintSundryAmt ? (Currency)0.0 : item.PreparePaintSundryAmt,
						PreparePartsWU = item.IsNull.PreparePartsWU ? 0.0 : item.PreparePartsWU,
						PrepInCaseofPrepaint = item.IsNull.PrepInCaseofPrepaint ? (Currency)0.0 : item.PrepInCaseofPrepaint,
						PrepPanelsOffCar = item.IsNull.PrepPanelsOffCar ? 0.0 : item.PrepPanelsOffCar,
						PrepSinglePanelOffCar = item.IsNull.PrepSinglePanelOffCar ? 0.0 : item.PrepSinglePanelOffCar,
						PrepSpotPaintingWU = item.IsNull.PrepSpotPaintingWU ? 0.0 : item.PrepSpotPaintingWU,
						PrepWorkMetalWU = item.IsNull.PrepWorkMetalWU ? 0.0 : item.PrepWorkMetalWU,
						PrepWorkPlasticWU = item.IsNull.PrepWorkPlasticWU ? 0.0 : item.PrepWorkPlasticWU,
						Repair1Amt = item.IsNull.Repair1Amt ? (Currency)0.0 : item.Repair1Amt,
						Repair1AreaCount = item.IsNull.Repair1AreaCount ? 0 : item.Repair1AreaCount,
						Repair1UnitCount = item.IsNull.Repair1UnitCount ? 0 : item.Repair1UnitCount,
						RepairAmt = item.IsNull.RepairAmt ? (Currency)0.0 : item.RepairAmt,
						RepairAreaCount = item.IsNull.RepairAreaCount ? 0 : item.RepairAreaCount,
						RepairPaintMetalAmt = item.IsNull.RepairPaintMetalAmt ? (Currency)0.0 : item.RepairPaintMetalAmt,
						RepairPaintPlasticAmt = item.IsNull.RepairPaintPlasticAmt ? (Currency)0.0 : item.RepairPaintPlasticAmt,
						RepairUnitCount = item.IsNull.RepairUnitCount ? 0 : item.RepairUnitCount,
						SpotPaintCount = item.IsNull.SpotPaintCount ? 0 : item.SpotPaintCount,
						SpotPaintMatAmt = item.IsNull.SpotPaintMatAmt ? (Currency)0.0 : item.SpotPaintMatAmt,
						SundryCostsAmt = item.IsNull.SundryCostsAmt ? (Currency)0.0 : item.SundryCostsAmt,
						SurfaceAmt = item.IsNull.SurfaceAmt ? (Currency)0.0 : item.SurfaceAmt,
						SurfaceAreaCount = item.IsNull.SurfaceAreaCount ? 0 : item.SurfaceAreaCount,
						SurfacePaintMetalAmt = item.IsNull.SurfacePaintMetalAmt ? (Currency)0.0 : item.SurfacePaintMetalAmt,
						SurfacePaintPlasticAmt = item.IsNull.SurfacePaintPlasticAmt ? (Currency)0.0 : item.SurfacePaintPlasticAmt,
						SurfaceUnitCount = item.IsNull.SurfaceUnitCount ? 0 : item.SurfaceUnitCount,
						TotalLabourPaintAmt = item.IsNull.TotalLabourPaintAmt ? (Currency)0.0 : item.TotalLabourPaintAmt,
						TotalPaintAmt = item.IsNull.TotalPaintAmt ? (Currency)0.0 : item.TotalPaintAmt,
						TotalPaintWU = item.IsNull.TotalPaintWU ? 0.0 : item.TotalPaintWU,
						TotalPaintWUFAK = item.IsNull.TotalPaintWUFAK ? 0.0 : item.TotalPaintWUFAK,
						TotalUnits = item.IsNull.TotalUnits ? 0 : item.TotalUnits,
					};
				}
			}

			// Wrapping the single model in an array gives the report a data set with exactly one
			// row even when no paint costs exist.
			IEnumerable<PaintCostsModel> result = new[] { paintCosts }; return result;
		}

		/// <summary>
		/// Flattens the items of every Normal calculation into one list, in calculation order and
		/// then item order. Each row first gets the fields shared by all items. The `as` casts
		/// after it then set the flags and extra fields for work, extra, paint and labour items.
		/// </summary>
		private IEnumerable<CalculationItemModel> CreateCalculationItemModel(ReportsBuilder builder)
		{
			var calculationItemModelList = new List<CalculationItemModel>();

			if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
			{
				var calculation = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

				foreach (var calc in calculation)
				{
					if (calc.CalculationItem == null)
					{
						continue;
					}

					foreach (var item in calc.CalculationItem)
					{
						// DescriptionText goes through ReportBinder.StripWhiteSpace. RepairMethod
						// holds the localised text and RepairMethodName the raw enum name, both
						// empty when the method is null.
						var calculationItemModel = new CalculationItemModel
						{
							Amount = item.IsNull.Amount ? (Currency)0.0 : item.Amount,
							AmountIndicator = item.IsNull.AmountIndicator ? string.Empty : item.AmountIndicator,
							DescriptionText = item.IsNull.DescriptionText ? string.Empty : ReportBinder.StripWhiteSpace(item.DescriptionText),
							GuideNumber = item.IsNull.GuideNumber ? 0 : item.GuideNumber,
							ReferenceSequence = item.IsNull.ReferenceSequence ? 0 : item.ReferenceSequence,
							RepairMethod = item.IsNull.RepairMethod ? string.Empty : ResourceHelperCommon.GetEnumText(item.RepairMethod),
							RepairMethodName = item.IsNull.RepairMethod ? string.Empty : item.RepairMethod.ToString(),
						};

						// Each of the four casts is tested on its own, not as an else-if chain. An
						// item whose runtime type passes more than one cast gets every matching
						// flag, and blocks further down overwrite WUCount and WUIndicator set
						// here.
						var workItem = item as WorkItem;
						if (workItem != null)
						{
							// The work-item fields are copied only when CodeText or WUIndicator
							// has a value. If both are null, IsWorkItem stays false even though
							// the item is a WorkItem, so the layout treats it like a plain item.
							var isNull = workItem.IsNull.CodeText && workItem.IsNull.WUIndicator;

							if (!isNull)
							{
								calculationItemModel.IsWorkItem = true;
								calculationItemModel.CodeText = workItem.IsNull.CodeText ? string.Empty : workItem.CodeText;
								calculationItemModel.WUCount = workItem.IsNull.WUCount ? 0.0 : workItem.WUCount;
								calculationItemModel.WUIndicator = workItem.IsNull.WUIndicator ? string.Empty : workItem.WUIndicator;
							}
						}

						var extraItems = item as Extra;
						if (extraItems != null)
						{
							calculationItemModel.IsExtra = true;
							calculationItemModel.LabourText = extraItems.IsNull.LabourText ? string.Empty : extraItems.LabourText;
						}

						// Paint items carry area, betterment, fixed-rate and material unit data.
						// The paint description becomes empty when the paint reference is null.
						// This block runs after the work-item block and sets WUCount and
						// WUIndicator again from the paint's own fields.
						var paintItems = item as Paint;
						if (paintItems != null)
						{
							calculationItemModel.IsPaint = true;
							calculationItemModel.AreaCount = paintItems.IsNull.AreaCount ? 0 : paintItems.AreaCount;
							calculationItemModel.AreaIndicator = paintItems.IsNull.AreaIndicator ? string.Empty : paintItems.AreaIndicator;
							calculationItemModel.BettermentDeductionPcnt = paintItems.IsNull.BettermentDeductionPcnt ? 0.0 : paintItems.BettermentDeductionPcnt;
							calculationItemModel.FixedRateAmt = paintItems.IsNull.FixedRateAmt ? (Currency)0.0 : paintItems.FixedRateAmt;
							calculationItemModel.FixedRateIndicator = paintItems.IsNull.FixedRateIndicator ? string.Empty : paintItems.FixedRateIndicator;
							calculationItemModel.MaterialUnitsCount = paintItems.IsNull.MaterialUnitsCount ? 0 : paintItems.MaterialUnitsCount;
							calculationItemModel.JalrozoPaint = paintItems.JalrozoPaint == null ? string.Empty : paintItems.JalrozoPaint.Description;
							calculationItemModel.WUCount = paintItems.IsNull.WUCount ? 0.0 : paintItems.WUCount;
							calculationItemModel.WUIndicator = paintItems.IsNull.WUIndicator ? string.Empty : paintItems.WUIndicator;
						}

						// Labour items add only their labour class, 0 when null.
						var labourItem = item as Labour;
						if (labourItem != null)
						{
							calculationItemModel.IsLabour = true;
							calculationItemModel.LabourClass = labourItem.IsNull.LabourClass ? 0 : labourItem.LabourClass;
						}

						calculationItemModelList.Add(calculationItemModel);
					}
				}
			}

			return calculationItemModelList;
		}

		/// <summary>
		/// Returns one RateModel built from DamageEstimate.Rate, or a default model when Rate is
		/// null. Currency rates default to (Currency)0 and percentage or index values to 0.0.
		/// </summary>
		private IEnumerable<RateModel> CreateRateModel(ReportsBuilder builder)
		{
			var rateModel = new RateModel();

			if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Rate != null)
			{
				var rate = builder.CurrentAssessment.DamageEstimate.Rate;

				rateModel = new RateModel
				{
					CorrosionProtection = rate.IsNull.CorrosionProtection ? (Currency)0.0 : rate.CorrosionProtection,
					FixedPricePaintAndMaterials = rate.IsNull.FixedPricePaintAndMaterials ? (Currency)0.0 : rate.FixedPricePaintAndMaterials,
					FixedSundryParts = rate.IsNull.FixedSundryParts ? (Currency)0.0 : rate.FixedSundryParts,
					LabourRate = rate.IsNull.LabourRate ? (Currency)0.0 : rate.LabourRate,
					LabourRate2 = rate.IsNull.LabourRate2 ? (Currency)0.0 : rate.LabourRate2,
					LabourRate3 = rate.IsNull.LabourRate3 ? (Currency)0.0 : rate.LabourRate3,
					LabourRate4 = rate.IsNull.LabourRate4 ? (Currency)0.0 : rate.LabourRate4,
					LabourRate5 = rate.IsNull.LabourRate5 ? (Currency)0.0 : rate.LabourRate5,
					PaintRate = rate.IsNull.PaintRate ? (Currency)0.0 : rate.PaintRate,
					PaintRate2 = rate.IsNull.PaintRate2 ? (Currency)0.0 : rate.PaintRate2,
					AgreedSplDiscount = rate.IsNull.AgreedSplDiscount ? 0.0 : rate.AgreedSplDiscount,
					LabourVATRate = rate.IsNull.LabourVATRate ? 0.0 : rate.LabourVATRate,
					MaterialVATRate = rate.IsNull.MaterialVATRate ? 0.0 : rate.MaterialVATRate,
					OverallDiscountPcnt = rate.IsNull.OverallDiscountPcnt ? 0.0 : rate.OverallDiscountPcnt,
					PaintDiscount = rate.IsNull.PaintDiscount ? 0.0 : rate.PaintDiscount,
					PaintIndex = rate.IsNull.PaintIndex ? 0.0 : rate.PaintIndex,
					PaintMatSplitPcnt = rate.IsNull.PaintMatSplitPcnt ? 0.0 : rate.PaintMatSplitPcnt,
					PaintMatVATRate = rate.IsNull.PaintMatVATRate ? 0.0 : rate.PaintMatVATRate,
					PanMechLabourDiscnt = rate.IsNull.PanMechLabourDiscnt ? 0.0 : rate.PanMechLabourDiscnt,
					PartialPaintDiscount = rate.IsNull.PartialPaintDiscount ? 0.0 : rate.PartialPaintDiscount,
					PartialPaintDiscountGT50 = rate.IsNull.PartialPaintDiscountGT50 ? 0.0 : rate.PartialPaintDiscountGT50,
					PartsDiscountPcnt = rate.IsNull.PartsDiscountPcnt ? 0.0 : rate.PartsDiscountPcnt,
					PearlescentUpliftPcnt = rate.IsNull.PearlescentUpliftPcnt ? 0.0 : rate.PearlescentUpliftPcnt,
					SundryPartsPcnt = rate.IsNull.SundryPartsPcnt ? 0.0 : rate.SundryPartsPcnt,
					TaxRate1 = rate.IsNull.TaxRate1 ? 0.0 : rate.TaxRate1,
					TaxRate2 = rate.IsNull.TaxRate2 ? 0.0 : rate.TaxRate2
				};
			}

			IEnumerable<RateModel> result = new[] { rateModel }; return result;
		}

		/// <summary>
		/// Adds one GeneralCostsModel per Normal calculation that has GeneralCosts. Unlike the
		/// paint costs, this returns every qualifying calculation as its own row, so two Normal
		/// calculations with general costs give two rows.
		/// </summary>
		private IEnumerable<GeneralCostsModel> CreateGeneralCostsModel(ReportsBuilder builder)
		{
			var generalCostModelList = new List<GeneralCostsModel>();

			if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
			{
				var calculation = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

				foreach (var calc in calculation)
				{
					if (calc.GeneralCosts == null)
					{
						continue;
					}

					var item = calc.GeneralCosts;

					// Every amount and percentage follows the same rule: a null field gives zero
					// of its own type, so totals in the layout never meet an empty value.
					generalCostModelList.Add(new GeneralCostsModel
					{
						AdhesiveSealMatAmt = item.IsNull.AdhesiveSealMatAmt ? (Currency)0.0 : item.AdhesiveSealMatAmt,
						BettermentDedPartsAmt = item.IsNull.BettermentDedPartsAmt ? (Currency)0.0 : item.BettermentDedPartsAmt,
						BodyFillerAmt = item.IsNull.BodyFillerAmt ? (Currency)0.0 : item.BodyFillerAmt,
						CorrProtection01Amt = item.IsNull.CorrProtection01Amt ? (Currency)0.0 : item.CorrProtection01Amt,
						CorrProtection02Amt = item.IsNull.CorrProtection02Amt ? (Currency)0.0 : item.CorrProtection02Amt,
						DeductionAdditionalAmt = item.IsNull.DeductionAdditionalAmt ? (Currency)0.0 : item.DeductionAdditionalAmt,
						DeductionCAfterVatAmt = item.IsNull.DeductionCAfterVatAmt ? (Currency)0.0 : item.DeductionCAfterVatAmt,
						DeductionCAfterVatPcnt = item.IsNull.DeductionCAfterVatPcnt ? 0.0 : item.DeductionCAfterVatPcnt,
						DeductionCBeforeVatAmt = item.IsNull.DeductionCBeforeVatAmt ? (Currency)0.0 : item.DeductionCBeforeVatAmt,
						DeductionCBeforeVatPcnt = item.IsNull.DeductionCBeforeVatPcnt ? 0.0 : item.DeductionCBeforeVatPcnt,
						DeductionRepairCostPC = item.IsNull.DeductionRepairCostPC ? (Currency)0.0 : item.DeductionRepairCostPC,
						DeductionReusePartsAmt = item.IsNull.DeductionReusePartsAmt ? (Currency)0.0 : item.DeductionReusePartsAmt,
						DepFiberglassAmt = item.IsNull.DepFiberglassAmt ? (Currency)0.0 : item.DepFiberglassAmt,
						DepGlassAmt = item.IsNull.DepGlassAmt ? (Currency)0.0 : item.DepGlassAmt,
						DepMetalAmt = item.IsNull.DepMetalAmt ? (Currency)0.0 : item.DepMetalAmt,
						DepOtherAmt = item.IsNull.DepOtherAmt ? (Currency)0.0 : item.DepOtherAmt,
						DepPlasticAmt = item.IsNull.DepPlasticAmt ? (Currency)0.0 : item.DepPlasticAmt,
						DiscountPrePaidAmt = item.IsNull.DiscountPrePaidAmt ? (Currency)0.0 : item.DiscountPrePaidAmt,
						DiscountPrePaidPcnt = item.IsNull.DiscountPrePaidPcnt ? 0.0 : item.DiscountPrePaidPcnt,
						DiscountSoonPaidAmt = item.IsNull.DiscountSoonPaidAmt ? (Currency)0.0 : item.DiscountSoonPaidAmt,
						DiscountSoonPaidPcnt = item.IsNull.DiscountSoonPaidPcnt ? 0.0 : item.DiscountSoonPaidPcnt,
						EmergencyRprAmt = item.IsNull.EmergencyRprAmt ? (Currency)0.0 : item.EmergencyRprAmt,
						FixedLabourPanMechAmt = item.IsNull.FixedLabourPanMechAmt ? (Currency)0.0 : item.FixedLabourPanMechAmt,
						FixedNonStdItemsAmt = item.IsNull.FixedNonStdItemsAmt ? (Currency)0.0 : item.FixedNonStdItemsAmt,
						HollowCavityLabour = item.IsNull.HollowCavityLabour ? (Currency)0.0 : item.HollowCavityLabour,
						HollowCavSealMatAmt = item.IsNull.HollowCavSealMatAmt ? (Currency)0.0 : item.HollowCavSealMatAmt,
						IntermediateRepairCostsExVat = item.IsNull.IntermediateRepairCostsExVat ? (Currency)0.0 : item.IntermediateRepairCostsExVat,
						IREMaterial = item.IsNull.IREMaterial ? (Currency)0.0 : item.IREMaterial,
						LabourAmt2 = item.IsNull.LabourAmt2 ? (Currency)0.0 : item.LabourAmt2,
						LabourAmt3 = item.IsNull.LabourAmt3 ? (Currency)0.0 : item.LabourAmt3,
						LabourAmt4 = item.IsNull.LabourAmt4 ? (Currency)0.0 : item.LabourAmt4,
						LabourAmt5 = item.IsNull.LabourAmt5 ? (Currency)0.0 : item.LabourAmt5,
						LabourPanelMechAmt = item.IsNull.LabourPanelMechAmt ? (Currency)0.0 : item.LabourPanelMechAmt,
						LbrAmtDecrease = item.IsNull.LbrAmtDecrease ? (Currency)0.0 : item.LbrAmtDecrease,
						LbrAmtIncrease = item.IsNull.LbrAmtIncrease ? (Currency)0.0 : item.LbrAmtIncrease,
						LbrDeductReUsePrts = item.IsNull.LbrDeductReUsePrts ? (Currency)0.0 : item.LbrDeductReUsePrts,
						MeasuringAmt = item.IsNull.MeasuringAmt ? (Currency)0.0 : item.MeasuringAmt,
						OverAllDiscountAmt = item.IsNull.OverAllDiscountAmt ? (Currency)0.0 : item.OverAllDiscountAmt,
						PanMechLabourDiscntAmount = item.IsNull.PanMechLabourDiscntAmount ? (Currency)0.0 : item.PanMechLabourDiscntAmount,
						PartsAmt = item.IsNull.PartsAmt ? (Currency)0.0 : item.PartsAmt,
						PartsAmtCalmeZa = item.IsNull.PartsAmtCalmeZa ? (Currency)0.0 : item.PartsAmtCalmeZa,
						PartsAmtBInpart = item.IsNull.PartsAmtBInpart ? (Currency)0.0 : item.PartsAmtBInpart,
						PartsAmtInpart = item.IsNull.PartsAmtInpart ? (Currency)0.0 : item.PartsAmtInpart,
						PartsAmtOther = item.IsNull.PartsAmtOther ? (Currency)0.0 : item.PartsAmtOther,
						PartsSaving = item.IsNull.PartsSaving ? (Currency)0.0 : item.PartsSaving,
						PnlLabourCESSTaxAmt = item.IsNull.PnlLabourCESSTaxAmt ? (Currency)0.0 : item.PnlLabourCESSTaxAmt,
						PnlLabourServiceTaxAmt = item.IsNull.PnlLabourServiceTaxAmt ? (Currency)0.0 : item.PnlLabourServiceTaxAmt,
						PolishingAmt = item.IsNull.PolishingAmt ? (Currency)0.0 : item.PolishingAmt,
						RailageAmt = item.IsNull.RailageAmt ? (Currency)0.0 : item.RailageAmt,
						RepairCostAmt = item.IsNull.RepairCostAmt ? (Currency)0.0 : item.RepairCostAmt,
						RepairCostIncVatBefDed = item.IsNull.RepairCostIncVatBefDed ? (Currency)0.0 : item.RepairCostIncVatBefDed,
						RustProofingAmt = item.IsNull.RustProofingAmt ? (Currency)0.0 : item.RustProofingAmt,
						SalvageLabour = item.IsNull.SalvageLabour ? (Currency)0.0 : item.SalvageLabour,
						SalvagePartsAmt = item.IsNull.SalvagePartsAmt ? (Currency)0.0 : item.SalvagePartsAmt,
						Savings = item.IsNull.Savings ? (Currency)0.0 : item.Savings,
						SpecialLabour = item.IsNull.SpecialLabour ? (Currency)0.0 : item.SpecialLabour,
						SubjectToCheckAmt = item.IsNull.SubjectToCheckAmt ? (Currency)0.0 : item.SubjectToCheckAmt,
						SundryPartsAmt = item.IsNull.SundryPartsAmt ? (Currency)0.0 : item.SundryPartsAmt,
						SundryPartsPcnt = item.IsNull.SundryPartsPcnt ? 0.0 : item.SundryPartsPcnt,
						SupplementaryWorkAmt = item.IsNull.SupplementaryWorkAmt ? (Currency)0.0 : item.SupplementaryWorkAmt,
						TotalAdditionalAmt = item.IsNull.TotalAdditionalAmt ? (Currency)0.0 : item.TotalAdditionalAmt,
						TotalAdditionalAmtIncCP = item.IsNull.TotalAdditionalAmtIncCP ? (Currency)0.0 : item.TotalAdditionalAmtIncCP,
						TotalDeductionAmt = item.IsNull.TotalDeductionAmt ? (Currency)0.0 : item.TotalDeductionAmt,
						TotalExtrasAmt = item.IsNull.TotalExtrasAmt ? (Currency)0.0 : item.TotalExtrasAmt,
						TotalLabourAmt = item.IsNull.TotalLabourAmt ? (Currency)0.0 : item.TotalLabourAmt,
						TotalLabourAmtExCP = item.IsNull.TotalLabourAmtExCP ? (Currency)0.0 : item.TotalLabourAmtExCP,
						TotalPaintMaterialAmt = item.IsNull.TotalPaintMaterialAmt ? (Currency)0.0 : item.TotalPaintMaterialAmt,
						TotalPartsAmt = item.IsNull.TotalPartsAmt ? (Currency)0.0 : item.TotalPartsAmt,
						TotalWUClass1FAK = item.IsNull.TotalWUClass1FAK ? 0.0 : item.TotalWUClass1FAK,
						TotalWUFAK = item.IsNull.TotalWUFAK ? 0.0 : item.TotalWUFAK,
						TotUBHollowCavAmt = item.IsNull.TotUBHollowCavAmt ? (Currency)0.0 : item.TotUBHollowCavAmt,
						TransportCost = item.IsNull.TransportCost ? (Currency)0.0 : item.TransportCost,
						UpholsteryAmt = item.IsNull.UpholsteryAmt ? (Currency)0.0 : item.UpholsteryAmt,
						VatAmtBefDed = item.IsNull.VatAmtBefDed ? (Currency)0.0 : item.VatAmtBefDed,
						VisualAlignmentAmt = item.IsNull.VisualAlignmentAmt ? (Currency)0.0 : item.VisualAlignmentAmt,
						WasteCollectionPaintMat = item.IsNull.WasteCollectionPaintMat ? (Currency)0.0 : item.WasteCollectionPaintMat,
						WasteCollectionPctPaintMat = item.IsNull.WasteCollectionPctPaintMat ? 0.0 : item.WasteCollectionPctPaintMat,
						WasteCollectionPctSpareParts = item.IsNull.WasteCollectionPctSpareParts ? 0.0 : item.WasteCollectionPctSpareParts,
						WasteCollectionSpareParts = item.IsNull.WasteCollectionSpareParts ? (Currency)0.0 : item.WasteCollectionSpareParts,
						WasteCollectionTotalAmt = item.IsNull.WasteCollectionTotalAmt ? (Currency)0.0 : item.WasteCollectionTotalAmt
					});
				}
			}

			return generalCostModelList;
		}

		/// <summary>
		/// Flattens the block codes of every Normal calculation into one list. IsActive is true
		/// only when the flag is set and not null.
		/// </summary>
		private IEnumerable<BlockCodeModel> CreateBlockCodeModel(ReportsBuilder builder)
		{
			var blockCodeModels = new List<BlockCodeModel>();

			if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
			{
				var calculation = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

				foreach (var calc in calculation)
				{
					// IDBlockCode is enumerated without a null check, unlike ModelOption and
					// CalculationItem elsewhere, so each Normal calculation must have a block code
					// collection here.
					foreach (var item in calc.IDBlockCode)
					{
						// Description and ReportSection come from the entity's Attributes by name.
						// The ?? only covers a null Text, so both attribute keys must exist on
						// every block code.
						blockCodeModels.Add(new BlockCodeModel
						{
							Amount = item.IsNull.Amount ? (Currency)0.0 : item.Amount,
							BlockCode = item.IsNull.BlockCode ? 0 : item.BlockCode,
							IsActive = !item.IsNull.IsActive && item.IsActive,
							Value = item.IsNull.Value ? 0.0 : item.Value,
							ValueType = item.IsNull.ValueType ? string.Empty : item.ValueType,
							Description = item.Attributes["Description"].Text ?? string.Empty,
							ReportSection = item.Attributes["ReportSection"].Text ?? string.Empty
						});
					}
				}
			}

			IEnumerable<BlockCodeModel> result = blockCodeModels; return result;
		}

		/// <summary>
		/// Builds one row per part that is a ValidPart, across all Normal calculations in order.
		/// This list also feeds the unpriced part count in Bind.
		/// </summary>
		private IEnumerable<ValidPartModel> CreateValidPartModel(ReportsBuilder builder)
		{
			var validPartModelList = new List<ValidPartModel>();

			if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
			{
				var calculation = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

				foreach (var calc in calculation)
				{
					foreach (var item in calc.Part)
					{
						// Parts of any other type are skipped, so they appear neither as rows nor
						// in NumUnpricedParts.
						var validPart = item as ValidPart;
						if (validPart == null)
						{
							continue;
						}

						// ErrorCode is always set to an empty string, whatever the part holds.
						// Boolean flags are true only when set and not null. MaterialType,
						// PartType and RepairMethod hold localised enum text.
						validPartModelList.Add(new ValidPartModel
						{
							Amount = validPart.IsNull.Amount ? (Currency)0.0 : validPart.Amount,
							AmountBINP = validPart.IsNull.AmountBINP ? (Currency)0.0 : validPart.AmountBINP,
							AmountIndicator = validPart.IsNull.AmountIndicator ? string.Empty : validPart.AmountIndicator,
							AmountInpart = validPart.IsNull.AmountInpart ? (Currency)0.0 : validPart.AmountInpart,
							BettermentDeductionPcnt = validPart.IsNull.BettermentDeductionPcnt ? 0 : validPart.BettermentDeductionPcnt,
							ChangeAmount = validPart.IsNull.ChangeAmount ? (Currency)0.0 : validPart.ChangeAmount,
							DescriptionText = validPart.IsNull.DescriptionText ? string.Empty : validPart.DescriptionText,
							ErrorCode = string.Empty,
							FamilySGN = validPart.IsNull.FamilySGN ? string.Empty : validPart.FamilySGN,
							GroupSGN = validPart.IsNull.GroupSGN ? string.Empty : validPart.GroupSGN,
							GuideNumber = validPart.IsNull.GuideNumber ? 0 : validPart.GuideNumber,
							InpartDiscount = validPart.IsNull.InpartDiscount ? (Currency)0.0 : validPart.InpartDiscount,
							InpartGuidNumber = validPart.IsNull.InpartGuidNumber ? string.Empty : validPart.InpartGuidNumber,
							InpartStatus = validPart.IsNull.InpartStatus ? 0 : validPart.InpartStatus,
							InpartStatusDsc = validPart.IsNull.InpartStatusDsc ? string.Empty : validPart.InpartStatusDsc,
							IsCalmeZa = !validPart.IsNull.IsCalmeZa && validPart.IsCalmeZa,
							IsInpart = !validPart.IsNull.IsInpart && validPart.IsInpart,
							MaterialType = validPart.IsNull.MaterialType ? string.Empty : ResourceHelperCommon.GetEnumText(validPart.MaterialType),
							OemAmt = validPart.IsNull.OemAmt ? (Currency)0.0 : validPart.OemAmt,
							PartNumber = validPart.IsNull.PartNumber ? string.Empty : validPart.PartNumber,
							PartType = validPart.IsNull.PartType ? string.Empty : ResourceHelperCommon.GetEnumText(validPart.PartType),
							PartVoucherPaid = !validPart.IsNull.PartVoucherPaid && validPart.PartVoucherPaid,
							PosIdSGN = validPart.IsNull.PosIdSGN ? string.Empty : validPart.PosIdSGN,
							PublicPrice = validPart.IsNull.PublicPrice ? (Currency)0.0 : validPart.PublicPrice,
							Reference = validPart.IsNull.Reference ? string.Empty : validPart.Reference,
							ReferenceSequence = validPart.IsNull.ReferenceSequence ? 0 : validPart.ReferenceSequence,
							RepairMethod = validPart.IsNull.RepairMethod ? string.Empty : ResourceHelperCommon.GetEnumText(validPart.RepairMethod),
							ReturnedPart = validPart.IsNull.ReturnedPart ? string.Empty : validPart.ReturnedPart,
							SendDateToInpart = validPart.IsNull.SendDateToInpart ? null as DateTime? : validPart.SendDateToInpart,
							TextNumSGN = validPart.IsNull.TextNumSGN ? string.Empty : validPart.TextNumSGN,
							VariantSGN = validPart.IsNull.VariantSGN ? string.Empty : validPart.VariantSGN,
						});
					}
				}
			}

			IEnumerable<ValidPartModel> result = validPartModelList; return result;
		}

		/// <summary>
		/// One row per impact direction on the vehicle, with source and destination as localised
		/// enum text, or empty when null. No vehicle or no direction list gives an empty list.
		/// </summary>
		private IEnumerable<ImpactDirectionModel> CreateImpactDirectionModel(ReportsBuilder builder)
		{
			var impactDirections = new List<ImpactDirectionModel>();
			if (builder.CurrentAssessment.Vehicle != null && builder.CurrentAssessment.Vehicle.ImpactDirection != null)
			{
				foreach (var item in builder.CurrentAssessment.Vehicle.ImpactDirection)
				{
					impactDirections.Add(new ImpactDirectionModel
					{
						Source = item.IsNull.Source ? "" : ResourceHelperCommon.GetEnumText(item.Source),
						Destination = item.IsNull.Destination ? "" : ResourceHelperCommon.GetEnumText(item.Destination)
					});
				}
			}
			return impactDirections;
		}

		/// <summary>
		/// Maps each impact area to a fixed Spanish label and adds a row only for the six areas the
		/// switch names. Any other area value is dropped and not shown as an empty row, so the
		/// report lists only these kinds of areas.
		/// </summary>
		private IEnumerable<ImpactAreaModel> CreateImpactAreaModel(ReportsBuilder builder)
		{
			var impactAreaModels = new List<ImpactAreaModel>();
			if (builder.CurrentAssessment.Vehicle != null && builder.CurrentAssessment.Vehicle.ImpactArea != null)
			{
				foreach (var item in builder.CurrentAssessment.Vehicle.ImpactArea)
				{
					string area;
					switch (item.Area)
					{
						case ImpactAreaEnum.O_NoDamage: area = "Sin Daños"; break;
						case ImpactAreaEnum.J_All: area = "Todo"; break;
						case ImpactAreaEnum.K_Mechanical: area = "Mecánica"; break;
						case ImpactAreaEnum.L_Underbody: area = "Estructura"; break;
						case ImpactAreaEnum.M_Interior: area = "Interior"; break;
						case ImpactAreaEnum.N_Glass: area = "Cristal"; break;
						default: area = ""; break;
					}
					if (area != "")
						impactAreaModels.Add(new ImpactAreaModel
						{
							Area = area
						});
				}
			}
			return impactAreaModels;
		}

		/// <summary>
		/// Collects the model options of every Normal calculation in order, skipping calculations
		/// whose ModelOption is null. CreateVehicleModel instead reads only Calculation[0] for its
		/// marked codes, without the Normal filter.
		/// </summary>
		private IEnumerable<ModelOptionModel> CreateModelOptionModel(ReportsBuilder builder)
		{
			var modelOptionModels = new List<ModelOptionModel>();

			if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
			{
				var calculation = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

				foreach (var calc in calculation)
				{
					if (calc.ModelOption == null)
					{
						continue;
					}

					foreach (var item in calc.ModelOption)
					{
						modelOptionModels.Add(new ModelOptionModel
						{
							Code = item.IsNull.Code ? string.Empty : item.Code,
							Ind = item.IsNull.Ind ? string.Empty : item.Ind,
							Text = item.IsNull.Text ? string.Empty : item.Text,
						});
					}
				}
			}

			return modelOptionModels;
		}

		/// <summary>
		/// One CalculationModel per Normal calculation, each field defaulted when null. Dates stay
		/// null so the layout can leave them blank. PaintTypeText is trimmed and the other texts
		/// are copied as they are.
		/// </summary>
		private IEnumerable<CalculationModel> CreateCalculationModel(ReportsBuilder builder)
		{
			var calculationModel = new List<CalculationModel>();

			if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null)
			{
				var calculation = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

				foreach (var calc in calculation)
				{
					calculationModel.Add(new CalculationModel
					{
						CalculationDate = calc.IsNull.CalculationDate ? null as DateTime? : calc.CalculationDate,
						PartPriceDate = calc.IsNull.PartPriceDate ? null as DateTime? : calc.PartPriceDate,
						ClassRelease = calc.IsNull.ClassRelease ? 0.0 : calc.ClassRelease,
						DepVATAmount = calc.IsNull.DepVATAmount ? (Currency)0.0 : calc.DepVATAmount,
						ExcessAmt = calc.IsNull.ExcessAmt ? (Currency)0.0 : calc.ExcessAmt,
						GrandTotalAfterExcessAmt = calc.IsNull.GrandTotalAfterExcessAmt ? (Currency)0.0 : calc.GrandTotalAfterExcessAmt,
						GrandTotalExcludingVAT = calc.IsNull.GrandTotalExcludingVAT ? (Currency)0.0 : calc.GrandTotalExcludingVAT,
						GrandTotalIncludingVAT = calc.IsNull.GrandTotalIncludingVAT ? (Currency)0.0 : calc.GrandTotalIncludingVAT,
						LabourClass1WU = calc.IsNull.LabourClass1WU ? 0.0 : calc.LabourClass1WU,
						LabourClass2WU = calc.IsNull.LabourClass2WU ? 0.0 : calc.LabourClass2WU,
						LabourClass3WU = calc.IsNull.LabourClass3WU ? 0.0 : calc.LabourClass3WU,
						LabourClass4WU = calc.IsNull.LabourClass4WU ? 0.0 : calc.LabourClass4WU,
						LabourClass5WU = calc.IsNull.LabourClass5WU ? 0.0 : calc.LabourClass5WU,
						LabourVATAmount = calc.IsNull.LabourVATAmount ? (Currency)0.0 : calc.LabourVATAmount,
						LabourVATPcnt = calc.IsNull.LabourVATPcnt ? 0.0 : calc.LabourVATPcnt,
						MaterialVATAmount = calc.IsNull.MaterialVATAmount ? (Currency)0.0 : calc.MaterialVATAmount,
						MaterialVATPcnt = calc.IsNull.MaterialVATPcnt ? 0.0 : calc.MaterialVATPcnt,
						PCAdditionalMaterial = calc.IsNull.PCAdditionalMaterial ? (Currency)0.0 : calc.PCAdditionalMaterial,
						PCGrandTotalIncVAT = calc.IsNull.PCGrandTotalIncVAT ? (Currency)0.0 : calc.PCGrandTotalIncVAT,
						PCInsuredLiability = calc.IsNull.PCInsuredLiability ? (Currency)0.0 : calc.PCInsuredLiability,
						PCInsurersLiability = calc.IsNull.PCInsurersLiability ? (Currency)0.0 : calc.PCInsurersLiability,
						PCLabourOverDisc = calc.IsNull.PCLabourOverDisc ? (Currency)0.0 : calc.PCLabourOverDisc,
						PCMaterialOverDisc = calc.IsNull.PCMaterialOverDisc ? (Currency)0.0 : calc.PCMaterialOverDisc,
						PCPaintMatOverDisc = calc.IsNull.PCPaintMatOverDisc ? (Currency)0.0 : calc.PCPaintMatOverDisc,
						PCTotalDepreciation = calc.IsNull.PCTotalDepreciation ? (Currency)0.0 : calc.PCTotalDepreciation,
						PCTotalLabIncVATDisc = calc.IsNull.PCTotalLabIncVATDisc ? (Currency)0.0 : calc.PCTotalLabIncVATDisc,
						PCTotalLabPostDisc = calc.IsNull.PCTotalLabPostDisc ? (Currency)0.0 : calc.PCTotalLabPostDisc,
						PCTotalLabour = calc.IsNull.PCTotalLabour ? (Currency)0.0 : calc.PCTotalLabour,
						PCTotalMatIncVATDisc = calc.IsNull.PCTotalMatIncVATDisc ? (Currency)0.0 : calc.PCTotalMatIncVATDisc,
						PCTotalMatPostDisc = calc.IsNull.PCTotalMatPostDisc ? (Currency)0.0 : calc.PCTotalMatPostDisc,
						PCTotalMaterial = calc.IsNull.PCTotalMaterial ? (Currency)0.0 : calc.PCTotalMaterial,
						PCTotalPaintLabour = calc.IsNull.PCTotalPaintLabour ? (Currency)0.0 : calc.PCTotalPaintLabour,
						PCTotalPaintMat = calc.IsNull.PCTotalPaintMat ? (Currency)0.0 : calc.PCTotalPaintMat,
						PCTotalPaintMatIncVATDisc = calc.IsNull.PCTotalPaintMatIncVATDisc ? (Currency)0.0 : calc.PCTotalPaintMatIncVATDisc,
						PCTotalPaintMatPostDisc = calc.IsNull.PCTotalPaintMatPostDisc ? (Currency)0.0 : calc.PCTotalPaintMatPostDisc,
						PaintMatVATAmount = calc.IsNull.PaintMatVATAmount ? (Currency)0.0 : calc.PaintMatVATAmount,
						PaintMatVATPcnt = calc.IsNull.PaintMatVATPcnt ? 0.0 : calc.PaintMatVATPcnt,
						PartsVATAmt = calc.IsNull.PartsVATAmt ? (Currency)0.0 : calc.PartsVATAmt,
						SubTotalLabourAmt = calc.IsNull.SubTotalLabourAmt ? (Currency)0.0 : calc.SubTotalLabourAmt,
						VATAmt = calc.IsNull.VATAmt ? (Currency)0.0 : calc.VATAmt,
						VATPcnt = calc.IsNull.VATPcnt ? 0.0 : calc.VATPcnt,
						CalcVersion = calc.IsNull.CalcVersion ? 0 : calc.CalcVersion,
						CorrProtection01WU = calc.IsNull.CorrProtection01WU ? 0 : calc.CorrProtection01WU,
						CorrProtection02WU = calc.IsNull.CorrProtection02WU ? 0 : calc.CorrProtection02WU,
						ErrorCode = calc.IsNull.ErrorCode ? 0 : calc.ErrorCode,
						NonPaintTimeBasis = calc.IsNull.NonPaintTimeBasis ? 0 : calc.NonPaintTimeBasis,
						PaintTimeBasis = calc.IsNull.PaintTimeBasis ? 0 : calc.PaintTimeBasis,
						VisualAlignmentWU = calc.IsNull.VisualAlignmentWU ? 0 : calc.VisualAlignmentWU,
						CalculationType = calc.IsNull.CalculationType ? string.Empty : ResourceHelperCommon.GetEnumText(calc.CalculationType),
						EngineTypeText = calc.IsNull.EngineTypeText ? string.Empty : calc.EngineTypeText,
						ErrorOptionCode = calc.IsNull.ErrorOptionCode ? string.Empty : calc.ErrorOptionCode,
						ManufacturerText = calc.IsNull.ManufacturerText ? string.Empty : calc.ManufacturerText,
						ModelText = calc.IsNull.ModelText ? string.Empty : calc.ModelText,
						PaintTypeText = calc.IsNull.PaintTypeText ? string.Empty : calc.PaintTypeText.Trim(),
						SubModelText = calc.IsNull.SubModelText ? string.Empty : calc.SubModelText,
						TPSVersion = calc.IsNull.TPSVersion ? string.Empty : calc.TPSVersion,
						TTSVersion = calc.IsNull.TTSVersion ? string.Empty : calc.TTSVersion,
						TyreSizeText = calc.IsNull.TyreSizeText ? string.Empty : calc.TyreSizeText
					});
				}
			}

			IEnumerable<CalculationModel> result = calculationModel; return result;
		}

		/// <summary>
		/// Builds one row per vehicle check, with a numeric type code, an optional description, a
		/// lookup value and that value's display text. Bind calls this four times and filters each
		/// result by check type.
		/// </summary>
		private IEnumerable<VehicleCheckModel> CreateVehicleCheckModel(ReportsBuilder builder)
		{
			var vehicleCheckModelList = new List<VehicleCheckModel>();

			if (builder.CurrentAssessment.Vehicle != null && builder.CurrentAssessment.Vehicle.VehicleCheck != null)
			{
				foreach (var item in builder.CurrentAssessment.Vehicle.VehicleCheck)
				{
					// -1 marks a null check type. It is stored in VCTypeInt, and it also skips the
					// lookup-value translation below, because only codes of zero or more are
					// switched on.
					var codeTypeInt = item.IsNull.VCType ? -1 : (int)item.VCType;
					string description = null;
					int value = 0;
					string valueEx = null;

					// GetType() equality matches only the exact VC_Lookup type, not types derived
					// from it. Value is read only for lookups and stays 0 for all other checks.
					if (item.GetType() == typeof(VC_Lookup))
					{
						value = ((VC_Lookup)item).Value;

						if (codeTypeInt >= 0)
						{
							// The two damage condition types translate known values into fixed
							// Spanish texts. A value outside the listed cases, such as 10 for
							// condition 01 or 0 for condition 02, leaves valueEx null.
							switch ((VehicleCheckEnum)codeTypeInt)
							{
								case VehicleCheckEnum.StdDamageCondition01:
									{
										switch (value)
										{
											case 0: valueEx = "Completo y Devuelto"; break;
											case 1: valueEx = "Móvil"; break;
											case 2: valueEx = "Desmantelado"; break;
											case 3: valueEx = "Parcialmente Reparado"; break;
											case 4: valueEx = "Reparado"; break;
											case 5: valueEx = "No apropiado para conducir"; break;
											case 6: valueEx = "Propio para conducir"; break;
											case 7: valueEx = "Daño por Fuego"; break;
											case 8: valueEx = "Daño por Robo"; break;
											case 9: valueEx = "Vandalizado"; break;
										}
									}
									break;

								case VehicleCheckEnum.StdDamageCondition02:
									{
										switch (value)
										{
											case 1: valueEx = "Muy Bueno"; break;
											case 2: valueEx = "Bueno"; break;
											case 3: valueEx = "Regular"; break;
											case 4: valueEx = "Malo"; break;
											case 5: valueEx = "No Respetar Señalamientos"; break;
										}
									}
									break;

								// Severity values are cast to DamageSeverityEnum and shown as its
								// localised text. Other check types keep valueEx null.
								case VehicleCheckEnum.StdDamageSeverity:
									{
										valueEx = ResourceHelperCommon.GetEnumText((DamageSeverityEnum)value);
									}
									break;
							}
						}
					}

					// Only checks of exactly type VC_StringDesc supply a description. Every other
					// check leaves Description null, not empty.
					if (item.GetType() == typeof(VC_StringDesc))
					{
						description = ((VC_StringDesc)item).Description;
					}

					var vehicleCheckModel = new VehicleCheckModel
					{
						Name = item.IsNull.Name ? string.Empty : item.Name,
						Note = item.IsNull.Note ? string.Empty : item.Note,
						Required = !item.IsNull.Required && item.Required,
						VCType = item.IsNull.VCType ? string.Empty : ResourceHelperCommon.GetEnumText(item.VCType),
						VCTypeInt = codeTypeInt,
						Description = description,
						Value = value,
						ValueEx = valueEx,
					};

					vehicleCheckModelList.Add(vehicleCheckModel);
				}
			}

			IEnumerable<VehicleCheckModel> result = vehicleCheckModelList; return result;
		}

		/// <summary>
		/// Returns one VehicleModel, default-constructed when the assessment has no vehicle. Fuel
		/// and gearbox names come from fixed Spanish labels. Odometer status and other enums use
		/// localised enum text. The option code fields combine estimate data with AssessmentHelper
		/// output.
		/// </summary>
		private IEnumerable<VehicleModel> CreateVehicleModel(ReportsBuilder builder)
		{
			var vehicleModel = new VehicleModel();

			if (builder.CurrentAssessment.Vehicle != null)
			{
				var vehicle = builder.CurrentAssessment.Vehicle;

				string fuelTypeName;
				// A null fuel type is switched as the enum's zero value, so it produces whichever
				// label matches zero, or the empty default if none does. An unlisted fuel value
				// also gives an empty string.
				switch (vehicle.IsNull.FuelType ? 0 : vehicle.FuelType)
				{
					case FuelEnum.Petrol: fuelTypeName = "Gasolina"; break;
					case FuelEnum.Diesel: fuelTypeName = "Diesel"; break;
					case FuelEnum.Electric: fuelTypeName = "Eléctrico"; break;
					case FuelEnum.Hybrid: fuelTypeName = "Híbrido"; break;
					case FuelEnum.Gas: fuelTypeName = "Gas"; break;
					case FuelEnum.DualFuel: fuelTypeName = "Combustible Dual"; break;
					case FuelEnum.NA: fuelTypeName = "No Disponible"; break;
					default: fuelTypeName = string.Empty; break;
				}

				string gearBoxName;

				// The gearbox uses the same zero fallback. Only Automatic and Manual get labels,
				// and any other value gives an empty string.
				switch (vehicle.IsNull.GearBox ? 0 : vehicle.GearBox)
				{
					case VehicleGearBoxEnum.Automatic: gearBoxName = "Automático"; break;
					case VehicleGearBoxEnum.Manual: gearBoxName = "Manual"; break;
					default: gearBoxName = string.Empty; break;
				}

				string odometerStatusName = vehicle.IsNull.OdometerStatus ? string.Empty : ResourceHelperCommon.GetEnumText(vehicle.OdometerStatus);
				// Joins the codes of the first calculation's model options with single spaces, for
				// example codes "A1" and "B2" give "A1 B2". The result is null when the estimate,
				// its calculation list or that list's first ModelOption is missing, or when the
				// list is empty.
				string markedOptionCodes = builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Calculation != null && builder.CurrentAssessment.DamageEstimate.Calculation.Count > 0 && builder.CurrentAssessment.DamageEstimate.Calculation[0].ModelOption != null ? string.Join(" ", builder.CurrentAssessment.DamageEstimate.Calculation[0].ModelOption.Select(x => x.Code).ToList()) : null;
				// AssessmentHelper returns a collection whose items are read through reflection
				// below. Each item must expose an int property named Col and a property named
				// Text.
				var assesssment = builder.CurrentAssessment == null ? null : Garvidor.Enterprise.Common.WebReports.Utils.AssessmentHelper.AddNonMarkedOptionCodesInReportText(SessionId, builder.CurrentAssessment);
				string vinSearchTypeName = builder.CurrentAssessment.IsNull.VinSearchType ? null : builder.CurrentAssessment.VinSearchType.ToString();

				// Odometer is built by a chain of checks. TBA set, a null odometer, or a null
				// isMiles each give the fixed unknown text. Otherwise the reading gets a miles or
				// kilometre suffix, so 45000 with isMiles false becomes "45000 Km". The three
				// NonMarkedOptionCodes fields group the helper's items by Col 1, 2 and 3 and join
				// their Text values with newlines. Items in other columns are ignored.
				vehicleModel = new VehicleModel
				{
					FuelType = fuelTypeName,
					GearBox = gearBoxName,
					OdometerStatus = odometerStatusName,

					AccessoriesValueAmt = vehicle.IsNull.AccessoriesValueAmt ? (Currency)0.0 : vehicle.AccessoriesValueAmt,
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
					DateOfCarTax = vehicle.IsNull.DateOfCarTax ? null as DateTime? : vehicle.DateOfCarTax,
					DateOfMOT = vehicle.IsNull.DateOfMOT ? null as DateTime? : vehicle.DateOfMOT,
					DateOfSale = vehicle.IsNull.DateOfSale ? null as DateTime? : vehicle.DateOfSale,
					EngineCC = vehicle.IsNull.EngineCC ? 0 : vehicle.EngineCC,
					EngineDesc = vehicle.IsNull.EngineDesc ? string.Empty : vehicle.EngineDesc,
					EngineNumber = vehicle.IsNull.EngineNumber ? string.Empty : vehicle.EngineNumber,
					EngineOutput = vehicle.IsNull.EngineOutput ? 0 : vehicle.EngineOutput,
					EngineOutputUnit = vehicle.IsNull.EngineOutputUnit ? string.Empty : ResourceHelperCommon.GetEnumText(vehicle.EngineOutputUnit),
					FullServiceHistoryAvail = !vehicle.IsNull.FullServiceHistoryAvail && vehicle.FullServiceHistoryAvail,
					ICEValueAmt = vehicle.IsNull.ICEValueAmt ? (Currency)0.0 : vehicle.ICEValueAmt,
					KeysAvailable = !vehicle.IsNull.KeysAvailable && vehicle.KeysAvailable,
					MonthManufacture = vehicle.IsNull.MonthManufacture ? 0 : vehicle.MonthManufacture,
					MonthReg = vehicle.IsNull.MonthReg ? 0 : vehicle.MonthReg,
					NumAxles = vehicle.IsNull.NumAxles ? 0 : vehicle.NumAxles,
					OdometerTBA = !vehicle.IsNull.OdometerTBA && vehicle.OdometerTBA,
					Odometer = !vehicle.IsNull.OdometerTBA && vehicle.OdometerTBA ? "Desconocido" : vehicle.IsNull.Odometer ? "Desconocido" : vehicle.IsNull.isMiles ? "Desconocido" : vehicle.isMiles ? vehicle.Odometer + " Millas" : vehicle.Odometer + " Km",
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
					NonMarkedOptionCodes1 = string.Join(Environment.NewLine, assesssment.Where(x => (int)x.GetType().GetProperty("Col").GetValue(x, null) == 1).ToList()
						.Select(y => y.GetType().GetProperty("Text").GetValue(y, null).ToString()).ToArray()),
					NonMarkedOptionCodes2 = string.Join(Environment.NewLine, assesssment.Where(x => (int)x.GetType().GetProperty("Col").GetValue(x, null) == 2).ToList()
						.Select(y => y.GetType().GetProperty("Text").GetValue(y, null).ToString()).ToArray()),
					NonMarkedOptionCodes3 = string.Join(Environment.NewLine, assesssment.Where(x => (int)x.GetType().GetProperty("Col").GetValue(x, null) == 3).ToList()
						.Select(y => y.GetType().GetProperty("Text").GetValue(y, null).ToString()).ToArray()),
					VinSearchType = vinSearchTypeName,
					VINTBA = !vehicle.IsNull.VINTBA && vehicle.VINTBA,
					VehicleRegistrationDate = vehicle.IsNull.VehicleRegistrationDate ? null as DateTime? : vehicle.VehicleRegistrationDate,
					WarrantyDate = vehicle.IsNull.WarrantyDate ? null as DateTime? : vehicle.WarrantyDate,
					YearManufacture = vehicle.IsNull.YearManufacture ? 0 : vehicle.YearManufacture,
					YearReg = vehicle.IsNull.YearReg ? 0 : vehicle.YearReg,
					isMiles = !vehicle.IsNull.isMiles && vehicle.isMiles
				};
			}

			IEnumerable<VehicleModel> result = new[] { vehicleModel }; return result;
		}

		/// <summary>
		/// Returns one VehicleDetailsModel, default-constructed when the estimate has no Model.
		/// </summary>
		private IEnumerable<VehicleDetailsModel> CreateVehicleDetailsModel(ReportsBuilder builder)
		{
			var vehicleDetailsModel = new VehicleDetailsModel();

			if (builder.CurrentAssessment.DamageEstimate != null && builder.CurrentAssessment.DamageEstimate.Model != null)
			{
				var model = builder.CurrentAssessment.DamageEstimate.Model;

				// ManufDatSubCode is taken from the first entry of builder.DataDocuments and not
				// from CurrentAssessment, so DataDocuments must hold at least one document
				// whenever the estimate has a model.
				vehicleDetailsModel = new VehicleDetailsModel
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

			IEnumerable<VehicleDetailsModel> result = new[] { vehicleDetailsModel }; return result;
		}

		/// <summary>
		/// Returns one row with the assessment's user names. AuthorisingDescription comes from the
		/// linked authorising user object and is empty when that user or its description is null.
		/// </summary>
		private IEnumerable<AssessmentTagModel> CreateAssessmentTagModel(ReportsBuilder builder)
		{
			var assessmentTagModel = new AssessmentTagModel();

			if (builder.CurrentAssessment.AssessmentTag != null)
			{
				var assessmentTag = builder.CurrentAssessment.AssessmentTag;

				assessmentTagModel = new AssessmentTagModel
				{
					ApprovingUserName = assessmentTag.IsNull.ApprovingUserName ? string.Empty : assessmentTag.ApprovingUserName,
					AssessorUserName = assessmentTag.IsNull.AssessorUserName ? string.Empty : assessmentTag.AssessorUserName,
					AuthorisingUserName = assessmentTag.IsNull.AuthorisingUserName ? string.Empty : assessmentTag.AuthorisingUserName,
					AuthorisingDescription = assessmentTag.AuthorisingUser != null && !assessmentTag.AuthorisingUser.IsNull.Description ? assessmentTag.AuthorisingUser.Description : string.Empty,
					EstimatingUserName = assessmentTag.IsNull.EstimatingUserName ? string.Empty : assessmentTag.EstimatingUserName
				};
			}

			IEnumerable<AssessmentTagModel> result = new[] { assessmentTagModel }; return result;
		}

		/// <summary>
		/// Returns one SalvageModel, default-constructed when the vehicle or its salvage record is
		/// missing. A null salvage id becomes Guid.Empty. Money fields default to zero, enums give
		/// localised text, and flags are true only when set.
		/// </summary>
		private IEnumerable<SalvageModel> CreateSalvageModel(ReportsBuilder builder)
		{
			var salvageModel = new SalvageModel();

			if (builder.CurrentAssessment.Vehicle != null && builder.CurrentAssessment.Vehicle.Salvage != null)
			{
				var salvage = builder.CurrentAssessment.Vehicle.Salvage;

				salvageModel = new SalvageModel
				{
					ZendarexSalvageId = salvage.IsNull.ZendarexSalvageId ? Guid.Empty : salvage.ZendarexSalvageId,
					BidsObtained = salvage.IsNull.BidsObtained ? string.Empty : ResourceHelperCommon.GetEnumText(salvage.BidsObtained),
					CashInLieu = salvage.IsNull.CashInLieu ? (Currency)0.0 : salvage.CashInLieu,
					CashInLieuFlag = !salvage.IsNull.CashInLieuFlag && salvage.CashInLieuFlag,
					CauseOfDamage = salvage.IsNull.CauseOfDamage ? string.Empty : ResourceHelperCommon.GetEnumText(salvage.CauseOfDamage),
					ChargesWaived = salvage.IsNull.ChargesWaived ? string.Empty : ResourceHelperCommon.GetEnumText(salvage.ChargesWaived),
					ClearedForDisposal = !salvage.IsNull.ClearedForDisposal && salvage.ClearedForDisposal,
					DailyStorageCharge = salvage.IsNull.DailyStorageCharge ? (Currency)0.0 : salvage.DailyStorageCharge,
					DailyStorageTBA = !salvage.IsNull.DailyStorageTBA && salvage.DailyStorageTBA,
					DateValueAgreed = salvage.IsNull.DateValueAgreed ? null as DateTime? : salvage.DateValueAgreed,
					HldGrgInterested = !salvage.IsNull.HldGrgInterested && salvage.HldGrgInterested,
					HldGrgOffer = salvage.IsNull.HldGrgOffer ? (Currency)0.0 : salvage.HldGrgOffer,
					KeyHolder = salvage.IsNull.KeyHolder ? string.Empty : ResourceHelperCommon.GetEnumText(salvage.KeyHolder),
					LiabilityCode = salvage.IsNull.LiabilityCode ? string.Empty : ResourceHelperCommon.GetEnumText(salvage.LiabilityCode),
					MayMoveSalvage = !salvage.IsNull.MayMoveSalvage && salvage.MayMoveSalvage,
					NetworkToSalvageAgent = !salvage.IsNull.NetworkToSalvageAgent && salvage.NetworkToSalvageAgent,
					NewForOld = salvage.IsNull.NewForOld ? string.Empty : ResourceHelperCommon.GetEnumText(salvage.NewForOld),
					OwnerRetainsSalvage = salvage.IsNull.OwnerRetainsSalvage ? (Currency)0.0 : salvage.OwnerRetainsSalvage,
					OwnerRetainsSalvageFlag = !salvage.IsNull.OwnerRetainsSalvageFlag && salvage.OwnerRetainsSalvageFlag,
					PersonalEffectsPresent = !salvage.IsNull.PersonalEffectsPresent && salvage.PersonalEffectsPresent,
					PreAccidentValue = salvage.IsNull.PreAccidentValue ? (Currency)0.0 : salvage.PreAccidentValue,
					RecoveryCharge = salvage.IsNull.RecoveryCharge ? (Currency)0.0 : salvage.RecoveryCharge,
					RecoveryTBA = !salvage.IsNull.RecoveryTBA && salvage.RecoveryTBA,
					SalvageAction = salvage.IsNull.SalvageAction ? string.Empty : ResourceHelperCommon.GetEnumText(salvage.SalvageAction),
					SalvageCategory = salvage.IsNull.SalvageCategory ? string.Empty : ResourceHelperCommon.GetEnumText(salvage.SalvageCategory),
					SalvageReference = salvage.IsNull.SalvageReference ? string.Empty : salvage.SalvageReference,
					SalvageValue = salvage.IsNull.SalvageValue ? (Currency)0.0 : salvage.SalvageValue,
					SelectedValuation = salvage.IsNull.SelectedValuation ? string.Empty : ResourceHelperCommon.GetEnumText(salvage.SelectedValuation),
					SellingVehicle = salvage.IsNull.SellingVehicle ? string.Empty : ResourceHelperCommon.GetEnumText(salvage.SellingVehicle),
					StorageStartDate = salvage.IsNull.StorageStartDate ? null as DateTime? : salvage.StorageStartDate,
					TotalLossDetails = salvage.IsNull.TotalLossDetails ? string.Empty : ResourceHelperCommon.GetEnumText(salvage.TotalLossDetails),
					TotalStorageCharge = salvage.IsNull.TotalStorageCharge ? (Currency)0.0 : salvage.TotalStorageCharge,
					TotalStorageTBA = !salvage.IsNull.TotalStorageTBA && salvage.TotalStorageTBA,
					ValueAgreed = salvage.IsNull.ValueAgreed ? (Currency)0.0 : salvage.ValueAgreed,
					ValueAgreedFlag = !salvage.IsNull.ValueAgreedFlag && salvage.ValueAgreedFlag,
					VehicleAtInsured = !salvage.IsNull.VehicleAtInsured && salvage.VehicleAtInsured,
					VehicleDriveable = salvage.IsNull.VehicleDriveable ? string.Empty : ResourceHelperCommon.GetEnumText(salvage.VehicleDriveable)
				};
			}

			IEnumerable<SalvageModel> result = new[] { salvageModel }; return result;
		}

		/// <summary>
		/// Returns one PolicyModel, default-constructed when the assessment has no policy. Null
		/// dates stay null, and cover type and VAT status are localised enum text.
		/// </summary>
		private IEnumerable<PolicyModel> CreatePolicyModel(ReportsBuilder builder)
		{
			var policyModel = new PolicyModel();

			var policy = builder.CurrentAssessment.Policy;
			if (policy != null)
			{
				policyModel = new PolicyModel
				{
					CoverType = policy.IsNull.CoverType ? string.Empty : ResourceHelperCommon.GetEnumText(policy.CoverType),
					Excess = policy.IsNull.Excess ? (Currency)0.0 : policy.Excess,
					ExcessTBA = !policy.IsNull.ExcessTBA && policy.ExcessTBA,
					FirstSecondSaleCode = policy.IsNull.FirstSecondSaleCode ? string.Empty : policy.FirstSecondSaleCode,
					PolicyExpiryDate = policy.IsNull.PolicyExpiryDate ? null as DateTime? : policy.PolicyExpiryDate,
					PolicyIssuedDate = policy.IsNull.PolicyIssuedDate ? null as DateTime? : policy.PolicyIssuedDate,
					PolicyNumber = policy.IsNull.PolicyNumber ? string.Empty : policy.PolicyNumber,
					ProductDescription = policy.IsNull.ProductDescription ? string.Empty : policy.ProductDescription,
					VATPortionPayablePcnt = policy.IsNull.VATPortionPayablePcnt ? 0.0 : policy.VATPortionPayablePcnt,
					VATStatus = policy.IsNull.VATStatus ? string.Empty : ResourceHelperCommon.GetEnumText(policy.VATStatus),
				};
			}

			IEnumerable<PolicyModel> result = new[] { policyModel }; return result;
		}

		/// <summary>
		/// Returns one AuthorisationModel, default-constructed when the assessment has no
		/// authorisation. The status text is built first because a configuration flag can replace
		/// it.
		/// </summary>
		private IEnumerable<AuthorisationModel> CreateAuthorisationModel(ReportsBuilder builder)
		{
			var authModel = new AuthorisationModel();

			var auth = builder.CurrentAssessment.Authorisation;
			if (auth != null)
			{
				var authEnumStr = auth.IsNull.AuthorisationStatus ? string.Empty : ResourceHelperCommon.GetEnumText(auth.AuthorisationStatus);

				// When ShowCustomAssessmentStatusInReport is on, the localised status is wrapped
				// in "!#!" markers and passed to builder.GetCaseState, whose result becomes the
				// status. For example, status text "X" is sent as "!#!X!#!". An empty status is
				// sent as "!#!!#!".
				if (ConfigManager.GetBoolean("ShowCustomAssessmentStatusInReport", false))
				{
					authEnumStr = builder.GetCaseState("!#!" + authEnumStr + "!#!");
				}

				authModel = new AuthorisationModel
				{
					ApproveDate = auth.IsNull.ApproveDate ? null as DateTime? : auth.ApproveDate,
					AuthorisationCode = auth.IsNull.AuthorisationCode ? string.Empty : auth.AuthorisationCode,
					AuthorisationDate = auth.IsNull.AuthorisationDate ? null as DateTime? : auth.AuthorisationDate,
					AuthorisationStatus = authEnumStr,
					AuthorisationTime = auth.IsNull.AuthorisationTime ? null as DateTime? : auth.AuthorisationTime,
					DeclineDate = auth.IsNull.DeclineDate ? null as DateTime? : auth.DeclineDate,
					DeclineNotes = auth.IsNull.DeclineNotes ? string.Empty : auth.DeclineNotes,
					DeclineReason = auth.IsNull.DeclineReason ? string.Empty : ResourceHelperCommon.GetEnumText(auth.DeclineReason),
					EngineerReference = auth.IsNull.EngineerReference ? string.Empty : auth.EngineerReference,
					RepairsAuthorised = auth.IsNull.RepairsAuthorised ? string.Empty : ResourceHelperCommon.GetEnumText(auth.RepairsAuthorised),
					WfStatus = auth.WFStatus != null && !auth.WFStatus.IsNull.Description ? auth.WFStatus.Description : string.Empty
				};
			}

			IEnumerable<AuthorisationModel> result = new[] { authModel }; return result;
		}

		/// <summary>
		/// Returns one row of the four admin labels configured for the assessment's work provider.
		/// If the label options are not found, or there is no work provider, the row is a
		/// default-constructed model.
		/// </summary>
		private IEnumerable<AdminDataModel> CreateAdminDataModel(ReportsBuilder builder)
		{
			var adminDataModel = new AdminDataModel();

			var uti = new AssessmentUtilities();
			// The options are looked up by the work provider code. A null work provider skips the
			// lookup, and the labels then keep the model's defaults and not the "Admin 1" to
			// "Admin 4" fallbacks below.
			WorkProviderOptions workOptions = builder.CurrentAssessment.WorkProvider == null ? null : uti.GetWorkProviderOptions(builder.CurrentAssessment.WorkProvider.Code);

			if (workOptions != null)
			{
				adminDataModel = new AdminDataModel
				{
					LabelAdminA = workOptions.IsNull.LabelAdminA ? "Admin 1" : workOptions.LabelAdminA,
					LabelAdminB = workOptions.IsNull.LabelAdminB ? "Admin 2" : workOptions.LabelAdminB,
					LabelAdminC = workOptions.IsNull.LabelAdminC ? "Admin 3" : workOptions.LabelAdminC,
					LabelAdminD = workOptions.IsNull.LabelAdminD ? "Admin 4" : workOptions.LabelAdminD
				};
			}

			IEnumerable<AdminDataModel> result = new[] { adminDataModel }; return result;
		}

		/// <summary>
		/// Returns one ClaimModel. Claim is read with no null check because Bind has already
		/// rejected a missing claim. CodeReference1 and CodeReference2 are always empty strings
		/// here.
		/// </summary>
		private IEnumerable<ClaimModel> CreateClaimModel(ReportsBuilder builder)
		{
			var claim = builder.CurrentAssessment.Claim;

			var claimModel = new ClaimModel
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
				DateBookedInForRepair = claim.IsNull.DateBookedInForRepair ? null as DateTime? : claim.DateBookedInForRepair,
				DateDocumentsVerified = claim.IsNull.DateDocumentsVerified ? null as DateTime? : claim.DateDocumentsVerified,
				DateOfDecision = claim.IsNull.DateOfDecision ? null as DateTime? : claim.DateOfDecision,
				DateOfIncident = claim.IsNull.DateOfIncident ? null as DateTime? : claim.DateOfIncident,
				DateOfIncidentTBA = !claim.IsNull.DateOfIncidentTBA && claim.DateOfIncidentTBA,
				DateOfInspection = claim.IsNull.DateOfInspection ? null as DateTime? : claim.DateOfInspection,
				DateOfNextVisit = claim.IsNull.DateOfNextVisit ? null as DateTime? : claim.DateOfNextVisit,
				DocumentsVerified = !claim.IsNull.DocumentsVerified && claim.DocumentsVerified,
				DriverPolicySeen = !claim.IsNull.DriverPolicySeen && claim.DriverPolicySeen,
				FIRNumber = claim.IsNull.FIRNumber ? string.Empty : claim.FIRNumber,
				FraudInquiry = !claim.IsNull.FraudInquiry && claim.FraudInquiry,
				FraudInquiryReason = claim.IsNull.FraudInquiryReason ? string.Empty : ResourceHelperCommon.GetEnumText(claim.FraudInquiryReason),
				HandlingFee = claim.IsNull.HandlingFee ? (Currency)0.0 : claim.HandlingFee,
				IOTReference = claim.IsNull.IOTReference ? string.Empty : ResourceHelperCommon.GetEnumText(claim.IOTReference),
				IncidentSite = claim.IsNull.IncidentSite ? string.Empty : claim.IncidentSite,
				InspectionRequest = !claim.IsNull.InspectionRequest && claim.InspectionRequest,
				InspectionSite = claim.IsNull.InspectionSite ? string.Empty : claim.InspectionSite,
				InspectionSiteVehPresent = !claim.IsNull.InspectionSiteVehPresent && claim.InspectionSiteVehPresent,
				InsuredAmount = claim.IsNull.InsuredAmount ? (Currency)0.0 : claim.InsuredAmount,
				InsuredName = claim.IsNull.InsuredName ? string.Empty : claim.InsuredName,
				NonAssessmentReason = claim.IsNull.NonAssessmentReason ? string.Empty : ResourceHelperCommon.GetEnumText(claim.NonAssessmentReason),
				NonAssessmentReasonText = claim.IsNull.NonAssessmentReasonText ? string.Empty : claim.NonAssessmentReasonText,
				NonRepairReason = claim.IsNull.NonRepairReason ? string.Empty : ResourceHelperCommon.GetEnumText(claim.NonRepairReason),
				NonRepairReasonText = claim.IsNull.NonRepairReasonText ? string.Empty : claim.NonRepairReasonText,
				NumberOfIncidents = claim.IsNull.NumberOfIncidents ? 0 : claim.NumberOfIncidents,
				NumberOfTPs = claim.IsNull.NumberOfTPs ? 0 : claim.NumberOfTPs,
				NumberOfVisits = claim.IsNull.NumberOfVisits ? 0 : claim.NumberOfVisits,
				OriginalManufacturer = claim.IsNull.OriginalManufacturer ? string.Empty : claim.OriginalManufacturer,
				OriginalModel = claim.IsNull.OriginalModel ? string.Empty : claim.OriginalModel,
				OtherReference = claim.IsNull.OtherReference ? string.Empty : claim.OtherReference,
				PartnerNumber = claim.IsNull.PartnerNumber ? string.Empty : claim.PartnerNumber,
				PartsOrderDate = claim.IsNull.PartsOrderDate ? null as DateTime? : claim.PartsOrderDate,
				PartsOrdered = !claim.IsNull.PartsOrdered && claim.PartsOrdered,
				PreviousClaimReference = claim.IsNull.PreviousClaimReference ? string.Empty : claim.PreviousClaimReference,
				ReferenceName = claim.IsNull.ReferenceName ? string.Empty : claim.ReferenceName,
				RepairCompleteDate = claim.IsNull.RepairCompleteDate ? null as DateTime? : claim.RepairCompleteDate,
				RepairDuration = claim.IsNull.RepairDuration ? 0 : claim.RepairDuration,
				RepairEstCost = claim.IsNull.RepairEstCost ? (Currency)0.0 : claim.RepairEstCost,
				RepairEstCostTBA = !claim.IsNull.RepairEstCostTBA && claim.RepairEstCostTBA,
				RepairEstDuration = claim.IsNull.RepairEstDuration ? 0 : claim.RepairEstDuration,
				RepairStartDate = claim.IsNull.RepairStartDate ? null as DateTime? : claim.RepairStartDate,
				RepairerTBA = !claim.IsNull.RepairerTBA && claim.RepairerTBA,
				ThirdPartyClaim = !claim.IsNull.ThirdPartyClaim && claim.ThirdPartyClaim
			};

			IEnumerable<ClaimModel> result = new[] { claimModel }; return result;
		}

		/// <summary>
		/// Returns the four header lines of the damage estimate as one row. DamageEstimate is read
		/// directly because Bind guarantees it. A null Headers gives a default-constructed row.
		/// </summary>
		private IEnumerable<HeadersModel> CreateHeadersModel(ReportsBuilder builder)
		{
			var headersModel = new HeadersModel();
			var headers = builder.CurrentAssessment.DamageEstimate.Headers;

			if (headers != null)
			{
				headersModel = new HeadersModel
				{
					Line01 = headers.IsNull.Line01 ? string.Empty : headers.Line01,
					Line02 = headers.IsNull.Line02 ? string.Empty : headers.Line02,
					Line03 = headers.IsNull.Line03 ? string.Empty : headers.Line03,
					Line04 = headers.IsNull.Line04 ? string.Empty : headers.Line04,
				};
			}

			IEnumerable<HeadersModel> result = new[] { headersModel }; return result;
		}

		/// <summary>
		/// Builds the single header row shared by the report: versions, references, the work
		/// provider, optional paint level and case state, a time-zone-adjusted authorisation date,
		/// the price list and the report title. Two values depend on configuration flags, and the
		/// title depends on ReportCode and ReportDescription set by Initialize.
		/// </summary>
		private IEnumerable<MobileFullModel> CreateMobileFullModel(ReportsBuilder builder)
		{
			// generate that header data to send to the report
			var paintLevel = string.Empty;
			// With UsePaintLevels on, the selected level is wrapped in parentheses, for example
			// "(2)". Otherwise PaintLevel stays an empty string.
			if (ConfigManager.GetBoolean("UsePaintLevels", false))
			{
				paintLevel = "(" + builder.GetSelectedPaintLevel(builder.CurrentAssessment) + ")";
			}

			var caseState = string.Empty;
			// The same flag that rewrites the authorisation status in CreateAuthorisationModel
			// also turns on CaseState here, which comes from builder.GetState with a null
			// argument.
			if (ConfigManager.GetBoolean("ShowCustomAssessmentStatusInReport", false))
			{
				caseState = builder.GetState(null);
			}

			//Timezone offset
			double timeZone = builder.GetTimeZoneOffset(SessionId);
			//Fecha de autorización
			var authDate = string.Empty;
			var auth = builder.CurrentAssessment.Authorisation;
			// An authorisation date is shown only when the status is Authorised and the date is
			// not null. Any other status leaves AuthDate empty.
			if (auth != null && auth.AuthorisationStatus == AuthorisationStatusEnum.Authorised && !auth.IsNull.AuthorisationDate)
			{
				// The session's time-zone offset is subtracted in hours, then formatted with
				// Convert.ToString, which uses the current culture. With an offset of 2, a stored
				// 10:00 becomes 08:00, and an offset of -3 gives 13:00.
				authDate = Convert.ToString(auth.AuthorisationDate.Add(TimeSpan.FromHours(-timeZone)));
			}

			string partPriceList = string.Empty;
			if (builder.CurrentAssessment.PriceList != null)
			{
				// The part supplier text is "indicator = description". Without a price list it
				// stays empty.
				partPriceList = String.Format("{0} = {1}", builder.CurrentAssessment.PriceList.Indicator, builder.CurrentAssessment.PriceList.Description);
			}

			// Calculation is filtered without a null check, so the estimate must have a
			// calculation list. Only the first Normal calculation is used, for ClassVersion.
			var calculation = builder.CurrentAssessment.DamageEstimate.Calculation.Where(x => x.CalculationType == CalculationTypeEnum.Normal).ToList();

			// ClassVersion uses invariant culture, so 3.5 always prints as "3.5" whatever the
			// server culture. ClaimReferenceNumber is read without its IsNull check, unlike
			// InternalReference. A missing work provider shows "UNKNOWN". The tool and repair
			// texts come from the project resources. The report name uses version 0, and
			// NumVersion is always empty.
			var mobileFullModel = new MobileFullModel()
			{
				ClassVersion = calculation.Count == 0 ? string.Empty : calculation[0].ClassRelease.ToString(System.Globalization.CultureInfo.InvariantCulture),
				UserLoginname = ClientReportsHelper.GetLoginNameForLoggedInUser(),
				ClaimReferenceNumber = builder.CurrentAssessment.Claim.ClaimReferenceNumber,
				InternalReference = builder.CurrentAssessment.Claim.IsNull.InternalReference ? string.Empty : builder.CurrentAssessment.Claim.InternalReference,
				AssessmentNumber = builder.CurrentAssessment.AssessmentNumber,
				AssessmentType = builder.CurrentAssessment.IsNull.AssessmentType ? string.Empty : ResourceHelperCommon.GetEnumText(builder.CurrentAssessment.AssessmentType),
				WorkProvider = builder.CurrentAssessment.WorkProvider == null ? "UNKNOWN" : builder.CurrentAssessment.WorkProvider.Description,
				PaintLevel = paintLevel,
				CaseState = caseState,
				ToolPrepirePlast = Properties.Resources.TOOLPREPIREPLAST,
				ToolPrepireMetal = Properties.Resources.TOOLPREPIREMETAL,
				LightRepair = Properties.Resources.LIGHTREPAIR,
				MediumRepair = Properties.Resources.MEDIUMREPAIR,
				HeavyRepair = Properties.Resources.HEAVYREPAIR,
				AuthDate = authDate,
				PartSupplier = partPriceList,
				ReportName = CalculateReportName(ReportCode, 0),
				WorkstationVersion = builder.CurrentAssessment.WorkstationVersion,
				NumVersion = string.Empty
			};

			IEnumerable<MobileFullModel> result = new[] { mobileFullModel }; return result;
		}


		/// <summary>
		/// Builds one contact row per contact type. Rows come out in the order of the type names'
		/// string keys in a SortedList, not in the order of the POC list, and RowNum numbers them
		/// from 1. When several contacts share a type, only the first one with contact details is
		/// kept.
		/// </summary>
		private List<ContactDetailModel> CreateContactDetailModel(ReportsBuilder builder, bool useIOT, ContactTypeEnum[] contactTypesToShow)
		{
			var rows = new List<ContactDetailModel>();

			var assessment = builder.CurrentAssessment;
			var list = (EntityList)assessment.POC;

			// SortedList keys are the ContactType names as strings. They keep entries sorted by
			// those strings and reject a second entry with the same key, which is why each type
			// appears once at most.
			var sortedList = new SortedList();

			// In IOT mode, the claim's IOTReference first chooses one primary contact: the Driver
			// for Insured or any unlisted value, the Owner, or the ThirdParty. With no IOT
			// reference value, the Driver is used. The loop below then leaves out the other types
			// of this group.
			if (useIOT)
			{
				POC contact = null;
				// The attribute Value is checked before IOTReference is read, so a claim with no
				// IOT reference falls to the Driver branch and does not switch on a default enum
				// value. The list is still empty at this point, so these Add calls cannot meet an
				// existing key.
				if (assessment.Claim != null && assessment.Claim.Attributes["IOTReference"].Value != null)
				{
					switch (assessment.Claim.IOTReference)
					{
						case IOTReferenceEnum.Insured:
							contact = list.FindEntity("ContactType", ContactTypeEnum.Driver) as POC;
							if (contact != null) sortedList.Add(ContactTypeEnum.Driver.ToString(), contact);
							break;
						case IOTReferenceEnum.Owner:
							contact = list.FindEntity("ContactType", ContactTypeEnum.Owner) as POC;
							if (contact != null) sortedList.Add(ContactTypeEnum.Owner.ToString(), contact);
							break;
						case IOTReferenceEnum.ThirdParty:
							contact = list.FindEntity("ContactType", ContactTypeEnum.ThirdParty) as POC;
							if (contact != null) sortedList.Add(ContactTypeEnum.ThirdParty.ToString(), contact);
							break;

						default:
							contact = list.FindEntity("ContactType", ContactTypeEnum.Driver) as POC;
							if (contact != null) sortedList.Add(ContactTypeEnum.Driver.ToString(), contact);
							break;
					}
				}
				else
				{
					contact = list.FindEntity("ContactType", ContactTypeEnum.Driver) as POC;
					if (contact != null) sortedList.Add(ContactTypeEnum.Driver.ToString(), contact);
				}
			}

			// Only types in contactTypesToShow are kept. Bind passes every ContactTypeEnum value,
			// so in practice every type is a candidate.
			foreach (POC poc in list)
			{
				if (contactTypesToShow.Contains(poc.ContactType))
				{
					// Outside IOT mode every allowed contact passes. In IOT mode Driver, Owner and
					// ThirdParty are skipped here, because one of them was already chosen above.
					if (!useIOT ||
						(useIOT && poc.ContactType != ContactTypeEnum.Driver && poc.ContactType != ContactTypeEnum.Owner &&
						poc.ContactType != ContactTypeEnum.ThirdParty))
					{
						// Only the first contact of each type is added, and only if it has
						// ContactDetail. A later contact of the same type with details does not
						// replace one already stored.
						if (!sortedList.Contains(poc.ContactType.ToString()))
						{
							if (poc.ContactDetail != null) sortedList.Add(poc.ContactType.ToString(), poc);
						}
					}
				}
			}

			int rowIndex = 0;
			// Values come out in sorted key order. Rows follow the alphabetical order of the
			// contact type names, and adding a new contact type moves rows around according to its
			// name.
			foreach (POC item in sortedList.Values)
			{
				var detail = item.ContactDetail;
				// This check matters for contacts added in IOT mode, which went into the list
				// without their ContactDetail being tested. Such a contact is skipped, and it uses
				// up no row number.
				if (detail == null) continue;

				// rowIndex grows only for rows that are emitted, so RowNum runs 1, 2, 3 with no
				// gaps.
				rowIndex++;

				string labelForLine02 = string.Empty,
					labelForLine03 = string.Empty,
					labelForLine04 = string.Empty,
					labelForLine05 = string.Empty;
				if (!(item.ContactType != ContactTypeEnum.Driver &&
					item.ContactType != ContactTypeEnum.VehicleLocation &&
					item.ContactType != ContactTypeEnum.Owner &&
					item.ContactType != ContactTypeEnum.ThirdParty &&
					item.ContactType != ContactTypeEnum.AccidentLocation &&
					item.ContactType != ContactTypeEnum.Repairer &&
					item.ContactType != ContactTypeEnum.Home &&
					item.ContactType != ContactTypeEnum.UserDriver) ||
					item.ContactType == ContactTypeEnum.Insurer)
				{
					labelForLine02 = Properties.Resources.Line02 + ": ";
					labelForLine03 = Properties.Resources.Line03 + ": ";
					labelForLine04 = Properties.Resources.Line04 + ": ";
					labelForLine05 = "Line05: ";
				}

				string labelLegalCertificate = string.Empty, labelEMailAddress2 = string.Empty;
				// The e-mail 2 and legal certificate labels are set only for Insurer, Repairer,
				// Home, ThirdParty, SalvageLocation, VehicleLocation and AccidentLocation. Other
				// types keep empty labels even when the values exist.
				if (!(item.ContactType != ContactTypeEnum.Insurer &&
					item.ContactType != ContactTypeEnum.Repairer &&
					item.ContactType != ContactTypeEnum.Home &&
					item.ContactType != ContactTypeEnum.ThirdParty &&
					item.ContactType != ContactTypeEnum.SalvageLocation &&
					item.ContactType != ContactTypeEnum.VehicleLocation) ||
					item.ContactType == ContactTypeEnum.AccidentLocation)
				{
					labelEMailAddress2 = Properties.Resources.Email2 + ": ";
					labelLegalCertificate = Properties.Resources.LegalCertificate + ": ";
				}

				// Each value comes with its label. Some labels come from localised resources and
				// others are fixed English text with ": " appended. Null detail fields become
				// empty strings, and ContactType is turned into display text by
				// GetContactTypeNameFromEnum.
				var c = new ContactDetailModel() //poc item and ContactDetail (child type)
				{
					RowNum = rowIndex,
					ContactType = GetContactTypeNameFromEnum(item.ContactType),
					LabelForContactType = "ContactType: ",
					Name = detail.IsNull.Name ? string.Empty : detail.Name,
					LabelForName = Properties.Resources.Name + ": ",
					Surname = detail.IsNull.Surname ? string.Empty : detail.Surname,
					LabelForSurname = Properties.Resources.Surname + ": ",
					Comments = detail.IsNull.Comments ? string.Empty : detail.Comments,
					LabelForComments = "Comments: ",
					EMailAddress = detail.IsNull.EMailAddress ? string.Empty : detail.EMailAddress,
					LabelForEMailAddress = Properties.Resources.EmailAddress + ": ",
					EMailAddress2 = detail.IsNull.EMailAddress2 ? string.Empty : detail.EMailAddress2,
					LabelForEMailAddress2 = labelEMailAddress2,
					ExternalType = detail.IsNull.ExternalType ? string.Empty : detail.ExternalType,
					LabelForExternalType = "ExternalType: ",
					Forename = detail.IsNull.Forename ? string.Empty : detail.Forename,
					LabelForForename = "Forename: ",
					IDNumber = detail.IsNull.IDNumber ? string.Empty : detail.IDNumber,
					LabelForIDNumber = "IDNumber: ",
					LegalCertificate = detail.IsNull.LegalCertificate ? string.Empty : detail.LegalCertificate,
					LabelForLegalCertificate = labelLegalCertificate,
					Line01 = detail.IsNull.Line01 ? string.Empty : detail.Line01,
					LabelForLine01 = Properties.Resources.Address + ": ",
					Line02 = detail.IsNull.Line02 ? string.Empty : detail.Line02,
					LabelForLine02 = labelForLine02,
					Line03 = detail.IsNull.Line03 ? string.Empty : detail.Line03,
					LabelForLine03 = labelForLine03,
					Line04 = detail.IsNull.Line04 ? string.Empty : detail.Line04,
					LabelForLine04 = labelForLine04,
					Line05 = detail.IsNull.Line05 ? string.Empty : detail.Line05,
					LabelForLine05 = labelForLine05,
					Organisation = detail.IsNull.Organisation ? string.Empty : detail.Organisation,
					LabelForOrganisation = "Organisation: ",
					PostCode = detail.IsNull.PostCode ? string.Empty : detail.PostCode,
					LabelForPostCode = Properties.Resources.PostCode + ": ",
					ReferenceCode = detail.IsNull.ReferenceCode ? string.Empty : detail.ReferenceCode,
					LabelForReferenceCode = "ReferenceCode: ",
					TelBusiness = detail.IsNull.TelBusiness ? string.Empty : detail.TelBusiness,
					LabelForTelBusiness = Properties.Resources.BusinessTel + ": ",
					TelFax = detail.IsNull.TelFax ? string.Empty : detail.TelFax,
					LabelForTelFax = Properties.Resources.FaxTel + ": ",
					TelHome = detail.IsNull.TelHome ? string.Empty : detail.TelHome,
					LabelForTelHome = Properties.Resources.HomeTel + ": ",
					TelMobile = detail.IsNull.TelMobile ? string.Empty : detail.TelMobile,
					LabelForTelMobile = Properties.Resources.MobileTel + ": ",
					TelOther = detail.IsNull.TelOther ? string.Empty : detail.TelOther,
					LabelForTelOther = Properties.Resources.OtherTel + ": ",
					Title = detail.IsNull.Title ? string.Empty : detail.Title,
					LabelForTitle = "Title: ",
					VATIDNumber = detail.IsNull.VATIDNumber ? string.Empty : detail.VATIDNumber,
					LabelForVATIDNumber = "VATIDNumber: ",
				};

				rows.Add(c);
			}

			return rows;
		}

		/// <summary>
		/// Looks up the configured title for reportNameSetting and fills in numVersion, falling
		/// back to ReportDescription. CreateMobileFullModel calls it with ReportCode and 0.
		/// </summary>
		private string CalculateReportName(string reportNameSetting, int numVersion)
		{
			try
			{
				// The key is "ReportName." followed by the setting, so code "ABC" reads
				// "ReportName.ABC". If the key is not configured, the description set by
				// Initialize is used as the format string.
				string reportName = ConfigManager.Get<string>(string.Format("ReportName.{0}", reportNameSetting), ReportDescription);
				// The title is used as a composite format string, so "{0}" is replaced by the
				// version. For example "Estimate v{0}" with 0 gives "Estimate v0". A title without
				// placeholders is returned unchanged.
				reportName = string.Format(reportName, numVersion);

				return reportName;
			}
			catch
			{
				// Any failure in the lookup or the formatting, such as a FormatException from
				// stray braces in the configured title, makes the method return the plain
				// ReportDescription, so the report still gets a title.
				return ReportDescription;
			}
		}

		/// <summary>
		/// Converts a ContactTypeEnum into a proper name to display in report.
		/// </summary>
		private string GetContactTypeNameFromEnum(ContactTypeEnum contactType)
		{
			// The enum name is the default display text. Uninitialised, Broker and any type the
			// switch does not list keep that raw name, and only the listed types are replaced by
			// localised resource strings.
			string value = contactType.ToString();

			switch (contactType)
			{
				case ContactTypeEnum.Uninitialised: break;
				case ContactTypeEnum.Insurer: value = Properties.Resources.Insurer; break;
				case ContactTypeEnum.Insured: value = Properties.Resources.Insured; break;
				case ContactTypeEnum.Owner: value = Properties.Resources.Owner; break;
				case ContactTypeEnum.Repairer: value = Properties.Resources.Repairer; break;
				case ContactTypeEnum.SalvageLocation: value = Properties.Resources.SalvageLocation; break;
				case ContactTypeEnum.Broker: break;
				case ContactTypeEnum.ThirdParty: value = Properties.Resources.ThirdParty; break;
				case ContactTypeEnum.UserDriver: value = Properties.Resources.UserDriver; break;
				case ContactTypeEnum.Home: value = Properties.Resources.Home; break;
				case ContactTypeEnum.VehicleLocation: value = Properties.Resources.VehicleLocation; break;
				case ContactTypeEnum.ThirdPartyInsurer: value = Properties.Resources.ThirdPartyInsurer; break;
				case ContactTypeEnum.AccidentLocation: value = Properties.Resources.AccidentLocation; break;
			}

			return value;
		}
	}
}
