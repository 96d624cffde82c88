using System;
using System.Reflection;
using System.Collections;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Text;

namespace Garvidor.Enterprise.Business.TTSEngine
{
	/// <summary>
	/// The process of calculating TTS involves several things:
	/// * Check Integrity of NVAR and remove panels as required.  If it is an assembly, it may be necessary to add a method of repair.
	/// * Calculate Times - this involves calculating all the times on a per-element basis, the outputting this in a human-readable manner,
	///   for suitable validation purposes.
	/// 
	/// </summary>
	public class TTSCalculator
	{
        private static int usingNewPaintLib = -1;
		private ProjectFile m_ProjectFile = null;
		private EntityList m_PaintMaterialCosts = null;
        private static string m_ClientDataPath = null;
		private bool m_UseSelectableBlends = true; 

		public TTSCalculator(string clientDataPath)
		{
			m_ClientDataPath = clientDataPath;
			m_UseSelectableBlends = IsUsingNewPaintLib();
		}
    
		/// <summary>
		/// Returns TRUE if the TPS Paint DLL is capable of using the new Selectable Blends System.  Otherwise
		/// it will return FALSE and will use the old one.
		/// </summary>
		public bool UsingNewTTSPaintLib 
		{
			get { return m_UseSelectableBlends; }
		}

		/// <summary>
		/// Path to TPS Paint Data files
		/// </summary>
		private static string TTS2PaintDataPath
		{
			get 
			{
				return m_ClientDataPath + Path.DirectorySeparatorChar + "TTS2Paint" + Path.DirectorySeparatorChar;						
			}
		}
		
		/// <summary>
		/// Path to blend project files
		/// </summary>
		private static string TTS2BlendProjectsPath
		{
			get 
			{ 
				return TTS2PaintDataPath + "ProjectFiles" + Path.DirectorySeparatorChar;						
			}
		}

		/// <summary>
		/// Performs an integrity check on the parent project to check if assemblies or method of repairs
		/// need to be added or removed.  If problems are found, the collection of validation items will
		/// be returned, and needs to be processed.
		/// </summary>
		/// <param name="estimate">Estimate to operate on</param>
		/// <returns>Array of validation items found (empty if no problems found)</returns>
		public ValidationItem[] Validate(TTSEstimate estimate) 
		{
            CoreDataProvider cdp = new CoreDataProvider(m_ClientDataPath);
            cdp.CurrentProjectFile = cdp.GetProjectFile(estimate.ATModel.ProjectReference, estimate.ATModel.TTSReference);

            m_ProjectFile = cdp.CurrentProjectFile;

			ArrayList lstValidationErrors = new ArrayList();

			// Check for Assembly Integrity
			ValidateAssemblies(estimate, lstValidationErrors, cdp);

			// Check for Methods of Repairs requiring Advice Lines
			ValidateMethodsAdvice(estimate, lstValidationErrors, cdp);

			// Check for Methods of Repairs that no longer exist
			ValidateMethodsOperations(estimate);

            return (ValidationItem[])lstValidationErrors.ToArray(typeof(ValidationItem));
		}
		
		/// <summary>
		/// Checks for problems with split assemblies - eg if a panel has been removed from the assembly or 
		/// added to the assembly, then the panels will require to be removed.
		/// </summary>
		/// <param name="estimate"></param>
		/// <param name="lstValidationErrors"></param>
		/// <param name="dataProvider"></param>
		protected void ValidateAssemblies(TTSEstimate estimate, ArrayList lstValidationErrors, ICoreDataProvider dataProvider) 
		{
			ModelDataList lstVehSubPan = m_ProjectFile.GetDataTable("VehicleSubPanel", "PanelRef");
            estimate.RepairLine.CreateNewHash("Reference");

			// Firstly check to see if any sub-panels are listed, but shouldn't be.
			foreach(RepairLine repairLine in estimate.RepairLine) 
			{
				// Create validation item
				ValidationItem valItem = new ValidationItem(repairLine, ValidationReason.AssemblySubPanel);

				EntityList matchingSubPanels = lstVehSubPan.InnerList.GetEntitiesFromHash(repairLine.Reference);
				if (matchingSubPanels != null && matchingSubPanels.Count > 0) 
				{
					foreach(VehicleSubPanel vehSubPan in matchingSubPanels) 
					{
						// Find the sub-panel repairline on the estimate
						EntityList estMatchingSubPans = (EntityList) estimate.RepairLine.GetEntitiesFromHash(vehSubPan.SubPanelRef);
						if (estMatchingSubPans != null && estMatchingSubPans.Count > 0)
						{
							Debug.Assert(estMatchingSubPans[0] is DocumentEntity);
							valItem.RemoveRepairs.Add(estMatchingSubPans[0] as DocumentEntity);
						}
					}
				}

				if (valItem.RemoveRepairs.Count > 0) lstValidationErrors.Add(valItem);
			}

			Hashtable panelSubPanel = lstVehSubPan.InnerList.Hashtable;
			foreach(EntityList subPans in panelSubPanel.Values) 
			{
				string panelRef = ((VehicleSubPanel) subPans[0]).PanelRef;

				// Create new repair for this panel
				RepairLine newRepair = RepairList.CreateRepairLine(dataProvider, panelRef, RepairActionEnum.Renew);

				// Create validation item
				ValidationItem valItem = new ValidationItem(null, ValidationReason.CompletedAssembly);
				valItem.AddRepairs.Add(newRepair);

				foreach(VehicleSubPanel vsp in subPans) 
				{
					EntityList repairList = (EntityList) estimate.RepairLine.GetEntitiesFromHash(vsp.SubPanelRef);
					if (repairList != null && repairList.Count > 0)
					{
						Debug.Assert(repairList[0] is DocumentEntity);
						valItem.RemoveRepairs.Add(repairList[0] as DocumentEntity);
					}
				}

				if (valItem.RemoveRepairs.Count == subPans.Count) lstValidationErrors.Add(valItem);
			}
		}
	
		/// <summary>
		/// Looks at the methods of repair available for each repair.  If a method of repair requires an
		/// associated advice line, a new validation item is required to add this advice line.  Only applies
		/// to items that are replaced.
		/// </summary>
		/// <param name="estimate"></param>
		/// <param name="lstValidationErrors"></param>
		/// <param name="dataProvider"></param>
		protected void ValidateMethodsAdvice(TTSEstimate estimate, ArrayList lstValidationErrors, ICoreDataProvider dataProvider) 
		{
			ModelDataList lstVehMethods = m_ProjectFile.GetDataTable("VehicleMethodsAdvice", "PanelRef");
			estimate.RepairLine.CreateNewHash("Reference");

			foreach(RepairLine repairLine in estimate.RepairLine) 
			{
				if (repairLine.RepairAction == RepairActionEnum.Renew) 
				{
					// Create validation item
					ValidationItem valItem = new ValidationItem(repairLine, ValidationReason.MethodsAdvice);

					EntityList matchingMethods = lstVehMethods.InnerList.GetEntitiesFromHash(repairLine.Reference);
					if (matchingMethods != null && matchingMethods.Count > 0)
					{
						foreach(VehicleMethodsAdvice vehMethods in matchingMethods) 
						{
							// Find the advice repairline on the estimate
							EntityList estMatchingMethods = (EntityList) estimate.RepairLine.GetEntitiesFromHash(vehMethods.TakeOffRef);
							if (estMatchingMethods == null)
							{
								RepairLine newRepair = RepairList.CreateRepairLine(dataProvider, vehMethods.TakeOffRef, RepairActionEnum.Renew);
								valItem.AddRepairs.Add(newRepair);
							}
						}
					}

					if (valItem.AddRepairs.Count > 0) lstValidationErrors.Add(valItem);
				}
			}
		}
		
		/// <summary>
		/// Looks at methods of repair on the estimate, and makes them available if they don't exist in the vehicle table.
		/// </summary>
		/// <param name="estimate"></param>
		protected void ValidateMethodsOperations(TTSEstimate estimate)
		{
		}
		
		/// <summary>
		/// Processes the validation items appropriately - the calculation engine shouldn't handle changes to the estimate, and thus the calling
		/// function must process the items accordingly so that they can be saved to the estimate when done;
		/// </summary>
		/// <param name="estimate"></param>
		/// <param name="validationItems"></param>
		public void ProcessValidationItems(TTSEstimate estimate, ValidationItem[] validationItems)
		{
			foreach(ValidationItem validationItem in validationItems) 
			{
				RepairList repairList = new RepairList((EntityList) estimate.RepairLine);
				foreach(RepairLine removeRepairLine in validationItem.RemoveRepairs)
					repairList.RemoveRepair(removeRepairLine);

				foreach(RepairLine newRepairLine in validationItem.AddRepairs)
					repairList.AddRepairLine(newRepairLine);
			}
		}

