/*
 * Runs vehicle damage-assessment calculations over an AssessmentDocument and the what-if
 * calculations built on them. The main path is CalculateAssessment or GenerateClassReport into
 * CallCalculation, which calls the subclass's DoCalculation. For non-class-report runs it then
 * updates the authorisation status and packs the three stream fields into a CalculationHistory for
 * SaveCalculationHistory. FixSalvageRepairs records salvage relations in an instance dictionary,
 * and RelateValidPartsForSalvage reads them, so the two must run in that order on the same
 * instance. The OEM-price, output90, split, parts-package and labour helpers each deep-copy the
 * document, strip mutation details and block codes, write the copy as xrecords and run
 * LanteTroEngine with no snapshot id. They then read the engine output back into that copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using AxLog = Garvidor.Common.AxTrace;
using BaseEntities = Garvidor.Common.BaseEntities;

using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

using Garvidor.Enterprise.Mappers;

namespace Garvidor.Enterprise.Business
{
	/// <summary>
	/// Subclasses supply DoCalculation and SaveCalculationHistory; this base chooses the
	/// calculation type, builds history records and holds the shared salvage, pricing and totals
	/// helpers.
	/// </summary>
	public abstract class CalculationService
	{
		public BaseEntities.EntityList<ValidBlockCode> ValidBlockCodes { get; set; }
		public System.Collections.Generic.List<ValidPart> PartsSendsToInpart { get; set; }

		/// <summary>
		/// Both ids are set by CallCalculation before DoCalculation runs, so a subclass can read
		/// them during the calculation.
		/// </summary>
		protected System.Guid	m_sessionID;
		protected System.Guid	m_snapshotID;

		/// <summary>
		/// The three streams must be assigned by the subclass during DoCalculation. CallCalculation
		/// seeks and reads all of them afterwards unless the vehicle is manual under the Simple
		/// manual calculation type.
		/// </summary>
		protected Stream		m_InputStream;
		protected Stream		m_OutputStream;
		protected Stream		m_BillingStream;

		protected double		m_LabourVATRate;
		protected double		m_MaterialVATRate;

        /// <summary>
        /// Maps a salvage part's guide number to the guide number of the repair that carried it. It
        /// is filled by AddExtraRepairOperations and read by RelateValidPartsForSalvage, a repeated
        /// key keeps its last value, and entries stay for the life of the instance.
        /// </summary>
        private System.Collections.Generic.Dictionary<int,int> SalvagePartRelations = new Dictionary<int,int>();

        #region abstract members

		/// <summary>
		/// Persists the history record that CallCalculation has finished filling; it is called only
		/// for calculation types other than ClassReport.
		/// </summary>
		protected abstract void				SaveCalculationHistory(CalculationHistory calcHistory);
		/// <summary>
		/// Performs the actual calculation; only its AdditionalData and CalculationReturn are
		/// copied into the result returned by CallCalculation.
		/// </summary>
		protected abstract CalculationResult	DoCalculation(CalculationType calcType, AssessmentDocument document,
											ICalculationWrapper wrapper, String[] additionalData);

		#endregion

		#region public methods

        public CalculationService()
		{

		}

		/// <summary>
		/// Manufacturer and Mace get a LanteTroWrapper and every other type gets a
		/// NullCalculationWrapper; the document argument is not read.
		/// </summary>
		public static ICalculationWrapper GetApplicableCalculationWrapper(CalculationType calcType, AssessmentDocument document)
		{
			ICalculationWrapper wrapper = null;

			switch(calcType)
			{
				case CalculationType.Manufacturer:
				case CalculationType.Mace:
					wrapper = new LanteTroWrapper();
					break;

				default:
					wrapper = new NullCalculationWrapper();
					break;
			}

			return wrapper;
		}

		/// <summary>
		/// Maps each group of vehicle types to one calculation type, for example AXMaceCV to Mace
		/// and MCFullMotorCycle to Molicar; Default is never returned because every branch assigns
		/// or throws.
		/// </summary>
		public static CalculationType GetApplicableCalculationType(AssessmentDocument document)
		{
			CalculationType type = CalculationType.Default;

			try
			{
				// A missing DamageEstimate or Model, or a Root that is not an Assessment, raises
				// NullReferenceException here, which the first catch turns into the "No model"
				// message.
				VehicleTypeEnum vehicleType = (document.Root as Assessment).DamageEstimate.Model.VehicleType;
				switch (vehicleType)
				{
				case VehicleTypeEnum.AXFullCar:
				case VehicleTypeEnum.AXFullCV:
				case VehicleTypeEnum.AXFullMotorcycle:
					type = CalculationType.Manufacturer;
					break;
				case VehicleTypeEnum.AXMaceCar:
				case VehicleTypeEnum.AXMaceCV:
				case VehicleTypeEnum.AXMaceMotorcycle:
					type = CalculationType.Mace;
					break;
				case VehicleTypeEnum.TTSCar:
				case VehicleTypeEnum.TTSLCV:
					type = CalculationType.TTS;
					break;
				case VehicleTypeEnum.APFullCar:
				case VehicleTypeEnum.APFullCV:
				case VehicleTypeEnum.APFullMotorcycle:
					type = CalculationType.ZendarexPlus;
					break;
				case VehicleTypeEnum.APMaceCar:
				case VehicleTypeEnum.APMaceCV:
				case VehicleTypeEnum.APMaceMotorCycle:
					type = CalculationType.ZendarexPlusMace;
					break;
				case VehicleTypeEnum.MCFullCar:
				case VehicleTypeEnum.MCFullCV:
				case VehicleTypeEnum.MCFullMotorCycle:
					type = CalculationType.Molicar;
					break;
				case VehicleTypeEnum.MCMaceCar:
				case VehicleTypeEnum.MCMaceCV:
				case VehicleTypeEnum.MCMaceMotorCycle:
					type = CalculationType.MolicarMace;
					break;

				default:
					// This exception is itself caught by the general catch below, so callers see
					// it only as the inner exception of "Could not determine vehicle type from
					// assessment".
					throw new CalculationException("Invalid vehicle type " + vehicleType.ToString());
				}
			}
			catch (NullReferenceException)
			{
				throw new CalculationException("No model has been selected, cannot determine calculation type");
			}
			catch(Exception e)
			{
				throw new CalculationException("Could not determine vehicle type from assessment", e);
			}

			return type;
		}

		/// <summary>
		/// Runs DoCalculation, then, except for class reports, updates authorisation and builds and
		/// saves the history record; any failure while building or saving history surfaces as a
		/// CalculationException.
		/// </summary>
		private CalculationResult CallCalculation(System.Guid sessionID, System.Guid snapshotID, AssessmentDocument document,
			CalculationType calcType, ICalculationWrapper wrapper, String[] additionalData)
		{
			Garvidor.Common.AxTrace.TraceEnter();

			CalculationResult result = new CalculationResult();
			result.CalculationReturn = CalculationReturn.OK;
			// Stored before DoCalculation so the subclass can use them during the calculation.
			m_snapshotID = snapshotID;
			m_sessionID = sessionID;

			// Read before DoCalculation runs, so the history records these values as they were
			// when the calculation started.
			string assessmentNumber = (document.Root as Assessment).AssessmentNumber;
			string originator = (document.Root as Assessment).Originator;

			CalculationResult calcResult;
			calcResult = DoCalculation(calcType, document, wrapper, additionalData);

			result.AdditionalData = calcResult.AdditionalData;
			result.CalculationReturn = calcResult.CalculationReturn;

			//set x90 and x07x08 data
			if(calcType != CalculationType.ClassReport)
			{
				//set last updated by and date fields of the Repair Order block code to authprised or not authorised
				// this is only done in normal, non-class report , calcs
                bool manDetailsAreTheOnlyCalcOutput = (document.Root as Assessment).IsManualVehicle()&&Enterprise.Common.ConfigHelper.GetManualCalculationType()==Enterprise.Common.ManualCalculationType.Simple;
				// Runs outside the try below, so an exception from the authorisation update is not
				// wrapped as a history-save failure.
				this.CheckAndUpdateAuthStatus(document);
				try
				{
					CalculationHistory calcHistory = new CalculationHistory();
					// For a manual vehicle under the Simple manual calculation type the streams
					// are neither touched nor copied, and the history carries no byte data.
					if (manDetailsAreTheOnlyCalcOutput==false)
					{
						// do this in here as compressionformatter leaves 
						// the streams positions at the end and the reseek puts them 
						// back for us....
						m_InputStream.Seek(0, System.IO.SeekOrigin.Begin);
						m_OutputStream.Seek(0, System.IO.SeekOrigin.Begin);
						m_BillingStream.Seek(0, System.IO.SeekOrigin.Begin);
					}

					calcHistory.SessionId = sessionID;
					calcHistory.SnapshotId = snapshotID;
					// Stored codes: Manufacturer 0, TTS 1, Mace 2, ZendarexPlus 3,
					// ZendarexPlusMace 4, Molicar 5, MolicarMace 6. Any other type throws, which
					// the catch wraps as "Could not save calculation history".
					if (calcType == CalculationType.Manufacturer)
						calcHistory.CalculationType = 0;
					else if (calcType == CalculationType.TTS)
						calcHistory.CalculationType = 1;
					else if (calcType == CalculationType.Mace)
						calcHistory.CalculationType = 2;
					else if(calcType == CalculationType.ZendarexPlus)
						calcHistory.CalculationType = 3;
					else if(calcType == CalculationType.ZendarexPlusMace)
						calcHistory.CalculationType = 4;
					else if(calcType == CalculationType.Molicar)
						calcHistory.CalculationType = 5;
					else if(calcType == CalculationType.MolicarMace)
						calcHistory.CalculationType = 6;
					else
						throw new CalculationException("Invalid calculation type " + calcType.ToString() + " in SaveCalculationHistory");
					// Local machine time, not UTC.
					calcHistory.DateOfCalculation = System.DateTime.Now;
					calcHistory.Originator = originator;
					calcHistory.AssessmentNumber = assessmentNumber;

					if (manDetailsAreTheOnlyCalcOutput==false)
					{
						//Add NULL at the eof of streams for compress algorithm
						byte[] nullbyte = new byte[1];
						nullbyte[0] = 0;

						// One zero byte is appended to each stream before copying. A 120-byte
						// input stream therefore becomes a 121-byte InputData array whose last
						// byte is 0.
						m_InputStream.Seek(0, SeekOrigin.End);
						m_InputStream.Write(nullbyte, 0, 1);
						m_InputStream.Flush();
						m_InputStream.Seek(0, SeekOrigin.Begin);
						// The buffer covers the whole stream. Convert.ToInt32 throws
						// OverflowException for a stream longer than int.MaxValue, and the catch
						// wraps that.
						calcHistory.InputData = new byte[m_InputStream.Length];
						m_InputStream.Read(calcHistory.InputData, 0, System.Convert.ToInt32(m_InputStream.Length));

						m_OutputStream.Seek(0, SeekOrigin.End);
						m_OutputStream.Write(nullbyte, 0, 1);
						m_OutputStream.Flush();
						m_OutputStream.Seek(0, SeekOrigin.Begin);
						calcHistory.Output90Data = new byte[m_OutputStream.Length];
						m_OutputStream.Read(calcHistory.Output90Data, 0, System.Convert.ToInt32(m_OutputStream.Length));

						// The billing stream gets no trailing zero byte and is read from the
						// start, where the earlier seek left it.
						calcHistory.BillingData = new byte[m_BillingStream.Length];
						m_BillingStream.Read(calcHistory.BillingData, 0, System.Convert.ToInt32(m_BillingStream.Length));
					}

					// The same record that was saved is also returned to the caller on the result.
					SaveCalculationHistory(calcHistory);
					result.CalculationHistory = calcHistory;
				}
				catch (Exception e)
				{
					throw new CalculationException("Could not save calculation history", e);
				}
			}
			Garvidor.Common.AxTrace.TraceExit();
			return result;
		}

        /// <summary>
        /// Moves each salvage part whose guide number differs from its repair's onto a new Repair_I
        /// operation with the salvage guide number. The new operation is queued in extraRepairs
        /// only when the estimate has no Repair_I with that guide number yet. The relation is
        /// recorded and the part removed from the original repair whether or not the operation is
        /// queued.
        /// </summary>
        private void AddExtraRepairOperations(Repair repair, AssessmentDocument document,
             EntityList<Repair> extraRepairs)
        {
            bool operationExists = false;
            DamageEstimate damageEstimate = (document.Root as Assessment).DamageEstimate;

            foreach (SalvagePart salvagePart in  repair.SalvagePart)
            {
                // Salvage parts with a null guide number, or with the repair's own guide number,
                // stay on the original repair.
                if (!salvagePart.IsNull.GuideNumber && salvagePart.GuideNumber != repair.GuideNumber)
                {
                    //We need to create a new repair operation.  Salvage repairs must have their
                    //own repair operation !
                    //But first we need to double check to make sure it's not there
                    //The source system suffers from some data integrity problems in this regard we need to fix the data up
                    //before returning it for calculation.  We check to see if the repair is there already because
                    //the source system sometimes sends us multiple salvage repairs for a single repair operation

                    //Add to salvage part reference dictionary, we'll use it later to add valid parts
                    this.SalvagePartRelations[salvagePart.GuideNumber] = repair.GuideNumber;

                    // The new operation takes its OperationType from the source repair and is
                    // fixed to Repair_I with WorkUnitsAdditional false.
                    Repair repairOp = new Repair();
                    repairOp.GuideNumber = salvagePart.GuideNumber;
                    repairOp.RepairMethod = RepairMethodEnum.Repair_I;
                    repairOp.OperationType = repair.OperationType;

                    // A copy is attached because the original part is deleted from the source
                    // repair on the next line.
                    SalvagePart partCopy = (SalvagePart)salvagePart.CreateCopy();
                    repair.SalvagePart.Delete(salvagePart);
                    repairOp.SalvagePart.Add(partCopy);
                    repairOp.WorkUnitsAdditional = false;

                    operationExists = false;
                    // Only the estimate's existing repairs are checked here, not operations
                    // already queued in extraRepairs during this pass.
                    foreach (Repair rep in damageEstimate.Repair)
                    {
                        if (rep.GuideNumber == salvagePart.GuideNumber &&
                            rep.RepairMethod == RepairMethodEnum.Repair_I)
                        {
                            operationExists = true;
                        }
                    }

                    if (!operationExists)
                        extraRepairs.Add(repairOp);
                }
            }
        }

        /// <summary>
        /// New operations are collected first and added only after the scan, so the repair list
        /// being enumerated is not changed during the loop and the new operations are not scanned
        /// in the same pass.
        /// </summary>
        public void FixSalvageRepairs(AssessmentDocument document)
        {
            DamageEstimate damageEstimate = (document.Root as Assessment).DamageEstimate;

            EntityList<Repair> reps = damageEstimate.Repair;

            EntityList<Repair> extraRepairs = new EntityList<Repair>(0);

            //generate the list of extra operations we need to create
            foreach (Repair repair in reps)
            {
                // Repairs with a null or empty salvage list are skipped.
                if (repair.SalvagePart != null)
                {
                    if (repair.SalvagePart.Count > 0)
                    {
                        AddExtraRepairOperations(repair, document, extraRepairs);
                    }
                }
            }

            foreach (Repair rep in extraRepairs)
            {
                damageEstimate.Repair.Add(rep);
            }
        }
        
        /// <summary>
        /// For each salvage part with a recorded relation, finds in the Normal calculation the
        /// valid part carrying the originating repair's guide number. It then points the Parent
        /// association of every valid part with the salvage guide number at that part's OBID. This
        /// needs FixSalvageRepairs to have run on this instance and a Normal calculation that
        /// already holds ValidParts.
        /// </summary>
        public void RelateValidPartsForSalvage(AssessmentDocument document)
        {
            DamageEstimate damageEstimate = (document.Root as Assessment).DamageEstimate;

            EntityList<Repair> reps = damageEstimate.Repair;

            foreach (Repair repair in reps)
            {
                if (repair.SalvagePart != null)
                {
                    if (repair.SalvagePart.Count > 0)
                    {
                        foreach (SalvagePart salvagePart in repair.SalvagePart)
                        {
                            if (!salvagePart.IsNull.GuideNumber)
                            {
                                if (this.SalvagePartRelations.ContainsKey(salvagePart.GuideNumber))
                                {
                                    //We need to make the salvage part relate to the valid part in the repair operation
                                    //for which the repair operation was salvage
                                    int ValidPartGuideNumber = 0;
                                    // The value is the guide number of the repair the salvage part
                                    // came from, which is also the guide number of the parent
                                    // valid part.
                                    SalvagePartRelations.TryGetValue(salvagePart.GuideNumber, out ValidPartGuideNumber);

                                    ValidPart parent = null;
                                    Calculation calc = damageEstimate.Calculation.FindEntity("CalculationType",
                                        CalculationTypeEnum.Normal);
                                    if (calc != null)
                                    {
                                        //provides the parent part
                                        foreach (Part part in calc.Part)
                                        {
                                            ValidPart p = part as ValidPart;
                                            if (p != null)
                                            {
                                                // The loop does not break, so if several valid parts
                                                // share the guide number the last one becomes the
                                                // parent.
                                                if (p.GuideNumber == ValidPartGuideNumber)
                                                {
                                                    //Found the valid part to which salvage part should relate, now it's onto associations
                                                    parent = p;
                                                }
                                            }
                                        }

                                        //provides the child part
                                        foreach (Part part in calc.Part)
                                        {
                                            ValidPart p = part as ValidPart;
                                            if (p != null)
                                            {
                                                // When no parent was found nothing is linked for
                                                // this salvage part.
                                                if (parent != null && p.GuideNumber == salvagePart.GuideNumber)
                                                {
                                                    //Found the valid part to which salvage part should relate, now it's onto associations
                                                    p.Associated["Parent"].AssociationKey = new Garvidor.Common.BaseEntities.OID(parent.OBID);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks relatedValidParts in order against the first calculation's parts. A "Parent" entry
        /// becomes the current parent, and each later "Child" entry is linked to the most recent
        /// parent, not to the one named in AssociatedParentGuideNumber, which is only checked for
        /// being non-empty. For example, entries [100 Parent, 200 Child, 300 Child] give parts 200
        /// and 300 a Parent key of part 100's OBID and ReferenceSequence 1.
        /// </summary>
        public void RelateValidPartsForPartsPackages(AssessmentDocument document, EntityList<RelatedValidPart> relatedValidParts)
        {
            int partIndex = 0;
            Guid parentObid = Guid.Empty;
            List<int> parentGuideNumbers = new List<int>();
            int parentGuideNumber = 0;
            Assessment assessment = document.Root as Assessment;

            if (assessment.DamageEstimate != null && assessment.DamageEstimate.Calculation.Count > 0)
            {
                foreach (RelatedValidPart relatedPart in relatedValidParts)
                {
                    // FindValidPart counts every part in the list, so the index can be used
                    // directly on the same Part list.
                    partIndex = FindValidPart(assessment.DamageEstimate.Calculation[0].Part, relatedPart.GuideNumber);
                    if (partIndex > -1)
                    {
                        if (!string.IsNullOrEmpty(relatedPart.AssociationRole) && relatedPart.AssociationRole.Equals("Parent"))
                        {
                            parentObid = assessment.DamageEstimate.Calculation[0].Part[partIndex].OBID;
                            parentGuideNumber = assessment.DamageEstimate.Calculation[0].Part[partIndex].GuideNumber;
                            parentGuideNumbers.Add(parentGuideNumber);
                        }
                        // A Child entry seen before any Parent entry is skipped because parentObid
                        // is still empty.
                        if (!string.IsNullOrEmpty(relatedPart.AssociationRole) && relatedPart.AssociationRole.Equals("Child")
                            && !string.IsNullOrEmpty(relatedPart.AssociatedParentGuideNumber) && parentObid != Guid.Empty
                            && parentGuideNumber != relatedPart.GuideNumber)
                        {
                            //a part that is itself a parent is never made a child
                            if (parentGuideNumbers.IndexOf(relatedPart.GuideNumber) == -1)
                            {
                                assessment.DamageEstimate.Calculation[0].Part[partIndex].Associated["Parent"].AssociationKey = new Garvidor.Common.BaseEntities.OID(parentObid);
                                assessment.DamageEstimate.Calculation[0].Part[partIndex].ReferenceSequence = 1;
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Always uses LanteTroWrapper with no additional data. The ClassReport type makes
		/// CallCalculation skip both the authorisation update and the history save.
		/// </summary>
		public CalculationResult GenerateClassReport(System.Guid sessionID, System.Guid snapshotID, AssessmentDocument document)
		{
			Garvidor.Common.AxTrace.TraceEnter();
			CalculationResult calcResult = CallCalculation(sessionID, snapshotID, document,
				CalculationType.ClassReport, new LanteTroWrapper(), null);
			Garvidor.Common.AxTrace.TraceExit();
			return calcResult;
		}

		/// <summary>
		/// The calculation type comes from the vehicle type, so a document without a selected model
		/// fails here with a CalculationException before any calculation runs.
		/// </summary>
		public CalculationResult CalculateAssessment(System.Guid sessionID, System.Guid snapshotID, AssessmentDocument document, String[] additionaldata)
		{
			Garvidor.Common.AxTrace.TraceEnter();

			CalculationResult calcResult = new CalculationResult();
			calcResult.CalculationReturn = CalculationReturn.OK;

			CalculationType calcType = CalculationType.Default;
			calcType = CalculationService.GetApplicableCalculationType(document);

			ICalculationWrapper wrapper = CalculationService.GetApplicableCalculationWrapper(calcType, document);
			calcResult = CallCalculation(sessionID, snapshotID, document, calcType, wrapper, additionaldata);

			Garvidor.Common.AxTrace.TraceExit(calcResult.CalculationReturn.ToString());
			return calcResult;
		}

		#endregion

		#region protected methods

		/// <summary>
		/// Sums salvage Amount per ReplacementType across all repairs and appends one
		/// RepairTypeTotals per type to the Normal calculation's GeneralCosts. PartsSaving is then
		/// set to the sum of every salvage Saving, including salvage with no ReplacementType. For
		/// example, type A amounts 50 and 30 and a type B amount of 20 give totals A=80 and B=20.
		/// </summary>
		protected void UpdatePartTypeTotals(AssessmentDocument document)
		{
			Assessment assessment = document.Root as Assessment;

			Dictionary<PartTypeEnum, Garvidor.Common.BaseEntities.Currency> partTotals = new Dictionary<PartTypeEnum,BaseEntities.Currency>();

			//go through all of the repairs with salvages and total the cash in hand values
			foreach(Repair operation in assessment.DamageEstimate.Repair)
			{
				if (operation.SalvagePart != null)
				{
					foreach (SalvagePart salvage in operation.SalvagePart)
					{
						if (!salvage.IsNull.ReplacementType)
						{
							if (!partTotals.ContainsKey(salvage.ReplacementType))
							{
								partTotals.Add(salvage.ReplacementType, salvage.Amount);
							}
							else
							{
								// The running total is read, removed and re-added under the same
								// key to replace the accumulated value.
								BaseEntities.Currency val = 0.0;
								partTotals.TryGetValue(salvage.ReplacementType, out val);
								partTotals.Remove(salvage.ReplacementType);
								partTotals.Add(salvage.ReplacementType, val + salvage.Amount);
							}
						}
					}
				}
			}

			//get the calc
			Calculation calc = assessment.DamageEstimate.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Normal);
			// Without a Normal calculation or its GeneralCosts the totals are computed but not
			// stored anywhere.
			if (calc != null && calc.GeneralCosts != null)
			{
                //Enumerate the parts lists and rebuild with the new part types
				foreach (PartTypeEnum type in partTotals.Keys)
				{
					Garvidor.Common.BaseEntities.Currency part = 0.0;
					RepairTypeTotals tots = (RepairTypeTotals)calc.GeneralCosts.AddAssociated("RepairTypeTotals");
					tots.PartType = type;
					partTotals.TryGetValue(type, out part);
					tots.TotalCost = part;
				}

                BaseEntities.Currency oldPartsSaving = 0.0;
                foreach (Repair operation in assessment.DamageEstimate.Repair)
                {
                    if (operation.SalvagePart != null)
                    {
                        foreach (SalvagePart salvage in operation.SalvagePart)
                        {
                            oldPartsSaving = oldPartsSaving +  salvage.Saving;
                        }
                    }
                }                
                calc.GeneralCosts.PartsSaving = oldPartsSaving;
			}
		}

		/// <summary>
		/// For each valid part in the Normal calculation, copies Amount into OemAmt from any priced
		/// part with the same guide number and identical DescriptionText. With several matches the
		/// last one wins, and parts with no match keep their current OemAmt.
		/// </summary>
		protected void UpdateOEMPrices(AssessmentDocument document, EntityList<ValidPart> oemPricedParts)
		{
			//update the database associated list to reflect the new prices reuested
			//so that if they run simulation the part priced figures are retained
			DamageEstimate estimate = (document.Root as Assessment).DamageEstimate;
			Calculation calc = estimate.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Normal);
			if (calc != null)
			{
				foreach (Part part in calc.Part)
				{
					if (part is ValidPart)
					{
						ValidPart valid = part as ValidPart;
						EntityList<ValidPart> parts = oemPricedParts.FindEntities("GuideNumber", valid.GuideNumber);
						if (parts != null)
						{
							foreach (ValidPart priced in parts)
							{
								if (priced.DescriptionText == valid.DescriptionText)
								{
									valid.OemAmt = priced.Amount;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// If doc is not an AssessmentDocument, the handler is constructed with null.
		/// </summary>
		private void CheckAndUpdateAuthStatus(Garvidor.Common.BaseEntities.EntityDocument doc)
		{
			AuthorisationStatusHandler psH =
						new AuthorisationStatusHandler(doc as Enterprise.Entities.AssessmentDocument);
			psH.AssessmentCalculated();
		}
		#endregion

		#region static helpers

		/// <summary>
		/// Read from configuration on every access. A missing setting gives 0, and a non-numeric
		/// one makes Convert.ToInt32 throw FormatException.
		/// </summary>
		internal static int LogLevel
		{
			get
			{
				int level = 0;
				string config = Enterprise.Common.EnterpriseConfig.GetStringValue(Enterprise.Common.ConfigurationValue.CalculationXmlLogging, false);
				if (config != null)
					level = System.Convert.ToInt32(config);
				return level;
			}
		}

		private static string LogPath
		{
			get
			{
				return Enterprise.Common.EnterpriseConfig.GetStringValue(Enterprise.Common.ConfigurationValue.CalculationXmlLoggingPath, true);
			}
		}

		/// <summary>
		/// Writes text to a file named after the snapshot id plus extension in the configured log
		/// folder, replacing any existing file. For example, extension ".in" gives path, separator,
		/// guid, ".in". Nothing is written when LogLevel is below 1.
		/// </summary>
		public static void LogWrite(System.Guid sessionID, System.Guid snapshotID, string extension, string text)
		{
			// LogLevel is evaluated outside the try, so a bad logging setting surfaces unwrapped
			// rather than as a CalculationException.
			if (LogLevel >= 1)
			{
				try
				{
					string path = LogPath;
					System.IO.StreamWriter logFile = new System.IO.StreamWriter(
						path + System.IO.Path.DirectorySeparatorChar + snapshotID.ToString() + extension, false);
					logFile.Write(text);
					logFile.Close();
				}
				catch (Exception e)
				{
					throw new CalculationException("Writing audasource log entry, type: " + extension, e);
				}
			}
		}

		#endregion

		#region amp members

		/// <summary>
		/// Deep-copies the Normal calculation with its OBIDs, recomputes its totals and replaces
		/// all calculations on the estimate with the copy. Without a Normal calculation the
		/// document is unchanged and OK is returned. Only CalculationException is turned into a
		/// return code; other exceptions propagate.
		/// </summary>
		protected virtual CalculationResult DoManualVehicleCalculation(AssessmentDocument document)
		{
			CalculationResult calcResult = new CalculationResult();
			calcResult.CalculationReturn = CalculationReturn.OK;

			try
			{
			// build the new calculation record
			Calculation calc =
					((Assessment)document.Root).DamageEstimate.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Normal);
				Calculation newCalc = calc == null ? null : (Calculation)calc.CreateDeepCopy(BaseEntities.DeepCopyFlags.WithOBIDs); 
				if (newCalc != null)
				{
					// VATPcnt is a percentage, so 20 becomes a rate of 0.2.
					double vatRate = newCalc.VATPcnt / 100.0;

					//endure we copy everything that's been touched
					newCalc.GeneralCosts.TotalLabourAmt = newCalc.SubTotalLabourAmt;
					newCalc.GeneralCosts.TotalAdditionalAmt = ((Assessment)document.Root).GetRepairAmountTotal();
					// With parts 1000, labour 500, paint 200 and additional 300, RepairCostAmt is
					// 2000. At 20% VAT, VatAmtBefDed is 400 and RepairCostIncVatBefDed is 2400.
					newCalc.GeneralCosts.RepairCostAmt = newCalc.GeneralCosts.TotalPartsAmt
						+ newCalc.SubTotalLabourAmt
						+ newCalc.PaintCosts.TotalPaintAmt
						+ newCalc.GeneralCosts.TotalAdditionalAmt;

					newCalc.GeneralCosts.VatAmtBefDed = vatRate * newCalc.GeneralCosts.RepairCostAmt;
					newCalc.GeneralCosts.RepairCostIncVatBefDed = newCalc.GeneralCosts.RepairCostAmt + newCalc.GeneralCosts.VatAmtBefDed;

					newCalc.GeneralCosts.TotalDeductionAmt = newCalc.GeneralCosts.BettermentDedPartsAmt + newCalc.PaintCosts.BettermentDedPaintAmt;

					// Continuing the example with betterment deductions of 100, the total
					// excluding VAT is 1900, VAT is 380 and the total including VAT is 2280.
					newCalc.GrandTotalExcludingVAT = newCalc.GeneralCosts.RepairCostAmt - newCalc.GeneralCosts.TotalDeductionAmt;
					newCalc.VATAmt = newCalc.GrandTotalExcludingVAT * vatRate;
					newCalc.GrandTotalIncludingVAT = newCalc.GrandTotalExcludingVAT + newCalc.VATAmt;

					newCalc.ExcessAmt = 0;

					//find voluntary excess block code (08)
					IDBlockCode voluntaryExcess = ((Assessment)document.Root).GetBlockCode(8);
					//find aggregate limit block code (07)
					IDBlockCode aggregateBlock = ((Assessment)document.Root).GetBlockCode(7);

					//If we have a voluntary excess deduct it from the grand total
					if (voluntaryExcess != null)
						newCalc.ExcessAmt = 0 - voluntaryExcess.Value;

					// Both limits are held as negative amounts and the more negative one wins. A
					// voluntary excess of 250 with an aggregate value of 10 gives -228 against
					// -250, so -250 stays; an aggregate value of 20 gives -456, which replaces it.
					if (aggregateBlock != null)
					{
						double aggAmt = (aggregateBlock.Value / 100.0) * newCalc.GrandTotalIncludingVAT;
						if (0 - aggAmt < newCalc.ExcessAmt)
							newCalc.ExcessAmt = 0 - aggAmt;
					}
					// Adding the negative excess lowers the total, for example 2280 + (-456) =
					// 1824.
					newCalc.GrandTotalAfterExcessAmt = newCalc.GrandTotalIncludingVAT + newCalc.ExcessAmt;

					newCalc.CalculationDate = System.DateTime.Now;
					// remove the current calculation
					((Assessment)document.Root).DamageEstimate.Calculation.Clear();
					// add the new calculation
					((Assessment)document.Root).DamageEstimate.AddAssociated("Calculation", newCalc);
				}
			}
			catch (CalculationException)
			{
				calcResult.CalculationReturn = CalculationReturn.CalculationException;
			}
			return calcResult;
		}

		/// <summary>
		/// Nulls the five totals on the first calculation and clears every repair. Nothing at all
		/// is changed when the estimate has no calculation, even if it has repairs.
		/// </summary>
		public static void ClearZAManualCalcFields(Assessment assessment)
		{
			if(assessment.DamageEstimate != null &&
					   assessment.DamageEstimate.Calculation != null && assessment.DamageEstimate.Calculation.Count > 0)
			{
				assessment.DamageEstimate.Calculation[0].GrandTotalExcludingVAT = null; 
				assessment.DamageEstimate.Calculation[0].VATAmt = null;
				assessment.DamageEstimate.Calculation[0].GrandTotalIncludingVAT = null;
				assessment.DamageEstimate.Calculation[0].ExcessAmt = null;
				assessment.DamageEstimate.Calculation[0].GrandTotalAfterExcessAmt = null;

				if(assessment.DamageEstimate.Repair != null)
				{
					assessment.DamageEstimate.Repair.Clear();
				}
			}
		}

		#endregion

		#region OEM PARTS
		/// <summary>
		/// Runs the engine on a deep copy and returns every ValidPart from every calculation the
		/// engine produced, so the caller's document is not the one edited here. UpdateOEMPrices
		/// can then copy these amounts onto the live parts.
		/// </summary>
		public EntityList<ValidPart> GetOemPartPriceList(BaseEntities.IPersistence persist,AssessmentDocument document)
		{
			AssessmentDocument tmpDoc = new AssessmentDocument();
			tmpDoc.DeepCopyFrom(document, BaseEntities.DeepCopyFlags.WithOBIDs);
			Assessment assessment = tmpDoc.Root as Assessment;

            // Mutation details are cleared and block codes stripped only when the copy has at
            // least one repair.
            if (assessment.DamageEstimate != null && assessment.DamageEstimate.Repair.Count > 0)
            {
                foreach (Repair repair in assessment.DamageEstimate.Repair)
                {
                    repair.MutationCode = null;
                    repair.MutationCode1 = null;
                    repair.MutationCode2 = null;
                    repair.MutationCode3 = null;
                    repair.MutationPcnt = 0.0;
                }

                //We need to enumerate IDBlockCodes and delete some
                if (assessment.DamageEstimate.Rate != null)
                {
                    foreach (IDBlockCode id in assessment.DamageEstimate.Rate.IDBlockCode)
                    {
						// For BlockCode 6 both tests are false, so the code is kept; every other
						// block code is deleted, leaving only 06 for the engine.
						if (id.BlockCode != 6 || id.BlockCode.ToString().PadLeft(2, '0') != "06")
                            assessment.DamageEstimate.Rate.IDBlockCode.Delete(id);
                    }
                }
            }

            EntityList<ValidPart> resultParts = new EntityList<ValidPart>(0);
           
            XRecordMapper mapper = new XRecordMapper(persist);

            Stream s = new MemoryStream();
            mapper.AdditionalOutput90 = true;
            // The xrecords are written as UTF-8 here, while the other engine helpers in this class
            // write windows-1252.
            StreamWriter w = new StreamWriter(s, System.Text.Encoding.GetEncoding("UTF-8"));

            try
            {
                mapper.Write(tmpDoc, w, 0);
            }
            catch (Exception e)
            {
                throw new
                    CalculationException("Could not map document to xrecords", e);
            }

			// The x07x08 output is discarded when the using block ends; only the output 90 data is
			// used.
			using(System.IO.MemoryStream output90Stream = new System.IO.MemoryStream())
			{
				using(System.IO.MemoryStream x07x08Stream = new System.IO.MemoryStream()) 
				{
					try
					{
						s.Seek(0, System.IO.SeekOrigin.Begin);

						LanteTroEngine calcEngine = new LanteTroEngine();
						// artificially pass a null snapshotid as we don't want to save
						// any calculation history
						calcEngine.Calculate(tmpDoc, s,output90Stream, x07x08Stream,null);
						// now remap the output 90 data into xrecords before
						// we try and read it ito our completed assessment document

						XRecordMapper outputMapper = new XRecordMapper(persist);
						output90Stream.Seek(0, System.IO.SeekOrigin.Begin);

                        MemoryStream mainStream = new MemoryStream();
                        MemoryStream keyValueStream = new MemoryStream();
                        // Splits the output 90 data into main records, read back through
                        // XRecordMapper, and key-value records, read through Output90Mapper.
                        LanteTroEngine.RemoveAdditionalOutput90(tmpDoc, output90Stream, mainStream, keyValueStream);

                        outputMapper.Read(tmpDoc, mainStream);
                        mainStream.Close();

                        Output90Mapper calcMapper = new Output90Mapper();

                        //No real values are important in this calculation, because no values are updated by the return
                        //Just need to pass something into the method to get it to compile
                        Output90Mapper.ValueToUseForDeductibles valueToUseForDeductibles = Output90Mapper.ValueToUseForDeductibles.AuthorisedThreshold;

                        calcMapper.Read(tmpDoc, keyValueStream, Output90Mapper.MapFlags.MapCategoryToJobType, valueToUseForDeductibles);
                        assessment = tmpDoc.Root as Assessment;

						foreach (Calculation calc in assessment.DamageEstimate.Calculation)
							foreach (Part part in calc.Part)
								if (part is Garvidor.Enterprise.Entities.ValidPart)
									resultParts.Add((ValidPart)part);
					}
					catch (LateBoundException e)
					{
						// LateBoundException is rethrown as a new LateBoundException, other
						// CalculationExceptions are wrapped with a fixed message, and anything
						// else is traced and then wrapped.
						throw new LateBoundException(e);
					}
					catch (CalculationException e)
					{
						throw new CalculationException("Error performing Oem parts price calculation", e);
					}
					catch (Exception e)
					{
						AxLog.TraceException("Error performing Oem parts price calculation" + e.Message);
						throw new CalculationException("Error performing Oem parts price calculation", e);
					}
				}
			}
			return resultParts;
		}
		#endregion

		/// <summary>
		/// Replaces every repair on a deep copy with one Repair_I operation per removed part, runs
		/// the engine and returns the raw output 90 text. With a null or empty list the copy has no
		/// repairs, its block codes are left as they are, and the engine still runs.
		/// </summary>
		public string GetPreOutPut90FromChildRemoved(Garvidor.Common.BaseEntities.IPersistence persist, AssessmentDocument document, List<ValidPart> removedRepair)
		{
			AssessmentDocument tmpDoc = new AssessmentDocument();
			tmpDoc.DeepCopyFrom(document, BaseEntities.DeepCopyFlags.WithOBIDs);

			string result = string.Empty;

			Assessment assessment = tmpDoc.Root as Assessment;

			assessment.DamageEstimate.Repair.Clear();

			EntityList<Repair> Repairs = assessment.DamageEstimate.Repair;

			if (removedRepair != null && removedRepair.Count > 0)
			{
				foreach (ValidPart part in removedRepair)
				{
					Repair repair = new Repair();
					repair.Description = part.DescriptionText;
					repair.GuideNumber = part.GuideNumber;
					// Each generated operation uses operation type 71 with zero work units, taking
					// its description and guide number from the removed part.
					repair.OperationType = 71;
					repair.WorkUnits = 0;
					repair.WorkText = "";
					// The loop below sets every mutation field to null anyway, so this empty value
					// does not reach the engine.
					repair.MutationCode = "";
					repair.RepairMethod = RepairMethodEnum.Repair_I;

					Repairs.Add(repair);
				}
			}

			if (assessment.DamageEstimate != null && assessment.DamageEstimate.Repair.Count > 0)
			{
				foreach (Repair repair in assessment.DamageEstimate.Repair)
				{
					repair.MutationCode = null;
					repair.MutationCode1 = null;
					repair.MutationCode2 = null;
					repair.MutationCode3 = null;
					repair.MutationPcnt = 0.0;
				}
				if (assessment.DamageEstimate.Rate != null)
				{
					foreach (IDBlockCode id in assessment.DamageEstimate.Rate.IDBlockCode)
					{
						// Keeps only block code 06, as in GetOemPartPriceList.
						if (id.BlockCode != 6 || id.BlockCode.ToString().PadLeft(2, '0') != "06")
							assessment.DamageEstimate.Rate.IDBlockCode.Delete(id);
					}
				}
			}

			XRecordMapper mapper = new XRecordMapper(persist);

			Stream s = new MemoryStream();
			mapper.AdditionalOutput90 = true;
			StreamWriter w = new StreamWriter(s, System.Text.Encoding.GetEncoding("windows-1252"));

			try
			{
				mapper.Write(tmpDoc, w, 0);
			}
			catch (Exception e)
			{
				throw new
				CalculationException("Could not map document to xrecords", e);
			}

			using (System.IO.MemoryStream output90Stream = new System.IO.MemoryStream())
			{
				using (System.IO.MemoryStream x07x08Stream = new System.IO.MemoryStream())
				{
					try
					{
						s.Seek(0, System.IO.SeekOrigin.Begin);

						LanteTroEngine calcEngine = new LanteTroEngine();
						// artificially pass a null snapshotid as we don't want to save
						// any calculation history
						calcEngine.Calculate(tmpDoc, s, output90Stream, x07x08Stream, null);
						// now remap the output 90 data into xrecords before
						// we try and read it ito our completed assessment document

						XRecordMapper outputMapper = new XRecordMapper(persist);
						output90Stream.Seek(0, System.IO.SeekOrigin.Begin);

                        MemoryStream mainStream = new MemoryStream();
                        MemoryStream keyValueStream = new MemoryStream();
                        LanteTroEngine.RemoveAdditionalOutput90(tmpDoc, output90Stream, mainStream, keyValueStream);

                        outputMapper.Read(tmpDoc, mainStream);
                        mainStream.Close();

						//add stream result to result variable
						output90Stream.Seek(0, System.IO.SeekOrigin.Begin);
						System.IO.StreamReader readerstrea=new StreamReader(output90Stream);
						result=readerstrea.ReadToEnd();
					}
					catch (LateBoundException e)
					{
						throw new LateBoundException(e);
					}
					catch (CalculationException e)
					{
						// Only the inner exception's message text is kept in the new exception; no
						// inner exception is attached.
						throw new CalculationException("Error performing PreOutPut90 calculation " + e.Message);
					}
					catch (Exception e)
					{
						AxLog.TraceException("Error executing calculation " + e.Message);
						throw new CalculationException("Error executing calculation", e);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Runs the engine on a deep copy of the document with its repairs intact and returns the
		/// raw output 90 text. Mutation details are cleared on every repair except
		/// NewOperationSuppliedCash repairs whose MutationCode is "OM", and only block code 06 is
		/// kept.
		/// </summary>
		public string GetPreOutPut90(Garvidor.Common.BaseEntities.IPersistence persist, AssessmentDocument document)
		{
			AssessmentDocument tmpDoc = new AssessmentDocument();
			tmpDoc.DeepCopyFrom(document, BaseEntities.DeepCopyFlags.WithOBIDs);

			string result = string.Empty;

			Assessment assessment = tmpDoc.Root as Assessment;
			if (assessment.DamageEstimate != null && assessment.DamageEstimate.Repair.Count > 0)
			{
				foreach (Repair repair in assessment.DamageEstimate.Repair)
				{
					// 22 March 2013 there was a problem where if the user updates a
					// repair with supplied pcnts and does not hit simulation the results
					// from the previous calculation is wrong. This is because the pcnts are
					// stored in the mutationpcnt1 and 2 fields.
					// these are not being cleared down when you do a new simulation.
					// note: this is only a problem with operations that are
					// supplied pcnt whose mutation code is fully understood by tt&s

					if (repair.RepairMethod != RepairMethodEnum.NewOperationSuppliedCash)
					{     
						repair.MutationCode = null;
						repair.MutationCode1 = null;
						repair.MutationCode2 = null;
						repair.MutationCode3 = null;
						repair.MutationPcnt = 0.0;
					}
					// the next item is customer specific (suporting OM MMs (which are prefixed with OM)
					// its OK clearing this detail down though if the underlying repair is different in the
					// estimate to the supplied.
					else
					{
						if(repair.MutationCode!="OM")
						{
							repair.MutationCode = null;
							repair.MutationCode1 = null;
							repair.MutationCode2 = null;
							repair.MutationCode3 = null;
							repair.MutationPcnt = 0.0;
						}
					}
				}
				if (assessment.DamageEstimate.Rate != null)
				{
					foreach (IDBlockCode id in assessment.DamageEstimate.Rate.IDBlockCode)
					{
						if (id.BlockCode != 6 || id.BlockCode.ToString().PadLeft(2, '0') != "06")
							assessment.DamageEstimate.Rate.IDBlockCode.Delete(id);
					}
				}
			}

			XRecordMapper mapper = new XRecordMapper(persist);

			Stream s = new MemoryStream();
			mapper.AdditionalOutput90 = true;
			StreamWriter w = new StreamWriter(s, System.Text.Encoding.GetEncoding("windows-1252"));

			try
			{
				mapper.Write(tmpDoc, w, 0);
			}
			catch (Exception e)
			{
				throw new
				CalculationException("Could not map document to xrecords", e);
			}

			using (System.IO.MemoryStream output90Stream = new System.IO.MemoryStream())
			{
				using (System.IO.MemoryStream x07x08Stream = new System.IO.MemoryStream())
				{
					try
					{
						s.Seek(0, System.IO.SeekOrigin.Begin);

						LanteTroEngine calcEngine = new LanteTroEngine();
						// artificially pass a null snapshotid as we don't want to save
						// any calculation history
						calcEngine.Calculate(tmpDoc, s, output90Stream, x07x08Stream, null);
						// now remap the output 90 data into xrecords before
						// we try and read it ito our completed assessment document

						XRecordMapper outputMapper = new XRecordMapper(persist);
						output90Stream.Seek(0, System.IO.SeekOrigin.Begin);

                        MemoryStream mainStream = new MemoryStream();
                        MemoryStream keyValueStream = new MemoryStream();
                        LanteTroEngine.RemoveAdditionalOutput90(tmpDoc, output90Stream, mainStream, keyValueStream);

                        outputMapper.Read(tmpDoc, mainStream);
                        mainStream.Close();

						//add stream result to result variable
						output90Stream.Seek(0, System.IO.SeekOrigin.Begin);
						System.IO.StreamReader readerstrea=new StreamReader(output90Stream);
						result=readerstrea.ReadToEnd();
					}

					catch (LateBoundException e)
					{
						// The same LateBoundException object is rethrown, rather than a new one
						// wrapping it as in the sibling methods.
						throw e;
					}
					catch (CalculationException e)
					{
						throw new CalculationException("Error performing PreOutPut90 calculation " + e.Message);
					}
					catch (Exception e)
					{
						AxLog.TraceException("Error executing calculation " + e.Message);
						throw new CalculationException("Error executing calculation", e);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Runs the engine on a deep copy whose repairs are replaced by the split items matching
		/// splitCalcMutationCode in the field chosen by the round. Round 1 uses MutationCode, 2
		/// uses MutationCode1 and 3 uses MutationCode2. The returned item carries the engine input
		/// text, output text and result, and splitCalcExecuted is true only if the run completed.
		/// </summary>
		public SplitCalculationResultItem GetSplitCalc(Garvidor.Common.BaseEntities.IPersistence persist,AssessmentDocument document,string splitCalcMutationCode,List<SplitRepairItem> splitRepairItems, int splitCalcRound)
		{

			AssessmentDocument tmpDoc = new AssessmentDocument();
			tmpDoc.DeepCopyFrom(document, BaseEntities.DeepCopyFlags.WithOBIDs);
			List<Repair> splitRepairs = new List<Repair>();

			CalculationResult splitCalculationResult = new CalculationResult();
			splitCalculationResult.CalculationReturn = CalculationReturn.OK;

			SplitCalculationResultItem splitCalcResultItem = new SplitCalculationResultItem();
			splitCalcResultItem.splitCalcExecuted = false;
			Assessment assessment = tmpDoc.Root as Assessment;
			
			if (assessment.DamageEstimate != null && assessment.DamageEstimate.Repair.Count > 0)
			{
				// Any round other than 1, 2 or 3 selects nothing, so the repairs are cleared, the
				// engine is not run and splitCalcExecuted stays false.
				switch (splitCalcRound)
				{
						// SplitRepairItem must derive from Repair for these items to go into the
						// repair list.
						case 1 :  splitRepairs.AddRange(splitRepairItems.Where(rep => rep.MutationCode == splitCalcMutationCode));
										break;

						case 2 :  splitRepairs.AddRange(splitRepairItems.Where(rep => rep.MutationCode1 == splitCalcMutationCode)); 
										break;

						case 3 :  splitRepairs.AddRange(splitRepairItems.Where(rep => rep.MutationCode2 == splitCalcMutationCode)); 
										break;
				}

				assessment.DamageEstimate.Repair.Clear();

				foreach(Repair mutationRep in splitRepairs)
				{
					assessment.DamageEstimate.Repair.Add(mutationRep);
				}
			}
			if(assessment.DamageEstimate.Repair != null && assessment.DamageEstimate.Repair.Count > 0 )
			{
				XRecordMapper mapper = new XRecordMapper(persist);

				Stream s = new MemoryStream();
				mapper.AdditionalOutput90 = true;
				StreamWriter w = new StreamWriter(s, System.Text.Encoding.GetEncoding("windows-1252"));

				try
				{
					mapper.Write(tmpDoc, w, 0);
				}
				catch (Exception e)
				{
					throw new
					CalculationException("Could not map document to xrecords", e);
				}

				using(System.IO.MemoryStream output90Stream = new System.IO.MemoryStream())
				{
					using(System.IO.MemoryStream x07x08Stream = new System.IO.MemoryStream()) 
					{
						try
						{
							s.Seek(0, System.IO.SeekOrigin.Begin);

							LanteTroEngine calcEngine = new LanteTroEngine();
							// artificially pass a null snapshotid as we don't want to save
							// any calculation history
							splitCalculationResult = calcEngine.Calculate(tmpDoc, s,output90Stream, x07x08Stream,null);
							// now remap the output 90 data into xrecords before
							// we try and read it ito our completed assessment document

							XRecordMapper outputMapper = new XRecordMapper(persist);
							output90Stream.Seek(0, System.IO.SeekOrigin.Begin);

							MemoryStream mainStream = new MemoryStream();
							MemoryStream keyValueStream = new MemoryStream();
							LanteTroEngine.RemoveAdditionalOutput90(tmpDoc, output90Stream, mainStream, keyValueStream);

							outputMapper.Read(tmpDoc, mainStream);
							mainStream.Close();

							output90Stream.Seek(0,SeekOrigin.Begin);
							System.IO.StreamReader splitCalcOutput = new System.IO.StreamReader(output90Stream);
											
											
							// The engine input stream is rewound so the exact xrecord text sent to
							// the engine is returned alongside its output.
							s.Seek(0,SeekOrigin.Begin);
							System.IO.StreamReader intialcalcinput=new System.IO.StreamReader(s);

							splitCalcResultItem.SplitCalcInputStringData = intialcalcinput.ReadToEnd();
							splitCalcResultItem.SplitCalcOutputStringData = splitCalcOutput.ReadToEnd();
							splitCalcResultItem.SplitCalculationResult = splitCalculationResult;
							splitCalcResultItem.complexMutationCompositeCode = splitCalcMutationCode ;
							splitCalcResultItem.splitCalcExecuted = true;
							
						}
						catch (LateBoundException e)
						{
							throw new LateBoundException(e);
						}
						catch (CalculationException e)
						{
							throw new CalculationException("Error performing PreOutPut90 calculation " + e.Message);
						}
						catch (Exception e)
						{
							AxLog.TraceException("Error executing calculation " + e.Message);
						}
					}
				}
			}
				return splitCalcResultItem;
	    }


		/// <summary>
		/// Same as GetSplitCalc, but the items are chosen by MutationCode3. When splitRepairItems
		/// is null or empty, the copy keeps all its original repairs and mutation details and the
		/// engine runs on those.
		/// </summary>
		public SplitCalculationResultItem GetSplitCalcS1(Garvidor.Common.BaseEntities.IPersistence persist,
			AssessmentDocument document,string splitCalcMutationCode, List<SplitRepairItem> splitRepairItems)
		{

			AssessmentDocument tmpDoc = new AssessmentDocument();
			tmpDoc.DeepCopyFrom(document, BaseEntities.DeepCopyFlags.WithOBIDs);
			List<Repair> splitRepairs = new List<Repair>();

			CalculationResult splitCalculationResult = new CalculationResult();
			splitCalculationResult.CalculationReturn = CalculationReturn.OK;

			SplitCalculationResultItem splitCalcResultItem = new SplitCalculationResultItem();
			splitCalcResultItem.splitCalcExecuted = false;
			Assessment assessment = tmpDoc.Root as Assessment;

			if (assessment.DamageEstimate != null && assessment.DamageEstimate.Repair.Count > 0 && splitRepairItems != null && splitRepairItems.Count > 0)
			{
				splitRepairs.AddRange(splitRepairItems.Where(rep => rep.MutationCode3 == splitCalcMutationCode));
				assessment.DamageEstimate.Repair.Clear();

				foreach (Repair mutationRep in splitRepairs)
				{
					assessment.DamageEstimate.Repair.Add(mutationRep);
				}
			}
			if (assessment.DamageEstimate.Repair != null && assessment.DamageEstimate.Repair.Count > 0)
			{
				XRecordMapper mapper = new XRecordMapper(persist);

				Stream s = new MemoryStream();
				mapper.AdditionalOutput90 = true;
				StreamWriter w = new StreamWriter(s, System.Text.Encoding.GetEncoding("windows-1252"));

				try
				{
					mapper.Write(tmpDoc, w, 0);
				}
				catch (Exception e)
				{
					throw new
					CalculationException("Could not map document to xrecords", e);
				}

				using (System.IO.MemoryStream output90Stream = new System.IO.MemoryStream())
				{
					using (System.IO.MemoryStream x07x08Stream = new System.IO.MemoryStream())
					{
						try
						{
							s.Seek(0, System.IO.SeekOrigin.Begin);

							LanteTroEngine calcEngine = new LanteTroEngine();
							// artificially pass a null snapshotid as we don't want to save
							// any calculation history
							splitCalculationResult = calcEngine.Calculate(tmpDoc, s, output90Stream, x07x08Stream, null);
							// now remap the output 90 data into xrecords before
							// we try and read it ito our completed assessment document

							XRecordMapper outputMapper = new XRecordMapper(persist);
							output90Stream.Seek(0, System.IO.SeekOrigin.Begin);

							MemoryStream mainStream = new MemoryStream();
							MemoryStream keyValueStream = new MemoryStream();
							LanteTroEngine.RemoveAdditionalOutput90(tmpDoc, output90Stream, mainStream, keyValueStream);

							outputMapper.Read(tmpDoc, mainStream);
							mainStream.Close();

							output90Stream.Seek(0, SeekOrigin.Begin);
							System.IO.StreamReader splitCalcOutput = new System.IO.StreamReader(output90Stream);


							s.Seek(0, SeekOrigin.Begin);
							System.IO.StreamReader intialcalcinput = new System.IO.StreamReader(s);

							splitCalcResultItem.SplitCalcInputStringData = intialcalcinput.ReadToEnd();
							splitCalcResultItem.SplitCalcOutputStringData = splitCalcOutput.ReadToEnd();
							splitCalcResultItem.SplitCalculationResult = splitCalculationResult;
							splitCalcResultItem.complexMutationCompositeCode = splitCalcMutationCode;
							splitCalcResultItem.splitCalcExecuted = true;

						}

						catch (Exception e)
						{
							throw new CalculationException("Error performing PreOutPut90 calculation", e);
						}
					}
				}
			}
			return splitCalcResultItem;
		}

		#region Iteration 100 , Story 1807 related parts
		/// <summary>
		/// This method identifies the related valid parts for the given assessment.
		/// </summary>
		/// <param name="persist"></param>
		/// <param name="document"></param>
		/// <param name="partsK420Records"></param>
		/// <returns></returns>
		public EntityList<RelatedValidPart> IdentifyPartsPackages(Garvidor.Common.BaseEntities.IPersistence persist, 
			AssessmentDocument document, List<K420Record> partsK420Records)
		{
			AssessmentDocument tmpDoc = new AssessmentDocument();
			tmpDoc.DeepCopyFrom(document, BaseEntities.DeepCopyFlags.WithOBIDs);

			Assessment assessment = tmpDoc.Root as Assessment;

			EntityList<Repair> repairOpList = new EntityList<Repair>(0);
			EntityList<RelatedValidPart> validPartList = new EntityList<RelatedValidPart>(0);
			Guid parentObid = Guid.Empty;
			int parentGuidNo = 0;

			// Each copied repair is then added in turn and the engine is run after each addition.
			// The repair list is not cleared between runs, so the nth run includes the first n
			// repairs. Every ValidPart from every run is returned as a RelatedValidPart with a
			// role, in the order RelateValidPartsForPartsPackages expects.
			if (assessment.DamageEstimate != null && assessment.DamageEstimate.Repair.Count > 0)
			{
				foreach (K420Record rec420 in partsK420Records)
				{
					// FindRepair compares the zero-padded four-digit guide number, so a repair
					// with guide number 45 matches only a record carrying "0045".
					int repIndex = FindRepair(assessment.DamageEstimate.Repair, rec420.r420GuideNumber);
					if (repIndex > -1)
					{
						Repair tmpRepair = new Repair();
						tmpRepair = assessment.DamageEstimate.Repair[repIndex].CreateDeepCopy(
						   Garvidor.Common.BaseEntities.DeepCopyFlags.WithOBIDs) as Repair;

						// Repairs with guide number 1000 are not copied and so are never run.
						if (tmpRepair.GuideNumber.ToString().Trim() != "1000")
							repairOpList.Add(tmpRepair);
					}
				}

				assessment.DamageEstimate.Repair.Clear();
				if (assessment.DamageEstimate.Rate != null)
				{
					foreach (IDBlockCode id in assessment.DamageEstimate.Rate.IDBlockCode)
					{
						if (id.BlockCode != 6 || id.BlockCode.ToString().PadLeft(2, '0') != "06")
							assessment.DamageEstimate.Rate.IDBlockCode.Delete(id);
					}
				}


				foreach (Repair r in repairOpList)
				{
					XRecordMapper mapper = new XRecordMapper(persist);

					Stream s = new MemoryStream();
					mapper.AdditionalOutput90 = true;
					r.MutationCode = null;
					r.MutationCode1 = null;
					r.MutationCode2 = null;
					r.MutationCode3 = null;
					r.MutationPcnt = 0.0;
					assessment.DamageEstimate.Repair.Add(r);

					StreamWriter w = new StreamWriter(s, System.Text.Encoding.GetEncoding("windows-1252"));
					try
					{
						mapper.Write(tmpDoc, w, 0);
					}
					catch (Exception e)
					{
						throw new CalculationException("Could not map document to xrecords", e);
					}

					using (System.IO.MemoryStream output90Stream = new System.IO.MemoryStream())
					{
						using (System.IO.MemoryStream x07x08Stream = new System.IO.MemoryStream())
						{
							try
							{
								s.Seek(0, System.IO.SeekOrigin.Begin);

								LanteTroEngine calcEngine = new LanteTroEngine();
								// artificially pass a null snapshotid as we don't want to save
								// any calculation history
								calcEngine.Calculate(tmpDoc, s, output90Stream, x07x08Stream, null);
								// now remap the output 90 data into xrecords before
								// we try and read it ito our completed assessment document

								XRecordMapper outputMapper = new XRecordMapper(persist);
								output90Stream.Seek(0, System.IO.SeekOrigin.Begin);

								MemoryStream mainStream = new MemoryStream();
								MemoryStream keyValueStream = new MemoryStream();
								LanteTroEngine.RemoveAdditionalOutput90(tmpDoc, output90Stream, mainStream, keyValueStream);

								outputMapper.Read(tmpDoc, mainStream);
								mainStream.Close();

								Output90Mapper calcMapper = new Output90Mapper();

								//No real values are important in this calculation, because no values are updated by the return
								//Just need to pass something into the method to get it to compile
								Output90Mapper.ValueToUseForDeductibles valueToUseForDeductibles = Output90Mapper.ValueToUseForDeductibles.AuthorisedThreshold;

								calcMapper.Read(tmpDoc, keyValueStream, Output90Mapper.MapFlags.MapCategoryToJobType, valueToUseForDeductibles);
								assessment = tmpDoc.Root as Assessment;

								foreach (Calculation calc in assessment.DamageEstimate.Calculation)
								{
									// The first run takes parentObid from the valid part whose
									// guide number matches the repair; it is not reset for later
									// runs.
									if (parentObid == Guid.Empty)
									{
										//provides the parent part
										foreach (Part part in calc.Part)
										{
											if (part is Garvidor.Enterprise.Entities.ValidPart)
											{
												if (part.GuideNumber == r.GuideNumber)
												{
													parentObid = ((ValidPart)part).OBID;
													break;
												}
											}
										}
									}
									
									
									//provides the child part
									foreach (Part part in calc.Part)
									{
										RelatedValidPart v = new RelatedValidPart();
										if (part is Garvidor.Enterprise.Entities.ValidPart)
										{
											v.GuideNumber = ((ValidPart)part as ValidPart).GuideNumber;
											v.OID.OBID = ((ValidPart)part as ValidPart).OBID;
											v.OemAmt = ((ValidPart)part as ValidPart).OemAmt;
											v.Amount = ((ValidPart)part as ValidPart).Amount;
											v.AmountBINP = ((ValidPart)part as ValidPart).AmountBINP;
											v.AmountIndicator = ((ValidPart)part as ValidPart).AmountIndicator;
											v.AmtIndicatorBINP = ((ValidPart)part as ValidPart).AmtIndicatorBINP;
											v.Reference = ((ValidPart)part as ValidPart).Reference;
											v.PartNumber = ((ValidPart)part as ValidPart).PartNumber;

											// With repair guide number 120 producing valid parts
											// 120, 121 and 122, part 120 becomes Parent and parts
											// 121 and 122 become Child with
											// AssociatedParentGuideNumber "0120".
											if (part.GuideNumber == r.GuideNumber)
											{
												parentObid = ((ValidPart)part).OBID;
												parentGuidNo = part.GuideNumber;
												v.AssociationRole = "Parent";
												v.AssociatedParentGuideNumber = string.Empty;
												v.AssociatedparentGuid = System.Guid.Empty;

											}
											else if (part.GuideNumber != r.GuideNumber && 
												parentObid != System.Guid.Empty && part.GuideNumber != parentGuidNo)
											{
												v.AssociationRole = "Child";
												v.AssociatedParentGuideNumber = parentGuidNo.ToString().PadLeft(4,'0').Trim();
												v.AssociatedparentGuid = parentObid;
											}
											// Parts that match neither branch are still added,
											// with no role set.
											validPartList.Add(v);
										}
									}
								}
							}
							catch (LateBoundException e)
							{
								throw new LateBoundException(e);
							}
							catch (CalculationException e)
							{
								throw new CalculationException("Error performing Oem parts price calculation", e);
							}
							catch (Exception e)
							{
								AxLog.TraceException("Error performing Oem parts price calculation"+ e.Message);
							}
						}
					}
				}
			}

			return validPartList;
		}
		#endregion Iteration 100, story 1807

		#region Iteration 101, to identify labour Uts per line, story id: 
		/// <summary>
		/// This method calculates the labour and paint work units of each repair of the given assessment.
		/// </summary>
		/// <param name="persist"></param>
		/// <param name="document"></param>
		/// <returns></returns>
		public EntityList<SingleLabourItem> CalculateIndividualLabourUTs(Garvidor.Common.BaseEntities.IPersistence persist,
			AssessmentDocument document)
		{
			AssessmentDocument tmpDoc = new AssessmentDocument();
			tmpDoc.DeepCopyFrom(document, BaseEntities.DeepCopyFlags.WithOBIDs);

			Assessment assessment = tmpDoc.Root as Assessment;
			List<Repair> repairOpList = new List<Repair>();
			EntityList<SingleLabourItem> singleLabourItemList = new EntityList<SingleLabourItem>(0);

			if (assessment.DamageEstimate != null && assessment.DamageEstimate.Repair.Count > 0)
			{
				foreach (Repair rep in assessment.DamageEstimate.Repair)
				{
					if (!rep.IsNull.WorkUnits)
					{
						// Only the guide number, coordinates, method, operation type, zone and
						// description are kept, with nulls replaced by 0, empty or Uninitialised.
						// WorkUnits is only tested, not copied.
						Repair tmpRepair = new Repair();
						tmpRepair.GuideNumber = rep.IsNull.GuideNumber == true ? 0 : rep.GuideNumber;
						tmpRepair.GXCoordinates = rep.IsNull.GXCoordinates == true ? string.Empty : rep.GXCoordinates;
						tmpRepair.RepairMethod = rep.IsNull.RepairMethod == true ? RepairMethodEnum.Uninitialised : rep.RepairMethod;	
						tmpRepair.OperationType = rep.IsNull.OperationType == true ? 0 : rep.OperationType;
						tmpRepair.Zone = rep.IsNull.Zone == true ? 0 : rep.Zone;
						tmpRepair.Description = rep.Description;
						repairOpList.Add(tmpRepair);
					}
				}
				if (repairOpList != null && repairOpList.Count > 0)
				{
					assessment.DamageEstimate.Repair.Clear();
					if (assessment.DamageEstimate.Rate != null)
					{
						foreach (IDBlockCode id in assessment.DamageEstimate.Rate.IDBlockCode)
						{
							if (id.BlockCode != 6 || id.BlockCode.ToString().PadLeft(2, '0') != "06")
								assessment.DamageEstimate.Rate.IDBlockCode.Delete(id);
						}
					}

					foreach (Repair r in repairOpList)
					{
						XRecordMapper mapper = new XRecordMapper(persist);

						Stream s = new MemoryStream();
						mapper.AdditionalOutput90 = true;
						Repair tmpRepair = new Repair();
						tmpRepair.GuideNumber = r.IsNull.GuideNumber == true? 0 : r.GuideNumber;
						tmpRepair.GXCoordinates = r.IsNull.GXCoordinates == true ? string.Empty : r.GXCoordinates;
						tmpRepair.RepairMethod = r.IsNull.RepairMethod == true ? RepairMethodEnum.Uninitialised : r.RepairMethod;
						tmpRepair.OperationType = r.IsNull.OperationType == true ? 0 : r.OperationType;
						tmpRepair.Zone = r.IsNull.Zone == true ? 0 : r.Zone;
						tmpRepair.MutationCode = null;
						tmpRepair.MutationCode1 = null;
						tmpRepair.MutationCode2 = null;
						tmpRepair.MutationCode3 = null;
						tmpRepair.MutationPcnt = 0.0;
						// Cleared before each run so every calculation covers exactly one repair.
						assessment.DamageEstimate.Repair.Clear();
						assessment.DamageEstimate.Repair.Add(tmpRepair);

						StreamWriter w = new StreamWriter(s, System.Text.Encoding.GetEncoding("windows-1252"));
						try
						{
							mapper.Write(tmpDoc, w, 0);
						}
						catch (Exception e)
						{
							throw new CalculationException("Could not map document to xrecords", e);
						}

						using (System.IO.MemoryStream output90Stream = new System.IO.MemoryStream())
						{
							using (System.IO.MemoryStream x07x08Stream = new System.IO.MemoryStream())
							{
								try
								{
									s.Seek(0, System.IO.SeekOrigin.Begin);

									LanteTroEngine calcEngine = new LanteTroEngine();
									// artificially pass a null snapshotid as we don't want to save
									// any calculation history
									calcEngine.Calculate(tmpDoc, s, output90Stream, x07x08Stream, null);
									// now remap the output 90 data into xrecords before
									// we try and read it ito our completed assessment document

									XRecordMapper outputMapper = new XRecordMapper(persist);
									output90Stream.Seek(0, System.IO.SeekOrigin.Begin);

									MemoryStream mainStream = new MemoryStream();
									MemoryStream keyValueStream = new MemoryStream();
									LanteTroEngine.RemoveAdditionalOutput90(tmpDoc, output90Stream, mainStream, keyValueStream);

									outputMapper.Read(tmpDoc, mainStream);
									mainStream.Close();

									Output90Mapper calcMapper = new Output90Mapper();

									//No real values are important in this calculation, because no values are updated by the return
									//Just need to pass something into the method to get it to compile
									Output90Mapper.ValueToUseForDeductibles valueToUseForDeductibles = Output90Mapper.ValueToUseForDeductibles.AuthorisedThreshold;

									calcMapper.Read(tmpDoc, keyValueStream, Output90Mapper.MapFlags.MapCategoryToJobType, valueToUseForDeductibles);
									assessment = tmpDoc.Root as Assessment;

									if (assessment != null)
									{
										if (assessment.DamageEstimate != null && assessment.DamageEstimate.Calculation != null
											&& assessment.DamageEstimate.Calculation.Count > 0)
										{
											double workUnitsLabour = 0.0;
											double workUnitsPaint = 0.0;
											SingleLabourItem item = new SingleLabourItem();
											item.GuideNumber = r.GuideNumber;
											// The lowercase field holds the guide number padded to
											// four digits, for example 45 becomes "0045".
											item.guideNumber = r.GuideNumber.ToString().PadLeft(4,'0');
											item.Description = r.Description;
											foreach (CalculationItem calcItem in assessment.DamageEstimate.Calculation[0].CalculationItem)

											{
												double tempLabourUtsCnt = 0.0;
												double tempPaintUtsCnt = 0.0;
                                                if (calcItem is Labour)
												{
													// RepairMethod ends up as that of the last Labour or
													// Paint item in the calculation.
													item.RepairMethod = calcItem.IsNull.RepairMethod == true?RepairMethodEnum.Uninitialised : calcItem.RepairMethod;
													tempLabourUtsCnt = (calcItem as Labour).IsNull.WUCount == true? 0.0 : (calcItem as Labour).WUCount;
													workUnitsLabour = workUnitsLabour + tempLabourUtsCnt;
													tempLabourUtsCnt = 0.0;
												}
												if (calcItem is Paint)
												{
													item.RepairMethod = calcItem.IsNull.RepairMethod == true ? RepairMethodEnum.Uninitialised : calcItem.RepairMethod;
													tempPaintUtsCnt = (calcItem as Paint).IsNull.WUCount == true? 0.0 : (calcItem as Paint).WUCount;
													workUnitsPaint = workUnitsPaint + tempPaintUtsCnt;

													tempPaintUtsCnt = 0.0;
												}
											}
											// totalUTs is always left at 0; only the separate
											// labour and paint sums are filled.
											item.totalUTs = 0.0;
											item.totalUtsLabour = workUnitsLabour;
											item.totalUtsPaint = workUnitsPaint;
											singleLabourItemList.Add(item);
										}
									}
								}
								catch (Exception e)
								{
									throw new CalculationException("Error performing Oem parts price calculation", e);
								}
							}
						}
					}
				}
			}

			return singleLabourItemList;
		}
		#endregion Iteration 101, story id : 
		#region Iteration 101, to extract a rep from the list
		/// <summary>
		/// Finds the entity with the matching guide number.
		/// </summary>
		/// <param name="repairList"></param>
		/// <param name="guideNumber"></param>
		/// <returns></returns>
		private int FindRepair(EntityList<Repair> repairList, string guideNumber)
		{
			int item = -1;
			int count = 0;

			foreach (Repair e in repairList)
			{
				//Need to pad to 4 chars due to problems seen on many systems - CR37146 & CR 37147
				string newGuideNumber = e.GuideNumber.ToString().PadLeft(4, '0').Trim();

				if (newGuideNumber == guideNumber)
				{
					item = count;
					break;
				}
				count++;
			}
			return item;
		}
		/// <summary>
		/// Finds the entity with the matching guide number.
		/// </summary>
		/// <param name="parts"></param>
		/// <param name="guideNumber"></param>
		/// <returns></returns>
		private int FindValidPart(EntityList<Part> parts, int guideNumber)
		{
			int item = -1;
			int count = 0;

			foreach (Part e in parts)
			{
				if (e is ValidPart)
				{
					int gNo = e.GuideNumber;

					if (gNo == guideNumber)
					{
						item = count;
						break;
					}
				}
				count++;
			}
			return item;
		}
		#endregion Iteration 101, story id : 
	}



}
