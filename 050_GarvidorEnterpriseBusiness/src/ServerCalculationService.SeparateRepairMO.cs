/*
 * Splits the labour total of the first calculation of an assessment's damage estimate into two
 * labour classes and then shifts every dependent total by the difference. Labour items with one of
 * a fixed group of repair methods, or with CorrosionProtection_U, are priced at LabourRate6 and
 * written to the class-6 fields. All other labour, together with starred manual amounts that have
 * no repair method, is priced at LabourRate and written to the class-1 fields. The old
 * TotalLabourAmt is then taken out of the repair cost, VAT and grand totals, and the new sum is
 * added back.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Garvidor.Common;

using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Contracts;

using Garvidor.Enterprise.Entities;
using static Garvidor.Enterprise.Mappers.Output90Mapper;

using static Garvidor.Enterprise.Mappers.XRecordMapper;
using Garvidor.Enterprise.Persistence;
using static Garvidor.Enterprise.Architectural.DocumentCommands;
using System.IO.Compression;
using static Garvidor.Enterprise.Architectural.EventLogger;
using static Garvidor.Enterprise.Business.UserServices;
using Newtonsoft.Json;
using Garvidor.Enterprise.Architectural.WorkFlowNet;

namespace Garvidor.Enterprise.Business
{
    public partial class ServerCalculationService : CalculationService
    {
        #region SeparateRepairMO
        /// <summary>
        /// Callers receive true in every case, including a null document; the recalculation runs
        /// only when a first calculation exists.
        /// </summary>
        protected bool SeparateRepairMO(AssessmentDocument document)
        {

            bool ret = false;
            if (document != null)
            {
                Assessment assessment = document.Root as Assessment;
                // This flag only decides whether the recalculation below runs; it is not the value
                // returned.
                ret = (assessment.DamageEstimate != null && assessment.DamageEstimate.Calculation != null 
                && assessment.DamageEstimate.Calculation.Count > 0);

                double ManualWH = 0;
                if (ret)
                {
                    // The labour total as it stood before the split. It is captured first because
                    // the totals below are moved by the difference between it and the new sum.
                    Currency DRCPAmount = assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalLabourAmt;
                    Currency totalAmount = 0;
                    double totalHour = 0;
                    double hour = 0;
                    Currency time = 0;
                    Currency amount = 0;

                    // Selects labour items whose repair method is set and is one of the listed
                    // methods or CorrosionProtection_U. The negated chain of inequalities amounts
                    // to a membership test on that group.
                    IEnumerable<CalculationItem> calculationItemsL1 = assessment.DamageEstimate.Calculation[0].CalculationItem.Where(x => x is Labour && !x.IsNull.RepairMethod && (!(x.RepairMethod != RepairMethodEnum.PossibleDamage_R && x.RepairMethod != RepairMethodEnum.Maintenance_M && x.RepairMethod != RepairMethodEnum.SurfacePaint_L && x.RepairMethod != RepairMethodEnum.T
                            && x.RepairMethod != RepairMethodEnum.A && x.RepairMethod != RepairMethodEnum.Check_P && x.RepairMethod != RepairMethodEnum.Alignment_V) || x.RepairMethod == RepairMethodEnum.CorrosionProtection_U));

                    // The class-6 block needs a positive NonPaintTimeBasis, because it divides by
                    // it. Without one, the LabourClass6 fields and LabourAmt6 keep their earlier
                    // values and add nothing to totalAmount.
                    if (calculationItemsL1 != null && !assessment.DamageEstimate.Calculation[0].IsNull.NonPaintTimeBasis && assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis > 0)
                    {
                        // A missing rate counts as 0, so amounts come out as 0 but work units are
                        // still summed.
                        Currency labourRateL6 = !assessment.DamageEstimate.Rate.IsNull.LabourRate6 ? assessment.DamageEstimate.Rate.LabourRate6 : 0;
                        foreach (Labour item in calculationItemsL1)
                        {
                            // Example: WUCount 30 with a basis of 10 gives an hour figure of 3; at
                            // a rate of 50 the item amount is 150.
                            if (item.WUCount > 0)
                            {
                                hour = item.WUCount / assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis;
                                time = hour * labourRateL6;
                            }
                            else
                            {
                                time = 0;
                                // A starred, non-negative amount is kept as entered. When the rate
                                // is positive, the work units are derived back from it: 150 / 50 ×
                                // 10 = 30.
                                if (item.Amount != null && item.Amount >= 0 && item.AmountIndicator.Equals("*"))
                                {
                                    time = item.Amount;
                                    if (labourRateL6 > 0)
                                        item.WUCount = (double)(time / labourRateL6 * assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis);
                                }

                            }
                            // Every item in this group has its amount overwritten, so an item with
                            // no units and no starred amount ends with an amount of 0.
                            item.Amount = time;
                            item.WUCount = item.WUCount;
                            totalHour += item.WUCount;
                        }
                        // The class amount is recomputed from the summed units rather than by
                        // adding the item amounts. For example, 45 units over a basis of 10 at a
                        // rate of 50 gives 4.5 hours and 225.
                        hour = totalHour / assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis;
                        time = hour * labourRateL6;
                        assessment.DamageEstimate.Calculation[0].LabourClass6WU = totalHour;
                        assessment.DamageEstimate.Calculation[0].LabourClass6WH = hour;
                        assessment.DamageEstimate.Calculation[0].GeneralCosts.LabourAmt6 = time;
                        totalAmount += time;
                    }

                    // The complement of the first filter: labour with a repair method outside the
                    // group, CorrosionProtection_U included in the exclusion.
                    IEnumerable<CalculationItem> calculationItems6 = assessment.DamageEstimate.Calculation[0].CalculationItem.Where(x => x is Labour && !x.IsNull.RepairMethod && (x.RepairMethod != RepairMethodEnum.PossibleDamage_R && x.RepairMethod != RepairMethodEnum.Maintenance_M && x.RepairMethod != RepairMethodEnum.SurfacePaint_L && x.RepairMethod != RepairMethodEnum.T
                            && x.RepairMethod != RepairMethodEnum.A && x.RepairMethod != RepairMethodEnum.Check_P && x.RepairMethod != RepairMethodEnum.Alignment_V && x.RepairMethod != RepairMethodEnum.CorrosionProtection_U));
                    // Labour without a repair method counts toward class 1 only through a starred
                    // manual amount.
                    IEnumerable<CalculationItem> calculationItems2 = assessment.DamageEstimate.Calculation[0].CalculationItem.Where(x => x is Labour && x.IsNull.RepairMethod && !x.IsNull.AmountIndicator
                            && x.AmountIndicator.Equals("*"));

                    if (calculationItems6 != null || calculationItems2 != null)
                    {
                        totalHour = 0;
                        // The class-1 price comes from LabourRate, not LabourRate6.
                        Currency labourRateL1 = !assessment.DamageEstimate.Rate.IsNull.LabourRate ? assessment.DamageEstimate.Rate.LabourRate : 0;

                        foreach (Labour item in calculationItems6)
                        {
                            if (item.WUCount > 0)
                            {
                                totalHour += item.WUCount;
                            }
                            else
                            {
                                if (item.Amount != null && item.Amount >= 0 && item.AmountIndicator.Equals("*"))
                                {
                                    if (labourRateL1 > 0)
                                    {
                                        // With no positive basis this is 0, so starred amounts add
                                        // no units and the class-1 amount ends as 0.
                                        int nonPaintTimeBasis = !assessment.DamageEstimate.Calculation[0].IsNull.NonPaintTimeBasis
                                        && assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis > 0 ?
                                        assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis : 0;

                                        // Converts money to units: an amount of 120 at a rate of
                                        // 40 with a basis of 10 adds 30 units to the total. Only
                                        // the total is changed here; the item's own WUCount stays
                                        // as it was.
                                        Currency timeValue = item.Amount / labourRateL1;
                                        totalHour = (double)(totalHour + timeValue * nonPaintTimeBasis);

                                    }
                                }

                            }
                        }
                        foreach (Labour item in calculationItems2)
                        {
                            if (item.Amount != null && item.Amount >= 0 && item.AmountIndicator.Equals("*"))
                            {
                                if (labourRateL1 > 0)
                                {
                                    int nonPaintTimeBasis = !assessment.DamageEstimate.Calculation[0].IsNull.NonPaintTimeBasis
                                    && assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis > 0 ?
                                    assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis : 0;

                                    Currency timeValue = item.Amount / labourRateL1;
                                    totalHour = (double)(totalHour + timeValue * nonPaintTimeBasis);
                                    // For items without a repair method, the derived units are
                                    // also stored on the item.
                                    item.WUCount = (double)(timeValue * nonPaintTimeBasis);
                                }

                            }
                        }
                        if (!assessment.DamageEstimate.Calculation[0].IsNull.NonPaintTimeBasis && assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis > 0)
                        {
                            ManualWH = totalHour / assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis;
                        }
                        // ManualWH stays 0 when the basis is missing, which makes the class-1
                        // amount 0 as well.
                        amount = ManualWH * labourRateL1;

                        assessment.DamageEstimate.Calculation[0].LabourClass1WU = totalHour;
                        assessment.DamageEstimate.Calculation[0].LabourClass1WH = ManualWH;
                        assessment.DamageEstimate.Calculation[0].GeneralCosts.LabourPanelMechAmt = amount;
                        totalAmount += amount;
                    }

                    // update total amount and total amount ex CP
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalLabourAmt = totalAmount;
                    // The previous labour total is kept in the ex-CP field before the totals below
                    // are adjusted.
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalLabourAmtExCP = DRCPAmount;

                    // Each total is moved by the difference: the old labour total is removed and
                    // the new one added. With an old total of 400 and a new one of 450,
                    // RepairCostAmt rises by 50.
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.RepairCostAmt -= DRCPAmount;
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.RepairCostAmt += totalAmount;

                    assessment.DamageEstimate.Calculation[0].GeneralCosts.RepairCostIncVatBefDed -= DRCPAmount;
                    // The VAT share of both amounts is adjusted too. With VATPcnt 20, the
                    // inclusive figure changes by −400 − 80 + 450 + 90 = +60.
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.RepairCostIncVatBefDed -= DRCPAmount * (Currency)(assessment.DamageEstimate.Calculation[0].VATPcnt/100);
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.RepairCostIncVatBefDed += totalAmount;
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.RepairCostIncVatBefDed += totalAmount * (Currency)(assessment.DamageEstimate.Calculation[0].VATPcnt / 100);

                    assessment.DamageEstimate.Calculation[0].GeneralCosts.VatAmtBefDed -= DRCPAmount * (Currency)(assessment.DamageEstimate.Calculation[0].VATPcnt / 100);
                    assessment.DamageEstimate.Calculation[0].GeneralCosts.VatAmtBefDed += totalAmount * (Currency)(assessment.DamageEstimate.Calculation[0].VATPcnt / 100);

                    // VATAmt and VatAmtBefDed change by the same VAT difference, +10 in the
                    // example above.
                    assessment.DamageEstimate.Calculation[0].VATAmt -= DRCPAmount * (Currency)(assessment.DamageEstimate.Calculation[0].VATPcnt / 100);
                    assessment.DamageEstimate.Calculation[0].VATAmt += totalAmount * (Currency)(assessment.DamageEstimate.Calculation[0].VATPcnt / 100);

                    assessment.DamageEstimate.Calculation[0].GrandTotalExcludingVAT -= DRCPAmount;
                    assessment.DamageEstimate.Calculation[0].GrandTotalExcludingVAT += totalAmount;

                    // The grand total including VAT follows the same four steps as
                    // RepairCostIncVatBefDed.
                    assessment.DamageEstimate.Calculation[0].GrandTotalIncludingVAT -= DRCPAmount;
                    assessment.DamageEstimate.Calculation[0].GrandTotalIncludingVAT -= DRCPAmount * (Currency)(assessment.DamageEstimate.Calculation[0].VATPcnt / 100);
                    assessment.DamageEstimate.Calculation[0].GrandTotalIncludingVAT += totalAmount;
                    assessment.DamageEstimate.Calculation[0].GrandTotalIncludingVAT += totalAmount * (Currency)(assessment.DamageEstimate.Calculation[0].VATPcnt / 100);

                }
            }

            return true;

        }
        #endregion
    }
}