		/// <summary>
		/// Main calculation function.  Calculates TTS and stores results in AT_XX tables.	
		/// </summary>
		/// <param name="estimate">The estimate being operated on.</param>
		public void Calculate(TTSEstimate estimate) 
		{
			// Create a new data provider
			CoreDataProvider cdp = new CoreDataProvider(m_ClientDataPath);
			cdp.CurrentProjectFile = cdp.GetProjectFile(estimate.ATModel.ProjectReference, estimate.ATModel.TTSReference);
			m_PaintMaterialCosts = cdp.PaintMaterialCostList(estimate.Rates.PaintManufacturer);

			Calculate(estimate, (ICoreDataProvider) cdp);
		}

        public void Calculate(TTSEstimate estimate, ICoreDataProvider dataProvider) 
        {
			m_ProjectFile = dataProvider.CurrentProjectFile;

            // Create a ATCalculation Object if required
            if (estimate.ATCalculation == null) 
				((DocumentEntity) estimate).AddAssociated("ATCalculation");

			ATCalculation calc = estimate.ATCalculation;

            // Log the version of the TTS engine
			GenericVariable ttsVersion = dataProvider.GenericVariableList.FindEntity("Name", "TTSVersion") as GenericVariable;
			GenericVariable tpsVersion = dataProvider.GenericVariableList.FindEntity("Name", "TPSVersion") as GenericVariable;
			if (ttsVersion != null) 
				calc.TTSVersion = ttsVersion.cValue; 
			else
				calc.TTSVersion = "Unknown";

			if (tpsVersion != null) 
				calc.TPSVersion = tpsVersion.cValue; 
			else
				calc.TPSVersion = "Unknown";

			calc.ATPart.Clear();
			calc.ATLabour.Clear();
			calc.ATLabourTotal.Clear();
			if (calc.TotalCosts == null) calc.AddAssociated("TotalCosts");
			if (calc.Totals == null) calc.AddAssociated("Totals");

			TotalCosts tc = calc.TotalCosts;
			foreach(EntityAttribute ea in tc.Attributes) ea.Value = (double) 0;
			calc.CalculationDate = DateTime.Now;

            // Calculate Time Totals
			CalculateTimes(estimate, dataProvider);

			// Calculate Parts Total and Sundries
			CalculateParts(estimate, dataProvider);

			// Calculate Labour Total
			CalculateCosts(estimate, dataProvider);

            // Calculate Totals
			CalculateTotalCosts(estimate);
			
        }

		/// <summary>
		/// Calculates the part totals and stores it in parts [ Cost, Sundry, Total ]
		/// </summary>
		/// <param name="estimate"></param>
		/// <param name="dataProvider"></param>
		protected void CalculateParts(TTSEstimate estimate, ICoreDataProvider dataProvider)
		{
			ATCalculation calc = estimate.ATCalculation;
			double totalParts = 0;

			// Calculate parts amount for each panel on the estimate
			foreach(RepairLine rl in estimate.RepairLine) 
			{
				ATPart part = null;
				if ((rl.OpinionFlags & OpinionFlagsEnum.Price) == OpinionFlagsEnum.Price) 
				{
					// Opinion price
					if (rl.OpinionAmount != 0) 
					{
						part = (ATPart) calc.AddAssociated("ATPart");
						part.Amount = rl.OpinionAmount;
						part.IsOpinion = true;
					}
				} 
				else if (rl.RepairAction == RepairActionEnum.Renew || rl.RepairAction == RepairActionEnum.Add)
				{
					if (rl.Attributes["PartManufacturer"].Value != null) 
					{
						EntityList prices = dataProvider.QueryPartPrices(rl.PartManufacturer, rl.PartNumber);
						if (prices.Count > 0) 
						{
							part = (ATPart) calc.AddAssociated("ATPart");
							part.Amount = ((PartPrice) prices[0]).Price;
							part.IsOpinion = false;
						}
					}
				}
				
				if (part != null) 
				{
					part.Quantity = rl.Quantity;

					part.Reference = rl.Reference;
					part.Description = rl.Description;
					part.PartNumber = rl.PartNumber;
					part.TotalAmount = part.Amount * part.Quantity;
					totalParts += part.TotalAmount;
				}
			}
            
			estimate.ATCalculation.TotalCosts.Parts = totalParts;
		}
		
