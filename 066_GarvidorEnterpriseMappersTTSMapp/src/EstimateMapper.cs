/*
 * Copies data both ways between an Assessment document and a TTSEstimate. Each public static entry
 * point stores the data directory in a static field, builds a mapper set to one direction and runs
 * Map_Estimate. Map_Estimate copies the header attributes through DDX_Attribute and then calls the
 * VAT, repair line, model, rates and calculation mappers in that order. Each mapper checks the
 * direction and does work for only one side, except the repair lines, which are replaced in both.
 * Going to the estimate fills VAT, repair lines, model, vehicle and rates. Going to the document
 * rebuilds its repairs and a single new Calculation with totals, work items and parts.
 */
using System;
using System.Collections;

using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Business.TTSEngine;

namespace Garvidor.Enterprise.Mappers.TTSMappers
{
	public class EstimateMapper
	{
		/// <summary>
		/// Uninitialised is the field's starting value. In that state DDX_Attribute throws for
		/// attributes of matching type, but silently does nothing in its Currency-to-double branch.
		/// </summary>
		internal enum MappingDirectionEnum
		{
			Uninitialised = 0,
			ToCyriTor = 1,
			ToDocument = 2
		}
		internal MappingDirectionEnum MappingDirection
		{
			get { return mappingDirection; }
			set { mappingDirection = value; }
		}
		private MappingDirectionEnum mappingDirection = MappingDirectionEnum.Uninitialised;
		
		/// <summary>
		/// Copies one attribute in whichever direction is set, so each header and total mapping
		/// needs only one call for both passes. The Currency branch applies only when the document
		/// side is Currency and the estimate side is double. For example, going to the estimate, a
		/// Currency value is cast to double; coming back, the double is wrapped in a new Currency.
		/// </summary>
		private void DDX_Attribute(EntityAttribute docAttribute, EntityAttribute ttsAttribute)
		{
			if (docAttribute.AttributeType == typeof(Currency) && ttsAttribute.AttributeType == typeof(double))
			{
				// Garvidor.Common.BaseEntities.Currency maps to Garvidor.CyriTor.Entities.Currency.
				// while they are both derived from BaseEntities.Currency, there are subtle differences. 
				// CyriTor currency keeps this value as double, which is implicitly converted to
				// garvidor.BaseEntities.Currency through a set_Value method in the Types class
				// for currency.
				if (mappingDirection == MappingDirectionEnum.ToCyriTor)
				{
					// A null value is carried over as null rather than cast, since casting a null
					// to a value type would throw.
					if (docAttribute.Value != null)
						ttsAttribute.Value = (double)(Currency)docAttribute.Value;
					else
						ttsAttribute.Value = null;
				}
				else if (mappingDirection == MappingDirectionEnum.ToDocument)
				{
					if (ttsAttribute.Value != null)
						docAttribute.Value = new Currency((double)ttsAttribute.Value);
					else
						docAttribute.Value = null;
				}
			}
			else if (docAttribute.AttributeType != ttsAttribute.AttributeType)
			{
				// Any other pair of differing types, such as a string against an int, throws
				// whichever direction is set.
				throw new Exception("Invalid type mapping between doc " + docAttribute.Name + " and tts " + ttsAttribute.Name);
			}
			else
			{
				// With matching types the value object itself is assigned across, with no
				// conversion.
				switch (mappingDirection)
				{
					case MappingDirectionEnum.ToCyriTor:
						ttsAttribute.Value = docAttribute.Value;
						break;
					case MappingDirectionEnum.ToDocument:
						docAttribute.Value = ttsAttribute.Value;
						break;
					default:
						throw new Exception("No mapping direction set in EstimateMapper for attribute " + docAttribute.Name);

				}
			}
		}

		#region MapDocumentToEstimate

