/*
 * Provides helpers for a damage calculation: filtering calculation items by line, testing whether
 * parts, labour and paint fall in the non-standard position (NSP) range, summing work units and
 * part amounts, and costing labour for complex mutations. Every NSP test and filter uses the
 * inclusive range from NonStandarPositionInitialNumber to NonStandarPositionFinalNumber. The three
 * ManuallyCalculate methods follow the same path. They read six labour rates from the estimate's
 * Rate and sort labour work units into class buckets. Each bucket is divided by the first
 * calculation's non-paint time basis and multiplied by its rate, and the results are added. The
 * methods differ only in which labour lines they count, and they keep no state between calls.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Persistence;
using System.Xml.XPath;
using Garvidor.Enterprise.Common;
using System.Linq.Expressions;
using System.Runtime.Remoting.Contexts;
using Garvidor.Architectural.Services.Ticketing.TicketingProviders;
using Newtonsoft.Json;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;

namespace Garvidor.Enterprise.Business
{
    public partial class ServerCalculationService : CalculationService
    {
        /// <summary>
        /// Gets the Labour LABLINNUM for a given line by certain labour class.
        /// </summary>
        /// <param name="calcItems"></param>
        /// <param name="refsequence"></param>
        /// <returns></returns>
        public EntityList<CalculationItem> GetLabourClassLabourItems(EntityList<CalculationItem> calcItems, int refsequence, int labourClass)
        {
            // A new list is always returned, so callers get an empty list rather than null when
            // the input is null, empty or has no match.
            EntityList<CalculationItem> returnValue = new EntityList<CalculationItem>();

            if (calcItems != null && calcItems.Count > 0)
            {
                foreach (CalculationItem calcItem in calcItems)
                {
                    // Only Labour items are considered; paint and other calculation items never
                    // reach the filter.
                    if (calcItem is Labour)
                    {
                        Labour labour = calcItem as Labour;
                        // Both ReferenceSequence and LabourClass must be set. With refsequence 3
                        // and labourClass 2, only labour lines that have sequence 3 and class 2
                        // are kept. A line with either field unset is dropped, even when the
                        // arguments are 0.
                        if (labour != null && !labour.IsNull.ReferenceSequence && labour.ReferenceSequence == refsequence
                            && !labour.IsNull.LabourClass && labour.LabourClass == labourClass)
                        {
                            returnValue.Add(calcItem);
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the paint PAINTLINNUM items for a given line
        /// </summary>
        /// <param name="calcItems"></param>
        /// <param name="refsequence"></param>
        /// <returns></returns>
        public EntityList<CalculationItem> GetPaintClassLabourItems(EntityList<CalculationItem> calcItems, int refsequence)
        {
            // Works like GetLabourClassLabourItems, but for Paint items and matched on reference
            // sequence alone, since no class is checked.
            EntityList<CalculationItem> returnvalue = new EntityList<CalculationItem>();

            if (calcItems != null && calcItems.Count > 0)
            {
                foreach (CalculationItem calcItem in calcItems)
                {
                    if (calcItem is Paint)
                    {
                        Paint paintwork = calcItem as Paint;
                        if (paintwork != null && !paintwork.IsNull.ReferenceSequence && paintwork.ReferenceSequence == refsequence)
                        {
                            returnvalue.Add(calcItem);
                        }
                    }
                }
            }

            return returnvalue;
        }

        public EntityList<Repair> GetNSPRepairs(EntityList<Repair> repairs)
        {
            // Input order is kept, and a null or empty input gives an empty list.
            EntityList<Repair> returnValue = new EntityList<Repair>();

            if (repairs != null && repairs.Count > 0)
            {
                foreach (Repair rep in repairs)
                {
                    // Both bounds are inclusive, so a repair whose guide number equals either
                    // bound is returned.
                    if (rep.GuideNumber >= NonStandarPositionInitialNumber && rep.GuideNumber <= NonStandarPositionFinalNumber)
                    {
                        returnValue.Add(rep);
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Determines if a line is NSP by means of the Guide Number (DANS-2671/TUC-3601)
        /// </summary>
        /// <param name="part"></param>
        /// <returns></returns>
        public bool isNSPPart(ValidPart part)
        {
            // A null part gives false; otherwise the answer is the inclusive range test on
            // GuideNumber.
            bool returnValue = false;

            if (part != null)
            {
                if (part.GuideNumber >= NonStandarPositionInitialNumber && part.GuideNumber <= NonStandarPositionFinalNumber)
                {
                    returnValue = true;
                }
            }

            return returnValue;
        }

        public bool isNSPLabour(Labour labour)
        {
            bool returnValue = false;

            if (labour != null)
            {
                // The guide number must be set; a labour line with an unset guide number is never
                // NSP, whatever the property would return.
                if (!labour.IsNull.GuideNumber && labour.GuideNumber >= NonStandarPositionInitialNumber 
                    && labour.GuideNumber <= NonStandarPositionFinalNumber)
                {
                    returnValue = true;
                }
            }

            return returnValue;
        }

        public bool isNSPPaint(Paint paint)
        {
            bool returnValue = false;

            if (paint != null)
            {
                // This is the same set-and-in-range test as isNSPLabour, applied to a paint line's
                // guide number.
                if (!paint.IsNull.GuideNumber && paint.GuideNumber >= NonStandarPositionInitialNumber
                    && paint.GuideNumber <= NonStandarPositionFinalNumber)
                {
                    returnValue = true;
                }
            }

            return returnValue;
        }

        #region Summarize Methods (DANS-1860/DANS-1832)

        /// <summary>
        /// Sums the work units of labour lines whose trimmed WUIndicator is exactly "R". Items of
        /// any other type are ignored.
        /// </summary>
        public double SummarizeIRERepairUts(EntityList<CalculationItem> calcItems)
        {
            double totalTime = 0;

            if (calcItems != null && calcItems.Count > 0)
            {
                foreach (CalculationItem calcItem in calcItems)
                {
                    // The try sits inside the loop, so an exception from one item only leaves that
                    // item out of the total, and the loop goes on.
                    try
                    {
                        if (calcItem is Labour)
                        {
                            Labour labour = calcItem as Labour;
                            if (labour != null)
                            {
                                // The empty-string check runs before Trim, so " R " still matches
                                // after trimming. A whitespace-only indicator passes the empty
                                // check but fails the "R" comparison.
                                if (!labour.IsNull.WUIndicator && !labour.WUIndicator.Equals(string.Empty) &&
                                    labour.WUIndicator.Trim().Equals("R"))
                                {
                                    // An unset WUCount counts as 0, so the line matches but adds
                                    // nothing.
                                    double labTime = (labour.IsNull.WUCount) ? 0 : labour.WUCount;
                                    totalTime += labTime;
                                    // The running total is rounded after every addition, not once
                                    // at the end. For example, 1.24 + 1.24 gives 1.2 and then 2.4
                                    // (from 2.44), where rounding the sum 2.48 would give 2.5.
                                    // Math.Round with no mode rounds halves to even, so 0.25
                                    // becomes 0.2.
                                    totalTime = Math.Round(totalTime, 1);
                                }
                            }
                        }
                    }
                    catch { }
                }
            }

            // The total is formatted with "N3" (three decimals, with the current culture's
            // separators) and parsed back under the same culture. Because it is already at one
            // decimal, the value comes back as a plain double.
            totalTime = Convert.ToDouble(totalTime.ToString("N3"));
            return totalTime;
        }

        /// <summary>
        /// Sums the work units of labour lines marked "*" whose CodeText is a number inside the NSP
        /// range. Lines with the SubletBody repair method are left out. Unlike
        /// SummarizeIRERepairUts, the result is not rounded.
        /// </summary>
        public double SummarizeNSPRepairUts(EntityList<CalculationItem> calcItems)
        {
            double totalTime = 0;
            int lineNumber = 0;
            // This flag is recomputed for every labour item, so one line's method never carries
            // over to the next.
            bool isSubletMethod = false;

            if (calcItems != null && calcItems.Count > 0)
            {
                foreach (CalculationItem calcItem in calcItems)
                {
                    try
                    {
                        if (calcItem is Labour)
                        {
                            Labour labour = calcItem as Labour;
                            if (labour != null)
                            {
                                // A labour line with no repair method counts as not sublet and is
                                // examined further.
                                isSubletMethod = !labour.IsNull.RepairMethod 
                                    && labour.RepairMethod == RepairMethodEnum.SubletBody;
                                
                                if(!isSubletMethod)
                                {
                                    if (!labour.IsNull.WUIndicator && !labour.WUIndicator.Equals(string.Empty)
                                        && labour.WUIndicator.Trim().Equals("*"))
                                    {
                                        // The reset is needed so that a line with empty CodeText
                                        // does not reuse the number parsed from an earlier line.
                                        lineNumber = 0;

                                        if (!labour.IsNull.CodeText && !String.IsNullOrEmpty(labour.CodeText))
                                        {
                                            // A CodeText of "12" gives 12, while "12A" or " "
                                            // fails to parse and leaves 0. TryParse already writes
                                            // 0 on failure, and the block restates that value.
                                            if (!Int32.TryParse(labour.CodeText, out lineNumber))
                                            { 
                                                //The NSP positions are displayed with the indicator "*" but without a number (absence-sick 
                                                //leave-vacation-maternity-retirement-pension-pressing camp-likely leave-etc). 
                                                lineNumber = 0; 
                                            }
                                        }

                                        // A line with a missing or non-numeric code carries 0 and
                                        // is counted only when the range's initial number is 0 or
                                        // lower.
                                        if (lineNumber >= NonStandarPositionInitialNumber && lineNumber <= NonStandarPositionFinalNumber)
                                        {
                                            // An unset WUCount adds 0.
                                            double labTime = (labour.IsNull.WUCount) ? 0 : labour.WUCount;
                                            totalTime += labTime;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
            return totalTime;
        }

        public double SummarizeLabourUts(EntityList<CalculationItem> calcItems)
        {
            // Sums WUCount over every item that can be viewed as a WorkItem.
            double totalTime = 0;

            if (calcItems != null && calcItems.Count > 0)
            {
                foreach (CalculationItem calcItem in calcItems)
                {
                    try
                    {
                        // For an item that is not a WorkItem, the "as" cast gives null and the
                        // member access throws. The empty catch then skips that item, so the total
                        // covers only the convertible items.
                        totalTime += (calcItem as WorkItem).WUCount;
                    }
                    catch{}
                }
            }
            return totalTime;
        }

        /// <summary>
        /// This overload counts only Labour items whose LabourClass equals labClass; any other item
        /// type adds nothing.
        /// </summary>
        public double SummarizeLabourUts(EntityList<CalculationItem> calcItems, int labClass)
        {
            double totalTime = 0;

            if (calcItems != null && calcItems.Count > 0)
            {
                foreach (CalculationItem calcItem in calcItems)
                {
                    if (calcItem is Labour)
                    {
                        Labour labour = calcItem as Labour;
                        // The class comparison is outside the try, so only the WUCount read is
                        // guarded.
                        if (labour.LabourClass == labClass)
                        {
                            try
                            {
                                totalTime += labour.WUCount;
                            }
                            catch { }
                        }
                    }
                }
            }
            return totalTime;
        }

        /// <summary>
        /// This method summarize values from OEMAMT for Z-Amount valid parts (surcharge), 
        /// minus values from AMT for Z-Amount valid parts.
        /// </summary>
        /// <param name="parts"></param>
        /// <returns></returns>
        public double SummarizeValidPartAppliedDiscounts(EntityList<Part> parts)
        {
            // Adds OemAmt minus Amount for every valid part with indicator "Z". For example,
            // OemAmt 120 and Amount 100 add 20. When Amount exceeds OemAmt, the difference is
            // negative and lowers the total.
            double surchargeAmount = 0;

            // summarizing total surcharge
            if (parts != null && parts.Count > 0)
            {
                foreach (Part part in parts)
                {
                    if (part is ValidPart)
                    {
                        ValidPart validPart = part as ValidPart;

                        // The indicator comparison is exact and case-sensitive, with no trimming,
                        // so "z" or "Z " do not match.
                        if (!validPart.IsNull.AmountIndicator && validPart.AmountIndicator.Equals("Z"))
                        {                            
                            // An unset amount counts as 0 on either side of the subtraction.
                            Currency vpOemAmt = (validPart.IsNull.OemAmt) ? 0 : validPart.OemAmt; // Amount before Z adjustment
                            Currency vpAmt = (validPart.IsNull.Amount) ? 0 : validPart.Amount; // Amount after Z adjustment

                            // A part whose OemAmt is 0 or unset is skipped entirely, even when
                            // Amount is set.
                            if (vpOemAmt > 0)
                            {
                                Currency diff = vpOemAmt - vpAmt;
                                // Each difference is converted from Currency to double before it
                                // is added, and the method returns a double.
                                surchargeAmount = surchargeAmount + (double)diff;
                            }
                        }
                    }
                }
            }

            return surchargeAmount;
        }

        /// <summary>
        /// Sums the amount of the valid parts with the corresponding MUT CODE
        /// </summary>
        /// <param name="parts"></param>
        /// <param name="mutCode"></param>
        /// <returns></returns>
        public Currency SummarizePartsAmounts(EntityList<Part> parts, string mutCode)
        {
            // Only the first character of mutCode is used. Since Substring runs before the parts
            // check, mutCode must be non-null and at least one character long, even when parts is
            // empty.
            Currency suma = 0;
            string contador = mutCode.Substring(0, 1);

            if (parts != null && parts.Count > 0)
            {
                foreach (Part part in parts)
                {
                    if (part is ValidPart)
                    {
                        ValidPart ValdePart = part as ValidPart;

                        // This is a substring test on the trimmed PosIdSGN. With mutCode "2N" the
                        // search is "2", which matches PosIdSGN values "2", "12" and "2N".
                        if (!ValdePart.IsNull.PosIdSGN && ValdePart.PosIdSGN.Trim().Contains(contador))
                        {
                            suma = suma + ValdePart.Amount;
                        }
                    }
                }
            }
            return suma;
        }

        /// <summary>
        /// Unlike SummarizePartsAmounts, the whole trimmed PosIdSGN must equal mutCode, and mutCode
        /// itself is not trimmed. Each matched amount is reduced by the part's betterment deduction
        /// before it is added.
        /// </summary>
        public Currency SummarizeSplitPartsAmounts(EntityList<Part> parts, string mutCode)
        {
            Currency suma = 0;

            if (parts != null && parts.Count > 0)
            {
                foreach (Part part in parts)
                {
                    if (part is ValidPart)
                    {
                        // The discount is reset for every part, so a part without a percentage
                        // never inherits the previous part's deduction.
                        Currency discount = 0;
                        ValidPart ValdePart = part as ValidPart;

                        if (!ValdePart.IsNull.PosIdSGN && ValdePart.PosIdSGN.Trim().Equals(mutCode))
                        {
                            if (!ValdePart.IsNull.BettermentDeductionPcnt)
                            {
                                // The percentage is divided by 100.0 as a double and then cast to
                                // Currency. For example, Amount 200 with 15 gives a discount of
                                // 30, so 170 is added.
                                discount = ValdePart.Amount * (Currency)(ValdePart.BettermentDeductionPcnt / 100.0);
                            }

                            suma += (ValdePart.Amount - discount);
                        }
                    }
                }
            }
            return suma;
        }
        #endregion

        #region Get Complex Mutation DNC Labour

        /// <summary>
        /// Costs labour for lines whose complex mutation string contains "N". Each class bucket's
        /// work units are divided by the non-paint time basis and multiplied by that class's rate.
        /// For example, a basis of 10 with 2 mechanical units at rate 40 gives 0.2 × 40 = 8, and
        /// the result is the sum over the six buckets.
        /// </summary>
        public Currency ManuallyCalculateDNCLabour(Assessment thisAssessment)
        {
            Currency dncLabourAmount = 0.0;
            Currency mechanicalLabourRate = 0.0;
            Currency electricalLabourRate = 0.0;
            Currency electronicLabourRate = 0.0;
            Currency bodyworkLabourRate = 0.0;
            Currency paintingLabourRate = 0.0;
            Currency allLabourRate = 0.0;

            //UT's Total variables
            double totalMechanicalLabourUts = 0;
            double totalElectricalLÑabourUts = 0;
            double totalElectronicLabourUts = 0;
            double totalBodyworkLabourUts = 0;
            double totalPaintingLabourUts = 0;
            double totalAllLabourUts = 0;

            double totalEstimateTimeBAsis = 0;

            //Percentage variables
            double mechanicalPercentage = 0;
            double eletricalPercentage = 0;
            double electronicPercentage = 0;
            double bodyworkPercentage = 0;
            double paintingPercentage = 0;
            double totalPercentage = 0;

            //Labour Rate variables
            Currency mechanicalLabourRateValue = 0.0;
            Currency eletricalLabourRateValue = 0.0;
            Currency electronicLabourRateValue = 0.0;
            Currency bodyworkLabourRateValue = 0.0;
            Currency paintingLabourRateValue = 0.0;
            
            Currency dncLabourValue = 0.0;

            // This stays null when the assessment has no estimate or rate, and then all six rates
            // stay 0, so the result is 0.
            Rate estRate = null;

            string completeGFRMutation = string.Empty;

            //Rates
            if (thisAssessment != null)
            {
                if (thisAssessment.DamageEstimate != null && thisAssessment.DamageEstimate.Rate != null)
                {
                    estRate = thisAssessment.DamageEstimate.Rate;
                }

                if (estRate != null)
                {
                    // Each of the six rates is chosen by whether LabourRate is set. When it is
                    // unset, all six bucket rates are 0, even if the later rate fields hold
                    // values.
                    mechanicalLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate : (Currency)0.0;
                    electricalLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate2 : (Currency)0.0;
                    electronicLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate3 : (Currency)0.0;
                    bodyworkLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate4 : (Currency)0.0;
                    paintingLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate5 : (Currency)0.0;
                    allLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate6 : (Currency)0.0;
                }
                
                //Labour UTs
                if (thisAssessment.DamageEstimate.Calculation != null && thisAssessment.DamageEstimate.Calculation.Count > 0)
                {
                    //Gets Total Estimate Time Basis
                    totalEstimateTimeBAsis = (thisAssessment.DamageEstimate.Calculation[0].IsNull.NonPaintTimeBasis)
                            ? 0 : thisAssessment.DamageEstimate.Calculation[0].NonPaintTimeBasis;

                    // Only Calculation[0] is used, both for the time basis and for the labour
                    // lines.
                    if (thisAssessment.DamageEstimate.Calculation[0].CalculationItem != null &&
                        thisAssessment.DamageEstimate.Calculation[0].CalculationItem.Count > 0)
                    {
                        EntityList<CalculationItem> calcItems = thisAssessment.DamageEstimate.Calculation[0].CalculationItem;
                        
                        foreach (CalculationItem calcItem in calcItems)
                        {
                            if (calcItem is Labour)
                            {
                                Labour labour = calcItem as Labour;
                                // A labour line with no reference sequence gets an empty string,
                                // which never contains "N", so the line is excluded.
                                completeGFRMutation = (labour.IsNull.ReferenceSequence) ? string.Empty :
                                    GetComplexMutationCompositeStringValue(labour.ReferenceSequence);
                                
                                //Summing UT's
                                if (completeGFRMutation.Contains("N"))
                                {
                                    int localLabourClass = labour.LabourClass;

                                    // A description containing "RECUPERAR" or "REPARAR"
                                    // (case-sensitive) replaces the stored class with 6. The line
                                    // then falls into whichever case has the value 6, if any.
                                    if (!labour.IsNull.DescriptionText && (labour.DescriptionText.Contains("RECUPERAR") || labour.DescriptionText.Contains("REPARAR")))
                                    {
                                        localLabourClass = 6;
                                    }

                                    // A class that matches none of the cases adds nothing to any
                                    // bucket.
                                    switch (localLabourClass)
                                    {
                                        case (int)FormattedLabourClassEnum.Mechanical:
                                            totalMechanicalLabourUts += labour.WUCount;
                                            break;
                                        case (int)FormattedLabourClassEnum.Electrical:
                                            totalElectricalLÑabourUts += labour.WUCount;
                                            break;
                                        case (int)FormattedLabourClassEnum.Electronic:
                                            totalElectronicLabourUts += labour.WUCount;
                                            break;
                                        case (int)FormattedLabourClassEnum.BodyWork:
                                            totalBodyworkLabourUts += labour.WUCount;
                                            break;
                                        case (int)FormattedLabourClassEnum.Painting:
                                            totalPaintingLabourUts += labour.WUCount;
                                            break;
                                        case (int)FormattedLabourClassEnum.General:
                                            totalAllLabourUts += labour.WUCount;
                                            break;
                                    }
                                }
                            }
                        }

                        // When the time basis is 0 or unset, every percentage stays 0, so the
                        // amount is 0 even when work units were summed.
                        if (totalEstimateTimeBAsis > 0)
                        {
                            //Percentage Calc
                            mechanicalPercentage = totalMechanicalLabourUts / totalEstimateTimeBAsis;
                            eletricalPercentage = totalElectricalLÑabourUts / totalEstimateTimeBAsis;
                            electronicPercentage = totalElectronicLabourUts / totalEstimateTimeBAsis;
                            bodyworkPercentage = totalBodyworkLabourUts / totalEstimateTimeBAsis;
                            paintingPercentage = totalPaintingLabourUts / totalEstimateTimeBAsis;
                            totalPercentage = totalAllLabourUts / totalEstimateTimeBAsis;
                        }

                        //Values Calc
                        mechanicalLabourRateValue = (Currency)mechanicalPercentage * mechanicalLabourRate;
                        eletricalLabourRateValue = (Currency)eletricalPercentage * electricalLabourRate;
                        electronicLabourRateValue = (Currency)electronicPercentage * electronicLabourRate;
                        bodyworkLabourRateValue = (Currency)bodyworkPercentage * bodyworkLabourRate;
                        paintingLabourRateValue = (Currency)paintingPercentage * paintingLabourRate;
                        dncLabourValue = (Currency)totalPercentage * allLabourRate;
                    }

                    // The sum is taken whenever a calculation exists. With no calculation items,
                    // all parts of the sum are still 0.
                    dncLabourAmount = mechanicalLabourRateValue + eletricalLabourRateValue + electronicLabourRateValue
                        + bodyworkLabourRateValue + paintingLabourRateValue + dncLabourValue;
                }
            }
            return dncLabourAmount;
        }

        #endregion

        #region Get Complex Mutation Split DNC Labour

        /// <summary>
        /// Follows the same path as ManuallyCalculateDNCLabour. The only difference is that a
        /// labour line counts when its complex mutation string equals searchedRefSeq exactly.
        /// </summary>
        public Currency ManuallyCalculateSplitDNCLabour(Assessment thisAssessment, int splitMutCode, bool isS1)
        {
            Currency dncLabourAmount = 0.0;
            Currency mechanicalLabourRate = 0.0;
            Currency electricalLabourRate = 0.0;
            Currency electronicLabourRate = 0.0;
            Currency bodyworkLabourRate = 0.0;
            Currency paintingLabourRate = 0.0;
            Currency allLabourRate = 0.0;

            //UT's Total variables
            double totalMechanicalLabourUts = 0;
            double totalElectricalLÑabourUts = 0;
            double totalElectronicLabourUts = 0;
            double totalBodyworkLabourUts = 0;
            double totalPaintingLabourUts = 0;
            double totalAllLabourUts = 0;

            double totalEstimateTimeBAsis = 0;

            //Percentage variables
            double mechanicalPercentage = 0;
            double eletricalPercentage = 0;
            double electronicPercentage = 0;
            double bodyworkPercentage = 0;
            double paintingPercentage = 0;
            double totalPercentage = 0;

            //Labour Rate variables
            Currency mechanicalLabourRateValue = 0.0;
            Currency eletricalLabourRateValue = 0.0;
            Currency electronicLabourRateValue = 0.0;
            Currency bodyworkLabourRateValue = 0.0;
            Currency paintingLabourRateValue = 0.0;

            Currency dncLabourValue = 0.0;

            Rate estRate = null;

            string completeGFRMutation = string.Empty;

            // A splitMutCode of 2 gives "2N". When isS1 is true, the target becomes "NC" and
            // splitMutCode is ignored.
            string searchedRefSeq = splitMutCode.ToString() + "N";
            
            if(isS1)
            {
                searchedRefSeq = "NC";
            }

            //Rates
            if (thisAssessment != null)
            {
                if (thisAssessment.DamageEstimate != null && thisAssessment.DamageEstimate.Rate != null)
                {
                    estRate = thisAssessment.DamageEstimate.Rate;
                }

                if (estRate != null)
                {
                    // As in ManuallyCalculateDNCLabour, all six rates depend on whether LabourRate
                    // is set.
                    mechanicalLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate : (Currency)0.0;
                    electricalLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate2 : (Currency)0.0;
                    electronicLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate3 : (Currency)0.0;
                    bodyworkLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate4 : (Currency)0.0;
                    paintingLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate5 : (Currency)0.0;
                    allLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate6 : (Currency)0.0;
                }

                //Labour UTs
                if (thisAssessment.DamageEstimate.Calculation != null && thisAssessment.DamageEstimate.Calculation.Count > 0)
                {
                    //Gets Total Estimate Time Basis
                    totalEstimateTimeBAsis = (thisAssessment.DamageEstimate.Calculation[0].IsNull.NonPaintTimeBasis)
                            ? 0 : thisAssessment.DamageEstimate.Calculation[0].NonPaintTimeBasis;

                    // Only the first calculation's items and time basis are used.
                    if (thisAssessment.DamageEstimate.Calculation[0].CalculationItem != null &&
                        thisAssessment.DamageEstimate.Calculation[0].CalculationItem.Count > 0)
                    {
                        EntityList<CalculationItem> calcItems = thisAssessment.DamageEstimate.Calculation[0].CalculationItem;

                        foreach (CalculationItem calcItem in calcItems)
                        {
                            if (calcItem is Labour)
                            {
                                Labour labour = calcItem as Labour;
                                // An unset reference sequence gives an empty string, which never
                                // equals searchedRefSeq. Because the match is exact, "2N" does not
                                // select "12N" or "2NC", unlike the Contains test in the DNC
                                // variant.
                                completeGFRMutation = (labour.IsNull.ReferenceSequence) ? string.Empty :
                                    GetComplexMutationCompositeStringValue(labour.ReferenceSequence);

                                //Summing UT's
                                if (completeGFRMutation.Equals(searchedRefSeq))
                                {
                                    int localLabourClass = labour.LabourClass;

                                    // The description override to class 6 applies here as it does
                                    // in the DNC variant.
                                    if (!labour.IsNull.DescriptionText && (labour.DescriptionText.Contains("RECUPERAR") || labour.DescriptionText.Contains("REPARAR")))
                                    {
                                        localLabourClass = 6;
                                    }

                                    switch (localLabourClass)
                                    {
                                        case (int)FormattedLabourClassEnum.Mechanical:
                                            totalMechanicalLabourUts += labour.WUCount;
                                            break;
                                        case (int)FormattedLabourClassEnum.Electrical:
                                            totalElectricalLÑabourUts += labour.WUCount;
                                            break;
                                        case (int)FormattedLabourClassEnum.Electronic:
                                            totalElectronicLabourUts += labour.WUCount;
                                            break;
                                        case (int)FormattedLabourClassEnum.BodyWork:
                                            totalBodyworkLabourUts += labour.WUCount;
                                            break;
                                        case (int)FormattedLabourClassEnum.Painting:
                                            totalPaintingLabourUts += labour.WUCount;
                                            break;
                                        case (int)FormattedLabourClassEnum.General:
                                            totalAllLabourUts += labour.WUCount;
                                            break;
                                    }
                                }
                            }
                        }

                        // A time basis of zero or unset leaves every percentage, and so the
                        // amount, at 0.
                        if (totalEstimateTimeBAsis > 0)
                        {
                            //Percentage Calc
                            mechanicalPercentage = totalMechanicalLabourUts / totalEstimateTimeBAsis;
                            eletricalPercentage = totalElectricalLÑabourUts / totalEstimateTimeBAsis;
                            electronicPercentage = totalElectronicLabourUts / totalEstimateTimeBAsis;
                            bodyworkPercentage = totalBodyworkLabourUts / totalEstimateTimeBAsis;
                            paintingPercentage = totalPaintingLabourUts / totalEstimateTimeBAsis;
                            totalPercentage = totalAllLabourUts / totalEstimateTimeBAsis;
                        }

                        //Values Calc
                        mechanicalLabourRateValue = (Currency)mechanicalPercentage * mechanicalLabourRate;
                        eletricalLabourRateValue = (Currency)eletricalPercentage * electricalLabourRate;
                        electronicLabourRateValue = (Currency)electronicPercentage * electronicLabourRate;
                        bodyworkLabourRateValue = (Currency)bodyworkPercentage * bodyworkLabourRate;
                        paintingLabourRateValue = (Currency)paintingPercentage * paintingLabourRate;
                        dncLabourValue = (Currency)totalPercentage * allLabourRate;
                    }

                    // This is the sum of the six rate-weighted buckets; it stays 0 when no line
                    // matched.
                    dncLabourAmount = mechanicalLabourRateValue + eletricalLabourRateValue + electronicLabourRateValue
                        + bodyworkLabourRateValue + paintingLabourRateValue + dncLabourValue;
                }
            }
            return dncLabourAmount;
        }

        #endregion

        #region Get Complex Mutation Split Labour

        /// <summary>
        /// Gives each labour line a numeric mutation code and costs the lines whose code equals
        /// splitMutCode. It uses the same class buckets, time basis and rates as the other
        /// ManuallyCalculate methods.
        /// </summary>
        public Currency ManuallyCalculateSplitLabour(Assessment thisAssessment, int splitMutCode, bool isS1)
        {
            Currency splitLabourAmount = 0.0;
            Currency mechanicalLabourRate = 0.0;
            Currency electricalLabourRate = 0.0;
            Currency electronicLabourRate = 0.0;
            Currency bodyworkLabourRate = 0.0;
            Currency paintingLabourRate = 0.0;
            Currency allLabourRate = 0.0;

            //UT's Total variables
            double totalMechanicalLabourUts = 0;
            double totalElectricalLÑabourUts = 0;
            double totalElectronicLabourUts = 0;
            double totalBodyworkLabourUts = 0;
            double totalPaintingLabourUts = 0;
            double totalAllLabourUts = 0;

            double totalEstimateTimeBAsis = 0;

            //Percentage variables
            double mechanicalPercentage = 0;
            double eletricalPercentage = 0;
            double electronicPercentage = 0;
            double bodyworkPercentage = 0;
            double paintingPercentage = 0;
            double totalPercentage = 0;

            //Labour Rate variables
            Currency mechanicalLabourRateValue = 0.0;
            Currency eletricalLabourRateValue = 0.0;
            Currency electronicLabourRateValue = 0.0;
            Currency bodyworkLabourRateValue = 0.0;
            Currency paintingLabourRateValue = 0.0;

            Currency splitLabourValue = 0.0;

            Rate estRate = null;

            //Rates
            if (thisAssessment != null)
            {
                if (thisAssessment.DamageEstimate != null && thisAssessment.DamageEstimate.Rate != null)
                {
                    estRate = thisAssessment.DamageEstimate.Rate;
                }

                if (estRate != null)
                {
                    mechanicalLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate : (Currency)0.0;
                    electricalLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate2 : (Currency)0.0;
                    electronicLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate3 : (Currency)0.0;
                    bodyworkLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate4 : (Currency)0.0;
                    paintingLabourRate = (!estRate.IsNull.LabourRate) ? estRate.LabourRate5 : (Currency)0.0;
                    // Here the sixth rate is guarded by LabourRate6's own null flag, while the
                    // other five depend on LabourRate.
                    allLabourRate = (!estRate.IsNull.LabourRate6) ? estRate.LabourRate6 : (Currency)0.0;
                }

                //Labour UTs
                if (thisAssessment.DamageEstimate.Calculation != null && thisAssessment.DamageEstimate.Calculation.Count > 0)
                {
                    //Gets Total Estimate Time Basis
                    totalEstimateTimeBAsis = (thisAssessment.DamageEstimate.Calculation[0].IsNull.NonPaintTimeBasis)
                            ? 0 : thisAssessment.DamageEstimate.Calculation[0].NonPaintTimeBasis;

                    if (thisAssessment.DamageEstimate.Calculation[0].CalculationItem != null &&
                        thisAssessment.DamageEstimate.Calculation[0].CalculationItem.Count > 0)
                    {
                        EntityList<CalculationItem> calcItems = thisAssessment.DamageEstimate.Calculation[0].CalculationItem;

                        foreach (CalculationItem calcItem in calcItems)
                        {
                            if (calcItem is Labour)
                            {
                                Labour labour = calcItem as Labour;

                                // An unset reference sequence becomes 0 and takes the default
                                // branch below.
                                int thisRefSeq = (labour.IsNull.ReferenceSequence) ? 0 : labour.ReferenceSequence;
                                int SGNMutCode = 0;
                                string completeMutCode = string.Empty;
                                // The stored class is read before the description override, so the
                                // override always wins when it applies.
                                int localLabourClass = labour.LabourClass;

                                if (!labour.IsNull.DescriptionText && (labour.DescriptionText.Contains("RECUPERAR") || labour.DescriptionText.Contains("REPARAR")))
                                {
                                    localLabourClass = 6;
                                }

                                // Sequences 97, 98 and 99 skip the composite-string lookup and use
                                // their own value as the code, or 1 when isS1 is true.
                                switch(thisRefSeq)
                                {
                                    case 97:
                                    case 98:
                                    case 99:
                                        SGNMutCode = thisRefSeq;
                                        if (isS1)
                                        {
                                            SGNMutCode = 1;
                                        }
                                        break;
                                    default:
                                        completeMutCode = GetComplexMutationCompositeStringValue(thisRefSeq);
                                        // The code is the first run of digits in the composite
                                        // string, so "12N" gives 12. An empty or null string gives
                                        // 0.
                                        SGNMutCode = (string.IsNullOrEmpty(completeMutCode)) ? 0 : Int32.Parse(Regex.Match(completeMutCode, @"\d+").Value);
                                        break;
                                }

                                // Both this branch and the next turn a 0 code into 1, so every
                                // line without a code falls into split 1, whether or not it is
                                // NSP.
                                if (isNSPLabour(labour) && SGNMutCode == 0)
                                    SGNMutCode = 1;

                                else if (!isNSPLabour(labour) && SGNMutCode == 0)
                                {
                                    SGNMutCode = 1;
                                }

                                // With splitMutCode 1, this picks up lines without a code, and
                                // with isS1 also lines with sequence 97 to 99. Other values need a
                                // matching numeric code.
                                if(SGNMutCode == splitMutCode)
                                {
                                    switch (localLabourClass)
                                    {
                                        case (int)FormattedLabourClassEnum.Mechanical:
                                            totalMechanicalLabourUts += labour.WUCount;
                                            break;
                                        case (int)FormattedLabourClassEnum.Electrical:
                                            totalElectricalLÑabourUts += labour.WUCount;
                                            break;
                                        case (int)FormattedLabourClassEnum.Electronic:
                                            totalElectronicLabourUts += labour.WUCount;
                                            break;
                                        case (int)FormattedLabourClassEnum.BodyWork:
                                            totalBodyworkLabourUts += labour.WUCount;
                                            break;
                                        case (int)FormattedLabourClassEnum.Painting:
                                            totalPaintingLabourUts += labour.WUCount;
                                            break;
                                        case (int)FormattedLabourClassEnum.General:
                                            totalAllLabourUts += labour.WUCount;
                                            break;
                                    }
                                }
                            }
                        }

                        // With a time basis of 0 or unset, the percentages stay 0.
                        if (totalEstimateTimeBAsis > 0)
                        {
                            //Percentage Calc
                            mechanicalPercentage = totalMechanicalLabourUts / totalEstimateTimeBAsis;
                            eletricalPercentage = totalElectricalLÑabourUts / totalEstimateTimeBAsis;
                            electronicPercentage = totalElectronicLabourUts / totalEstimateTimeBAsis;
                            bodyworkPercentage = totalBodyworkLabourUts / totalEstimateTimeBAsis;
                            paintingPercentage = totalPaintingLabourUts / totalEstimateTimeBAsis;
                            totalPercentage = totalAllLabourUts / totalEstimateTimeBAsis;
                        }

                        //Values Calc
                        mechanicalLabourRateValue = (Currency)mechanicalPercentage * mechanicalLabourRate;
                        eletricalLabourRateValue = (Currency)eletricalPercentage * electricalLabourRate;
                        electronicLabourRateValue = (Currency)electronicPercentage * electronicLabourRate;
                        bodyworkLabourRateValue = (Currency)bodyworkPercentage * bodyworkLabourRate;
                        paintingLabourRateValue = (Currency)paintingPercentage * paintingLabourRate;
                        splitLabourValue = (Currency)totalPercentage * allLabourRate;
                    }

                    // Matched lines from every class are added into a single split labour amount.
                    splitLabourAmount = mechanicalLabourRateValue + eletricalLabourRateValue + electronicLabourRateValue
                        + bodyworkLabourRateValue + paintingLabourRateValue + splitLabourValue;
                }
            }
            return splitLabourAmount;
        }

        #endregion        
    }
}