		/// <summary>
		/// Calculates the total times and stores it in [ METLabour.*, MechLabour* ]
		/// 1) Calculate TTS for Non-Paint Combinations (METLabour)
		/// 2) Calculate Panel Operations (MechLabour)
		/// </summary>
		/// <param name="estimate"></param>
		/// <param name="cdp"></param>
		protected void CalculateTimes(TTSEstimate estimate, ICoreDataProvider cdp)
		{
			ATCalculation calc = estimate.ATCalculation;
			Totals totals = calc.Totals;

			/// Build a list of panels that need to be renewed/added -- to calculate non-paint combination of times
			EntityList lstRenewPanels = BuildRenewPanelList((EntityList) estimate.RepairLine);

			/// Build a list of panels that need paint
			EntityList lstPaintPanels = BuildPaintPanelList((EntityList) estimate.RepairLine, estimate.ATModel.PaintFinish);

			/// Calculate All the times, storing them in an array
			CalculationTime calcMET = CalculateNonPaintCombinationTimes(cdp, calc, lstRenewPanels, WorkTypeEnum.MET);
			CalculationTime calcPanel = CalculateNonPaintCombinationTimes(cdp, calc, lstRenewPanels, WorkTypeEnum.Panel);
			CalculationTime calcCorprot = CalculateCorprotTimes(calc, 	lstPaintPanels);
			CalculationTime calcJobAllowance = CalculateJobAllowance(lstPaintPanels);
			CalculationTime calcPaint = new CalculationTime();

			// If using paints or TTS2, use paint TTS2 - otherwise don't use it
			if (IsTTS2Paint(estimate.ATModel.PaintFinish)) 
			{
				// Updated TTS2 Production Paint Calculation method
				EntityList lstBlendPanels = BuildBlendPanelList((EntityList) estimate.RepairLine, estimate.ATModel.PaintFinish);
				EntityList lstRepairPanels = BuildRepairPanelList((EntityList) estimate.RepairLine, estimate.ATModel.PaintFinish);

				TTS2PaintResult paintResult = CalculateTTS2PaintCombinationTimes(estimate, lstPaintPanels, lstBlendPanels, lstRepairPanels, estimate.ATModel.PaintFinish);
				calcPaint = paintResult.CalculationTime;

				// Add a single labour line
				ATLabour line = AddLabourLine(calc, "TTS2PNT", "Paint renewed panels");
				line.RepairAction = RepairActionEnum.Paint;
				line.LabourType = LabourTypeEnum.TTSPaint;
				line.PaintTime = paintResult.CalculationTime.RepairTime;
				
				
				foreach (string strColMisMatch in paintResult.BlendPanels)
				{
					if (strColMisMatch == null || strColMisMatch.Trim() == "") continue;
					line = AddLabourLine(calc, strColMisMatch, cdp.GetDescription(strColMisMatch, false) + " (Not selected)");
					line.LabourType = LabourTypeEnum.TTSBlend;
					line.RepairAction = RepairActionEnum.Blend;
				}

				foreach (PanelEntity panelEntity in lstBlendPanels)
				{
					string panelRef = panelEntity.Panel.PanelRef;
					line = AddLabourLine(calc, 
						panelRef, 
						cdp.GetDescription(panelRef));
					line.LabourType = LabourTypeEnum.TTSBlend;
					line.RepairAction = RepairActionEnum.Blend;
				}


			} 
			else
			{
				// Calculate the original TTS Paint Bonus times
				calcPaint = CalculateOriginalPaintCombinationTimes(estimate, estimate.ATModel.PaintFinish, cdp);
			}

			/// Check the opinion and override times as appropriate.
			CalculateOpinionTimes(estimate, calcMET, calcPanel, calcPaint, calcCorprot);

			/// If times are greater than 00:00 and less than 00:18, it defaults to 00:18.
			if (calcMET.RepairTime < 18 && calcMET.RepairTime > 0) calcMET.RepairTime = 18;
			if (calcPanel.RepairTime < 18 && calcPanel.RepairTime > 0) calcPanel.RepairTime = 18;
			
			// Store the MET Labour Totals as associated objects for audit purposes
			ATLabourTotal totalMETLabour = (ATLabourTotal) calc.AddAssociated("ATLabourTotal");
			totalMETLabour.RepairTime = CalculationTime.RoundUp(calcMET.RepairTime);
			totalMETLabour.Overlap = CalculationTime.RoundUp(calcMET.OverlapTime);
			totalMETLabour.Opinion = CalculationTime.RoundUp(calcMET.OpinionTime);
			totalMETLabour.TotalTime = CalculationTime.RoundUp(calcMET.RepairTime + calcMET.OpinionTime);
			totalMETLabour.TotalType = LabourTotalTypeEnum.MET;

			ATLabourTotal totalPanelLabour = (ATLabourTotal) calc.AddAssociated("ATLabourTotal");
			totalPanelLabour.RepairTime = CalculationTime.RoundUp(calcPanel.RepairTime);
			totalPanelLabour.Overlap = CalculationTime.RoundUp(calcPanel.OverlapTime);
			totalPanelLabour.Opinion = CalculationTime.RoundUp(calcPanel.OpinionTime);
			totalPanelLabour.TotalTime = CalculationTime.RoundUp(calcPanel.RepairTime + calcPanel.OpinionTime);
			totalPanelLabour.TotalType = LabourTotalTypeEnum.Panel;

			ATLabourTotal totalPaintLabour = (ATLabourTotal) calc.AddAssociated("ATLabourTotal");
			totalPaintLabour.RepairTime = CalculationTime.RoundUp(calcPaint.RepairTime);
			totalPaintLabour.Overlap = CalculationTime.RoundUp(calcPaint.OverlapTime);
			totalPaintLabour.Opinion = CalculationTime.RoundUp(calcPaint.OpinionTime);
			totalPaintLabour.TotalTime = CalculationTime.RoundUp(calcPaint.RepairTime + calcPaint.OpinionTime);
			totalPaintLabour.TotalType = LabourTotalTypeEnum.Paint;

			ATLabourTotal totalCorprotLabour = (ATLabourTotal) calc.AddAssociated("ATLabourTotal");
			totalCorprotLabour.RepairTime = CalculationTime.RoundUp(calcCorprot.RepairTime);
			totalCorprotLabour.Overlap = CalculationTime.RoundUp(calcCorprot.OverlapTime);
			totalCorprotLabour.Opinion = CalculationTime.RoundUp(calcCorprot.OpinionTime);
			totalCorprotLabour.TotalTime = CalculationTime.RoundUp(calcCorprot.RepairTime + calcCorprot.OpinionTime);
			totalCorprotLabour.TotalType = LabourTotalTypeEnum.CorrosionProtection;

			ATLabourTotal totalJobAllowance = (ATLabourTotal) calc.AddAssociated("ATLabourTotal");
			totalJobAllowance.RepairTime      = CalculationTime.RoundUp(calcJobAllowance.RepairTime);
			totalJobAllowance.TotalTime       = CalculationTime.RoundUp(calcJobAllowance.RepairTime + calcJobAllowance.OpinionTime);
			totalJobAllowance.TotalType       = LabourTotalTypeEnum.JobAllowance;
			totalJobAllowance.Overlap         = 0;
			totalJobAllowance.Opinion         = 0;

			// Add up all times - need to do this within each subgroup to get round values.
			CalculationTime calcTotal = calcMET.RoundUp() + calcPanel.RoundUp() + calcJobAllowance.RoundUp() + calcCorprot.RoundUp() + calcPaint.RoundUp();
			ATLabourTotal totalTotalTime = (ATLabourTotal) calc.AddAssociated("ATLabourTotal");
			totalTotalTime.RepairTime = CalculationTime.RoundUp(calcTotal.RepairTime);
			totalTotalTime.Overlap = CalculationTime.RoundUp(calcTotal.OverlapTime);
			totalTotalTime.Opinion = CalculationTime.RoundUp(calcTotal.OpinionTime);
			totalTotalTime.TotalTime = CalculationTime.RoundUp(calcTotal.RepairTime + calcTotal.OpinionTime);
			totalTotalTime.TotalType = LabourTotalTypeEnum.Total;
			
			// Calculate % Statistics
			totals.PercentTTS     = totalTotalTime.TotalTime != 0 ? Math.Round((totalTotalTime.RepairTime * 100.0) / totalTotalTime.TotalTime, 2) : 0;
			totals.PercentOpinion = totalTotalTime.TotalTime != 0 ? Math.Round((totalTotalTime.Opinion    * 100.0) / totalTotalTime.TotalTime, 2) : 0;
		}

		/// <summary>
		/// Calculates the final totals: labour, paint materials, parts
		/// </summary>
		/// <param name="estimate"></param>
		protected void CalculateTotalCosts(TTSEstimate estimate)
		{
			TotalCosts tc = estimate.ATCalculation.TotalCosts;
			Rates rates = estimate.Rates;

			// Calculate Labour Total
			tc.NetLabour = CalculateNetFigure(tc.Labour, rates.LabourDiscount);

			// Calculate Net Parts column
			double discountAmount = 0.0;
			tc.NetParts = CalculateNetFigure(tc.Parts, rates.PartsDiscount, out discountAmount);
			tc.PartsDiscountAmt = (discountAmount * -1);

			// Calculate Sundries
			double sundriesAmt = 0.0;
			if (estimate.Rates.Attributes["SundriesPercent"].Value != null) 
			{
				sundriesAmt = Math.Round(estimate.ATCalculation.TotalCosts.NetParts * (estimate.Rates.SundriesPercent / 100.0), 2);
			} 
			else if (estimate.Rates.Attributes["FixedSundryParts"].Value != null) 
			{
                sundriesAmt = estimate.Rates.FixedSundryParts;
			}

			estimate.ATCalculation.TotalCosts.SundriesAmount = sundriesAmt;
			tc.NetParts = tc.NetParts + sundriesAmt;

			// Calculate Net Paint Materials Columb
			tc.NetPaintMaterials = CalculateNetFigure(tc.PaintMaterials, rates.PntMatDiscount);

			// Calculate Subtotals
			tc.Subtotal = tc.NetLabour + tc.NetParts + tc.NetPaintMaterials;

			// Calculate Discount on Subtotal
			tc.NetSubtotal = CalculateNetFigure(tc.Subtotal, rates.OverallDiscount);

			// Calculate VAT
			tc.VAT = Math.Round(tc.NetSubtotal * (rates.VATPercentLabour / 100.0), 2);

			// Calculate Total
			tc.Total = tc.NetSubtotal + tc.VAT;
		}

		/// <summary>
		/// Returns the cost minus the discount.  Out the amount of discount.
		/// </summary>
		/// <param name="cost"></param>
		/// <param name="discount"></param>
		/// <param name="discountAmt"></param>
		/// <returns></returns>
		protected double CalculateNetFigure(double cost, double discount, out double discountAmt)
		{
			discountAmt = 0.0;
			double netFigure = cost;
			if (discount != 0) 
			{
				discountAmt = Math.Round(cost * discount / 100.0, 2);
				netFigure -= discountAmt;
			}
			return netFigure;
		}

		/// <summary>
		/// Returns the cost minus the discount.
		/// </summary>
		/// <param name="cost"></param>
		/// <param name="discount"></param>
		/// <returns></returns>
		protected double CalculateNetFigure(double cost, double discount)
		{
			double temp = 0;
			return CalculateNetFigure(cost, discount, out temp);
		}
		
		/// <summary>
		/// Calculates the costs associated with labour, parts, and paint materials and opinions.
		/// </summary>
		/// <param name="estimate"></param>
		/// <param name="dataProvider"></param>
		protected void CalculateCosts(TTSEstimate estimate, ICoreDataProvider dataProvider) 
		{
			Totals ttls = estimate.ATCalculation.Totals;
			TotalCosts tc = estimate.ATCalculation.TotalCosts;
			EntityList lstLab = (EntityList) estimate.ATCalculation.ATLabourTotal;
			Rates rates = estimate.Rates;

			// Calculate relevant Paint materials, and opinions
			PaintMaterialAmount pma = CalculatePaintMaterialCosts(estimate, dataProvider);
			if (estimate.Rates.Attributes["OpinionPntMat"].Value != null) 
			{
				ttls.OpinionPaintMaterials = estimate.Rates.OpinionPntMat;
				pma.Amount = 0;
			}
			else 
				ttls.OpinionPaintMaterials = 0;

			ttls.OpinionCorProt = estimate.Rates.OpinionCorProt;
			ttls.PanelSize = pma.PanelSize;
			ttls.TTSPaintMaterials = pma.Amount;
			tc.PaintMaterials = pma.Amount + ttls.OpinionPaintMaterials + ttls.OpinionCorProt;

			if (rates != null) 
			{
				double total = 0;
				foreach(ATLabourTotal labTotal in lstLab) 
				{
					double rate = 0;
					switch(labTotal.TotalType) 
					{
						case LabourTotalTypeEnum.MET:
							rate = rates.METLabour;
							break;

						case LabourTotalTypeEnum.Panel:
						case LabourTotalTypeEnum.JobAllowance:
							rate = rates.PanelLabour;
							break;

						case LabourTotalTypeEnum.Paint:
						case LabourTotalTypeEnum.CorrosionProtection:
							rate = rates.PaintLabour;
							break;
					}

					if (rate != 0) 
						labTotal.Cost = Math.Round(Math.Round(CalculationTime.RoundUp(labTotal.TotalTime) / 60.0, 1) * rate, 2);
					else
						labTotal.Cost = 0;

					total += labTotal.Cost;
				}

					
				ATLabourTotal totalLabour = (ATLabourTotal) lstLab.FindEntity("TotalType", LabourTotalTypeEnum.Total);
				totalLabour.Cost = total;
				tc.Labour = total;
			}
		}

