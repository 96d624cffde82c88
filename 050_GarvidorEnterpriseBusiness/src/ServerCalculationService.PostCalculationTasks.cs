/*
 * Recomputes the totals of an assessment's first calculation after the main calculation has run,
 * and writes the results back into the document in place. It removes mutation labour, paint labour
 * and "ES" parts from the working-unit, hour, amount and grand totals. It moves recovery and
 * repair units into labour class 6, and reprices labour classes 1 to 5 and paint from units, time
 * basis and rates. It then walks the valid parts to reprice them and sort them into gross,
 * discount, betterment and supplied buckets, from which it derives the net, damage-not-covered,
 * measured, full and final amounts. Finally it rebuilds the split entries S1 to S9, and each stage
 * reads totals that earlier stages wrote.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
    public partial class ServerCalculationService : CalculationService
    {
         /// <summary>
         /// Works only on Calculation[0] of the assessment's DamageEstimate and changes it in
         /// place. Several stored totals are reduced with -= from their current values, so a second
         /// call on the same document would subtract the mutation amounts again. The part loop also
         /// reads the instance members inpartParts and keepHistoricNSP, so these must be set before
         /// the call. Nothing is returned; every result is a field of the document.
         /// </summary>
         protected void DoPostCalculationTasks(Garvidor.Enterprise.Entities.AssessmentDocument document)
        {
            // Records whether the current part was matched in inpartParts. It is set per part only
            // while inpartParts is non-null; otherwise it keeps the value from the previous part,
            // which starts out false.
            bool hasClass1Wu = false;
            // Becomes true once an identification block with BlockCode 22 is found, and never goes
            // back to false. It switches every part to the OPPF betterment rules.
            bool isOPPF = false;
            // These lists and the unit totals below stay empty or zero unless the assessment has
            // at least one calculation.
            EntityList<CalculationItem> mutationLabour = new EntityList<CalculationItem>();
            EntityList<CalculationItem> mutationLabourClass3 = new EntityList<CalculationItem>();
            EntityList<CalculationItem> mutationLabourClass4 = new EntityList<CalculationItem>();
            EntityList<CalculationItem> mutationLabourClass5 = new EntityList<CalculationItem>();
            EntityList<CalculationItem> mutationPaintLabour = new EntityList<CalculationItem>();
            // Working units of the mutation labour per class. The paint figure is later divided by
            // a fixed 10 instead of by the time basis.
            double mutationLabourWU = 0;
            double mutationLabourWUClass3 = 0;
            double mutationLabourWUClass4 = 0;
            double mutationLabourWUClass5 = 0;
            double mutationPaintLabourWU = 0;
            bool hasMutations = false;
            Currency mutationLabourAmt = (Currency)0;
            Currency mutationLabourOtrAmt = (Currency)0;
            Currency mutationLabourOtrAmtR2 = (Currency)0;
            Currency mutationLabourOtrAmtR3 = (Currency)0;
            Currency mutationLabourOtrAmtR4 = (Currency)0;
            Currency mutationLabourOtrAmtR5 = (Currency)0;
            Currency mutationLabourOtrAmtR6 = (Currency)0;
            Currency mutationPaintLabourAmt = (Currency)0;
            Currency mutationLabourTotalAmt = (Currency)0;
            // Despite the R1..R4 suffixes, these hold hours for classes 1, 3, 4 and 5 in that
            // order. The R2 and R3 slots are later reused for class-6 repair hours.
            double mutationLabourOtrAmtR1Total = 0;
            double mutationLabourOtrAmtR2Total = 0;
            double mutationLabourOtrAmtR3Total = 0;
            double mutationLabourOtrAmtR4Total = 0;
            double mutationPaintLabourTotalAmt = 0;
            // Shared by all parts. It is reloaded from the block code at the start of each OPPF
            // part, so a per-part override does not carry over to the next part.
            double bettermentPercent = 0;
            // Sum of the Amounts of parts that have a matching repair whose mutation codes are
            // both not "FO"; it is stored as TPrtsDisc.
            Currency totalPartsMut = (Currency)0;
            Currency totalNonSpecialPartsAmt = (Currency)0;
            Currency totalPrtsNetVal = (Currency)0;
            Currency totalNSPIgnoreBettermentPct = (Currency)0;
            Currency totalNSPApplyBettermentPct = (Currency)0;
            Currency totalNSPAmtBetterment = (Currency)0;
            // Betterment collected under the non-OPPF rules, both for parts with a repair and for
            // parts without one.
            Currency totalBettermentFOPF = (Currency)0;
            // BOP1 comes from NSP parts coded "FO", BOP2 from non-NSP parts whose code contains F,
            // and BOP3 from non-NSP parts whose code contains N but no F. Each is subtracted from
            // a different total further down.
            Currency totalBOP1 = (Currency)0;
            Currency totalBOP2 = (Currency)0;
            Currency totalBOP3 = (Currency)0;
            Currency totalBettermentOPF = (Currency)0;
            Currency totalPartsAmt = (Currency)0;
            Currency totalAmtLabourPartsCS = (Currency)0;
            Currency totalPartsCAmtCS = (Currency)0;
            Currency totalPaintMatCAmtCS = (Currency)0;
            // Starts as an empty list so the later Count check is safe when the damage estimate
            // has no repairs.
            EntityList<Garvidor.Enterprise.Entities.Repair> repairs = new EntityList<Garvidor.Enterprise.Entities.Repair>();

            // A null document leaves everything untouched.
            if (document != null)
            {
                // Precondition: Root must be an Assessment. The as-cast gives null for any other
                // type, and the next line then dereferences it.
                Garvidor.Enterprise.Entities.Assessment assessment = document.Root as Garvidor.Enterprise.Entities.Assessment;

                // All later work needs a first calculation. Without one the method ends without
                // writing anything.
                hasMutations = assessment.DamageEstimate != null
                    && assessment.DamageEstimate.Calculation != null
                    && assessment.DamageEstimate.Calculation.Count > 0;

                if (hasMutations == true)
                {
                    // Each labour class is collected and summed on its own, for classes 1, 3, 4
                    // and 5, using MIN_CMPLX_MUT_VAL.
                    mutationLabour = GetLabourClassLabourItems(assessment.DamageEstimate.Calculation[0].CalculationItem,
                        MIN_CMPLX_MUT_VAL, 1);
                    // If summing throws, the exception is discarded and the class total stays 0,
                    // so a failure simply means nothing is deducted for that class.
                    try
                    {
                        mutationLabourWU = SummarizeLabourUts(mutationLabour);
                    }
                    catch { }
                    mutationLabourClass3 = GetLabourClassLabourItems(assessment.DamageEstimate.Calculation[0].CalculationItem,
                        MIN_CMPLX_MUT_VAL, 3);
                    try
                    {
                        mutationLabourWUClass3 = SummarizeLabourUts(mutationLabourClass3);
                    }
                    catch { }
                    mutationLabourClass4 = GetLabourClassLabourItems(assessment.DamageEstimate.Calculation[0].CalculationItem,
                        MIN_CMPLX_MUT_VAL, 4);
                    try
                    {
                        mutationLabourWUClass4 = SummarizeLabourUts(mutationLabourClass4);
                    }
                    catch { }
                    mutationLabourClass5 = GetLabourClassLabourItems(assessment.DamageEstimate.Calculation[0].CalculationItem,
                        MIN_CMPLX_MUT_VAL, 5);
                    try
                    {
                        mutationLabourWUClass5 = SummarizeLabourUts(mutationLabourClass5);
                    }
                    catch { }
                    // Paint-class labour is gathered the same way, without a class number.
                    mutationPaintLabour = GetPaintClassLabourItems(assessment.DamageEstimate.Calculation[0].CalculationItem,
                        MIN_CMPLX_MUT_VAL);
                    try
                    {
                        mutationPaintLabourWU = SummarizeLabourUts(mutationPaintLabour);
                    }
                    catch { }

                    double numWuC1Temp, basisHr;
                    IEnumerable<CalculationItem> labourClass1Items;
                    bool isFOPart;
                    IDBlockCode idBlockCode;
                    // Unlike the per-class sums above, a failure in the overall class-1 sum is
                    // fatal. It is rethrown as a CalculationException that carries the full
                    // exception text.
                    try
                    {
                        labourClass1Items = from x in assessment.DamageEstimate.Calculation[0].CalculationItem where x.GetType() == typeof(Garvidor.Enterprise.Entities.Labour) && ((Garvidor.Enterprise.Entities.Labour)x).LabourClass == 1 select x;
                        // Sums the class-1 working units over every calculation item, mutation
                        // items included.
                        numWuC1Temp = SummarizeLabourUts(assessment.DamageEstimate.Calculation[0].CalculationItem, 1);
                    }
                    catch(Exception ex)
                    {
                        throw new CalculationException(ex.ToString());
                    }
                 
                    // Removes mutation units from the class-1 total. For example, 120 units with
                    // 20 units of mutation leaves 100.
                    numWuC1Temp -= mutationLabourWU;
                    assessment.DamageEstimate.Calculation[0].LabourClass1WU = numWuC1Temp;    
                    // The stored totals for paint and classes 3 to 5 are reduced in place, so they
                    // must still include the mutation units at this point.
                    assessment.DamageEstimate.Calculation[0].PaintCosts.PaintWU -= mutationPaintLabourWU;
                    assessment.DamageEstimate.Calculation[0].LabourClass3WU -= mutationLabourWUClass3;
                    assessment.DamageEstimate.Calculation[0].LabourClass4WU -= mutationLabourWUClass4;
                    assessment.DamageEstimate.Calculation[0].LabourClass5WU -= mutationLabourWUClass5;
                    
                    // A null basis counts as 0. Every division below is guarded by basisHr > 0, so
                    // a zero or negative basis gives 0 hours rather than an error.
                    basisHr = assessment.DamageEstimate.Calculation[0].IsNull.NonPaintTimeBasis ? 0 : assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis;
                    // Hours are units divided by the basis, rounded to two decimals with halves
                    // rounded away from zero. For example, 100 units at basis 12 gives 8.333…,
                    // stored as 8.33, and 1.5 units at basis 12 gives 0.125, stored as 0.13.
                    assessment.DamageEstimate.Calculation[0].LabourClass1WH = Math.Round(basisHr > 0 ? numWuC1Temp / basisHr : 0, 2, MidpointRounding.AwayFromZero);
                    assessment.DamageEstimate.Calculation[0].PaintCosts.PaintWH = Math.Round(basisHr > 0 ? assessment.DamageEstimate.Calculation[0].PaintCosts.PaintWU / basisHr : 0, 2, MidpointRounding.AwayFromZero);
                    assessment.DamageEstimate.Calculation[0].LabourClass3WH = Math.Round(basisHr > 0 ? assessment.DamageEstimate.Calculation[0].LabourClass3WU / basisHr : 0, 2, MidpointRounding.AwayFromZero);
                    assessment.DamageEstimate.Calculation[0].LabourClass4WH = Math.Round(basisHr > 0 ? assessment.DamageEstimate.Calculation[0].LabourClass4WU / basisHr : 0, 2, MidpointRounding.AwayFromZero);
                    assessment.DamageEstimate.Calculation[0].LabourClass5WH = Math.Round(basisHr > 0 ? assessment.DamageEstimate.Calculation[0].LabourClass5WU / basisHr : 0, 2, MidpointRounding.AwayFromZero);

                    // Converts the mutation units to hours with the same basis, but without
                    // rounding. Paint uses the fixed divisor 10.
                    mutationLabourOtrAmtR1Total = basisHr > 0 ? mutationLabourWU / basisHr : 0;
                    mutationLabourOtrAmtR2Total = basisHr > 0 ? mutationLabourWUClass3 / basisHr : 0;
                    mutationLabourOtrAmtR3Total = basisHr > 0 ? mutationLabourWUClass4 / basisHr : 0;
                    mutationLabourOtrAmtR4Total = basisHr > 0 ? mutationLabourWUClass5 / basisHr : 0;
                    mutationPaintLabourTotalAmt = mutationPaintLabourWU / 10;

                    // Each hour figure is priced at its class rate. The suffixes shift here:
                    // class-3 hours from the R2 slot land in R3 with LabourRate3, and so on up to
                    // class 5 in R5.
                    mutationLabourOtrAmt = (Currency)mutationLabourOtrAmtR1Total * assessment.DamageEstimate.Rate.LabourRate;
                    mutationLabourOtrAmtR3 = (Currency)mutationLabourOtrAmtR2Total * assessment.DamageEstimate.Rate.LabourRate3;
                    mutationLabourOtrAmtR4 = (Currency)mutationLabourOtrAmtR3Total * assessment.DamageEstimate.Rate.LabourRate4;
                    mutationLabourOtrAmtR5 = (Currency)mutationLabourOtrAmtR4Total * assessment.DamageEstimate.Rate.LabourRate5;                  
                    mutationPaintLabourAmt = (Currency)mutationPaintLabourTotalAmt * assessment.DamageEstimate.Rate.PaintRate;
                    // The mutation labour amount for classes 1, 3, 4 and 5; paint is kept in its
                    // own amount.
                    mutationLabourTotalAmt = mutationLabourOtrAmt + mutationLabourOtrAmtR3 + mutationLabourOtrAmtR4 + mutationLabourOtrAmtR5 + mutationLabourOtrAmtR6;

                    assessment.DamageEstimate.Calculation[0].GeneralCosts.LabourPanelMechAmt -= mutationLabourOtrAmt;
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.LabourAmt3 -= mutationLabourOtrAmtR3;
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.LabourAmt4 -= mutationLabourOtrAmtR4;
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.LabourAmt5 -= mutationLabourOtrAmtR5;
                    assessment.DamageEstimate.Calculation[0].PaintCosts.LabourPaintAmt -= mutationPaintLabourAmt;

                    //2.3 The proposal is to deduce all values about spare parts and work from the file GrandTotal and Total Parts Amt.
                    Currency mutPartsAmt = SummarizePartsAmounts(assessment.DamageEstimate.Calculation[0].Part, "ES");
                    // The whole mutation amount for labour and paint, which is removed together
                    // with the "ES" parts sum from both grand totals.
                    Currency mutWorkPaintAmt = mutationLabourTotalAmt + mutationPaintLabourAmt + mutationLabourAmt;
                    // The same amount is subtracted from both the VAT-inclusive and the
                    // VAT-exclusive grand total.
                    assessment.DamageEstimate.Calculation[0].GrandTotalIncludingVAT = assessment.DamageEstimate.Calculation[0].GrandTotalIncludingVAT - mutPartsAmt - mutWorkPaintAmt;
                    assessment.DamageEstimate.Calculation[0].GrandTotalExcludingVAT = assessment.DamageEstimate.Calculation[0].GrandTotalExcludingVAT - mutPartsAmt - mutWorkPaintAmt;

                    // The parts and paint totals are reduced by the same mutation figures, so they
                    // stay consistent with the grand totals.
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalPartsAmt -= mutPartsAmt;
                    assessment.DamageEstimate.Calculation[0].PaintCosts.TotalPaintAmt -= mutationPaintLabourAmt;

                    // Class 6 gathers three sources: labour whose description contains
                    // "RECUPERAR", the units from SummarizeIRERepairUts and the units from
                    // SummarizeNSPRepairUts. All three are priced at LabourRate6.
                    double totalR6 = 0;
                    double nmb = 0;
                    double nspNmb = 0;
                    double numWhC6 = 0;

                    // The match is case-sensitive and uses the current culture. Items with null
                    // text are skipped. The is-test also accepts subclasses of Labour, whereas the
                    // class-1 query uses an exact type check.
                    var groupR6Items = from x in assessment.DamageEstimate.Calculation[0].CalculationItem where x is Enterprise.Entities.Labour && x.DescriptionText != null && x.DescriptionText.IndexOf("RECUPERAR") != -1 select x;
                    if (groupR6Items != null)
                    {
                        foreach (var item in groupR6Items)
                        {
                            // Adds the raw WUCount of each matching item, without checking its
                            // labour class.
                            totalR6 += ((Enterprise.Entities.Labour)item).WUCount;
                        }                        
                    }

                    // Reads NonPaintTimeBasis directly. A zero or negative basis leaves the
                    // recovery hours at 0.
                    if (assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis > 0)
                    {
                        // Recovery hours are not rounded, while the two repair-hour figures below
                        // are rounded to one decimal.
                        numWhC6 = totalR6 / assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis;
                    }
                    
                    nmb = SummarizeIRERepairUts(assessment.DamageEstimate.Calculation[0].CalculationItem);
                    mutationLabourOtrAmtR2Total = basisHr > 0 ? nmb / basisHr : 0;
                    mutationLabourOtrAmtR2Total = Math.Round(mutationLabourOtrAmtR2Total, 1);

                    // The R3 slot is reused in the same way for the units from
                    // SummarizeNSPRepairUts.
                    nspNmb = SummarizeNSPRepairUts(assessment.DamageEstimate.Calculation[0].CalculationItem);
                    mutationLabourOtrAmtR3Total = basisHr > 0 ? nspNmb / basisHr : 0;
                    mutationLabourOtrAmtR3Total = Math.Round(mutationLabourOtrAmtR3Total, 1);

                    // A null LabourRate6 gives a rate of 0. The class-6 hours still count toward
                    // totalHrs but add no amount.
                    Currency rateR6 = assessment.DamageEstimate.Rate.IsNull.LabourRate6 == false ? assessment.DamageEstimate.Rate.LabourRate6 : (Currency)0;

                    // Each class-6 hour figure is priced at the single rate LabourRate6.
                    mutationLabourOtrAmt = (Currency)numWhC6 * rateR6;
                    mutationLabourOtrAmtR2 = (Currency)mutationLabourOtrAmtR2Total * rateR6;
                    mutationLabourOtrAmtR3 = (Currency)mutationLabourOtrAmtR3Total * rateR6;

                    // The class-6 hours and amount; the amount replaces mutationLabourTotalAmt and
                    // is stored as LabourAmt6.
                    double totalHrsR6 = numWhC6 + mutationLabourOtrAmtR2Total + mutationLabourOtrAmtR3Total;
                    mutationLabourTotalAmt = mutationLabourOtrAmt + mutationLabourOtrAmtR2 + mutationLabourOtrAmtR3;                    
                    // Class-6 units are taken out of class 1 so they are not priced twice. For
                    // example, 100 units less 8 recovery, 4 IRE and 3 NSP units leaves 85.
                    numWuC1Temp -= (totalR6 + nmb + nspNmb);
                    // LabourClass6WU is the plain unit sum of the three sources, overwriting any
                    // earlier value.
                    assessment.DamageEstimate.Calculation[0].LabourClass6WU = (totalR6 + nmb + nspNmb);
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.LabourAmt6 = mutationLabourTotalAmt;

                    // Hours and amounts for the final repricing of classes 1 to 5 and paint.
                    double numWhC1 = 0.0, numWhC2 = 0.0, numWhC3 = 0.0, numWhC4 = 0.0, numWhC5 = 0.0, paintHrs = 0.0;
                    Currency amtC1 = (Currency)0, amtC2 = (Currency)0, amtC3 = (Currency)0, amtC4 = (Currency)0, amtC5 = (Currency)0, amtPaint = (Currency)0;

                    // Class 1 uses the reduced local units. Classes 2 to 5 use the stored totals,
                    // in which classes 3 to 5 already have the mutation units removed and class 2
                    // is unchanged.
                    numWhC1 = basisHr > 0 ? numWuC1Temp / basisHr : 0;
                    numWhC2 = basisHr > 0 ? assessment.DamageEstimate.Calculation[0].LabourClass2WU / basisHr : 0;
                    numWhC3 = basisHr > 0 ? assessment.DamageEstimate.Calculation[0].LabourClass3WU / basisHr : 0;
                    numWhC4 = basisHr > 0 ? assessment.DamageEstimate.Calculation[0].LabourClass4WU / basisHr : 0;
                    numWhC5 = basisHr > 0 ? assessment.DamageEstimate.Calculation[0].LabourClass5WU / basisHr : 0;
                    // Paint hours use the fixed divisor 10, not the time basis, so 45 paint units
                    // give 4.5 hours.
                    paintHrs = assessment.DamageEstimate.Calculation[0].PaintCosts.PaintWU / 10;
                    assessment.DamageEstimate.Calculation[0].LabourClass1WU = numWuC1Temp;
                    // Total hours for every class, including class 6 and paint; stored as
                    // TotalWUClass1FAK.
                    double totalHrs = numWhC1 + numWhC2 + numWhC3 + numWhC4 + numWhC5 + totalHrsR6 + paintHrs;

                    // Amounts are hours times rate and are not rounded here. For example, 8.5
                    // hours at a rate of 40 gives 340.
                    amtC1 = (Currency)numWhC1 * assessment.DamageEstimate.Rate.LabourRate;
                    amtC2 = (Currency)numWhC2 * assessment.DamageEstimate.Rate.LabourRate2;
                    amtC3 = (Currency)numWhC3 * assessment.DamageEstimate.Rate.LabourRate3;
                    amtC4 = (Currency)numWhC4 * assessment.DamageEstimate.Rate.LabourRate4;
                    amtC5 = (Currency)numWhC5 * assessment.DamageEstimate.Rate.LabourRate5;
                    amtPaint = (Currency)paintHrs * assessment.DamageEstimate.Rate.PaintRate;

                    assessment.DamageEstimate.Calculation[0].GeneralCosts.LabourPanelMechAmt = amtC1;
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.LabourAmt2 = amtC2;
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.LabourAmt3 = amtC3;
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.LabourAmt4 = amtC4;
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.LabourAmt5 = amtC5;

                    // The extras total passes through double before it becomes a Currency again.
                    Currency labourExtrasAmt = (Currency)(double)assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalExtrasAmt;
                    // Despite its name this is a money total: classes 1 to 5, class 6, paint and
                    // extras. It becomes TotalLabourAmt and the labour part of the measured
                    // amount.
                    Currency labourWU = amtC1 + amtC2 + amtC3 + amtC4 + amtC5 + mutationLabourTotalAmt + amtPaint + labourExtrasAmt;
                    isFOPart = false;
                    if (assessment.DamageEstimate.Repair != null && assessment.DamageEstimate.Repair.Count > 0)
                    {
                        // Parts are later matched only against the repairs that GetEMRepairs
                        // returns.
                        repairs = GetEMRepairs(assessment.DamageEstimate.Repair);
                    }

                    idBlockCode = null;
                    //OPPF
                    if (assessment.DamageEstimate.Calculation[0].Part != null && assessment.DamageEstimate.Calculation[0].Part.Count > 0)
                    {
                        // Looks up the identification block whose BlockCode is 22. Its Value
                        // becomes the default betterment percentage for every part when OPPF
                        // applies.
                        if (assessment.DamageEstimate.Calculation[0].IDBlockCode != null && assessment.DamageEstimate.Calculation[0].IDBlockCode.Count > 0)
                        {
                            //obtener betterment del IdentificationBlock
                            idBlockCode = assessment.DamageEstimate.Calculation[0].IDBlockCode.FindEntity("BlockCode", (object)22);

                            if (idBlockCode != null)
                            {
                                isOPPF = true;
                            }
                        }
                        // Only ValidPart entries are processed; any other part type is ignored in
                        // this loop.
                        foreach (Garvidor.Enterprise.Entities.Part part in assessment.DamageEstimate.Calculation[0].Part)
                        {
                            if (part is Garvidor.Enterprise.Entities.ValidPart)
                            {
                                Garvidor.Enterprise.Entities.ValidPart validpart = part as Garvidor.Enterprise.Entities.ValidPart;                                
                                Garvidor.Enterprise.Entities.Repair repair = null;
                                ValidPart inValidPart = null;

                                // Matching compares trimmed part numbers. A match replaces
                                // PublicPrice with the Amount of the matched entry and marks the
                                // part as known for all the rules below.
                                if (inpartParts != null)
                                {
                                    //obtener el id del publicPrice desde inParts
                                    inValidPart = inpartParts.FirstOrDefault(p => p.IsNull.PartNumber == false && p.PartNumber.Trim().Equals(validpart.PartNumber.Trim()));
                                    if (inValidPart != null)
                                    {
                                        validpart.PublicPrice = inValidPart.Amount;
                                        hasClass1Wu = true;
                                    }
                                    else
                                        hasClass1Wu = false;
                                }

                                //si isSpecial ha cambiado y el part no existía en inParts, actualizamos el precio con el PublicPrice
                                if (isNSPPart(validpart) && hasClass1Wu == false && keepHistoricNSP == false)
                                {
                                    validpart.PublicPrice = validpart.Amount;
                                }

                                if (repairs != null && repairs.Count > 0)
                                {
                                    // A part counts as repaired when a filtered repair has the
                                    // same GuideNumber.
                                    repair = repairs.FindEntity("GuideNumber", (object)((Enterprise.Entities.Part)validpart).GuideNumber);
                                }

                                bool isOPF = false;
                                if (repair != null)
                                {
                                    isOPF = true;
                                    // The part is treated as supplied when either of the repair's
                                    // two mutation codes is exactly "FO"; only parts that are not
                                    // supplied add to totalPartsMut.
                                    bool opcValue = ((repair.IsNull.MutationCode1 == false && repair.MutationCode1.Equals("FO") == true) || (repair.IsNull.MutationCode2 == false && repair.MutationCode2.Equals("FO") == true));
                                    if (opcValue == false)
                                    {
                                        totalPartsMut += validpart.Amount;
                                    }

                                    // OPPF rule: the block value is the default percentage, and a
                                    // part's own positive percentage replaces it when different.
                                    // For example, with a block value of 10, a part percentage of
                                    // 25 and an Amount of 400, the betterment is 100.
                                    if (isOPPF == true)
                                    {
                                        bettermentPercent = idBlockCode.IsNull.Value == true ? 0 : idBlockCode.Value;
                                        // The betterment applies only to non-NSP parts that are
                                        // not matched and whose code contains no F or N and is not
                                        // exactly "ES".
                                        if (validpart.IsNull.PosIdSGN == false && 
                                             validpart.PosIdSGN.Trim().Contains("F") == false && 
                                            validpart.PosIdSGN.Trim().Equals("ES") == false && validpart.PosIdSGN.Trim().Contains("N") == false &&
                                             isNSPPart(validpart) == false && hasClass1Wu == false)
                                        {
                                            //betterment
                                            if (validpart.IsNull.BettermentDeductionPcnt == false && validpart.BettermentDeductionPcnt > 0
                                                && validpart.BettermentDeductionPcnt != bettermentPercent)
                                            {
                                                bettermentPercent = validpart.BettermentDeductionPcnt;
                                            }
                                            Currency bettermentVal = validpart.Amount * (Currency)(bettermentPercent / 100);
                                            totalBettermentOPF += bettermentVal;
                                        }
                                        
                                        //si part no es NSP, ni existía en inParts y el bettermentdeductionp es 0
                                        if (validpart.BettermentDeductionPcnt == 0 && isNSPPart(validpart) == false && hasClass1Wu == false)
                                        {
                                            if (bettermentPercent > 0)
                                            {
                                                validpart.BettermentDeductionPcnt = (Int32)bettermentPercent;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Si la part (no NSP) no X, 0, F, ES, N y no existe en inParts, se le aplica el betterment deduction
                                        if (isNSPPart(validpart) == false && hasClass1Wu == false && 
                                            validpart.IsNull.PosIdSGN == false && 
                                            validpart.PosIdSGN.Trim().Contains("N") == false && 
                                            validpart.PosIdSGN.Trim().Contains("F") == false && 
                                            validpart.PosIdSGN.Trim().Contains("ES") == false && validpart.IsNull.Amount == false && 
                                            validpart.IsNull.BettermentDeductionPcnt == false && validpart.BettermentDeductionPcnt > 0)
                                        {
                                            Currency TotalBetterment = validpart.Amount * (Currency)(validpart.BettermentDeductionPcnt / 100d);
                                            totalBettermentFOPF += TotalBetterment;
                                        }

                                    }
                                }

                                //Version 956 (Inicio)
                                if (!isOPF)
                                {                                                                       
                                    // A part without a matching repair takes its public price as
                                    // its Amount, or 0 when the price is null. Every sum below for
                                    // this part uses that new Amount.
                                    validpart.Amount = validpart.IsNull.PublicPrice ? (Currency)0 : validpart.PublicPrice;

                                    // The same OPPF betterment as for repaired parts, now applied
                                    // to the repriced Amount.
                                    if (isOPPF == true)
                                    {
                                        bettermentPercent = idBlockCode.IsNull.Value == true ? 0 : idBlockCode.Value;
                                        if (validpart.IsNull.PosIdSGN == false && 
                                            validpart.PosIdSGN.Trim().Contains("F") == false && 
                                            validpart.PosIdSGN.Trim().Equals("ES") == false && validpart.PosIdSGN.Trim().Contains("N") == false && 
                                            isNSPPart(validpart) == false && hasClass1Wu == false)
                                        {
                                            //betterment
                                            if (validpart.IsNull.BettermentDeductionPcnt == false && validpart.BettermentDeductionPcnt > 0
                                                && validpart.BettermentDeductionPcnt != bettermentPercent)
                                            {
                                                bettermentPercent = validpart.BettermentDeductionPcnt;
                                            }
                                            Currency bettermentVal = validpart.Amount * (Currency)(bettermentPercent / 100);
                                            totalBettermentOPF += bettermentVal;
                                        }

                                        //si part no es NSP, ni existía en inParts y el bettermentdeductionp es 0
                                        if (validpart.BettermentDeductionPcnt == 0 && isNSPPart(validpart) == false && hasClass1Wu == false)
                                        {
                                            if (bettermentPercent > 0)
                                            {
                                                validpart.BettermentDeductionPcnt = (Int32)bettermentPercent;
                                            }
                                        }
                                    }
                                    // NSP parts that are not matched are split by their code. The
                                    // "FO" test here is exact and without trimming.
                                    if (isNSPPart(validpart) == true && hasClass1Wu == false)
                                    {
                                        // isFOPart is declared outside the loop but is always
                                        // reassigned here before it is read.
                                        isFOPart = !validpart.IsNull.PosIdSGN && validpart.PosIdSGN.Equals("FO");
                                        if (isFOPart == false)
                                        {
                                            if (validpart.IsNull.BettermentDeductionPcnt == false && validpart.BettermentDeductionPcnt == 0)
                                            {
                                                totalNSPIgnoreBettermentPct += validpart.Amount;
                                            }
                                            else if (validpart.IsNull.BettermentDeductionPcnt == false && validpart.BettermentDeductionPcnt > 0)
                                            {
                                                totalNSPApplyBettermentPct += validpart.Amount;
                                            }
                                        }
                                        else
                                        {
                                            // A supplied NSP part with a positive percentage adds
                                            // its betterment to totalBOP1.
                                            if (validpart.IsNull.BettermentDeductionPcnt == false && validpart.BettermentDeductionPcnt > 0)
                                            {
                                                Currency totalBop1 = validpart.Amount * (Currency)(validpart.BettermentDeductionPcnt / 100d);
                                                totalBOP1 += totalBop1;
                                            }
                                        }
                                    }
                                    // The non-NSP gross counts every part whose code has no F and
                                    // is not exactly "ES", whether or not it was matched in
                                    // inpartParts.
                                    if (isNSPPart(validpart) == false && validpart.IsNull.PosIdSGN == false && 
                                        validpart.PosIdSGN.Trim().Contains("F") == false && 
                                        validpart.PosIdSGN.Trim().Equals("ES") == false)
                                    {
                                        totalNonSpecialPartsAmt += validpart.Amount;
                                    }
                                    //si NSP y no existía en inParts, sumar betterment deduction
                                    if (isNSPPart(validpart) == true && hasClass1Wu == false && validpart.IsNull.Amount == false && 
                                        validpart.IsNull.BettermentDeductionPcnt == false && validpart.BettermentDeductionPcnt > 0)
                                    {
                                        Currency totalNspAmtBetterment = validpart.Amount * (Currency)(validpart.BettermentDeductionPcnt / 100d);
                                        totalNSPAmtBetterment += totalNspAmtBetterment;
                                    }

                                    //si el part no es NSP, no existía en inParts, no es ES y además SI es F
                                    if (isNSPPart(validpart) == false && hasClass1Wu == false && validpart.IsNull.PosIdSGN == false && 
                                        validpart.PosIdSGN.Trim().Equals("ES") == false && validpart.PosIdSGN.Trim().Contains("F") == true)
                                    {
                                        //betterment*
                                        if (isNSPPart(validpart) == false && validpart.IsNull.Amount == false && validpart.IsNull.BettermentDeductionPcnt == false && 
                                            validpart.BettermentDeductionPcnt > 0)
                                        {
                                            Currency totalBop2 = validpart.Amount * (Currency)(validpart.BettermentDeductionPcnt / 100d);
                                            totalBOP2 += totalBop2;
                                        }
                                    }
                                    //si el part no es NSP, no existía en inParts, no es F y además SI es N
                                    if (isNSPPart(validpart) == false && hasClass1Wu == false && validpart.IsNull.PosIdSGN == false && 
                                        validpart.PosIdSGN.Trim().Contains("N") == true && validpart.PosIdSGN.Trim().Contains("F") == false)
                                    {
                                        //betterment*
                                        if (isNSPPart(validpart) == false && validpart.IsNull.Amount == false && validpart.IsNull.BettermentDeductionPcnt == false 
                                            && validpart.BettermentDeductionPcnt > 0)
                                        {
                                            Currency totalBop3 = validpart.Amount * (Currency)(validpart.BettermentDeductionPcnt / 100d);
                                            totalBOP3 += totalBop3;
                                        }
                                    }
                                    if (isOPPF == false)
                                    {
                                        //si el part no existía en inParts, no es X, 0, F, ES, no es NSP 
                                        if (isNSPPart(validpart) == false && hasClass1Wu == false && 
                                            validpart.IsNull.PosIdSGN == false && 
                                            validpart.PosIdSGN.Trim().Contains("N") == false && 
                                            validpart.PosIdSGN.Trim().Contains("F") == false && 
                                            validpart.PosIdSGN.Trim().Contains("ES") == false && 
                                            validpart.IsNull.Amount == false && 
                                            validpart.IsNull.BettermentDeductionPcnt == false && validpart.BettermentDeductionPcnt > 0)
                                        {
                                            //betterment
                                            Currency totalBop = validpart.Amount * (Currency)(validpart.BettermentDeductionPcnt / 100d);
                                            totalBettermentFOPF += totalBop;                                            
                                        }
                                    }
                                }
                            }
                        }

                        // The gross of non-NSP parts gains both NSP buckets. For example, 800 +
                        // 150 + 50 gives 1000.
                        totalNonSpecialPartsAmt = totalNonSpecialPartsAmt + totalNSPApplyBettermentPct + totalNSPIgnoreBettermentPct;
                        assessment.DamageEstimate.Calculation[0].GeneralCosts.TPrtAmtCon = totalNonSpecialPartsAmt;
                        assessment.DamageEstimate.Calculation[0].GeneralCosts.TPrtsDisc = totalPartsMut;
                        // Gross value is that sum plus the amounts of non-"FO" repaired parts.
                        Currency totalGPNS = totalNonSpecialPartsAmt + totalPartsMut;

                        assessment.DamageEstimate.Calculation[0].GeneralCosts.TPrtGrossVal = totalGPNS;

                        //Version 956 (Fin)  

                        totalPartsAmt = (Currency)SummarizeValidPartAppliedDiscounts(assessment.DamageEstimate.Calculation[0].Part);
                        // Discount is the discounts already applied to parts plus the OPPF, BOP3,
                        // NSP and non-OPPF betterments, less BOP1.
                        Currency totalDisc = totalPartsAmt + totalBettermentOPF + totalBOP3 + totalNSPAmtBetterment + totalBettermentFOPF;
                        totalDisc = totalDisc - totalBOP1;
                        assessment.DamageEstimate.Calculation[0].GeneralCosts.PrtDiscAmt = totalDisc;
                        // Net value is gross less discount. For example, a gross of 1000 and a
                        // discount of 150 give 850. With no parts the block is skipped and the net
                        // value stays 0.
                        totalPrtsNetVal = totalGPNS - totalDisc;
                        assessment.DamageEstimate.Calculation[0].GeneralCosts.PrtNetValue = totalPrtsNetVal;
                    }

                    // The supplied total is the "FO" parts sum less BOP2 and BOP1. Unlike the
                    // not-covered amount, it is not clamped at zero.
                    Currency totalSupPartsAmt = SummarizePartsAmounts(assessment.DamageEstimate.Calculation[0].Part, "FO");
                    totalSupPartsAmt = totalSupPartsAmt - totalBOP2 - totalBOP1;
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.PartsSupplied = totalSupPartsAmt;


                    // The labour and paint amounts not covered come from the manual calculation
                    // helpers.
                    Currency totalDNCLabourAmt = ManuallyCalculateDNCLabour(assessment);
                    Currency totalDNCPaintLabourAmt = ManuallyCalculateDNCPaintLabour(assessment);
                    //2.5.4 obtener netApply NCAmt
                    Currency NCAmt = SummarizePartsAmounts(assessment.DamageEstimate.Calculation[0].Part, "NC");
                    // BOP3 is subtracted from the not-covered parts amount, and the result is
                    // clamped at zero, so 40 less 60 gives 0.
                    NCAmt = NCAmt - totalBOP3;
                    NCAmt = NCAmt < (Currency)0 ? (Currency)0 : NCAmt;
                    Currency totalDNC = totalDNCLabourAmt + totalDNCPaintLabourAmt + NCAmt;

                    assessment.DamageEstimate.Calculation[0].GeneralCosts.DamageNotCovered = totalDNC;
                    
                    // A missing claim or a null field counts as 0 for the excess, malfunctions and
                    // non-agreement amounts.
                    Currency ClaimExcessVal = (assessment.Claim != null) && (assessment.Claim.IsNull.DeducInFixedAmount == false) ? assessment.Claim.DeducInFixedAmount : (Currency)0;
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.DepOtherAmt = ClaimExcessVal;
                    Currency ClaimMalfuncationsVal = (assessment.Claim != null) && (assessment.Claim.IsNull.Malfunctions == false) ? assessment.Claim.Malfunctions : (Currency)0;
                    Currency ClaimNonAgreementVal = (assessment.Claim != null) && (assessment.Claim.IsNull.NonAgreement == false) ? assessment.Claim.NonAgreement : (Currency)0;

                    assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalLabourAmt = labourWU;
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalWUClass1FAK = totalHrs;

                    // Paint material is paint hours times the factor. For example, 4.5 hours at 30
                    // gives 135.
                    Currency percentage = (Currency)GetTMOVehicleFactor(assessment);
                    Currency TotalPaintMaterialAmt = (Currency)paintHrs * percentage;

                    assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalPaintMaterialAmt = TotalPaintMaterialAmt;
                    // Estimate records the amount removed earlier for "ES" parts and mutation
                    // work.
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.Estimate = mutPartsAmt + mutWorkPaintAmt;

                    // The measured amount is labour, parts net value, non-agreement and paint
                    // material; the full amount adds the supplied parts.
                    Currency tmeasured = labourWU + totalPrtsNetVal + ClaimNonAgreementVal + TotalPaintMaterialAmt;
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.TMeasuredAmt = tmeasured;

                    Currency totalFullAmt = tmeasured + totalSupPartsAmt;
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.TFullAmt = totalFullAmt;
                    
                    // The stored excess is capped at the measured amount. The local ClaimExcessVal
                    // is left uncapped for the reductions below.
                    if (ClaimExcessVal > tmeasured)
                    {
                        assessment.DamageEstimate.Calculation[0].GeneralCosts.DepOtherAmt = tmeasured;
                    }

                    // For example, measured 2000 less not-covered 300, excess 500 and malfunctions
                    // 0 gives 1200; a negative result is stored as 0.
                    Currency totReductions = totalDNC + ClaimExcessVal + ClaimMalfuncationsVal;
                    Currency finNetVal = tmeasured - totReductions;

                    assessment.DamageEstimate.Calculation[0].GeneralCosts.FinNetValue = finNetVal > (Currency)0 ? finNetVal : (Currency)0;

                    EntityList<GCSplitCalc> calcSplitList = new EntityList<GCSplitCalc>();
                    // The split list is rebuilt only when the calculation already has split
                    // entries.
                    if (assessment.DamageEstimate.Calculation[0].GCSplitCalc != null && assessment.DamageEstimate.Calculation[0].GCSplitCalc.Count > 0)
                    {
                        string calcSplitCode = string.Empty;
                        for (int i = 1; i <= 9; i++)
                        {
                            calcSplitCode = "S" + i.ToString();
                            GCSplitCalc cscTemp;
                            cscTemp = assessment.DamageEstimate.Calculation[0].GCSplitCalc.FindEntity("CalcSplitCode", (object)calcSplitCode);
                            if (cscTemp != null)
                            {
                                GCSplitCalc gcsplit = new GCSplitCalc();
                                gcsplit.CalcSplitCode = calcSplitCode;
                                // The execution date is the current UTC clock value with its Kind
                                // set to Local.
                                gcsplit.ClcSplitExecDate = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local);

                                Currency dncLabourAmt = (Currency)0;
                                Currency paintLabourDNCAmt = (Currency)0;
                                Currency splitDncLabourAmt = (Currency)0;
                                Currency splitDncPaintLabourAmt = (Currency)0;
                                Currency amtPrts = (Currency)0;
                                Currency dncPrtsAmt = (Currency)0;
                                Currency supPartsAmt = (Currency)0;
                                Currency totAmountSpa = (Currency)0;
                                Currency totalAmtLabour = (Currency)0;

                                if(calcSplitCode.Equals("S1"))
                                {
                                    splitDncLabourAmt = ManuallyCalculateSplitDNCLabour(assessment, i, true);
                                    splitDncPaintLabourAmt = ManuallyCalculateSplitDNCPaintLabour(assessment, i, true);
                                    dncPrtsAmt = SummarizeSplitPartsAmounts(assessment.DamageEstimate.Calculation[0].Part, "NC");
                                    supPartsAmt = SummarizeSplitPartsAmounts(assessment.DamageEstimate.Calculation[0].Part, "FO");
                                    amtPrts = ManuallyCalculateSplitSparePartsTotal(assessment, i);
                                    amtPrts += dncPrtsAmt;
                                    totalAmtLabour = ManuallyCalculateSplitLabour(assessment, i, true) + ManuallyCalculatePaintLabour(assessment, i, true);
                                    totalAmtLabour = totalAmtLabour - mutWorkPaintAmt;
                                }
                                else
                                {
                                    // For other splits the part codes are built from the split
                                    // number, for example "2N" and "2F". The parts total excludes
                                    // those N and F amounts.
                                    dncLabourAmt = ManuallyCalculateSplitDNCLabour(assessment, i, false);
                                    paintLabourDNCAmt = ManuallyCalculateSplitDNCPaintLabour(assessment, i, false);
                                    Currency nAmt = SummarizeSplitPartsAmounts(assessment.DamageEstimate.Calculation[0].Part, i.ToString() + "N");
                                    supPartsAmt = SummarizeSplitPartsAmounts(assessment.DamageEstimate.Calculation[0].Part, i.ToString() + "F");
                                    totAmountSpa = nAmt + supPartsAmt;
                                    amtPrts = ManuallyCalculateSplitSparePartsTotal(assessment, i);
                                    amtPrts = amtPrts - totAmountSpa;

                                    totalAmtLabour = ManuallyCalculateSplitLabour(assessment, i, false) + ManuallyCalculatePaintLabour(assessment, i, false);
                                }
                                
                                // Both values are 0 for S1, so only the other splits have their
                                // not-covered labour subtracted here.
                                Currency totalLabour = dncLabourAmt + paintLabourDNCAmt;
                                totalAmtLabour = totalAmtLabour - totalLabour;

                                gcsplit.TotalAmtLabour = totalAmtLabour;    
                                // The running totals are added before S1 gains its extra labour,
                                // so they do not include extras.
                                totalAmtLabourPartsCS += totalAmtLabour;

                                gcsplit.TotalAmtPrts = amtPrts;
                                totalPartsCAmtCS += amtPrts;

                                Currency totalAmtExcludingVATTemp = totalAmtLabour + amtPrts;
                                // For splits other than S1 this labour-plus-parts figure is the
                                // final value.
                                gcsplit.TotalAmtIncludingVAT = totalAmtExcludingVATTemp;

                                if (calcSplitCode.Equals("S1"))
                                {
                                    // S1 reads the stored excess, which has already been capped at
                                    // the measured amount.
                                    Currency claimExcessCS = assessment.DamageEstimate.Calculation[0].GeneralCosts.DepOtherAmt;
                                    Currency reductionsCS = ClaimMalfuncationsVal;

                                    Currency totReductionsCS = claimExcessCS + reductionsCS + (splitDncLabourAmt + splitDncPaintLabourAmt + dncPrtsAmt);
                                    // Adds extra labour to S1 only, after the labour was recorded
                                    // in the running total.
                                    gcsplit.TotalAmtLabour += ManuallyCalculateExtraLabour(assessment);
                                    // The S1 pre-VAT total adds paint material and non-agreement
                                    // to parts and labour. Its reductions subtract the excess,
                                    // malfunctions and the S1 not-covered amounts.
                                    gcsplit.TotalAmtExlcudingVAT = gcsplit.TotalAmtPrts + gcsplit.TotalAmtLabour + TotalPaintMaterialAmt + ClaimNonAgreementVal; 
                                    gcsplit.TotalAmtIncludingVAT = gcsplit.TotalAmtExlcudingVAT - totReductionsCS;
                                }
                                
                                calcSplitList.Add(gcsplit);
                            }
                        }

                        totalPaintMatCAmtCS = totalAmtLabourPartsCS + totalPartsCAmtCS;

                        // The old split entries are replaced by the rebuilt ones, in code order
                        // from S1 to S9.
                        assessment.DamageEstimate.Calculation[0].GCSplitCalc.Clear();
                        assessment.DamageEstimate.Calculation[0].GCSplitCalc.AddEntities(calcSplitList);
                    }
                }
            }
        }
    }
}