		// Mapping Garvidor IP document Assessment to CyriTor EngineEstimate Object  
		// (i.e. Assessment to InputData)
		// Inputs:  Document of Assessment - the garvidor IP document which contains the claim and 
		//				garvidor estimate  
		//          EngineEstimate - the CyriTor Engine estimate object input
		// Outputs: none, but the estimate's header, repair lines, model and rates are populated.
		//
		public static void MapDocumentToEstimate(
			AssessmentDocument doc,
			TTSEstimate estimate,
			string dataDirectory)
		{
			// The directory is static, so each call overwrites it for every instance. It must be
			// set before Map_Estimate, because MapModel reads it to build the vehicle.
			m_dataDirectory = dataDirectory;
			// If Root is not an Assessment, ass is null and the first attribute access in
			// Map_Estimate throws a NullReferenceException.
			Assessment ass = doc.Root as Assessment;

			EstimateMapper estimateMapper = new EstimateMapper();
			estimateMapper.MappingDirection = MappingDirectionEnum.ToCyriTor;
			estimateMapper.Map_Estimate(ass, estimate);
		}
		/// <summary>
		/// The document's model is attached to the estimate first, because the vehicle is built
		/// from estimate.ATModel, which is the model just attached.
		/// </summary>
		private void MapModel(Assessment ass, TTSEstimate estimate)
		{
			if (mappingDirection == MappingDirectionEnum.ToCyriTor)
			{
				ATModel atMo = ass.DamageEstimate.Model as ATModel;
				estimate.AddAssociated("ATModel", atMo);

				ATVehicle vehicle = TTSUtils.CreateVehicleFromModel(estimate.ATModel, m_dataDirectory);
				estimate.AddAssociated("ATVehicle", vehicle);

			}
			else
			{
				// Nothing happens returning from ata
			}
		}
		/// <summary>
		/// Some rates are always reset to false or zero. Discount and sundry percentages fall back
		/// to 0 when the document attribute is null. The fixed paint-material and fixed sundry
		/// amounts are only written when present, so otherwise the estimate keeps whatever values
		/// it already had.
		/// </summary>
		private void MapRates(Assessment ass, TTSEstimate estimate)
		{
			if (mappingDirection == MappingDirectionEnum.ToCyriTor)
			{
				// Rates is created when it is missing, because every line below writes into it.
				if (estimate.Rates == null)
					estimate.AddAssociated("Rates");

				estimate.Rates.CorProtAdditional = false;
				estimate.Rates.LabourDiscount = 0;
				estimate.Rates.OpinionCorProt = 0;

				// Whether OpinionPntMat ends up null decides, on the return pass, which paint cost
				// field receives the paint material total.
				if (ass.DamageEstimate.Rate.Attributes["FixedPricePaintAndMaterials"].Value != null)
					estimate.Rates.OpinionPntMat = (double)ass.DamageEstimate.Rate.FixedPricePaintAndMaterials;

				if (ass.DamageEstimate.Rate.Attributes["PartsDiscountPcnt"].Value != null)
					estimate.Rates.PartsDiscount = ass.DamageEstimate.Rate.PartsDiscountPcnt;
				else
					estimate.Rates.PartsDiscount = 0;

				if (ass.DamageEstimate.Rate.Attributes["OverallDiscountPcnt"].Value != null)
					estimate.Rates.OverallDiscount = ass.DamageEstimate.Rate.OverallDiscountPcnt;
				else estimate.Rates.OverallDiscount = 0;

				estimate.Rates.PntMatAdditional = false;
				estimate.Rates.PntMatDiscount = 0;

				if (ass.DamageEstimate.Rate.Attributes["SundryPartsPcnt"].Value != null)
					estimate.Rates.SundriesPercent = ass.DamageEstimate.Rate.SundryPartsPcnt;
				else
					estimate.Rates.SundriesPercent = 0;

				if (ass.DamageEstimate.Rate.Attributes["FixedSundryParts"].Value != null)
					estimate.Rates.FixedSundryParts = (double)ass.DamageEstimate.Rate.FixedSundryParts;

				// The one document labour rate feeds both panel and MET labour. LabourRate and
				// PaintRate are cast without a null check.
				estimate.Rates.PanelLabour = estimate.Rates.METLabour = (double)(double)ass.DamageEstimate.Rate.LabourRate;
				estimate.Rates.PaintLabour = (double)ass.DamageEstimate.Rate.PaintRate;

				// VAT rates come from configuration, not from the document. VATPercentLabour is
				// later read back into the calculation's VATPcnt.
				estimate.Rates.VATPercentLabour = ConfigManager.Get<double>("LabourVATRate");
				estimate.Rates.VATPercentParts = ConfigManager.Get<double>("MaterialVATRate");

				var atModel = ass.DamageEstimate.Model as ATModel;
				if (atModel != null)
				{
					// The paint manufacturer is only set when the document model is an ATModel;
					// otherwise the field keeps its earlier value.
					estimate.Rates.PaintManufacturer = atModel.PaintCodes;
				}
			}
			else
			{
			}
		}
		#endregion