		/// <summary>
		/// Returns the amount of paint material to be charged for a panel.  Returns everything - even
		/// opinions.  Output objects: 1) Amount charged to customer for Paint Materials
		/// </summary>
		/// <param name="estimate"></param>
		/// <param name="dataProvider"></param>
		/// <returns></returns>
		protected PaintMaterialAmount CalculatePaintMaterialCosts(TTSEstimate estimate, ICoreDataProvider dataProvider) 
		{
			PaintMaterialAmount pma = new PaintMaterialAmount();
			
			// Iterate through panel entities to work out square foot of panels that need paint - includes
			// opinions (currently) and perhaps other factors
			PaintFinishEnum paintFinish = estimate.ATModel.PaintFinish; // Update to make Base Paint Finish run properly.

			double totalPanelSize = 0;
			foreach(RepairLine repairLine in estimate.RepairLine) 
			{
				if (!DoesPanelRequirePaint(repairLine, paintFinish)) continue;

				// Perform opinion checks 
				// All LL & Paint Opinions have a full Paint allowance 
				if ((repairLine.OpinionFlags & OpinionFlagsEnum.PanelSize) == OpinionFlagsEnum.PanelSize) 
				{
					totalPanelSize += repairLine.OpinionPanelSize;
					continue;
				}


                int panelSize = 0;
                EntityList matchingPanels = m_ProjectFile.GetDataTable("VehiclePanel", "PanelRef").InnerList.GetEntitiesFromHash(repairLine.Reference);
                if (matchingPanels != null && matchingPanels.Count > 0)
                {
                    VehiclePanel panel = matchingPanels[0] as VehiclePanel;


                    if (panel.Attributes["PanelSize"].Value != null) panelSize = panel.PanelSize;
                }

                // Strip out blend-specific panel size information, if Blend Add-on 
                if (repairLine.RepairAction == RepairActionEnum.Blend) 
				{
					if (!m_ProjectFile.UsesSelectableBlends) 
					{
						GenericBlend blend = dataProvider.GetGenericBlendTime(repairLine.Reference);
						if (blend != null) panelSize = Convert.ToInt32(Math.Ceiling(blend.PanelSize * 0.28));
					} 
					else 
						panelSize = Convert.ToInt32(Math.Ceiling(panelSize * 0.28));
				}

				if (repairLine.RepairAction == RepairActionEnum.Repair)
				{
					panelSize = Convert.ToInt32(Math.Ceiling(panelSize * 0.75));
				}

				totalPanelSize += panelSize;
			}
			
			
			// Get coefficients and constants for calculation
			PaintMaterialCost paintMaterialCost = m_PaintMaterialCosts.FindEntity("PaintFinish", paintFinish) as PaintMaterialCost;
			if (paintMaterialCost == null) throw new TTSEngineException("Could not load paint material cost table for paint finish " + paintFinish.ToString());
			pma.PanelSize = totalPanelSize;

            if (totalPanelSize > 0) 
			{
                pma.Amount = Math.Ceiling((paintMaterialCost.Constant + (pma.PanelSize * paintMaterialCost.Coefficient)) * 100) / 100;
			}
			else 
				pma.Amount = 0;

			return pma;
		}

		/// <summary>
		/// Calculates additional items for opinions
		/// </summary>
		/// <param name="estimate">Estimate Engine Object</param>
		/// <param name="calcMET"></param>
		/// <param name="calcPanel"></param>
		/// <param name="calcPaint"></param>
		/// <param name="calcCorprot"></param>
		protected void CalculateOpinionTimes(TTSEstimate estimate, CalculationTime calcMET, CalculationTime calcPanel, CalculationTime calcPaint, CalculationTime calcCorprot) 
		{
			foreach(RepairLine repairLine in estimate.RepairLine) 
			{
				bool hasOpinion = false;
				if ((repairLine.OpinionFlags & OpinionFlagsEnum.MET) == OpinionFlagsEnum.MET) 
				{
					calcMET.OpinionTime += repairLine.OpinionMET;
					hasOpinion = true;
				}

				if ((repairLine.OpinionFlags & OpinionFlagsEnum.Panel) == OpinionFlagsEnum.Panel) 
				{
					calcPanel.OpinionTime += repairLine.OpinionPanel;
					hasOpinion = true;
				}

				if ((repairLine.OpinionFlags & OpinionFlagsEnum.Paint) == OpinionFlagsEnum.Paint) 
				{
					calcPaint.OpinionTime += repairLine.OpinionPaint;
					hasOpinion = true;
				}

				if ((repairLine.OpinionFlags & OpinionFlagsEnum.Corprot) == OpinionFlagsEnum.Corprot) 
				{
					calcCorprot.OpinionTime += repairLine.OpinionCorprot;
					hasOpinion = true;
				}

				if (hasOpinion) 
				{
					ATLabour newLabourLine = AddLabourLine(estimate.ATCalculation, repairLine.Reference, repairLine.Description);
					newLabourLine.LabourType = LabourTypeEnum.Opinion;

					if (repairLine.RepairAction == RepairActionEnum.R_O_I) 
						newLabourLine.RepairAction = RepairActionEnum.Repair;
					else
						newLabourLine.RepairAction = repairLine.RepairAction;

					newLabourLine.OpinionFlags = repairLine.OpinionFlags;
					newLabourLine.METTime = repairLine.OpinionMET;							// METTime
					newLabourLine.PanelTime = repairLine.OpinionPanel;
					newLabourLine.PaintTime = repairLine.OpinionPaint;
					if ((repairLine.OpinionFlags & OpinionFlagsEnum.Corprot) == OpinionFlagsEnum.Corprot)
						newLabourLine.CorprotTime = repairLine.OpinionCorprot;
				}
			}
		}

		/// <summary>
		/// Calculates the job allowance times.
		/// </summary>
		/// <param name="lstPanels"></param>
		/// <returns></returns>
		protected CalculationTime CalculateJobAllowance(EntityList lstPanels)
		{
			CalculationTime calc = new CalculationTime();
			if (lstPanels != null) 
			{
				if (lstPanels.Count == 0) 
					calc.RepairTime = 0;
				else if (lstPanels.Count == 1)
					calc.RepairTime = 18;
				else
					calc.RepairTime = 30;

				// Aperture Jobs
				string[] apertureCodes = new string[] {"CBS000","CBS001","CBS002","CBS003","CBS007","CBS008"};

				bool isApertureJob = false;
				foreach (PanelEntity panelEntity in lstPanels) 
				{
					foreach(string strPart in apertureCodes)
						if (panelEntity.Panel.PanelRef == strPart) 
						{
							isApertureJob = true;
							break;
						}
                    
					if (isApertureJob) 
					{
						calc.RepairTime = 36;
						break;
					}
				}
			}
 
			return calc;
		}

