/*
 * Runs the split-mutation stage of a damage estimate calculation and writes its results straight
 * into the Assessment held by an AssessmentDocument. DoSplitCalculation finds which split mutation
 * codes occur on the assessment's split repair items. For each code it runs one external split
 * calculation (S1) or two (every other code), all through one shared AEPersistence. It then parses
 * each run's K-record output text: an error record aborts with an exception, total records become
 * GCSplitCalc entries and general-cost changes, and part, labour and paint records are matched to
 * assessment items whose sequence markers are merged with the code's value. Every executed run
 * with output is saved to history under a running counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using System.IO;


namespace Garvidor.Enterprise.Business
{
    using Garvidor.Enterprise.Mappers;
    using Garvidor.Enterprise.Persistence;

    public partial class ServerCalculationService : CalculationService
    {
        /// <summary>
        /// The returned CalculationResult is OK whenever the method reaches its end, including when
        /// document is null or nothing applies; the useful outcome is the in-place change to the
        /// assessment. If any single split run comes back non-OK, that run's result is returned at
        /// once and the remaining codes are skipped, but changes already made to the assessment
        /// stay. A K100-99 error record raises CalculationException instead. Either way out leaves
        /// the using block, so the persistence object is disposed.
        /// </summary>
        protected CalculationResult DoSplitCalculation(AssessmentDocument document)
        {
            CalculationResult calculationResult = new CalculationResult();
            // Nothing below changes this value, so callers see a failure only through the early
            // return of a run's own result or through the exception.
            calculationResult.CalculationReturn = CalculationReturn.OK;
            // Filled through initializeSplitMutationValues with the codes this calculation can
            // handle; when it ends up null or empty the method does no work and returns OK.
            List<string> splitMutationsAvailable = new List<string>(0);
            // Codes actually present on the assessment's split repair items; this list drives the
            // outer foreach in the order GetSplitMutationCodesInSplitRepairItems returns it.
            List<string> splitMutationCodesInSplitRepairItems = new List<string>(0);
            // Split repair items of the assessment that carry one of the available codes; the same
            // list is handed to every split run and to FillNonSplittedOperations.
            List<SplitRepairItem> splitMutationItemsInAssessment = new List<SplitRepairItem>(0);
            // Latest executed run's output text; it is the only text parsed for K records, and it
            // is archived together with the input text.
            string outputString = String.Empty;
            // Latest executed run's input text; it is used only for the history record, never
            // parsed here.
            string inputString = String.Empty;            
            // Pass counter for the current code: 1 and then 2 for ordinary codes, pushed past the
            // loop limit for S1 so that code runs once.
            int calcCnt = 0;
            // History sequence number shared by all codes and passes; it starts at 0 and grows
            // only after a run with non-empty output has been saved, so saved runs are numbered 0,
            // 1, 2 and so on across the whole call.
            int execCnt = 0;

            // Replaced by each run's result item; the checks below read its SplitCalculationResult
            // and splitCalcExecuted flag.
            SplitCalculationResultItem splitCalculationResultItem = new SplitCalculationResultItem();

            //K100-99 File Records
            KRecord100_99ErrorRecord k10099 = new KRecord100_99ErrorRecord();
            // Each record object below is used only to call its get method on the output string,
            // which returns a list of that record type; every list is replaced on each run rather
            // than added to.
            List<KRecord100_99ErrorRecord> k10099List = new List<KRecord100_99ErrorRecord>(0);

                        //K200-00 File Records
            KRecord200_00TotalAmounts k20000 = new KRecord200_00TotalAmounts();
            List<KRecord200_00TotalAmounts> k20000List = new List<KRecord200_00TotalAmounts>(0);

            //K420-00 File Records
            KRecord420_00SpareParts k42000 = new KRecord420_00SpareParts();
            List<KRecord420_00SpareParts> k42000List = new List<KRecord420_00SpareParts>(0);

            //K420-05 output file records and list
            KRecord420_05_EPositionOriginalData k42005 = new KRecord420_05_EPositionOriginalData();
            List<KRecord420_05_EPositionOriginalData> k42005List = new List<KRecord420_05_EPositionOriginalData>(0);

            //K510-01 File Records
            KRecord510_01Labour k51001 = new KRecord510_01Labour();
            List<KRecord510_01Labour> k51001List = new List<KRecord510_01Labour>(0);

            //K510-02 File Records
            KRecord510_02LabourAdditional k51002 = new KRecord510_02LabourAdditional();
            List<KRecord510_02LabourAdditional> k51002List = new List<KRecord510_02LabourAdditional>(0);

            //K540-01 File Records
            KRecord540_01IPosition k54001 = new KRecord540_01IPosition();
            List<KRecord540_01IPosition> k54001List = new List<KRecord540_01IPosition>(0);

            //K620-01 File Records
            KRecord620_01PaintPosition k62001 = new KRecord620_01PaintPosition();
            List<KRecord620_01PaintPosition> k62001List = new List<KRecord620_01PaintPosition>(0);

            //K622-01 File Records
            KRecord622_01PaintPreparation k62201 = new KRecord622_01PaintPreparation();
            List<KRecord622_01PaintPreparation> k62201List = new List<KRecord622_01PaintPreparation>(0);

            //K622-02 File Records
            KRecord622_02PaintPreparationAdditionalTexts k62202 = new KRecord622_02PaintPreparationAdditionalTexts();
            List<KRecord622_02PaintPreparationAdditionalTexts> k62202List = new List<KRecord622_02PaintPreparationAdditionalTexts>(0);

            //K420-02 File Records data containig edited part numbers
            KRecord420_02_EditedLabour k42002 = new KRecord420_02_EditedLabour();
            List<KRecord420_02_EditedLabour> k42002List = new List<KRecord420_02_EditedLabour>(0);

            // The list comes back through the ref parameter, so the call may hand back a different
            // instance; that is why it is tested for null as well as for being empty below.
            initializeSplitMutationValues(ref splitMutationsAvailable);

            // A null document skips all work and the method returns the OK result created above.
            if (document != null)
            {
                // The as cast gives null when the root is not an Assessment. assessment and
                // document.Root are the same object, so writes made through either one reach the
                // same data.
                Assessment assessment = (document.Root as Assessment);                
                // Before any items are collected, RevertSplitMutationValueFromSM is called so that
                // values changed by an earlier split calculation are undone before this one reads
                // and rewrites them. GetSplitMutationItemsInAssessment then gathers the split
                // repair items whose codes are in the available list.
                if (splitMutationsAvailable != null && splitMutationsAvailable.Count > 0)
                {
                    //undoing the split calcs const value changes                
                    RevertSplitMutationValueFromSM(assessment);

                    //add all in assessment
                    splitMutationItemsInAssessment = GetSplitMutationItemsInAssessment(assessment, splitMutationsAvailable);

                    // With no matching split repair items there is no code to run, so persistence
                    // is never opened and the method returns OK. Otherwise the codes to execute
                    // are taken from these items, checked against the available list while it
                    // still contains EM and IM.
                    if (splitMutationItemsInAssessment != null && splitMutationItemsInAssessment.Count > 0)
                    {
                        //getting split mutation types to execute
                        splitMutationCodesInSplitRepairItems = GetSplitMutationCodesInSplitRepairItems(splitMutationItemsInAssessment, splitMutationsAvailable);

                        // One persistence object serves every run of every code.
                        // FillNonSplittedOperations is called first with the full available list,
                        // EM and IM included, before those two are taken out below.
                        using (AEPersistence persistence = new AEPersistence())
                        {
                            //adding non - split operations
                            FillNonSplittedOperations(splitMutationItemsInAssessment, splitMutationsAvailable);
                            //removing EM and IM values to avoid split mutation calculations
                            try
                            {
                                // EM and IM are removed only after FillNonSplittedOperations has
                                // seen them. List.Remove returns false instead of throwing when a
                                // value is absent, so the Contains test only decides whether
                                // removal is tried. Any exception here is swallowed and processing
                                // continues. The code list that drives the loop below was built
                                // before this removal.
                                if (splitMutationsAvailable.Contains("EM")
                                    || splitMutationsAvailable.Contains("IM"))
                                {
                                    splitMutationsAvailable.Remove("EM");
                                    splitMutationsAvailable.Remove("IM");
                                }
                            }
                            catch (Exception)
                            {
                            }

                            //foreach split mutation available in split repair items do a calculation 
                            foreach (string splitMutationCode in splitMutationCodesInSplitRepairItems)
                            {
                                // calcCnt restarts at 1 for each code taken from the split repair
                                // items, while execCnt keeps counting across codes.
                                calcCnt = 1;
                                // For an ordinary code the body runs twice, handing calcCnt 1 and
                                // then 2 to GetSplitCalc. Both passes apply their K records to the
                                // same assessment, so each executed pass adds its own GCSplitCalc
                                // entries. GetSplitMutationIntValue gives splitSGN, the integer
                                // form of the code, which is the factor merged into item markers
                                // below.
                                while (calcCnt <= 2)
                                {
                                    // this is to handle the complex calculation
                                    int splitSGN = GetSplitMutationIntValue(splitMutationCode);

                                    // when S1 calc is ignored. resulting in K file not generated.
                                    //populate a basic info of SGN and EST
                                    if (splitMutationCode.Equals("S1"))
                                    {
                                        // S1 has its own calculation and runs only once: calcCnt
                                        // becomes 3 here, the increment at the bottom makes it 4,
                                        // and the while test 4 <= 2 fails. Its result still goes
                                        // through the same checks and parsing as any other code.
                                        splitCalculationResultItem = this.GetSplitCalcS1(persistence, document, splitMutationCode, splitMutationItemsInAssessment);
                                        //setting 3 so that we leave the loop
                                        calcCnt = 3;
                                    }
                                    else
                                    {
                                        // calcCnt tells GetSplitCalc which of the two passes this
                                        // is.
                                        splitCalculationResultItem = this.GetSplitCalc(persistence, document, splitMutationCode, splitMutationItemsInAssessment, calcCnt);
                                    }

                                    //populating the values from the K files to objects to objects                                   
                                    if (splitCalculationResultItem != null && splitCalculationResultItem.SplitCalculationResult != null && splitCalculationResultItem.SplitCalculationResult.CalculationReturn != CalculationReturn.OK)
                                    {
                                        // A non-OK run ends the whole method with that run's
                                        // result and skips later passes and codes. A null item or
                                        // a null inner result is not treated as a failure; that
                                        // pass is simply skipped.
                                        return splitCalculationResultItem.SplitCalculationResult;
                                    }
                                    // Only OK runs flagged splitCalcExecuted are parsed and
                                    // archived. An OK run that was not executed leaves the
                                    // assessment alone and does not advance execCnt.
                                    if (splitCalculationResultItem != null && splitCalculationResultItem.SplitCalculationResult != null && splitCalculationResultItem.SplitCalculationResult.CalculationReturn == CalculationReturn.OK && splitCalculationResultItem.splitCalcExecuted)
                                    {
                                        // Every item change below comes from this output text; the
                                        // input text is kept only for the history save.
                                        outputString = splitCalculationResultItem.SplitCalcOutputStringData;
                                        inputString = splitCalculationResultItem.SplitCalcInputStringData;

                                        // complexSGN holds an item's existing marker as an integer
                                        // and combinedSGN holds its merge with splitSGN. Both are
                                        // set again for each matched item before use.
                                        int complexSGN = 0;
                                        int combinedSGN = 0;

                                        //K100-99 Error Class Defintion
                                        if (!String.IsNullOrEmpty(outputString))
                                        {
                                            // Empty output skips both parsing and the history
                                            // save. Error records are checked before any other
                                            // record type, so a run that reports an error changes
                                            // no assessment data.
                                            k10099List = k10099.getK100_99Records(outputString);
                                            if (k10099List != null && k10099List.Count > 0)
                                            {
                                                // Only the first error record is reported; any later
                                                // ones are ignored.
                                                string errorCode = k10099List[0].errorCode;
                                                string errorText = k10099List[0].errorText;

                                                // Throwing skips the remaining passes and codes.
                                                // GCSplitCalc entries and markers written by earlier
                                                // runs in this call are not rolled back here.
                                                throw new CalculationException("CLASS error " + errorCode + " ocurred in calculation. " + errorText);
                                            }

                                            ////K200-00 General Cost information
                                            k20000List = k20000.getK200_00Records(outputString);
                                            // Every record type from K420-00 through K622-02 is
                                            // parsed inside this block. Output with no K200-00
                                            // record therefore changes no parts, labour or paint,
                                            // even if it contains such records. The history save
                                            // after the block happens either way.
                                            if (k20000List != null && k20000List.Count > 0)
                                            {
                                                // Each total record yields one GCSplitCalc carrying
                                                // the amounts and the code that produced it.
                                                foreach (KRecord200_00TotalAmounts k200record in k20000List)
                                                {                                                    
                                                    GCSplitCalc splitCalcs = new GCSplitCalc();
                                                    splitCalcs.CalcSplitCode = splitMutationCode;
                                                    splitCalcs.ClcSplitExecDate = System.DateTime.SpecifyKind(System.DateTime.UtcNow, System.DateTimeKind.Local);
                                                    splitCalcs.TotalAmtPrts = k200record.totalAmountSpareParts;
                                                    splitCalcs.TotalAmtLabour = k200record.totalAmountLabor;
                                                    splitCalcs.TotalAmtIncludingVAT = k200record.totalAmountIncludingVAT;
                                                    splitCalcs.TotalAmtExlcudingVAT = k200record.totalAmountWithoutVAT;
                                                    splitCalcs.TotalAmtPaintMaterial = k200record.totalAmountPaint;
                                                    // The code-specific general-cost changes, and adding
                                                    // the GCSplitCalc entry, happen only when the
                                                    // assessment has at least one Calculation; otherwise
                                                    // the total record is parsed and dropped. All writes
                                                    // go to Calculation[0].
                                                    if (assessment != null && assessment.DamageEstimate != null && assessment.DamageEstimate.Calculation != null && assessment.DamageEstimate.Calculation.Count > 0)
                                                    {
                                                        // ES lowers the general costs' labour total by this
                                                        // run's labour amount. It subtracts rather than
                                                        // assigns, so each executed ES pass and each total
                                                        // record lowers it again: 500 minus 120 gives 380,
                                                        // and a second pass reporting 120 gives 260.
                                                        if (splitMutationCode.Equals("ES"))
                                                        {
                                                            splitCalcs.TotalAmtEstimate = k200record.totalAmountIncludingVAT;
                                                            //substracting labor amount from general costs tab data in assessment DE General Costs tab
                                                            assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalLabourAmt = assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalLabourAmt - k200record.totalAmountLabor;
                                                        }                                                        
                                                        // FO assigns rather than subtracts, so PartsSupplied
                                                        // ends up holding the spare-parts total of the last
                                                        // FO total record processed.
                                                        if (splitMutationCode.Equals("FO"))
                                                        {
                                                            splitCalcs.TotalAmtPrtsSupplied = k200record.totalAmountSpareParts;
                                                            //setting Parts Supplied value in general cost tab
                                                            assessment.DamageEstimate.Calculation[0].GeneralCosts.PartsSupplied = k200record.totalAmountSpareParts;
                                                        }
                                                        // NC counts paint and spare parts but not labour.
                                                        // Paint 200 plus parts 300 gives 500, stored both on
                                                        // the GCSplitCalc entry and as DamageNotCovered,
                                                        // which each NC record overwrites.
                                                        if (splitMutationCode.Equals("NC"))
                                                        {
                                                            Currency totalPaintAmount = k200record.totalAmountPaint;
                                                            Currency totalLabourAmount = k200record.totalAmountLabor;
                                                            Currency totalSparePartAmount = k200record.totalAmountSpareParts;

                                                            splitCalcs.TotalAmtDmgNotCvrd = totalPaintAmount + totalSparePartAmount;
                                                            assessment.DamageEstimate.Calculation[0].GeneralCosts.DamageNotCovered = totalPaintAmount + totalSparePartAmount;
                                                        }

                                                        (document.Root as Assessment).DamageEstimate.Calculation[0].GCSplitCalc.Add(splitCalcs);
                                                    }
                                                }

                                                //K420-00 Parts Information
                                                k42000List = k42000.getK420_00Records(outputString);
                                                // Part records update the PosIdSGN string marker of
                                                // matching parts; each record is compared against
                                                // every part in Calculation[0].
                                                if (k42000List != null && k42000List.Count > 0)
                                                {
                                                    foreach (KRecord420_00SpareParts k4200record in k42000List)
                                                    {
                                                        // Checked again for every record; when there is no
                                                        // estimate or no Calculation entry, the record is
                                                        // ignored.
                                                        if (assessment.DamageEstimate != null && assessment != null && assessment.DamageEstimate.Calculation != null && assessment.DamageEstimate.Calculation.Count > 0)
                                                        {
                                                            //editing parts w/ GN and part numbers 
                                                            if (assessment.DamageEstimate.Calculation[0].Part != null && assessment.DamageEstimate.Calculation[0].Part.Count > 0)
                                                            {
                                                                IQueryable<Part> parts = assessment.DamageEstimate.Calculation[0].Part.AsQueryable();

                                                                // Only parts whose runtime type name equals
                                                                // ValidPart's name are taken, so subclasses with
                                                                // other names are left out; the foreach then casts
                                                                // each one to ValidPart. Where returns a query and
                                                                // not null, so the null test below always passes.
                                                                IQueryable<Part> rest = parts.Where(q => q.GetType().Name == (typeof(ValidPart).Name));

                                                                if (rest != null)
                                                                {
                                                                    foreach (ValidPart part in rest)
                                                                    {
                                                                        // Guide numbers are compared as text padded to four
                                                                        // digits with zeros, so GuideNumber 12 matches a
                                                                        // record value of "12" or "0012", since both become
                                                                        // "0012". The record value is not trimmed first
                                                                        // here, unlike in the paint comparison. Part numbers
                                                                        // must match once both sides are trimmed. Every
                                                                        // matching part is updated, not only the first.
                                                                        if (part.GuideNumber.ToString().PadLeft(4, '0').Equals(k4200record.r420GuideNumber.PadLeft(4, '0')) && part.PartNumber.Trim().Equals(k4200record.r420PartNumber.Trim()))
                                                                        {
                                                                            // A null or empty PosIdSGN counts as 0; otherwise
                                                                            // the trimmed string is turned into an integer by
                                                                            // GetComplexMutationCompositeIntValue.
                                                                            complexSGN = part.IsNull.PosIdSGN ? 0 : string.IsNullOrEmpty(part.PosIdSGN) ? 0 : GetComplexMutationCompositeIntValue(part.PosIdSGN.Trim());
                                                                            // MIN_CMPLX_MUT_VAL on either side decides the
                                                                            // result outright. Otherwise the two markers combine
                                                                            // by multiplication: an existing 3 and a split value
                                                                            // of 5 give 15, provided neither equals
                                                                            // MIN_CMPLX_MUT_VAL.
                                                                            if (splitSGN == MIN_CMPLX_MUT_VAL || complexSGN == MIN_CMPLX_MUT_VAL)
                                                                            {
                                                                                combinedSGN = MIN_CMPLX_MUT_VAL;
                                                                            }
                                                                            else
                                                                            {
                                                                                combinedSGN = complexSGN * splitSGN;
                                                                            }

                                                                            // A part with no marker, or whose product falls
                                                                            // outside MIN_CMPLX_MUT_VAL..MAX_CMPLX_MUT_VAL, gets
                                                                            // the split code's value alone and loses its
                                                                            // previous value. Otherwise the product is stored,
                                                                            // turned back into text by
                                                                            // GetComplexMutationCompositeStringValue. Unlike
                                                                            // labour and paint, a matched part is always
                                                                            // overwritten.
                                                                            if (complexSGN == 0 || (combinedSGN < MIN_CMPLX_MUT_VAL || combinedSGN > MAX_CMPLX_MUT_VAL))
                                                                                part.PosIdSGN = GetComplexMutationCompositeStringValue(splitSGN);
                                                                            else
                                                                                part.PosIdSGN = GetComplexMutationCompositeStringValue(combinedSGN);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                //K510-01 Labour base
                                                k51001List = k51001.getK510_01Records(outputString);
                                                // Base labour records are matched to Labour items by
                                                // trimmed DescriptionText against the record's
                                                // trimmed compositeDescription; every matching item
                                                // is updated.
                                                if (k51001List != null && k51001List.Count > 0)
                                                {
                                                    foreach (KRecord510_01Labour k5101record in k51001List)
                                                    {
                                                        if (assessment.DamageEstimate != null && assessment != null && assessment.DamageEstimate.Calculation != null && assessment.DamageEstimate.Calculation.Count > 0)
                                                        {
                                                            if (assessment.DamageEstimate.Calculation[0].CalculationItem != null && assessment.DamageEstimate.Calculation[0].CalculationItem.Count > 0)
                                                            {
                                                                // Every calculation item is scanned for every
                                                                // record, so the work grows with record count times
                                                                // item count.
                                                                foreach (CalculationItem item in assessment.DamageEstimate.Calculation[0].CalculationItem)
                                                                {
                                                                    // Only Labour items are considered here; Paint and
                                                                    // other CalculationItem types are skipped.
                                                                    if (item is Labour)
                                                                    {
                                                                        Labour labourItem = item as Labour;
                                                                        if ((labourItem.DescriptionText).Trim().Equals(k5101record.compositeDescription.Trim()))
                                                                        {
                                                                            // Labour and paint keep their marker as the integer
                                                                            // ReferenceSequence, with null counting as 0, so no
                                                                            // string conversion is involved.
                                                                            complexSGN = labourItem.IsNull.ReferenceSequence ? 0 : labourItem.ReferenceSequence;

                                                                            if (splitSGN == MIN_CMPLX_MUT_VAL || complexSGN == MIN_CMPLX_MUT_VAL)
                                                                            {
                                                                                combinedSGN = MIN_CMPLX_MUT_VAL;
                                                                            }
                                                                            else
                                                                            {
                                                                                combinedSGN = complexSGN * splitSGN;
                                                                            }

                                                                            // This rule is shared by the labour and K620-01
                                                                            // paint updates. A zero product with a positive
                                                                            // split value, or a product outside MIN..MAX, writes
                                                                            // splitSGN only where ReferenceSequence is null and
                                                                            // leaves existing values alone. An in-range product
                                                                            // is always stored. So an item whose
                                                                            // ReferenceSequence is 0 rather than null keeps 0
                                                                            // when splitSGN is positive and is not
                                                                            // MIN_CMPLX_MUT_VAL.
                                                                            if (combinedSGN == 0 && splitSGN > 0)
                                                                            {
                                                                                if (labourItem.IsNull.ReferenceSequence)
                                                                                {
                                                                                    labourItem.ReferenceSequence = splitSGN;
                                                                                }
                                                                            }
                                                                            else if (combinedSGN < MIN_CMPLX_MUT_VAL || combinedSGN > MAX_CMPLX_MUT_VAL)
                                                                            {
                                                                                if (labourItem.IsNull.ReferenceSequence)
                                                                                {
                                                                                    labourItem.ReferenceSequence = splitSGN;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // complexSGN is read again from the item each time.
                                                                                // A labour item matched by several records, or
                                                                                // matched again in the second pass, is therefore
                                                                                // multiplied by splitSGN each time: with splitSGN 5,
                                                                                // an item at 1 becomes 5 and then 25, while the
                                                                                // product stays in range and neither value is
                                                                                // MIN_CMPLX_MUT_VAL.
                                                                                labourItem.ReferenceSequence = combinedSGN;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                //K510-02 Labour additional
                                                k51002List = k51002.getK510_02Records(outputString);
                                                // Additional labour records use the same merge rule
                                                // but match on more than one text field.
                                                if (k51002List != null && k51002List.Count > 0)
                                                {
                                                    foreach (KRecord510_02LabourAdditional k5102record in k51002List)
                                                    {
                                                        if (assessment.DamageEstimate != null && assessment != null && assessment.DamageEstimate.Calculation != null && assessment.DamageEstimate.Calculation.Count > 0)
                                                        {                                                           
                                                            if (assessment.DamageEstimate.Calculation[0].CalculationItem != null && assessment.DamageEstimate.Calculation[0].CalculationItem.Count > 0)
                                                            {
                                                                foreach (CalculationItem item in assessment.DamageEstimate.Calculation[0].CalculationItem)
                                                                {
                                                                    if (item is Labour)
                                                                    {
                                                                        Labour labourItem = item as Labour;
                                                                        // An item matches on the record's full long text or
                                                                        // on either of its first two additional texts.
                                                                        // Because || stops at the first match,
                                                                        // additionalText[0] and [1] are read only when the
                                                                        // earlier comparisons fail. In that case
                                                                        // additionalText must hold at least two entries, and
                                                                        // neither may be null.
                                                                        if ((labourItem.DescriptionText.Trim().Equals(k5102record.fullLongTextString.Trim())) ||
                                                                            (labourItem.DescriptionText.Trim().Equals(k5102record.additionalText[0].Trim()))
                                                                            || (labourItem.DescriptionText.Trim().Equals(k5102record.additionalText[1].Trim())))
                                                                        {
                                                                            complexSGN = labourItem.IsNull.ReferenceSequence ? 0 : labourItem.ReferenceSequence;

                                                                            if (splitSGN == MIN_CMPLX_MUT_VAL || complexSGN == MIN_CMPLX_MUT_VAL)
                                                                            {
                                                                                combinedSGN = MIN_CMPLX_MUT_VAL;
                                                                            }
                                                                            else
                                                                            {
                                                                                combinedSGN = complexSGN * splitSGN;
                                                                            }

                                                                            if (combinedSGN == 0 && splitSGN > 0)
                                                                            {
                                                                                if (labourItem.IsNull.ReferenceSequence)
                                                                                {
                                                                                    labourItem.ReferenceSequence = splitSGN;
                                                                                }
                                                                            }
                                                                            else if (combinedSGN < MIN_CMPLX_MUT_VAL || combinedSGN > MAX_CMPLX_MUT_VAL)
                                                                            {
                                                                                if (labourItem.IsNull.ReferenceSequence)
                                                                                {
                                                                                    labourItem.ReferenceSequence = splitSGN;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                labourItem.ReferenceSequence = combinedSGN;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                //k420_02 output file read n write
                                                k42002List = k42002.get420_02Records(outputString);
                                                // Edited labour records update matching Labour items
                                                // with the same merge rule as the labour blocks
                                                // above.
                                                if (k42002List != null && k42002List.Count > 0)
                                                {
                                                    foreach (KRecord420_02_EditedLabour k4202record in k42002List)
                                                    {
                                                        if (assessment.DamageEstimate != null && assessment != null && assessment.DamageEstimate.Calculation != null && assessment.DamageEstimate.Calculation.Count > 0)
                                                        {
                                                            if (assessment.DamageEstimate.Calculation[0].CalculationItem != null && assessment.DamageEstimate.Calculation[0].CalculationItem.Count > 0)
                                                            {
                                                                foreach (CalculationItem item in assessment.DamageEstimate.Calculation[0].CalculationItem)
                                                                {
                                                                    if (item is Labour)
                                                                    {
                                                                        Labour labourItem = item as Labour;
                                                                        // The item's trimmed description must equal the
                                                                        // trimmed parts description and trimmed repair text
                                                                        // joined by one space. For example, "Door " and "
                                                                        // replace" match an item described as "Door
                                                                        // replace".
                                                                        if ((labourItem.DescriptionText.Trim().Equals((k4202record.partsDescription.Trim() + " " + k4202record.repairText.Trim()))))
                                                                        {
                                                                            complexSGN = labourItem.IsNull.ReferenceSequence ? 0 : labourItem.ReferenceSequence;
                                                                            if (splitSGN == MIN_CMPLX_MUT_VAL || complexSGN == MIN_CMPLX_MUT_VAL)
                                                                            {
                                                                                combinedSGN = MIN_CMPLX_MUT_VAL;
                                                                            }
                                                                            else
                                                                            {
                                                                                combinedSGN = complexSGN * splitSGN;
                                                                            }

                                                                            if (combinedSGN == 0 && splitSGN > 0)
                                                                            {
                                                                                if (labourItem.IsNull.ReferenceSequence)
                                                                                {
                                                                                    labourItem.ReferenceSequence = splitSGN;
                                                                                }
                                                                            }
                                                                            else if (combinedSGN < MIN_CMPLX_MUT_VAL || combinedSGN > MAX_CMPLX_MUT_VAL)
                                                                            {
                                                                                if (labourItem.IsNull.ReferenceSequence)
                                                                                {
                                                                                    labourItem.ReferenceSequence = splitSGN;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                labourItem.ReferenceSequence = combinedSGN;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                //K540-01 Incomplete operations
                                                k54001List = k54001.getK540_01Records(outputString);
                                                // Incomplete-operation records use the same
                                                // matching, parts description plus a space plus
                                                // repair text, and the same merge rule as the edited
                                                // labour block above.
                                                if (k54001List != null && k54001List.Count > 0)
                                                {
                                                    foreach (KRecord540_01IPosition k5400record in k54001List)
                                                    {
                                                        if (assessment.DamageEstimate != null && assessment != null && assessment.DamageEstimate.Calculation != null && assessment.DamageEstimate.Calculation.Count > 0)
                                                        {
                                                            if (assessment.DamageEstimate.Calculation[0].CalculationItem != null && assessment.DamageEstimate.Calculation[0].CalculationItem.Count > 0)
                                                            {
                                                                foreach (CalculationItem item in assessment.DamageEstimate.Calculation[0].CalculationItem)
                                                                {
                                                                    if (item is Labour)
                                                                    {
                                                                        Labour labourItem = item as Labour;
                                                                        if ((labourItem.DescriptionText.Trim().Equals(k5400record.partsDescription.Trim() + " " + k5400record.repairText.Trim())))
                                                                        {
                                                                            complexSGN = labourItem.IsNull.ReferenceSequence ? 0 : labourItem.ReferenceSequence;

                                                                            if (splitSGN == MIN_CMPLX_MUT_VAL || complexSGN == MIN_CMPLX_MUT_VAL)
                                                                            {
                                                                                combinedSGN = MIN_CMPLX_MUT_VAL;
                                                                            }
                                                                            else
                                                                            {
                                                                                combinedSGN = complexSGN * splitSGN;
                                                                            }

                                                                            if (combinedSGN == 0 && splitSGN > 0)
                                                                            {
                                                                                if (labourItem.IsNull.ReferenceSequence)
                                                                                {
                                                                                    labourItem.ReferenceSequence = splitSGN;
                                                                                }
                                                                            }
                                                                            else if (combinedSGN < MIN_CMPLX_MUT_VAL || combinedSGN > MAX_CMPLX_MUT_VAL)
                                                                            {
                                                                                if (labourItem.IsNull.ReferenceSequence)
                                                                                {
                                                                                    labourItem.ReferenceSequence = splitSGN;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                labourItem.ReferenceSequence = combinedSGN;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                //K620-01 Paint
                                                k62001List = k62001.getK620_01Records(outputString);
                                                // Paint position records update Paint items, using
                                                // the same merge rule on ReferenceSequence as
                                                // labour.
                                                if (k62001List != null && k62001List.Count > 0)
                                                {
                                                    foreach (KRecord620_01PaintPosition k6200record in k62001List)
                                                    {
                                                        if (assessment.DamageEstimate != null && assessment != null && assessment.DamageEstimate.Calculation != null && assessment.DamageEstimate.Calculation.Count > 0)
                                                        {
                                                            if (assessment.DamageEstimate.Calculation[0].CalculationItem != null && assessment.DamageEstimate.Calculation[0].CalculationItem.Count > 0)
                                                            {
                                                                foreach (CalculationItem item in assessment.DamageEstimate.Calculation[0].CalculationItem)
                                                                {
                                                                    if (item is Paint)
                                                                    {
                                                                        Paint paintItem = item as Paint;
                                                                        // Paint positions match on guide number only. Both
                                                                        // sides are padded to four digits, and the record's
                                                                        // value is trimmed first, so a record value of " 7"
                                                                        // and an item GuideNumber of 7 both become "0007".
                                                                        if (paintItem.GuideNumber.ToString().PadLeft(4, '0').Equals(k6200record.guideNumber.Trim().PadLeft(4, '0')))
                                                                        {
                                                                            complexSGN = paintItem.IsNull.ReferenceSequence ? 0 : paintItem.ReferenceSequence;

                                                                            if (splitSGN == MIN_CMPLX_MUT_VAL || complexSGN == MIN_CMPLX_MUT_VAL)
                                                                            {
                                                                                combinedSGN = MIN_CMPLX_MUT_VAL;
                                                                            }
                                                                            else
                                                                            {
                                                                                combinedSGN = complexSGN * splitSGN;
                                                                            }

                                                                            if (combinedSGN == 0 && splitSGN > 0)
                                                                            {
                                                                                if (paintItem.IsNull.ReferenceSequence)
                                                                                {
                                                                                    paintItem.ReferenceSequence = splitSGN;
                                                                                }
                                                                            }
                                                                            else if (combinedSGN < MIN_CMPLX_MUT_VAL || combinedSGN > MAX_CMPLX_MUT_VAL)
                                                                            {
                                                                                if (paintItem.IsNull.ReferenceSequence)
                                                                                {
                                                                                    paintItem.ReferenceSequence = splitSGN;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                paintItem.ReferenceSequence = combinedSGN;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                //k622-01 Paint
                                                k62201List = k62201.getK622_01Records(outputString);
                                                // Paint preparation records set the marker of Paint
                                                // items whose trimmed description matches, without
                                                // any multiplication.
                                                if (k62201List != null && k62201List.Count > 0)
                                                {
                                                    foreach (KRecord622_01PaintPreparation k62201record in k62201List)
                                                    {
                                                        if (assessment.DamageEstimate != null && assessment != null && assessment.DamageEstimate.Calculation != null && assessment.DamageEstimate.Calculation.Count > 0)
                                                        {
                                                            if (assessment.DamageEstimate.Calculation[0].CalculationItem != null && assessment.DamageEstimate.Calculation[0].CalculationItem.Count > 0)
                                                            {
                                                                foreach (CalculationItem item in assessment.DamageEstimate.Calculation[0].CalculationItem)
                                                                {
                                                                    if (item is Paint)
                                                                    {
                                                                        Paint paintItem = item as Paint;
                                                                        if (paintItem.DescriptionText.Trim().Equals(k62201record.descriptionText.Trim()))
                                                                        {
                                                                            complexSGN = paintItem.IsNull.ReferenceSequence ? 0 : paintItem.ReferenceSequence;
                                                                            if (splitSGN == MIN_CMPLX_MUT_VAL || complexSGN == MIN_CMPLX_MUT_VAL)
                                                                            {
                                                                                combinedSGN = MIN_CMPLX_MUT_VAL;
                                                                            }
                                                                            else
                                                                            {
                                                                                // A matched item gets MIN_CMPLX_MUT_VAL if either
                                                                                // side equals it and 1 otherwise. This overwrites
                                                                                // any earlier value, including one set by the
                                                                                // K620-01 block just above, since there is no range
                                                                                // check and no null test.
                                                                                combinedSGN = 1;
                                                                            }

                                                                            paintItem.ReferenceSequence = combinedSGN;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                //k622-02 Paint
                                                k62202List = k62202.getK622_02Records(outputString);
                                                // Additional preparation texts match Paint items by
                                                // trimmed description against the record's
                                                // additionalText, used here as one string.
                                                if (k62202List != null && k62202List.Count > 0)
                                                {
                                                    foreach (KRecord622_02PaintPreparationAdditionalTexts k62202record in k62202List)
                                                    {
                                                        if (assessment.DamageEstimate != null && assessment != null && assessment.DamageEstimate.Calculation != null && assessment.DamageEstimate.Calculation.Count > 0)
                                                        {
                                                            if (assessment.DamageEstimate.Calculation[0].CalculationItem != null && assessment.DamageEstimate.Calculation[0].CalculationItem.Count > 0)
                                                            {
                                                                foreach (CalculationItem item in assessment.DamageEstimate.Calculation[0].CalculationItem)
                                                                {
                                                                    if (item is Paint)
                                                                    {
                                                                        Paint paintItem = item as Paint;
                                                                        if (paintItem.DescriptionText.Trim().Equals(k62202record.additionalText.Trim()))
                                                                        {
                                                                            // The marker is set to 1 unconditionally, even over
                                                                            // a MIN_CMPLX_MUT_VAL value written by the K622-01
                                                                            // block for the same item.
                                                                            paintItem.ReferenceSequence = 1;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            //save to estimate archieve
                                            SaveSplitCalculationHistory(inputString, outputString, splitMutationCode, execCnt, document);

                                            // SaveSplitCalculationHistory runs for every executed
                                            // run with non-empty output, with or without K200-00
                                            // records, and is called before execCnt grows, so the
                                            // first saved run gets 0. A run stopped by an error
                                            // record throws before this point and is not archived.
                                            execCnt = execCnt + 1;
                                        }
                                    }
                                    // Runs after every pass, executed or not; for S1 it moves
                                    // calcCnt from 3 to 4, which ends the loop.
                                    calcCnt = calcCnt + 1;
                                }
                            }
                        }
                    }
                }
            }

            // Reached after all codes have run, or at once when there was no document, no
            // available code or no matching item. The result is always the OK value set at the
            // start, and the work done shows only in the modified document.
            return calculationResult;
        }
    }
}