		#region MapEstimateToDocument
		// Mapping CyriTor EngineEstimate Object to Garvidor IP document Assessment 
		// (i.e. InputData to Assessment)
		// Inputs:  EngineEstimate - the CyriTor Engine estimate object input
		//          Document of Assessment - the garvidor IP document which contains the claim and 
		//				garvidor estimate 
		// Outputs: none, but Calculation is populated.
		//
		public static void MapEstimateToDocument(
			TTSEstimate estimate,
			AssessmentDocument doc,
			string dataDirectory)
		{
			m_dataDirectory = dataDirectory;
			Assessment ass = doc.Root as Assessment;

			EstimateMapper estimateMapper = new EstimateMapper();
			estimateMapper.MappingDirection = MappingDirectionEnum.ToDocument;
			estimateMapper.Map_Estimate(ass, estimate);
		}
		#endregion

		#region Helper methods

		private static string m_dataDirectory;

		/// <summary>
		/// Runs unchanged for both directions; the direction field inside each mapper decides which
		/// side is written.
		/// </summary>
		private void Map_Estimate(Assessment ass, TTSEstimate estimate)
		{
			// Header details

			DDX_Attribute(ass.Attributes["AssessmentNumber"], estimate.Attributes["AssessmentNumber"]);
			DDX_Attribute(ass.Attributes["Originator"], estimate.Attributes["Originator"]);
			// Attribute names differ on the two sides, e.g. LastUpdatedDate against LastUpdated
			// and ClaimReferenceNumber against ClaimNumber.
			DDX_Attribute(ass.Attributes["LastUpdatedDate"], estimate.Attributes["LastUpdated"]);

			DDX_Attribute(ass.Claim.Attributes["ClaimReferenceNumber"], estimate.Attributes["ClaimNumber"]);
			DDX_Attribute(ass.Policy.Attributes["Excess"], estimate.Attributes["Excess"]);
			DDX_Attribute(ass.Policy.Attributes["PolicyNumber"], estimate.Attributes["PolicyNumber"]);


			// The mappers are called in this fixed order. MapCalculationOutput comes last, and on
			// the document pass it reads the estimate's ATVehicle and Rates.
			MapVATAmount(ass, estimate);
      
			MapRepairLines(ass, estimate);       
			MapModel(ass, estimate);
			MapRates(ass, estimate);
			MapCalculationOutput(ass, estimate);
		}