		/// <summary>
		/// Calculates the non-paint combination times.  Adds the labour lines required for each panel, including a breakdown of the element lines and process lines
		/// </summary>
		/// <param name="cdp"></param>
		/// <param name="calc"></param>
		/// <param name="lstPanels"></param>
        /// <param name="workType"></param>
		/// <returns></returns>
		protected CalculationTime CalculateNonPaintCombinationTimes(ICoreDataProvider cdp, ATCalculation calc, EntityList lstPanels, WorkTypeEnum workType) 
		{
			EntityList lstParts = new EntityList(0, typeof(VehiclePartWork), null);
			lstParts.HashIndex = "PartRef";
			EntityList lstDummyParts = new EntityList(0, typeof(ObservedOccurrence), null);
			lstDummyParts.HashIndex = "DummyRef";

			CalculationTime calcTimes = new CalculationTime(); 

			foreach(PanelEntity panelEntity in lstPanels) 
			{
				ArrayList auditLines = new ArrayList();
				CalculationTime calcPanelTimes = new CalculationTime();

				/// Calculate panel operations times
                if (panelEntity.PartWorkList != null)
                {
                    foreach (VehiclePartWork panelEntityPartWork in panelEntity.PartWorkList)
                    {
                        if (panelEntityPartWork.WrkRef == workType)
                        {
                            AuditLine line = new AuditLine();
                            line.Reference = panelEntityPartWork.PartRef;
                            line.Description = cdp.GetDescription(panelEntityPartWork.PartRef);
                            line.RepairTime = panelEntityPartWork.RepairTime;
                            line.IsOverlapped = false;
                            auditLines.Add(line);

                            if (lstParts.GetEntitiesFromHash(panelEntityPartWork.PartRef) == null)
                            {
                                lstParts.Add(panelEntityPartWork);
                                calcTimes.RepairTime += panelEntityPartWork.RepairTime;
                                calcPanelTimes.RepairTime += panelEntityPartWork.RepairTime;
                            }
                            else
                            {
                                // Overlap
                                calcTimes.OverlapTime += panelEntityPartWork.RepairTime;
                                calcPanelTimes.OverlapTime += panelEntityPartWork.RepairTime;
                                line.IsOverlapped = true;
                            }
                        }
                    }
                }
					

				/// Calculate Dummy part times
                if (panelEntity.ObservedOccurrencesList != null)
                {
                    foreach (ObservedOccurrence observedOccurances in panelEntity.ObservedOccurrencesList)
                    {
                        if (observedOccurances.WrkRef == workType)
                        {
                            if (observedOccurances.PartRef == null || lstParts.GetEntitiesFromHash(observedOccurances.PartRef) == null)
                            {
                                AuditLine line = new AuditLine();
                                line.Reference = observedOccurances.PartRef;
                                line.Description = cdp.GetDescription(observedOccurances.PartRef);
                                line.RepairTime = observedOccurances.ElementTime;
                                line.IsOverlapped = false;
                                auditLines.Add(line);

                                if (lstDummyParts.GetEntitiesFromHash(observedOccurances.DummyRef) == null)
                                {
                                    lstDummyParts.Add(observedOccurances);
                                    calcTimes.RepairTime += observedOccurances.ElementTime;
                                    calcPanelTimes.RepairTime += observedOccurances.ElementTime;
                                }
                                else
                                {
                                    calcTimes.OverlapTime += observedOccurances.ElementTime;
                                    calcPanelTimes.OverlapTime += observedOccurances.ElementTime;
                                    line.IsOverlapped = true;
                                }
                            }
                        }
                    }
                }

				// Basically price the panels differently, depending on workType - either it is MET or ADDpanel
				ATLabour labourLine = FindLabourLine(calc, panelEntity.Panel.PanelRef, LabourTypeEnum.TTS);
				if (labourLine == null) 
				{
					labourLine = AddLabourLine(calc, panelEntity.Panel.PanelRef, panelEntity.Description, panelEntity.MethodOperation);
					labourLine.LabourType = LabourTypeEnum.TTS;
					labourLine.RepairAction = RepairActionEnum.Renew;
					labourLine.PanelSize = 0;					// Default Panel Size
					labourLine.CPTypes = "";
					if (panelEntity.Panel != null) 
					{
						if (panelEntity.Panel.Attributes["PanelSize"].Value != null) labourLine.PanelSize = panelEntity.Panel.PanelSize;
						if (panelEntity.Panel.Attributes["CPType"].Value != null) labourLine.CPTypes = panelEntity.Panel.CPType.ToString();
					}
				}

				if (workType == WorkTypeEnum.MET)
					labourLine.METTime = calcPanelTimes.RepairTime;
				else if (workType == WorkTypeEnum.Panel)
					labourLine.PanelTime = calcPanelTimes.RepairTime;
				
				// Add Audit lines
				foreach(AuditLine auditLine in auditLines)
					labourLine.AddAssociated("AuditLine", auditLine);
			}

			return calcTimes;
		}

		/// <summary>
		/// Builds a list of panels which are required to have their times calculated.  Only replaced panels are included.
		/// </summary>
		/// <param name="lstRepairLines"></param>
		protected EntityList BuildRenewPanelList(EntityList lstRepairLines) 
		{
			EntityList panelEntities = new EntityList(0, typeof(PanelEntity), null);

			foreach(RepairLine repairLine in lstRepairLines) 
			{
				if (repairLine.RepairAction == RepairActionEnum.Renew) 
				{
					PanelEntity panel = m_ProjectFile.LoadVehiclePanel(repairLine.Reference, repairLine.Description);
					if (panel != null) 
					{
						panelEntities.Add(panel);
					}
				}
			}

			return panelEntities;
		}
		
		/// <summary>
		/// Adds an associated labour line, with default parameters and a panel reference
		/// </summary>
		/// <param name="calc"></param>
		/// <param name="reference"></param>
		/// <param name="description"></param>
		/// <returns></returns>
		private ATLabour AddLabourLine(ATCalculation calc, string reference, string description) 
		{
			return AddLabourLine(calc, reference, description, null);
		}
		
		/// <summary>
		/// Adds an associated labour line, with default parameters and a panel reference, and optional
		/// method of operation
		/// </summary>
		/// <param name="calc"></param>
		/// <param name="reference"></param>
		/// <param name="description"></param>
		/// <param name="methodOperation"></param>
		/// <returns></returns>
		private ATLabour AddLabourLine(ATCalculation calc, string reference, string description, string methodOperation) 
		{
			ATLabour line = (ATLabour) calc.AddAssociated("ATLabour");
			line.RepairAction = RepairActionEnum.Renew;
			line.LabourType = LabourTypeEnum.TTS;
			line.CorprotTime = 0;
			line.PanelSize = 0;
			line.PaintTime = 0;
			line.METTime = 0;
			line.PanelTime = 0;
			line.OpinionFlags = OpinionFlagsEnum.None;
			line.Description = description;
			line.Reference = reference;
			line.MethodOperation = methodOperation;
			return line;
		}

		/// <summary>
		/// Finds a labour line of type x and reference x
		/// </summary>
		/// <param name="calc"></param>
		/// <param name="reference"></param>
		/// <param name="labourType"></param>
		/// <returns></returns>
		private ATLabour FindLabourLine(ATCalculation calc, string reference, LabourTypeEnum labourType) 
		{
			foreach(ATLabour line in calc.ATLabour) 
			{
				if (line.Reference == reference && line.LabourType == labourType)
					return line;
			}

			return null;
		}

		/// <summary>
		/// Builds a list of panels which are to be painted, for corrosion protection
		/// </summary>
		/// <param name="lstRepairLines"></param>
		/// <param name="paintFinish"></param>
		/// <returns></returns>
		protected EntityList BuildPaintPanelList(EntityList lstRepairLines, PaintFinishEnum paintFinish) 
		{
			EntityList panelEntities = new EntityList(0, typeof(PanelEntity), null);

			foreach(RepairLine repairLine in lstRepairLines) 
			{
				if (repairLine.RepairAction != RepairActionEnum.Blend)
				{
					if ((repairLine.OpinionFlags & OpinionFlagsEnum.Paint) == 0 && DoesPanelRequirePaint(repairLine, paintFinish)) 
						panelEntities.Add(m_ProjectFile.LoadVehiclePanel(repairLine.Reference, repairLine.Description));
				}
			}

			return panelEntities;
		}

		/// <summary>
		/// Builds a list of panels which are to be blended due to paint selections
		/// </summary>
		/// <param name="lstRepairLines"></param>
		/// <param name="paintFinish"></param>
		/// <returns></returns>
		protected EntityList BuildBlendPanelList(EntityList lstRepairLines, PaintFinishEnum paintFinish) 
		{
			EntityList panelEntities = new EntityList(0, typeof(PanelEntity), null);

			foreach(RepairLine repairLine in lstRepairLines) 
			{
				if (repairLine.RepairAction == RepairActionEnum.Blend)
				{
					// Sus code - we need to account for opinions that have been applied to this panel and this estimate contains a full bodywork
					if ((repairLine.OpinionFlags & OpinionFlagsEnum.Paint) == 0 && DoesPanelRequirePaint(repairLine, paintFinish))
						panelEntities.Add(m_ProjectFile.LoadVehiclePanel(repairLine.Reference, repairLine.Description));
				}
			}

			return panelEntities;
		}
		
		
		/// <summary>
		/// Builds a list of panels which are to be repaired and need paint
		/// </summary>
		/// <param name="lstRepairLines"></param>
		/// <param name="paintFinish"></param>
		/// <returns></returns>
		protected EntityList BuildRepairPanelList(EntityList lstRepairLines, PaintFinishEnum paintFinish) 
		{
			EntityList panelEntities = new EntityList(0, typeof(PanelEntity), null);

			foreach(RepairLine repairLine in lstRepairLines) 
			{
				if (repairLine.RepairAction == RepairActionEnum.Repair)
				{
					// Sus code - we need to account for opinions that have been applied to this panel and this estimate contains a full bodywork
					if ((repairLine.OpinionFlags & OpinionFlagsEnum.Paint) == 0 && DoesPanelRequirePaint(repairLine, paintFinish))
						panelEntities.Add(m_ProjectFile.LoadVehiclePanel(repairLine.Reference, repairLine.Description));
				}
			}

			return panelEntities;
		}
		
