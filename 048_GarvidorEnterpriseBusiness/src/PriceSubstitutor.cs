/*
 * Reprices an assessment against an alternative or inpart price list and reruns the calculation
 * engine with the new prices. Each Perform method loads a price part list from the current output
 * stream and hands its P8003 records to the engine. It then marks qualifying repairs with the SM
 * mutation code and copies EM-coded packaged-part prices back onto the document. Finally it maps
 * the document to input records, clears the output stream and recalculates into it. The K420
 * packaged-part records are left in public list properties, and the caller-supplied
 * OriginalPartList is passed through to each part list. A failure before the output is cleared is
 * traced and swallowed, while later failures propagate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;
using static Garvidor.Enterprise.Mappers.Output90Mapper;
using Garvidor.Enterprise.Mappers.TTSMappers;

namespace Garvidor.Enterprise.Business
{	
	public class PriceSubstitutor : ISubstitutor
	{
		private AmountIndicatorCharMapper m_charMapper = new AmountIndicatorCharMapper();

        /// <summary>
        /// Caller-supplied part list handed to each price part list; the inpart path also uses it
        /// to find parts whose AmountIndicator is "i".
        /// </summary>
        public List<ValidPart> OriginalPartList { get; set; }
        /// <summary>
        /// Filled by PerformSubstitution with the K420 records returned by the packaged-part
        /// substitution, when that list is not null.
        /// </summary>
        public List<K420Record> PackagedPartsAmountIndicators { get; set; }
        /// <summary>
        /// Filled by PerformSubstitutionInpart with the K420 records from the inpart packaged-part
        /// substitution, even when that list is empty.
        /// </summary>
        public List<K420Record> PackagedPartsAmountIndicatorsInpart { get; set; }
        /// <summary>
        /// Set by PerformSubstitution from the loaded price list; PerformSubstitutionInpart leaves
        /// it untouched.
        /// </summary>
        public List<AlternativePriceList> NewPartList { get; set; }
        public bool UseAlternativePriceList { get; set; }

        public PriceSubstitutor()
		{
            // Copied onto the AlternativePricePartList before it loads, so callers can turn it off
            // only after construction.
            UseAlternativePriceList = true;
		}

        #region ISubstitutor Members

        /// <summary>
        /// True only when the assessment root carries a PriceList with a non-empty OBID; the
        /// session ID plays no part.
        /// </summary>
        public bool IsSubstitutionApplicable(Guid sessionID, AssessmentDocument document)
        {
            return (document.Root as Assessment).PriceList != null && (document.Root as Assessment).PriceList.OBID != Guid.Empty;
        }

        public void PerformSubstitution(
						Guid sessionID,
						AssessmentDocument document,		
						MemoryStream outputStream,
						LanteTroEngine adEngine,
                        IPersistence persistence)
        {
            // Records whether outputStream has been truncated; the outer catch uses it to choose
            // between swallowing and rethrowing.
            bool outputCleared = false;
            try
            {
                DamageEstimate estimate = (document.Root as Assessment).DamageEstimate;
                EntityList<Repair> repairList = estimate.Repair;

                AlternativePricePartList altPriceList = new AlternativePricePartList(persistence);
                altPriceList.UseAlternativePriceList = UseAlternativePriceList;
                altPriceList.OriginalPartList = OriginalPartList;
                // Load is given outputStream while it still holds the earlier calculation output,
                // before it is truncated further down.
                int numberOfPrices = altPriceList.Load(document, outputStream);
                NewPartList = altPriceList.NewPartList;
                // These P8003 records become extra engine input for the recalculation at the end
                // of this method.
                adEngine.P8003InputData = altPriceList.GetParts();

                // in order to get the alternative Price any item that is a Part, Reconditioning, or Paint and
                // does not already have a mutation code of EM or IM will have code of SM assigned to the repairs in the in-xmlrecord
                foreach (Repair repair in repairList)
                {
                    bool part = (repair.RepairMethod == RepairMethodEnum.Renew_E);
                    bool refurb = (repair.RepairMethod == RepairMethodEnum.Reconditioning);
                    bool paint = (repair.RepairMethod == RepairMethodEnum.SurfacePaint_L);

                    // A null mutation code counts as empty, so it passes the EM and IM checks; for
                    // example, a Renew_E repair with no code ends with MutationCode3 empty and
                    // MutationCode SM.
                    string mutationCode = repair.IsNull.MutationCode == true ? string.Empty : repair.MutationCode;
                    bool emCode1 = mutationCode != AssessmentCodeListCommon.MutationCodeEnum.EM.ToString();
                    bool imCode1 = mutationCode != AssessmentCodeListCommon.MutationCodeEnum.IM.ToString();

                    if (((part || refurb | paint) && emCode1 && imCode1))
                    {
                        // The previous code is saved in MutationCode3 before SM overwrites it.
                        repair.MutationCode3 = mutationCode;
                        repair.MutationCode = AssessmentCodeListCommon.MutationCodeEnum.SM.ToString();
                        if (altPriceList.Supplier != null)
                        {
                            // The supplier code converted to double becomes the mutation
                            // percentage; without a supplier the percentage is left as it was.
                            repair.MutationPcnt = Convert.ToDouble(altPriceList.Supplier.Code);
                        }
                    }
                }

                // packaged parts are also included in new price list
                AlternativePricePackagedPartList packagedPartList = new AlternativePricePackagedPartList(persistence);
                packagedPartList.OriginalPartList = OriginalPartList;
                // Returns the packaged repairs and, through the out parameter, their K420 records
                // carrying amount indicators.
                EntityList<Repair> packagedParts = packagedPartList.PerformAlternativePriceSubstitution(document, outputStream, out List<K420Record> alternativePriceList);

                if (packagedParts.Count > 0)
                {
                    if (alternativePriceList.Count > 0)
                    {
                        // Only a repair found in both packagedParts and the K420 list can take
                        // over values, and only from a packaged counterpart coded EM.
                        foreach (Repair assmRepair in (document.Root as Assessment).DamageEstimate.Repair)
                        {
                            if (packagedParts.Exists(p => p.GuideNumber == assmRepair.GuideNumber))
                            {
                                // The guide number is zero-padded to four digits to match the K420
                                // record, e.g. 42 becomes "0042"; guide number 1000 never takes
                                // over packaged values.
                                if (assmRepair.GuideNumber != 1000 && alternativePriceList.Exists(v => v.r420GuideNumber.Trim() == assmRepair.GuideNumber.ToString().PadLeft(4, '0').Trim()))
                                {
                                    Repair packagedPart = new Repair();
                                    packagedPart = packagedParts.FindEntity("GuideNumber", assmRepair.GuideNumber);

                                    // A qualifying counterpart must be Renew_E, Reconditioning or
                                    // SurfacePaint_L and coded EM; its code, price and comment
                                    // then replace the document repair's.
                                    if (packagedPart != null && (packagedPart.RepairMethod == RepairMethodEnum.Renew_E || packagedPart.RepairMethod == RepairMethodEnum.Reconditioning || packagedPart.RepairMethod == RepairMethodEnum.SurfacePaint_L) && packagedPart.MutationCode == AssessmentCodeListCommon.MutationCodeEnum.EM.ToString())
                                    {
                                        assmRepair.MutationCode = packagedPart.MutationCode;
                                        assmRepair.PriceAmt = packagedPart.PriceAmt;
                                        assmRepair.RepairComment = packagedPart.RepairComment;
                                    }
                                }

                            }

                        }
                    }
                }

                // packaged parts with amountIndicator still need to be kept in a list to be passed to the XRecordMap
                if (alternativePriceList != null)
                {
                    PackagedPartsAmountIndicators = alternativePriceList;
                }


                // an XRecord is needed with the additional Piece Price Charges mapped to recalculate T221
                XRecordMapper inMapper = new XRecordMapper(persistence);
                inMapper.AdditionalOutput90 = true;
                MemoryStream inRecords = new MemoryStream();
                // Records are encoded as windows-1252 into inRecords, which the engine reads
                // further down.
                StreamWriter writer = new StreamWriter(inRecords, Encoding.GetEncoding("windows-1252"));

                try
                {
                    inMapper.Write(document, writer, 0);
                }
                catch (Exception err)
                {
                    // Mapping fails before the output is touched, so the outer catch only traces
                    // this exception and the earlier output survives.
                    throw new CalculationException("Could not map document to xrecords", err);
                }

                // The CalculationProcessor will try and call Calculate just like this, we do the same.
                MemoryStream billRecs = new MemoryStream();
                // CLEAR THE out PUT !!!!
                outputStream.Seek(0, SeekOrigin.Begin);
                // Seeking alone would leave trailing bytes of a longer earlier output; truncating
                // makes the stream hold only the recalculated result.
                outputStream.SetLength(0);
                // From here on the earlier output is gone, so any failure is rethrown by the outer
                // catch.
                outputCleared = true;

                try
                {
                    // Writing left the position at the end; without rewinding, the engine would
                    // read no input.
                    inRecords.Seek(0, SeekOrigin.Begin);
                    // billRecs only satisfies the call and is not read afterwards; no additional
                    // data strings are passed.
                    adEngine.Calculate(document, inRecords, outputStream, billRecs, null);
                }
                catch (LateBoundException lbe)
                {
                    // Keeps its own exception type rather than being turned into a
                    // CalculationException by the general handler below.
                    throw new LateBoundException(lbe);
                }
                catch (CalculationException err)
                {
                    // Engine CalculationExceptions are rewrapped with a message naming this step.
                    throw new CalculationException("Performing Alternative Price List calculation", err);
                }
                catch (Exception z)
                {
                    // Other exceptions are traced here, wrapped, then traced again by the outer
                    // catch before it rethrows.
                    AxTrace.TraceException("Performing Alternative Price List substitution: " + z.ToString());
                    throw new CalculationException("Performing Alternative Price List calculation", z);
                }

            }
            catch (Exception ex)
            {
                // Errors raised before outputStream was truncated are traced and dropped, so the
                // caller keeps the original output; after truncation the exception is rethrown
                // unchanged.
                AxTrace.TraceException("Performing Alternative Price List substitution: " + ex.ToString());
                if (outputCleared)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Same pipeline as PerformSubstitution, but prices come from inpartParts through
        /// InpartPricePartList; NewPartList is not set and the previous mutation code is not saved
        /// to MutationCode3.
        /// </summary>
        public void PerformSubstitutionInpart(Guid sessionID, AssessmentDocument document, MemoryStream outputStream, LanteTroEngine adEngine, IPersistence persistence, List<ValidPart> inpartParts)
        {
            bool outputCleared = false;
            try
            {
                DamageEstimate estimate = (document.Root as Assessment).DamageEstimate;
                EntityList<Repair> repairList = estimate.Repair;

                InpartPricePartList altPriceList = new InpartPricePartList(persistence);
                // The inpart prices are the substitute prices this list loads.
                altPriceList.SubstitutePrices = inpartParts;
                altPriceList.OriginalPartList = OriginalPartList;
                // Loads from outputStream while it still holds the earlier output, before it is
                // truncated below.
                int numberOfPrices = altPriceList.Load(document, outputStream);
                adEngine.P8003InputData = altPriceList.GetParts();

                // in order to get the alternative Price any item that is a Part, Reconditioning, or Paint and
                // does not already have a mutation code of EM or IM will have code of SM assigned to the repairs in the in-xmlrecord
                foreach (Garvidor.Enterprise.Entities.Repair repair in repairList)
                {
                    bool part = (repair.RepairMethod == RepairMethodEnum.Renew_E);
                    bool refurb = (repair.RepairMethod == RepairMethodEnum.Reconditioning);
                    bool paint = (repair.RepairMethod == RepairMethodEnum.SurfacePaint_L);

                    // A null mutation code counts as empty, so the repair qualifies unless an
                    // override below is needed.
                    string mutationCode = repair.IsNull.MutationCode == true ? string.Empty : repair.MutationCode;
                    bool emCode1 = mutationCode != AssessmentCodeListCommon.MutationCodeEnum.EM.ToString();
                    bool imCode1 = mutationCode != AssessmentCodeListCommon.MutationCodeEnum.IM.ToString();

                    // When both lists exist, a repair whose guide number appears in inpartParts,
                    // or in OriginalPartList with AmountIndicator "i", qualifies even if already
                    // coded EM or IM; for example, an EM-coded Renew_E repair with an inpart match
                    // is recoded to SM.
                    if (inpartParts != null && OriginalPartList != null)
                    {
                        if (inpartParts.Exists(p => p.GuideNumber == repair.GuideNumber) || OriginalPartList.Exists(p => p.GuideNumber == repair.GuideNumber && p.AmountIndicator == "i"))
                        {
                            emCode1 = true;
                            imCode1 = true;
                        }
                    }


                    if (((part || refurb | paint) && emCode1 && imCode1))
                    {
                        repair.MutationCode = AssessmentCodeListCommon.MutationCodeEnum.SM.ToString();
                        // The supplier code converted to double becomes the mutation percentage.
                        repair.MutationPcnt = Convert.ToDouble(altPriceList.Supplier.Code);
                    }
                }

                // packaged parts are also included in new price list
                AlternativePricePackagedPartList packagedPartList = new AlternativePricePackagedPartList(persistence);
                // The packaged-part substitution receives the inpart list as well as the original
                // list.
                packagedPartList.InpartList = inpartParts;
                packagedPartList.OriginalPartList = OriginalPartList;
                EntityList<Repair> packagedParts = packagedPartList.PerformInpartPriceSubstitution(document, outputStream, out List<K420Record> alternativePriceList);

                if (packagedParts.Count > 0)
                {
                    if (alternativePriceList.Count > 0)
                    {
                        foreach (Repair assmRepair in (document.Root as Assessment).DamageEstimate.Repair)
                        {
                            if (packagedParts.Exists(p => p.GuideNumber == assmRepair.GuideNumber))
                            {
                                // Same guide-number match as PerformSubstitution: zero-padded to
                                // four digits, with 1000 excluded.
                                if (assmRepair.GuideNumber != 1000 && alternativePriceList.Exists(v => v.r420GuideNumber.Trim() == assmRepair.GuideNumber.ToString().PadLeft(4, '0').Trim()))
                                {
                                    Repair packagedPart = new Repair();
                                    packagedPart = packagedParts.FindEntity("GuideNumber", assmRepair.GuideNumber);

                                    // Only an EM-coded Renew_E, Reconditioning or SurfacePaint_L
                                    // counterpart passes its code, price and comment to the
                                    // document repair.
                                    if (packagedPart != null && (packagedPart.RepairMethod == RepairMethodEnum.Renew_E || packagedPart.RepairMethod == RepairMethodEnum.Reconditioning || packagedPart.RepairMethod == RepairMethodEnum.SurfacePaint_L) && packagedPart.MutationCode == AssessmentCodeListCommon.MutationCodeEnum.EM.ToString())
                                    {
                                        assmRepair.MutationCode = packagedPart.MutationCode;
                                        assmRepair.PriceAmt = packagedPart.PriceAmt;
                                        assmRepair.RepairComment = packagedPart.RepairComment;
                                    }
                                }

                            }

                        }
                    }
                }

                // packaged parts with amountIndicator still need to be kept in a list to be passed to the XRecordMap
                PackagedPartsAmountIndicatorsInpart = alternativePriceList;


                // an XRecord is needed with the additional Piece Price Charges mapped to recalculate T221
                XRecordMapper inMapper = new XRecordMapper(persistence);
                inMapper.AdditionalOutput90 = true;
                MemoryStream inRecords = new MemoryStream();
                StreamWriter writer = new StreamWriter(inRecords, Encoding.GetEncoding("windows-1252"));

                try
                {
                    inMapper.Write(document, writer, 0);
                }
                catch (Exception err)
                {
                    // Mapping fails before the output is cleared, so the outer catch traces this
                    // exception and drops it.
                    throw new CalculationException("Could not map document to xrecords", err);
                }

                // The CalculationProcessor will try and call Calculate just like this, we do the same.
                MemoryStream billRecs = new MemoryStream();
                // CLEAR THE out PUT !!!!
                outputStream.Seek(0, SeekOrigin.Begin);
                // Truncation makes the recalculated output replace the earlier output completely.
                outputStream.SetLength(0);
                // Failures after this point propagate to the caller.
                outputCleared = true;

                try
                {
                    // Rewinds to the start of the written records; billing output goes to a
                    // scratch stream.
                    inRecords.Seek(0, SeekOrigin.Begin);
                    adEngine.Calculate(document, inRecords, outputStream, billRecs, null);
                }
                catch (LateBoundException lbe)
                {
                    // Kept as LateBoundException; the outer catch then traces and rethrows it.
                    throw new LateBoundException(lbe);
                }
                catch (CalculationException err)
                {
                    throw new CalculationException("Performing Alternative Price List calculation", err);
                }
                catch (Exception z)
                {
                    AxTrace.TraceException("Performing Alternative Price List substitution: " + z.ToString());
                    throw new CalculationException("Performing Alternative Price List calculation", z);
                }

            }
            catch (Exception ex)
            {
                AxTrace.TraceException("Performing Alternative Price List substitution: " + ex.ToString());
                // As in PerformSubstitution, errors before truncation are traced only, and errors
                // after it are rethrown.
                if (outputCleared)
                {
                    throw;
                }
            }
        }
        #endregion
    }
}