		#region MapCalculationOutput
		/// <summary>
		/// Empties the document's Calculation collection and adds exactly one new Calculation. If
		/// estimate.ATCalculation is null, that Calculation stays empty and no work items or parts
		/// are created, since both are mapped inside the null check.
		/// </summary>
		private void MapCalculationOutput(Assessment ass, TTSEstimate estimate)
		{
			if (this.MappingDirection == MappingDirectionEnum.ToDocument)
			{
				// Clear all calcs in the document
				DamageEstimate de = ass.DamageEstimate;
				// Clearing first guarantees that Calculation[0], which MapWorkItems and MapParts
				// read, is the Calculation added just below.
				if (de.Calculation.Count > 0)
					de.Calculation.Clear();
				// Now create our own for CyriTor...
				Calculation calc = de.AddAssociated("Calculation") as Calculation;
				if (estimate.ATCalculation != null)
				{
					// Map the attributes
					DDX_Attribute(calc.Attributes["CalculationDate"], 
						estimate.ATCalculation.Attributes["CalculationDate"]);
					DDX_Attribute(calc.Attributes["TPSVersion"],
						estimate.ATCalculation.Attributes["TPSVersion"]);
					DDX_Attribute(calc.Attributes["TTSVersion"],
						estimate.ATCalculation.Attributes["TTSVersion"]);
					// Map some constants
					calc.CalculationType = CalculationTypeEnum.Estimate;

					// Map the calc totals
					GeneralCosts generalCosts = calc.AddAssociated("GeneralCosts") as GeneralCosts;
					PaintCosts paintCosts = calc.AddAssociated("PaintCosts") as PaintCosts;

					TotalCosts estTotalCosts = estimate.ATCalculation.TotalCosts;
					Totals estTotals = estimate.ATCalculation.Totals;

					// These totals go through DDX_Attribute, so a Currency field paired with a
					// double field is converted. Any other type mismatch throws and stops the
					// whole mapping.
					DDX_Attribute(generalCosts.Attributes["RepairCostAmt"], estTotalCosts.Attributes["Subtotal"]);
          DDX_Attribute(calc.Attributes["GrandTotalExcludingVAT"], estTotalCosts.Attributes["NetSubtotal"]);
          DDX_Attribute(calc.Attributes["GrandTotalIncludingVAT"], estTotalCosts.Attributes["Total"]);
          // The single VAT percentage on the calculation is taken from the labour VAT rate, not
          // the parts rate.
          DDX_Attribute(calc.Attributes["VATPcnt"], estimate.Rates.Attributes["VATPercentLabour"]);
          DDX_Attribute(calc.Attributes["VATAmt"], estTotalCosts.Attributes["VAT"]);
          // Bodyshops expect both parts and paint labour allowance time basis to indicate they
          // come from paint centre. If this is not set the bodyshop will have a very negative view...

          calc.NonPaintTimeBasis = 10;
          calc.PaintTimeBasis = 10;

					// The vehicle text comes from estimate.ATVehicle, so the estimate must already
					// carry a vehicle.
					calc.EngineTypeText = estimate.ATVehicle.EngineSize;
					calc.ModelText = estimate.ATVehicle.Model;
					calc.ManufacturerText = estimate.ATVehicle.Manufacturer;
					calc.SubModelText = estimate.ATVehicle.TrimCode;

					// Panel, MET and job allowance costs are summed as mechanical labour; paint
					// and corrosion protection costs are summed as paint labour. Other total types
					// count in neither. For example, Panel 100, MET 50 and Paint 80 give
					// mechanical 150 and paint 80.
					double mechLabourCost = 0;
					double paintLabourCost = 0;
					foreach (ATLabourTotal total in estimate.ATCalculation.ATLabourTotal)
					{
						if (total.TotalType == Garvidor.Enterprise.Entities.LabourTotalTypeEnum.Panel ||
							total.TotalType == Garvidor.Enterprise.Entities.LabourTotalTypeEnum.MET ||
							total.TotalType == Garvidor.Enterprise.Entities.LabourTotalTypeEnum.JobAllowance)
						{
							mechLabourCost = mechLabourCost + total.Cost;
						}
						else if (total.TotalType == Garvidor.Enterprise.Entities.LabourTotalTypeEnum.Paint ||
								 total.TotalType == Garvidor.Enterprise.Entities.LabourTotalTypeEnum.CorrosionProtection)
						{
							paintLabourCost = paintLabourCost + total.Cost;
						}
					}
					// The estimate mechanical labour is shown from the 'Labour Panel Mech Amt' field,
					// so it is mapped there.
					generalCosts.LabourPanelMechAmt = new Currency(mechLabourCost);

					DDX_Attribute(generalCosts.Attributes["TotalLabourAmt"], 
						estimate.ATCalculation.TotalCosts.Attributes["NetLabour"]);
					DDX_Attribute(generalCosts.Attributes["TotalPaintMaterialAmt"], 
						estimate.ATCalculation.TotalCosts.Attributes["NetPaintMaterials"]);
					DDX_Attribute(generalCosts.Attributes["PartsAmt"], 
						estimate.ATCalculation.TotalCosts.Attributes["Parts"]);
					DDX_Attribute(generalCosts.Attributes["TotalPartsAmt"], 
						estimate.ATCalculation.TotalCosts.Attributes["NetParts"]);
					DDX_Attribute(generalCosts.Attributes["DeductionAdditionalAmt"], 
						estimate.ATCalculation.TotalCosts.Attributes["PartsDiscountAmt"]);
					DDX_Attribute(generalCosts.Attributes["SundryPartsPcnt"], 
						estimate.Rates.Attributes["SundriesPercent"]);

					// The overall discount is derived as Subtotal minus NetSubtotal; for example,
					// 1000 minus 900 gives 100.
					generalCosts.OverAllDiscountAmt = new Currency(estimate.ATCalculation.TotalCosts.Subtotal - estimate.ATCalculation.TotalCosts.NetSubtotal);
					// A fixed paint-material opinion rate becomes the fixed amount. Otherwise the
					// fixed amount is zero and NewPartAmt also receives the net paint materials.
					// PaintMaterialAmt gets the net paint materials in both cases.
					if (estimate.Rates.Attributes["OpinionPntMat"].Value != null)
						paintCosts.FixedPaintMaterialAmt = (Currency)estimate.Rates.OpinionPntMat;
					else
					{
						paintCosts.FixedPaintMaterialAmt = (Currency)0.0;
						DDX_Attribute(paintCosts.Attributes["NewPartAmt"], 
							estimate.ATCalculation.TotalCosts.Attributes["NetPaintMaterials"]);
					}
					DDX_Attribute(paintCosts.Attributes["PaintMaterialAmt"], 
						estimate.ATCalculation.TotalCosts.Attributes["NetPaintMaterials"]);
					paintCosts.LabourPaintAmt = (Currency)paintLabourCost;
					paintCosts.PreparePartsWU = 0;

					if (estimate.Rates.Attributes["SundriesPercent"].Value != null)
						generalCosts.SundryPartsPcnt = (double)estimate.Rates.SundriesPercent;

					// The sundry amount is only written when the estimate supplies one, so a null
					// leaves the new GeneralCosts field at its default.
					if (estimate.ATCalculation.TotalCosts.Attributes["SundriesAmount"].Value != null)
						generalCosts.SundryPartsAmt = (Currency)(double)estimate.ATCalculation.TotalCosts.SundriesAmount;

          paintCosts.Attributes["PrepSinglePanelOffCar"].Value = null; // not supplied by TPS/TTS.

					// Now create the worktimes and parts...
					MapWorkItems(ass, estimate);
					// Like MapWorkItems just above, this writes into Calculation[0], the
					// Calculation created earlier in this method.
					MapParts(ass, estimate);
				}
			}
			else
			{
				// Nothing happens returning from ata
			}
		}