		/// <summary>
		/// Returns true if a panel requires paint materials or blends - eg if it's to be painted by itself or if it has
		/// a dependency on itself due to a blend operation elsewhere
		/// </summary>
		/// <param name="repairLine"></param>
		/// <param name="paintFinish"></param>
		/// <returns></returns>
		protected bool DoesPanelRequirePaint(RepairLine repairLine, PaintFinishEnum paintFinish)
		{
			bool extraPanelPaint = false;
			PanelEntity panelEntity = m_ProjectFile.LoadVehiclePanel(repairLine.Reference, repairLine.Description);

			if ((repairLine.OpinionFlags & OpinionFlagsEnum.Paint) == OpinionFlagsEnum.Paint &&
				repairLine.OpinionPaint > 0) 
				extraPanelPaint = true;
	
			WorkTypeEnum wrkRef = CoreDataProvider.ConvertPaintFinishToWorkType(paintFinish, m_UseSelectableBlends);
			if (panelEntity.PanelWorkList != null) 
			{
				VehiclePanelWork vpw = panelEntity.PanelWorkList.FindEntity("WrkRef", wrkRef) as VehiclePanelWork;
				if (extraPanelPaint || (vpw != null && vpw.RepairTime > 0)) return true;
			}
			return false;
		}
		
		/// <summary>
		/// Returns true if the paint finish is a 2T finish
		/// </summary>
		/// <param name="paintFinish"></param>
		/// <returns></returns>
		protected bool IsTTS2Paint(PaintFinishEnum paintFinish) 
		{
			bool tts2 = false;

			switch(paintFinish) 
			{
				case PaintFinishEnum.Metallic2Coat:
				case PaintFinishEnum.Pearlescent:
				case PaintFinishEnum.SolidColour:
				case PaintFinishEnum.ClearOverBase:
					tts2 = false;
					break;

				case PaintFinishEnum.TTS22SolidCOB:
				case PaintFinishEnum.TTS2MetallicCOB:
				case PaintFinishEnum.TTS2DirectGloss:
				case PaintFinishEnum.TTS2PearlCOB:
					tts2 = true;
					break;

				default:
					throw new TTSEngineException("Unknown paint finish " + paintFinish.ToString());
			}
			return tts2;
		}
		
		/// <summary>
		/// Returns the 2* Paint Code for the paint finish, for the new TTS Paint DLL
		/// </summary>
		/// <param name="paintFinish"></param>
		/// <returns></returns>
		protected string PaintFinishCode(PaintFinishEnum paintFinish) 
		{
			switch(paintFinish) 
			{
				case PaintFinishEnum.TTS2DirectGloss: return "DG";
				case PaintFinishEnum.TTS22SolidCOB: return "2SOLIDCOB";
				case PaintFinishEnum.TTS2MetallicCOB: return "2METCOB";
				case PaintFinishEnum.TTS2PearlCOB: return "2PEARLCOB";
				default: break;
			}

			return null;
		}
		
		/// <summary>
		/// Calculate corrosion protection times
		/// </summary>
		/// <param name="calc"></param>
		/// <param name="lstPanels"></param>
		/// <returns></returns>
		protected CalculationTime CalculateCorprotTimes(ATCalculation calc, EntityList lstPanels)
		{
			return CalculateTTSCorprotTimes(calc, lstPanels);
		}

		/// <summary>
		/// Calculates corrosion protection times if CRP
		/// </summary>
		/// <param name="calc"></param>
		/// <param name="lstPanels"></param>
		/// <returns></returns>
		protected CalculationTime CalculateTTSCorprotTimes(ATCalculation calc, EntityList lstPanels)
		{
			int nTypes = 0;
			double maxSingleTime = 0;

			foreach(PanelEntity panelEntity in lstPanels)
			{
				if (panelEntity.Panel.Attributes["CPType"].Value == null) continue;
				if ((int) panelEntity.Panel.CPType == 0) continue;

				// Calculate CP times
				nTypes ++;
				VehiclePanelWork wpwCorprot = panelEntity.PanelWorkList.FindEntity("WrkRef", WorkTypeEnum.CorProt) as VehiclePanelWork;
				if (wpwCorprot != null && wpwCorprot.RepairTime > maxSingleTime) 
					maxSingleTime = wpwCorprot.RepairTime;
			}

			CalculationTime corprotTime = new CalculationTime();
			if (nTypes > 0) 
			{
				corprotTime.RepairTime = maxSingleTime + (6 * (nTypes - 1));
				if (corprotTime.RepairTime > 120) corprotTime.RepairTime = 120;
			}

			return corprotTime;
		}