		/// <summary>
		/// Each labour line can yield up to three items: paint, corrosion protection, and panel
		/// plus MET labour. The additional blend and total items are appended after that. For
		/// example, PaintTime 30 with PanelTime 12 on a Renew line gives a paint item with WUCount
		/// 5 and a labour item.
		/// </summary>
		private void MapWorkItems(Assessment ass, TTSEstimate estimate)
		{
			if (this.MappingDirection == MappingDirectionEnum.ToDocument)
			{
				// Assumes MapCalculationOutput has just added the only Calculation, so index 0 is
				// the one being rebuilt.
				Calculation docCalc = ass.DamageEstimate.Calculation[0] as Calculation;
				// Make sure all the work items are deleted first
				docCalc.CalculationItem.Clear();
				foreach (ATLabour labour in estimate.ATCalculation.ATLabour)
				{
          // Only map in valid work types - labour times
          if (labour.PaintTime > 0)
          {
            CalculationItem item = CreatePaintWorkItem(labour);
            docCalc.CalculationItem.Add(item);
          }
          if (labour.CorprotTime > 0)
          {
            docCalc.CalculationItem.Add(CreateCPWorkItem(labour));
          }
          // Panel and MET times are combined into one labour item rather than two separate items.
          if ((labour.METTime + labour.PanelTime) > 0)
          {
            CalculationItem item = CreateLabourWorkItem(labour);
            // CreateLabourWorkItem returns null for repair actions other than Renew or Repair, and
            // those are skipped.
            if (item != null)
              docCalc.CalculationItem.Add(item);
          }
				}

				// Now additional paint worktimes are real total ones
				CalculationItem[] additionalItems = CreateAdditionalWorkItems(estimate);
				foreach (CalculationItem item in additionalItems)
					docCalc.CalculationItem.Add(item);
			}
			else
			{
				// nothing
			}
		}