		/// <summary>
		/// Calculates the paint combination times.  Used for the original PBP paint bonus calculation 
		/// </summary>
		/// <param name="estimate"></param>
		/// <param name="paintFinish"></param>
		/// <param name="iCdp"></param>
		/// <returns></returns>
		protected CalculationTime CalculateOriginalPaintCombinationTimes(TTSEstimate estimate, PaintFinishEnum paintFinish, ICoreDataProvider iCdp) 
		{
			CalculationTime calc = new CalculationTime();
			ATCalculation atCalc = estimate.ATCalculation;
			
			// Work out the time of the heaviest panel to paint
			RepairLine paintPanelHeaviest = null;
			WorkTypeEnum wrkRef = CoreDataProvider.ConvertPaintFinishToWorkType(paintFinish, m_UseSelectableBlends);

			double lowestCAFTime = 0;
			double heaviestRepairTime = 0;
			bool allNTR = true;

			/// This section calculates the heaviest and lightest panel, and if there are any removals only.
			/// It does this by looping through all repairs, and finding the heaviest panel in REP mode while
			/// keeping track of the minimum cost applicable panel in CAF mode to get correct preps for this
			/// heaviest panel, depending on Paint Model (4/5 Step or DG/G) and also NTR Mode (All panels in
			/// a single estimate are NTR).
			foreach(RepairLine repairLine in estimate.RepairLine) 
			{
				// Select the panel with the largest time - replaced from repairlines rather than the dummy panels.
				if ((repairLine.RepairAction == RepairActionEnum.Renew || 
					(repairLine.RepairAction == RepairActionEnum.Paint && 
					(repairLine.OpinionFlags & OpinionFlagsEnum.Paint) != OpinionFlagsEnum.Paint)) &&
					DoesPanelRequirePaint(repairLine, paintFinish))
				{
					PanelEntity panelEntity = m_ProjectFile.LoadVehiclePanel(repairLine.Reference, repairLine.Description);
					VehiclePanelWork spec = panelEntity.PanelWorkList.FindEntity("WrkRef", wrkRef) as VehiclePanelWork;
					if (spec != null) 
					{
						/// This panel is heavier than the last
						if (paintPanelHeaviest == null || spec.RepairTime >= heaviestRepairTime) 
						{							
							/// If this panel is heavier OR if the new panel has less
							/// Preps than the current min applicable Preps
							if (spec.RepairTime > heaviestRepairTime || 
								spec.CAFTime < lowestCAFTime) 
							{
								paintPanelHeaviest = repairLine;
								heaviestRepairTime = spec.RepairTime;
								lowestCAFTime = spec.CAFTime;
							}
						}
					}
				}

				if (repairLine.RepairAction != RepairActionEnum.Repair) 
					allNTR = false;
			}


			/// if allNTR flag is true, then Set the Remain Time to be the top 
			/// time based on coats.
			if (allNTR)
			{
				switch(paintFinish) 
				{
					case PaintFinishEnum.Metallic2Coat:
					case PaintFinishEnum.ClearOverBase:
					case PaintFinishEnum.TTS22SolidCOB:
					case PaintFinishEnum.TTS2MetallicCOB:
					case PaintFinishEnum.TTS2PearlCOB:
                    case PaintFinishEnum.Pearlescent:
						calc.RepairTime += 90;
						break;

					case PaintFinishEnum.TTS2DirectGloss:
					case PaintFinishEnum.SolidColour:
						calc.RepairTime += 72;
						break;

					default:
						throw new ArgumentOutOfRangeException("paintFinish");
				}
			}
			
			/// Loop through and calc time of heaviest panel, minimum prep panel and any NTR panels (as necessary)
			/// Note: finds the maximum Time component with the minumim preperation should all panels have REPACT = 5,
			/// rightfully so
			foreach(RepairLine repairLine in estimate.RepairLine) 
			{
				CalculationTime tmpCalc = new CalculationTime();

				PanelEntity panelEntity = m_ProjectFile.LoadVehiclePanel(repairLine.Reference, repairLine.Description);
				VehiclePanelWork spec = null;
				if (panelEntity != null && panelEntity.PanelWorkList != null)
					spec = panelEntity.PanelWorkList.FindEntity("WrkRef", wrkRef) as VehiclePanelWork;

				/// Heaviest Panel to paint - REPACT = 5.0
				/// Add it's time to the localized calc object
				if (repairLine == paintPanelHeaviest) 
				{
					tmpCalc.RepairTime += spec.RepairTime;
					calc.RepairTime  += spec.RepairTime;
				}
				/// REPACT = 1.0
				else if ((repairLine.OpinionFlags & OpinionFlagsEnum.Paint) == OpinionFlagsEnum.Paint)
				{
					// Paint opinion - no calculated paint time
				}
				else if (repairLine.RepairAction == RepairActionEnum.Blend)
				{
					GenericBlend blend = iCdp.GetGenericBlendTime(repairLine.Reference);
					if (blend != null) 
					{
						tmpCalc.RepairTime += blend.BlendTime * 60;
						calc.RepairTime += blend.BlendTime * 60;
					}
				} 
				else if (repairLine.RepairAction == RepairActionEnum.Repair)
				{
					PaintRepair repair = iCdp.GetPaintRepairTime(repairLine.Reference);
					if (repair != null) 
					{
						switch(paintFinish) 
						{
							case PaintFinishEnum.Metallic2Coat:
							case PaintFinishEnum.ClearOverBase:
							case PaintFinishEnum.TTS22SolidCOB:
							case PaintFinishEnum.TTS2MetallicCOB:
							case PaintFinishEnum.TTS2PearlCOB:
                            case PaintFinishEnum.Pearlescent:
								tmpCalc.RepairTime += repair.COBTime * 60;
								calc.RepairTime += repair.COBTime * 60;
								break;

							case PaintFinishEnum.TTS2DirectGloss:
							case PaintFinishEnum.SolidColour:
								tmpCalc.RepairTime += repair.GlossTime * 60;
								calc.RepairTime += repair.GlossTime * 60;
								break;

							default:
								throw new ArgumentOutOfRangeException("paintFinish");
						}

					}
				}
				/// REPACT = 0.0
				else if (spec != null)
				{
					if (spec.CAFTime == 0) continue;

					tmpCalc.RepairTime += spec.CAFTime;
					calc.RepairTime += spec.CAFTime;
					calc.OverlapTime += spec.RepairTime - spec.CAFTime;
				}

				if (tmpCalc.RepairTime > 0) 
				{
					ATLabour line = AddLabourLine(atCalc, repairLine.Reference, repairLine.Description);
					if (repairLine.RepairAction == RepairActionEnum.Blend)
					{
						line.RepairAction = RepairActionEnum.Paint;
						line.LabourType = LabourTypeEnum.TTSBlend;
					}
					else
					{
						line.RepairAction = RepairActionEnum.Paint;
						line.LabourType = LabourTypeEnum.TTSPaint;
					}
					line.PaintTime = tmpCalc.RepairTime;
				}
			}
			
			return calc;
		}
	
		/// <summary>
		/// Returns TRUE if the newdll is present
		/// </summary>
		/// <returns></returns>
		public static bool IsUsingNewPaintLib()
		{
			// Return the last time computed
			if (usingNewPaintLib != -1) return (usingNewPaintLib == 1);

			// Otherwise create a temp file and test the interface

			string tempFile = Path.GetTempFileName();
			string tempBlends = Path.GetTempFileName();
			try 
			{
				float time = 0;
				CalculateCombPaintBlendsRemoteProject("XX", "XX", "DG", "", TTS2PaintDataPath, TTS2BlendProjectsPath, tempFile, tempBlends, ref time, 0);
				usingNewPaintLib = 1;
			} 
			catch (EntryPointNotFoundException)
			{
				usingNewPaintLib = 0;
			}
			finally
			{
				if(File.Exists(tempFile)) File.Delete(tempFile);
				if (File.Exists(tempBlends)) File.Delete(tempBlends);
			}				

			return (usingNewPaintLib == 1);
		}

		/// <summary>
		/// Calculates the times the new paint dll library
		/// </summary>
		/// <param name="estimate"></param>
		/// <param name="lstPanels">List of panels that are painted</param>
		/// <param name="lstBlendPanels">List of panels that are blendable</param>
		/// <param name="lstRepairPanels">List of panels that are repaired</param>
		/// <param name="paintFinish"></param>
		/// <returns></returns>
		protected TTS2PaintResult CalculateTTS2PaintCombinationTimes(TTSEstimate estimate, EntityList lstPanels, EntityList lstBlendPanels, EntityList lstRepairPanels, PaintFinishEnum paintFinish) 
		{
			float time = 0;
			int blends = 0;
			TTS2PaintResult result = null;
		
			StringBuilder panelSelection = new StringBuilder();
			StringBuilder blendPanelSelection = new StringBuilder();
			StringBuilder repairPanelSelection = new StringBuilder();

			WorkTypeEnum wrkRef = CoreDataProvider.ConvertPaintFinishToWorkType(paintFinish, m_UseSelectableBlends);
			
			/// Calculate the panels that need to be painted
			foreach (PanelEntity panelEntity in lstPanels) 
			{
				VehiclePanelWork spec = panelEntity.PanelWorkList.FindEntity("WrkRef", wrkRef) as VehiclePanelWork;
				if (spec != null && spec.RepairTime != 0) 
				{
					if (panelSelection.Length != 0) panelSelection.Append(",");
					panelSelection.Append(panelEntity.Panel.PanelRef);
				}
			}

			/// Calculate the panels that need to be blended (for the new paint dll)
			foreach (PanelEntity panelEntity in lstBlendPanels) 
			{
				VehiclePanelWork spec = panelEntity.PanelWorkList.FindEntity("WrkRef", wrkRef) as VehiclePanelWork;
				if (spec != null && spec.RepairTime != 0) 
				{
					if (blendPanelSelection.Length != 0) blendPanelSelection.Append(",");
					blendPanelSelection.Append(panelEntity.Panel.PanelRef);
				}
			}

			/// Calculate the panels that are repairs that need to be painted (for the new paint dll)
			foreach (PanelEntity panelEntity in lstRepairPanels) 
			{
				VehiclePanelWork spec = panelEntity.PanelWorkList.FindEntity("WrkRef", wrkRef) as VehiclePanelWork;
				if (spec != null && spec.RepairTime != 0 && panelEntity.Panel.Repair) 
				{
					if (repairPanelSelection.Length != 0) repairPanelSelection.Append(",");
					repairPanelSelection.Append(panelEntity.Panel.PanelRef);
				}
			}

			/// Proceed to actually calculate the paint
			string tempFile = Path.GetTempFileName();
			string tempBlends = Path.GetTempFileName();
			try 
			{
				if (m_UseSelectableBlends)
				{
					blends = CalculateCombPaintBlendsRepair(estimate.ATModel.TTSReference, panelSelection.ToString(), PaintFinishCode(paintFinish), blendPanelSelection.ToString(), repairPanelSelection.ToString(), TTS2PaintDataPath, TTS2BlendProjectsPath, tempFile, tempBlends, ref time, 0);
				}
				else
				{
					blends = CalculateCombinationPaintBlend(estimate.ATModel.TTSReference, panelSelection.ToString(), PaintFinishCode(paintFinish), TTS2PaintDataPath, tempFile, tempBlends, ref time, 0);
				}
				string renewPanelString = ReadFile(tempFile).Replace("\r\n", "\n");
				string blendPanelString = ReadFile(tempBlends).Replace("\r\n", "\n");

				if (m_UseSelectableBlends) blendPanelString = GetRecommendedBlends(estimate, lstPanels, lstBlendPanels);
				result = new TTS2PaintResult(blends, time, renewPanelString, blendPanelString);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
				throw;
			}
			finally
			{
				if(File.Exists(tempFile)) File.Delete(tempFile);
				if (File.Exists(tempBlends)) File.Delete(tempBlends);
			}				
			return result;
		}

		/// <summary>
		/// Gets the recommended list of blends (based on what panels are selected for repair/R&B and what panels are blendable)
		/// </summary>
		/// <param name="estimate"></param>
		/// <param name="lstPanels"></param>
		/// <param name="lstBlends"></param>
		/// <returns></returns>
		public string GetRecommendedBlends(TTSEstimate estimate, EntityList lstPanels, EntityList lstBlends)
		{
			Hashtable blends = new Hashtable();

			/// Pull out list of recommended blends
			foreach (PanelEntity panelEntityRepair in lstPanels) 
			{
				// Get a list of blendable panels
				string[] strArrBlends = m_ProjectFile.GetBlendsForPaintPanel(panelEntityRepair.Panel.PanelRef);
				foreach (string strBlend in strArrBlends) 
				{
					// Check if its already in the blend list
					bool matchBlendList = false;
					foreach (PanelEntity panelEntityBlend in lstBlends) 
					{
						if (panelEntityBlend.Panel.PanelRef == strBlend) 
						{
							matchBlendList = true;
							break;
						}
					}

					// Check if it is in the paint list
					bool matchPaintList = false;
					foreach (PanelEntity panelEntityRepair2 in lstPanels) 
					{
						if (panelEntityRepair2.Panel.PanelRef == strBlend) 
						{
							matchPaintList = true;
							break;
						}
					}

					// Add the blend if unique to the recommended blend list
					if (!matchBlendList && blends[strBlend] == null && !matchPaintList) blends.Add(strBlend, strBlend);
				}
			}
			
			/// Pull each blend recommendation out
			StringBuilder sbBlend = new StringBuilder();
			foreach (string strRecommendationBlend in blends.Values) 
			{
				if (sbBlend.Length != 0) sbBlend.Append("\n");
				sbBlend.Append(strRecommendationBlend);
			}
			return sbBlend.ToString();
		}


		/// <summary>
		/// Reads a file, and returns it as a string
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		protected string ReadFile(string filename) 
		{
			string content = null;
			if (File.Exists(filename)) 
			{
				StreamReader sr = new StreamReader(filename);
				content = sr.ReadToEnd();
				sr.Close();
			}

			return content;
		}
	
		/// <summary>
		/// Calculates the total repair times (OP + PAINT) for use in the UI
		/// </summary>
		/// <param name="estimate"></param>
		/// <param name="panelEntity"></param>
		/// <param name="repairLine"></param>
		public void CalculateRepairTimes(TTSEstimate estimate, PanelEntity panelEntity, RepairLine repairLine)
		{
			double metTime = 0;
			double panelTime = 0;
			double paintTime = 0;
			double partCost = 0;
			
			if (panelEntity != null) 
			{
				if (panelEntity.PanelWorkList != null) 
				{
					VehiclePanelWork vpw;
					
					vpw = panelEntity.PanelWorkList.FindEntity("WrkRef", WorkTypeEnum.MET) as VehiclePanelWork;
					if (vpw != null) metTime = vpw.RepairTime;

					vpw = panelEntity.PanelWorkList.FindEntity("WrkRef", WorkTypeEnum.Panel) as VehiclePanelWork;
					if (vpw != null) panelTime = vpw.RepairTime;

					WorkTypeEnum wrkRef = CoreDataProvider.ConvertPaintFinishToWorkType(estimate.ATModel.PaintFinish, m_UseSelectableBlends);
					vpw = panelEntity.PanelWorkList.FindEntity("WrkRef", wrkRef) as VehiclePanelWork;
					if (vpw != null) paintTime = vpw.RepairTime;
				}

				if (panelEntity.PartList != null) 
				{
					CoreDataProvider cdp = new CoreDataProvider(m_ClientDataPath);
					foreach(VehiclePart vp in panelEntity.PartList) 
					{
						EntityList prices = cdp.QueryPartPrices(vp.ManufacturerID, vp.OEPartNumber);
						if (prices.Count > 0) partCost = ((PartPrice) prices[0]).Price;
					}
				}
			}

			repairLine.OpinionMET = metTime;
			repairLine.OpinionPanel = panelTime;
			repairLine.OpinionAmount = partCost;
			repairLine.OpinionFlags = OpinionFlagsEnum.MET | OpinionFlagsEnum.Price | OpinionFlagsEnum.Panel;
		}

		/// <summary>
		/// Returns TRUE if a blend is available for any panel that needs a blend - allows you to only present the blend option for 
		/// appropriate panels
		/// </summary>
		/// <param name="panelRef">Panel to check if the next panel needs a blend operation</param>
		/// <param name="estimate">List of repair lines (These are the panels to check)</param>
		/// <returns></returns>
		public bool IsBlendAvailable(TTSEstimate estimate, string panelRef)
		{
			CoreDataProvider dataProvider = new CoreDataProvider(m_ClientDataPath);
			return IsBlendAvailable(dataProvider, estimate, panelRef);
		}
		
		private bool IsMetallic(TTSEstimate estimate)
		{
			if ((estimate.ATModel.PaintFinish == PaintFinishEnum.TTS2DirectGloss || estimate.ATModel.PaintFinish == PaintFinishEnum.SolidColour))
			{
				return false;
			}
			return true;
		}
	
		/// <summary>
		/// Returns true if the panel is currently being blended due to a blend operation,
		/// false if not
		/// </summary>
		/// <param name="dataProvider"></param>
		/// <param name="estimate"></param>
		/// <param name="panelRef"></param>
		/// <returns></returns>
		private bool IsBlendAvailable(CoreDataProvider dataProvider, TTSEstimate estimate, string panelRef)
		{
			dataProvider.CurrentProjectFile = dataProvider.GetProjectFile(estimate.ATModel.ProjectReference, estimate.ATModel.TTSReference);
			m_ProjectFile = dataProvider.CurrentProjectFile;
			
			if (!IsMetallic(estimate)) return false;

			if (m_ProjectFile.UsesSelectableBlends)
			{
				string[] strPanels = m_ProjectFile.GetPaintPanelsForBlendPanel(panelRef);
				foreach(RepairLine repairLine in estimate.RepairLine) 
				{
					foreach(string strBPanel in strPanels)
					{
						if (repairLine.Reference == strBPanel) 
						{
							if ((repairLine.RepairAction == RepairActionEnum.Paint || 
								repairLine.RepairAction == RepairActionEnum.Add ||
								repairLine.RepairAction == RepairActionEnum.Renew) ||
								repairLine.RepairAction == RepairActionEnum.Repair) return true;
						}
					}
				}
			}
			else 
			{
				if (panelRef != null && panelRef != "") 
				{
					GenericBlend genericBlend = dataProvider.GenericBlendList.FindEntity("PanelRef", panelRef) as GenericBlend;
					return (genericBlend != null);
				}
			}
			return false;
		}
		
		/// <summary>
		/// Removes blend lines that are no longer available
		/// </summary>
		/// <param name="estimate"></param>
		/// <returns></returns>
		public bool ValidateBlends(TTSEstimate estimate)
		{
			bool somethingChanged = false;
			CoreDataProvider dataProvider = new CoreDataProvider(m_ClientDataPath);

			ArrayList linesToRemove = new ArrayList();
			foreach(RepairLine repairLine in estimate.RepairLine) 
				if (repairLine.RepairAction == RepairActionEnum.Blend)
					if (!IsBlendAvailable(dataProvider, estimate, repairLine.Reference))
						linesToRemove.Add(repairLine);

			somethingChanged = linesToRemove.Count > 0;
			foreach(RepairLine repairLine in linesToRemove)
 				new RepairList((EntityList) estimate.RepairLine).RemoveRepair(repairLine);
		
			return (somethingChanged);
		}

		#region Paint Engine DLL Calls

        [DllImport("paintlib.dll", CharSet=CharSet.Ansi)]
        public static extern int CalculateCombinationPaintBlend(string cProjref, string cPnlList, string cWrkRef, string cDataFileLocation, string cTaskListFile, string cBlendListFile, ref float fTime, int nPointer );

		[DllImport("paintlib.dll", CharSet=CharSet.Ansi)]
		public static extern int CalculateCombPaintBlendsRemoteProject( string cProjref, string cPnlList, string cWrkRef, string cBlendList, string cDataFileLocation, string cProjectFileLocation, string cTaskListFile, string cBlendListFile, ref float fTime, int nPointer );
		
		[DllImport("paintlib.dll", CharSet=CharSet.Ansi)]
		public static extern int CalculateCombPaintBlendsRepair( string cProjref, string cPnlList, string cWrkRef, string cBlendList, string cRepairList, string cDataFileLocation, string cProjectFileLocation, string cTaskListFile, string cBlendListFile, ref float fTime, int nPointer );

		#endregion

	}
}