		/// <summary>
		/// First builds blend items for paint-action TTSBlend lines whose description lacks "(Not
		/// selected)". Then it adds one item for each job allowance total and each corrosion
		/// protection total. Other total types add nothing here.
		/// </summary>
		private CalculationItem[] CreateAdditionalWorkItems(TTSEstimate estimate)
		{
			ArrayList list = new ArrayList();
			foreach (ATLabour l in estimate.ATCalculation.ATLabour)
			{
				// Do allow for blending
				if (l.RepairAction == RepairActionEnum.Paint)
				{
					if (l.LabourType == LabourTypeEnum.TTSBlend)
					{
						// ONLY CREATE BLENDS FOR SELECTED BLENDS 
            // Paint faves cannot deal with auto-detected additional blending not selected.
					    //   (since they always equate to Blend in TTS)
            if (l.Description.IndexOf("(Not selected)") == -1)
						{
							// A blend item carries zero work units, the code BL and the line
							// description prefixed with "Blend ".
							Garvidor.Enterprise.Entities.Paint paint =
								new Garvidor.Enterprise.Entities.Paint();
							paint.RepairMethod = RepairMethodEnum.SpotRepair_LS;
							paint.WUCount = 0;
							paint.DescriptionText = "Blend " + l.Description;
							paint.CodeText = "BL";
							list.Add(paint);
						}
					}
				}
			}
			// Now create the 'real' totals
			foreach (ATLabourTotal total in estimate.ATCalculation.ATLabourTotal)
			{
				switch (total.TotalType)
				{
					case LabourTotalTypeEnum.JobAllowance:
						Labour assembly = new Labour();
						assembly.RepairMethod = RepairMethodEnum.Renew_E;
						// Work units are the total time divided by 6; for example, 36 gives 6.
						assembly.WUCount = total.TotalTime / 6;
						assembly.DescriptionText = "Job Allowance";
						assembly.CodeText = "JA";
						list.Add(assembly);
						break;

					case LabourTotalTypeEnum.CorrosionProtection:
						Garvidor.Enterprise.Entities.Paint corprot =
							new Garvidor.Enterprise.Entities.Paint();
						corprot.RepairMethod = RepairMethodEnum.CorrosionProtection_U;
						corprot.WUCount = total.TotalTime / 6;
						corprot.DescriptionText = "Corrosion Protection";
						corprot.CodeText = "CP";
						list.Add(corprot);
						break;
				}
			}


			// ToArray with the element type returns a typed CalculationItem array instead of
			// object entries.
			return (CalculationItem[])list.ToArray(typeof(CalculationItem));
		}

		/// <summary>
		/// Work units come from DisplayFigure over the combined panel and MET time. The "*"
		/// indicator is set when either the Panel or the MET opinion flag is present. The method
		/// returns null for any action other than Renew or Repair.
		/// </summary>
		private CalculationItem CreateLabourWorkItem(ATLabour ttsLabour)
		{
			WorkItem item = new Labour();
			DisplayFigure dispFig = new DisplayFigure(
				ttsLabour.PanelTime + ttsLabour.METTime, false);
			item.WUCount = dispFig.WorkUnits;
			// For example, flags holding MET but not Panel still pass the second test, so the
			// indicator is "*".
			item.WUIndicator = (((ttsLabour.OpinionFlags & OpinionFlagsEnum.Panel) == OpinionFlagsEnum.Panel)
				|| ((ttsLabour.OpinionFlags & OpinionFlagsEnum.MET) == OpinionFlagsEnum.MET)) ? "*" : " ";
			item.DescriptionText = ttsLabour.Description;

			switch (ttsLabour.RepairAction)
			{
				case RepairActionEnum.Renew:
					((Labour)item).RepairMethod = RepairMethodEnum.Renew_E;
					break;

				case RepairActionEnum.Repair:
					((Labour)item).RepairMethod = RepairMethodEnum.Repair_I;
					break;

				default:
					return null;
			}
			item.CodeText = ttsLabour.Reference;
			return item;
		}

		/// <summary>
		/// Uses the paint time with the Paint opinion flag; CreateCPWorkItem uses the same builder
		/// with the corrosion protection time and the Corprot flag.
		/// </summary>
		private CalculationItem CreatePaintWorkItem(ATLabour ttsLabour)
		{
			return CreatePaintItem(ttsLabour, ttsLabour.PaintTime,
				(ttsLabour.OpinionFlags & OpinionFlagsEnum.Paint) == OpinionFlagsEnum.Paint);
		}

		private CalculationItem CreateCPWorkItem(ATLabour ttsLabour)
		{
			return CreatePaintItem(ttsLabour, ttsLabour.CorprotTime,
				(ttsLabour.OpinionFlags & OpinionFlagsEnum.Corprot) == OpinionFlagsEnum.Corprot);
		}

		/// <summary>
		/// Builds a Paint item whose work units are time divided by 6, truncated to an int; for
		/// example, 40 gives 6. Panel size is truncated into both AreaCount and MaterialUnitsCount.
		/// RepairMethod is SurfacePaint_L for corrosion protection items as well.
		/// </summary>
		private CalculationItem CreatePaintItem(ATLabour ttsLabour, double time, bool IsOpinion)
		{
			CalculationItem item = new Garvidor.Enterprise.Entities.Paint();
			item = new Garvidor.Enterprise.Entities.Paint();
			((Garvidor.Enterprise.Entities.Paint)item).AreaCount = (int)ttsLabour.PanelSize;
			((Garvidor.Enterprise.Entities.Paint)item).AreaIndicator = 
        ((ttsLabour.OpinionFlags & OpinionFlagsEnum.PanelSize) == OpinionFlagsEnum.PanelSize) 
        ? "*" : " ";
			((Garvidor.Enterprise.Entities.Paint)item).BettermentDeductionPcnt = 0;
			((Garvidor.Enterprise.Entities.Paint)item).FixedRateAmt = (Currency)0.0;
			((Garvidor.Enterprise.Entities.Paint)item).FixedRateIndicator = " ";
			((Garvidor.Enterprise.Entities.Paint)item).GuideNumber = 1001;
			((Garvidor.Enterprise.Entities.Paint)item).MaterialUnitsCount = (int)ttsLabour.PanelSize;
			((Garvidor.Enterprise.Entities.Paint)item).WUCount = (int)(time / 6);
			((Garvidor.Enterprise.Entities.Paint)item).WUIndicator = IsOpinion ? "*" : " ";
			((Garvidor.Enterprise.Entities.Paint)item).CodeText = ttsLabour.Reference;
			((Garvidor.Enterprise.Entities.Paint)item).DescriptionText = ttsLabour.Description;
			((Garvidor.Enterprise.Entities.Paint)item).RepairMethod = RepairMethodEnum.SurfacePaint_L;

			return item;
		}

		/// <summary>
		/// Replaces the document's parts with one ValidPart per estimate part. Each is marked
		/// Renew_E, and AmountIndicator is "*" when the estimate part is an opinion.
		/// </summary>
		private void MapParts(Assessment ass, TTSEstimate estimate)
		{
			if (this.MappingDirection == MappingDirectionEnum.ToDocument)
			{
				Calculation docCalc = ass.DamageEstimate.Calculation[0] as Calculation;
				docCalc.Part.Clear();
				foreach (ATPart ttsPart in estimate.ATCalculation.ATPart)
				{
					ValidPart docPart = new ValidPart();
					docPart.Amount = (Currency)ttsPart.Amount;
					docPart.AmountIndicator = ttsPart.IsOpinion ? "*" : " ";
					docPart.BettermentDeductionPcnt = 0;
					docPart.ChangeAmount = (Currency)0.0;
					docPart.DescriptionText = ttsPart.Description;
					docPart.GuideNumber = 1001;
					docPart.PartNumber = ttsPart.PartNumber;
					docPart.ReferenceSequence = 0;
					docPart.RepairMethod = RepairMethodEnum.Renew_E;
					docCalc.AddAssociated("Part", docPart);
				}
			}
		}

		#endregion

		#region MapVATAmount
		// This method is defined because the VAT values are required in the estimate input. They
		// would not be populated otherwise because the
		// garvidor base claim document does not store them explicitly.
		private void MapVATAmount(Assessment ass, TTSEstimate estimate)
		{
			if (mappingDirection == MappingDirectionEnum.ToCyriTor)
			{
				// A null VAT portion becomes 0; for example, a value of 50 goes into VATPercent as
				// 50.
				double portion = (ass.Policy.Attributes["VATPortionPayablePcnt"].Value == null) ? 0 : ass.Policy.VATPortionPayablePcnt;
				estimate.VATPercent = portion;
				estimate.VATRegistered = TTSUtils.ConvertToVatRegistration(ass.Policy.VATStatus);
			}
			else
			{
				// Nothing
			}
		}
		#endregion

		#region MapRepairLinesToInput
		/// <summary>
		/// The only mapper that acts in both directions. Each pass empties the target list and
		/// refills it from RepairLineMapper, so entries are replaced, never merged.
		/// </summary>
		private void MapRepairLines(Assessment ass, TTSEstimate estimate)
		{
			if (mappingDirection == MappingDirectionEnum.ToCyriTor)
			{
				// Clear out those that are currently here. Apparently a race
				// condition exists when creating a copy of an estimate that already exists.

				estimate.RepairLine.Clear();
				estimate.RepairLine.AddEntities(RepairLineMapper.MapToRepairLines(ass.DamageEstimate.Repair));
			}
			else
			{
				// Any direction other than ToCyriTor lands here, and the document's repairs are
				// rebuilt from the estimate's repair lines.
				ass.DamageEstimate.Repair.Clear();
				ass.DamageEstimate.Repair.AddEntities(RepairLineMapper.MapToRepairs(estimate.RepairLine));
			}
		}
		#endregion

		#endregion
	}
}
