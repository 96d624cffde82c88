/*
 * Derives extra report fields for an assessment and stores each one as a named attribute on it,
 * working only from the assessment's first damage calculation. ConfigureBRParams first registers
 * every attribute it will write. It then fills the numeric fields: recovery amounts, hours and
 * values per labour class with items of reference sequence 97 subtracted, three grand totals, and
 * per-split totals for codes S1 to S9. After that it fills text fields: an estimator name, a
 * workshop document number, a rebuilt repairer contact, the latest note of three kinds, and phone
 * and CPF/CNPJ strings in Brazilian layout. The numeric steps read each other's results, so their
 * order matters, and most lookups swallow their own exceptions so that one failing source leaves
 * only its attribute unset.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Common.WebReports.TestReport;
using Garvidor.Enterprise.Common.WebReports.Utils;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common.WebReports.RenderingEngines;
using Garvidor.Common.Reporting.HTML2PDF;
using Garvidor.Enterprise.Common.WebReports.Services;
using CommonTools;
using Garvidor.Common;

namespace Garvidor.Enterprise.Common.WebReports
{
    public partial class LegacyRenderEngine : IRenderingEngine
    {
        #region IRenderingEngine
        /// <summary>
        /// Configura os campos utilizados pelas regras de negócio na estimativa.
        /// </summary>
        private void ConfigureBRParams(Garvidor.Enterprise.Entities.Assessment assessment)
        {
            #region Criamos os Campos que serão utilizados pelo Business Rules

            // Nothing is done unless the assessment has a damage estimate with at least one
            // calculation. Every figure below reads Calculation[0] only, so any further
            // calculations are ignored. When this guard fails, not even the attributes are
            // registered.
            if (assessment != null && assessment.DamageEstimate != null &&
                assessment.DamageEstimate.Calculation != null &&
                assessment.DamageEstimate.Calculation.Count > 0)
            {
                #region Campos do DamageEstimate
                // Each name is registered only when absent, so a second call on the same
                // assessment adds no duplicates and keeps existing entries until the assignments
                // below overwrite them. The rest of the method reads and writes these entries by
                // name, so any new name it uses has to be registered in this block first. Numeric
                // fields use size 10 and type double, which matches the double values stored
                // later.
                if (!assessment.Attributes.Contains("LaborBR"))
                    assessment.AddAttributeInfo("LaborBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("Value1BR"))
                    assessment.AddAttributeInfo("Value1BR", 10, typeof(double));
                if (!assessment.Attributes.Contains("Value2BR"))
                    assessment.AddAttributeInfo("Value2BR", 10, typeof(double));
                if (!assessment.Attributes.Contains("Value3BR"))
                    assessment.AddAttributeInfo("Value3BR", 10, typeof(double));
                if (!assessment.Attributes.Contains("Value4BR"))
                    assessment.AddAttributeInfo("Value4BR", 10, typeof(double));
                if (!assessment.Attributes.Contains("Value5BR"))
                    assessment.AddAttributeInfo("Value5BR", 10, typeof(double));
                // HoursCount1BR to HoursCount5BR hold hours per slot. Slot 2 is filled from paint
                // work rather than a labour class, as the computation further down shows.
                if (!assessment.Attributes.Contains("HoursCount1BR"))
                    assessment.AddAttributeInfo("HoursCount1BR", 10, typeof(double));
                if (!assessment.Attributes.Contains("HoursCount2BR"))
                    assessment.AddAttributeInfo("HoursCount2BR", 10, typeof(double));
                if (!assessment.Attributes.Contains("HoursCount3BR"))
                    assessment.AddAttributeInfo("HoursCount3BR", 10, typeof(double));
                if (!assessment.Attributes.Contains("HoursCount4BR"))
                    assessment.AddAttributeInfo("HoursCount4BR", 10, typeof(double));
                if (!assessment.Attributes.Contains("HoursCount5BR"))
                    assessment.AddAttributeInfo("HoursCount5BR", 10, typeof(double));
                // HoursRecCountBR ends up as the recovery amount converted to hours at the class 1
                // labour rate.
                if (!assessment.Attributes.Contains("HoursRecCountBR"))
                    assessment.AddAttributeInfo("HoursRecCountBR", 10, typeof(double));
                // RecuperationBR is added into LaborBR, TotalValueBR and LiquidValueBR, which is
                // why it is computed before those totals.
                if (!assessment.Attributes.Contains("RecuperationBR"))
                    assessment.AddAttributeInfo("RecuperationBR", 10, typeof(double));
                // TotalValueBR, TotalCoveredBR and LiquidValueBR are three grand totals built from
                // the same class values. They differ only in which general-cost figures are added
                // or subtracted, as traced at their assignments.
                if (!assessment.Attributes.Contains("TotalValueBR"))
                    assessment.AddAttributeInfo("TotalValueBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("TotalCoveredBR"))
                    assessment.AddAttributeInfo("TotalCoveredBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("LiquidValueBR"))
                    assessment.AddAttributeInfo("LiquidValueBR", 10, typeof(double));
                // The S1 to S9 totals are filled from split records whose CalcSplitCode equals the
                // same prefix. A split with no records ends up with 0.
                if (!assessment.Attributes.Contains("S1TotalCoveredBR"))
                    assessment.AddAttributeInfo("S1TotalCoveredBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S2TotalCoveredBR"))
                    assessment.AddAttributeInfo("S2TotalCoveredBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S3TotalCoveredBR"))
                    assessment.AddAttributeInfo("S3TotalCoveredBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S4TotalCoveredBR"))
                    assessment.AddAttributeInfo("S4TotalCoveredBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S5TotalCoveredBR"))
                    assessment.AddAttributeInfo("S5TotalCoveredBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S6TotalCoveredBR"))
                    assessment.AddAttributeInfo("S6TotalCoveredBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S6TotalCoveredBR"))
                    assessment.AddAttributeInfo("S6TotalCoveredBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S7TotalCoveredBR"))
                    assessment.AddAttributeInfo("S7TotalCoveredBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S8TotalCoveredBR"))
                    assessment.AddAttributeInfo("S8TotalCoveredBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S9TotalCoveredBR"))
                    assessment.AddAttributeInfo("S9TotalCoveredBR", 10, typeof(double));

                // Labour amount per split, summed later from the TotalAmtLabour field of that
                // split's records.
                if (!assessment.Attributes.Contains("S1LaborBR"))
                    assessment.AddAttributeInfo("S1LaborBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S2LaborBR"))
                    assessment.AddAttributeInfo("S2LaborBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S3LaborBR"))
                    assessment.AddAttributeInfo("S3LaborBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S4LaborBR"))
                    assessment.AddAttributeInfo("S4LaborBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S5LaborBR"))
                    assessment.AddAttributeInfo("S5LaborBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S6LaborBR"))
                    assessment.AddAttributeInfo("S6LaborBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S7LaborBR"))
                    assessment.AddAttributeInfo("S7LaborBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S8LaborBR"))
                    assessment.AddAttributeInfo("S8LaborBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S9LaborBR"))
                    assessment.AddAttributeInfo("S9LaborBR", 10, typeof(double));

                // Parts amount per split, summed later from the TotalAmtPrts field of that split's
                // records.
                if (!assessment.Attributes.Contains("S1PiecesBR"))
                    assessment.AddAttributeInfo("S1PiecesBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S2PiecesBR"))
                    assessment.AddAttributeInfo("S2PiecesBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S3PiecesBR"))
                    assessment.AddAttributeInfo("S3PiecesBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S4PiecesBR"))
                    assessment.AddAttributeInfo("S4PiecesBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S5PiecesBR"))
                    assessment.AddAttributeInfo("S5PiecesBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S6PiecesBR"))
                    assessment.AddAttributeInfo("S6PiecesBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S7PiecesBR"))
                    assessment.AddAttributeInfo("S7PiecesBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S8PiecesBR"))
                    assessment.AddAttributeInfo("S8PiecesBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S9PiecesBR"))
                    assessment.AddAttributeInfo("S9PiecesBR", 10, typeof(double));

                // Franchise and malfunction amounts exist for split S1 only; no other split gets
                // these two fields.
                if (!assessment.Attributes.Contains("S1FranchiseBR"))
                    assessment.AddAttributeInfo("S1FranchiseBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S1MalfunctionsBR"))
                    assessment.AddAttributeInfo("S1MalfunctionsBR", 10, typeof(double));
                // Liquid totals are filled in two ways. S1 is read from its split records, while
                // S2 to S9 are copied from the matching covered totals.
                if (!assessment.Attributes.Contains("S1LiquidTotalBR"))
                    assessment.AddAttributeInfo("S1LiquidTotalBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S2LiquidTotalBR"))
                    assessment.AddAttributeInfo("S2LiquidTotalBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S3LiquidTotalBR"))
                    assessment.AddAttributeInfo("S3LiquidTotalBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S4LiquidTotalBR"))
                    assessment.AddAttributeInfo("S4LiquidTotalBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S5LiquidTotalBR"))
                    assessment.AddAttributeInfo("S5LiquidTotalBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S6LiquidTotalBR"))
                    assessment.AddAttributeInfo("S6LiquidTotalBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S7LiquidTotalBR"))
                    assessment.AddAttributeInfo("S7LiquidTotalBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S8LiquidTotalBR"))
                    assessment.AddAttributeInfo("S8LiquidTotalBR", 10, typeof(double));
                if (!assessment.Attributes.Contains("S9LiquidTotalBR"))
                    assessment.AddAttributeInfo("S9LiquidTotalBR", 10, typeof(double));

                #region Métodos Adicionados 2020-09-18
                // EstimativaPartsAmount receives the total amount of the sequence-97 parts, taken
                // before those parts are deleted.
                if (!assessment.Attributes.Contains("EstimativaPartsAmount"))
                    assessment.AddAttributeInfo("EstimativaPartsAmount", 10, typeof(double));
                // The text fields are strings with sizes from 20 to 1024. They are filled only
                // after all numeric work, each from its own lookup.
                if (!assessment.Attributes.Contains("Estimator"))
                    assessment.AddAttributeInfo("Estimator", 256, typeof(string));
                if (!assessment.Attributes.Contains("Contact_Name"))
                    assessment.AddAttributeInfo("Contact_Name", 256, typeof(string));
                if (!assessment.Attributes.Contains("Contact_Title"))
                    assessment.AddAttributeInfo("Contact_Title", 256, typeof(string));
                // The three note fields take the last text of type insurer note, work-provider
                // note to insurer, and internal note respectively.
                if (!assessment.Attributes.Contains("InsurerNotes"))
                    assessment.AddAttributeInfo("InsurerNotes", 1024, typeof(string));
                if (!assessment.Attributes.Contains("RepairerNotes"))
                    assessment.AddAttributeInfo("RepairerNotes", 1024, typeof(string));
                if (!assessment.Attributes.Contains("Observations"))
                    assessment.AddAttributeInfo("Observations", 1024, typeof(string));
                // RfcInformation receives a CPF or CNPJ document number, formatted when it has 11
                // or 14 characters.
                if (!assessment.Attributes.Contains("RfcInformation"))
                    assessment.AddAttributeInfo("RfcInformation", 200, typeof(string));
                // PhoneBusiness and PhoneFax come from the repairer contact.
                if (!assessment.Attributes.Contains("PhoneBusiness"))
                    assessment.AddAttributeInfo("PhoneBusiness", 100, typeof(string));
                if (!assessment.Attributes.Contains("PhoneFax"))
                    assessment.AddAttributeInfo("PhoneFax", 100, typeof(string));
                if (!assessment.Attributes.Contains("PhoneInformation"))
                    assessment.AddAttributeInfo("PhoneInformation", 100, typeof(string));
                // PhoneInformation and PhoneInformationExt come from either the vehicle-location
                // contact or the owner contact, depending on whether the claim is a third-party
                // claim.
                if (!assessment.Attributes.Contains("PhoneInformationExt"))
                    assessment.AddAttributeInfo("PhoneInformationExt", 20, typeof(string));
                #endregion
                #endregion

                #region Valor de Recuperação
                // An item counts toward recovery when DescriptionText contains the upper-case text
                // RECUPERAR. IndexOf with a string argument is case-sensitive, so lower-case text
                // does not match. The query is lazy: it is only evaluated inside the try below,
                // where any error it raises is caught.
                var objCalcItems = from x in assessment.DamageEstimate.Calculation[0].CalculationItem
                                   let item = x as CalculationItem
                                   where item.DescriptionText != null && !(item.DescriptionText.IndexOf("RECUPERAR").Equals(-1))
                                   select item;
                try
                {
                    // Zero is written first so that, if the sum below throws, the attribute holds
                    // 0 rather than a value left over from an earlier call.
                    assessment.Attributes["RecuperationBR"].Value = (double)0;
                    // Example: two matching items of 120 and 80 give 200. With no matching items,
                    // Sum returns 0.
                    assessment.Attributes["RecuperationBR"].Value = (objCalcItems == null ? (double)0 : (double)objCalcItems.Sum(y => (double)y.Amount));
                }
                catch
                {

                }
                #endregion

                #region Horas de Recuperação
                try
                {
                    // Reset to 0 for the same reason as the recovery amount. Any exception in the
                    // division line, such as a missing rate object, leaves 0.
                    assessment.Attributes["HoursRecCountBR"].Value = (double)0;
                    // Example: a recovery of 200 at a labour rate of 50 gives 4 hours. Both
                    // operands are cast to double, so a zero rate does not throw. It yields
                    // infinity, or NaN when the recovery is also 0, and that value is stored.
                    assessment.Attributes["HoursRecCountBR"].Value = (double)assessment.Attributes["RecuperationBR"].Value / (double)assessment.DamageEstimate.Rate.LabourRate;
                }
                catch
                {

                }
                #endregion

                #region Campos Horas de Mão de Obra e Valores
                // These locals hold the work units of sequence-97 items for each slot. They start
                // at 0, so a failing sum leaves 0 and the hour count then uses the full
                // calculation total.
                double labourClass1WU = 0;
                // Slot 2 is filled from Paint items, not from a labour class.
                double paintWU = 0;
                double labourClass3WU = 0;
                double labourClass4WU = 0;
                double labourClass5WU = 0;

                //Piezas da Estimativa
                var objEstimativaTotalParts = from x in assessment.DamageEstimate.Calculation[0].Part
                                              where x is ValidPart
                                              let part = x as ValidPart
                                              where ((ValidPart)part).PosIdSGN == "97"
                                              select part;
                try
                {
                    // Sums Amount over every ValidPart whose PosIdSGN is the string "97". Unlike
                    // the recovery amount, this attribute is not reset first, so a failing sum
                    // leaves whatever value it already held.
                    assessment.Attributes["EstimativaPartsAmount"].Value = (objEstimativaTotalParts == null ? (double)0 : (double)objEstimativaTotalParts.Sum(y => (double)((ValidPart)y).Amount));
                }
                catch
                {

                }

                try
                {
                    // All is used only to walk the sequence. The lambda calls Delete and returns
                    // true for every part, so no element stops the walk. This runs after the sum
                    // above, so the amount is captured before the parts are deleted.
                    if (objEstimativaTotalParts != null)
                        objEstimativaTotalParts.All(y => { y.Delete(); return true; });
                }
                catch
                {

                }

                //Horas da Estimativa do Estimador
                var objEstimativaClass1 = from x in assessment.DamageEstimate.Calculation[0].CalculationItem
                                          where
                                              x.GetType() == typeof(Labour) && x.ReferenceSequence == 97 &&
                                              ((Labour)x).LabourClass == 1
                                          select x;
                try
                {
                    // Example: two class 1 items with 12 and 8 work units give 20. The filter
                    // compares GetType exactly, so subclasses of Labour are not counted.
                    labourClass1WU = objEstimativaClass1 == null ? 0 : objEstimativaClass1.Sum(y => ((WorkItem)(object)y).WUCount);
                }
                catch
                {

                }

                // Slot 2 takes Paint items with reference sequence 97. There is no labour-class
                // filter, and the same exact type comparison applies.
                var objEstimativaClass2 = from x in assessment.DamageEstimate.Calculation[0].CalculationItem
                                          where
                                              x.GetType() == typeof(Paint) && x.ReferenceSequence == 97
                                          select x;
                try
                {
                    // A failing sum here leaves paintWU at 0, so the paint hours below use the
                    // full PaintWU.
                    paintWU = objEstimativaClass2 == null ? 0 : objEstimativaClass2.Sum(y => ((WorkItem)(object)y).WUCount);
                }
                catch
                {

                }

                // Classes 3, 4 and 5 repeat the class 1 filter with their own class number. Labour
                // class 2 is never queried, because slot 2 is paint.
                var objEstimativaClass3 = from x in assessment.DamageEstimate.Calculation[0].CalculationItem
                                          where
                                              x.GetType() == typeof(Labour) && x.ReferenceSequence == 97 &&
                                              ((Labour)x).LabourClass == 3
                                          select x;
                try
                {
                    labourClass3WU = objEstimativaClass3 == null ? 0 : objEstimativaClass3.Sum(y => ((WorkItem)(object)y).WUCount);
                }
                catch
                {

                }

                var objEstimativaClass4 = from x in assessment.DamageEstimate.Calculation[0].CalculationItem
                                          where
                                              x.GetType() == typeof(Labour) && x.ReferenceSequence == 97 &&
                                              ((Labour)x).LabourClass == 4
                                          select x;
                try
                {
                    labourClass4WU = objEstimativaClass4 == null ? 0 : objEstimativaClass4.Sum(y => ((WorkItem)(object)y).WUCount);
                }
                catch
                {

                }

                var objEstimativaClass5 = from x in assessment.DamageEstimate.Calculation[0].CalculationItem
                                          where
                                              x.GetType() == typeof(Labour) && x.ReferenceSequence == 97 &&
                                              ((Labour)x).LabourClass == 5
                                          select x;
                try
                {
                    labourClass5WU = objEstimativaClass5 == null ? 0 : objEstimativaClass5.Sum(y => ((WorkItem)(object)y).WUCount);
                }
                catch
                {

                }
                // The five sums above were taken before this call, so they reflect the item list
                // as it stood beforehand.
                RemoveEstimateCalculationItems(assessment.DamageEstimate.Calculation[0].CalculationItem);
                // Hours per slot = (slot work units in the calculation − sequence-97 work units) ÷
                // time basis. Example: LabourClass1WU 120, sequence-97 units 20 and
                // NonPaintTimeBasis 10 give 10 hours. Unlike the earlier blocks, this and the
                // lines up to the split totals are not in a try, so an exception here leaves the
                // method.
                assessment.Attributes["HoursCount1BR"].Value = ((assessment.DamageEstimate.Calculation[0].LabourClass1WU - labourClass1WU) / assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis);
                // Paint uses PaintWU from PaintCosts and its own PaintTimeBasis. Labour classes 1,
                // 3, 4 and 5 all share NonPaintTimeBasis.
                assessment.Attributes["HoursCount2BR"].Value = ((assessment.DamageEstimate.Calculation[0].PaintCosts.PaintWU - paintWU) / assessment.DamageEstimate.Calculation[0].PaintTimeBasis);
                assessment.Attributes["HoursCount3BR"].Value = ((assessment.DamageEstimate.Calculation[0].LabourClass3WU - labourClass3WU) / assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis);
                assessment.Attributes["HoursCount4BR"].Value = ((assessment.DamageEstimate.Calculation[0].LabourClass4WU - labourClass4WU) / assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis);
                assessment.Attributes["HoursCount5BR"].Value = ((assessment.DamageEstimate.Calculation[0].LabourClass5WU - labourClass5WU) / assessment.DamageEstimate.Calculation[0].NonPaintTimeBasis);

                // Value per slot = rate × hours. Example: 10 hours at LabourRate 50 give 500. Slot
                // 1 uses LabourRate, which is also the divisor for recovery hours; slot 2 uses
                // PaintRate; slots 3 to 5 use LabourRate3 to LabourRate5. Each line reads the hour
                // attribute just written, so these lines must follow the hour counts.
                assessment.Attributes["Value1BR"].Value = ((double)assessment.DamageEstimate.Rate.LabourRate * (double)assessment.Attributes["HoursCount1BR"].Value);
                assessment.Attributes["Value2BR"].Value = ((double)assessment.DamageEstimate.Rate.PaintRate * (double)assessment.Attributes["HoursCount2BR"].Value);
                assessment.Attributes["Value3BR"].Value = ((double)assessment.DamageEstimate.Rate.LabourRate3 * (double)assessment.Attributes["HoursCount3BR"].Value);
                assessment.Attributes["Value4BR"].Value = ((double)assessment.DamageEstimate.Rate.LabourRate4 * (double)assessment.Attributes["HoursCount4BR"].Value);
                assessment.Attributes["Value5BR"].Value = ((double)assessment.DamageEstimate.Rate.LabourRate5 * (double)assessment.Attributes["HoursCount5BR"].Value);

                // LaborBR = the five slot values + extras + recovery. Example: values 500, 300, 0,
                // 0 and 0, extras 100 and recovery 200 give 1100.
                assessment.Attributes["LaborBR"].Value = (double)assessment.Attributes["Value1BR"].Value +
                                                         (double)assessment.Attributes["Value2BR"].Value +
                                                         (double)assessment.Attributes["Value3BR"].Value +
                                                         (double)assessment.Attributes["Value4BR"].Value +
                                                         (double)assessment.Attributes["Value5BR"].Value +
                                                         (double)assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalExtrasAmt +
                                                         (double)assessment.Attributes["RecuperationBR"].Value;

                // TotalValueBR adds parts and PartsSupplied on top of the LaborBR terms.
                // Continuing the example, parts 900 and supplied 150 give 1100 + 900 + 150 = 2150.
                assessment.Attributes["TotalValueBR"].Value = (double)assessment.Attributes["Value1BR"].Value +
                                                     (double)assessment.Attributes["Value2BR"].Value +
                                                     (double)assessment.Attributes["Value3BR"].Value +
                                                     (double)assessment.Attributes["Value4BR"].Value +
                                                     (double)assessment.Attributes["Value5BR"].Value +
                                                     (double)assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalExtrasAmt +
                                                     (double)assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalPartsAmt +
                                                     (double)assessment.DamageEstimate.Calculation[0].GeneralCosts.PartsSupplied +
                                                     (double)assessment.Attributes["RecuperationBR"].Value;

                // This reads LaborBR, so it must stay after that assignment. Parts supplied are
                // subtracted here rather than added. Continuing the example: 1100 + 900 − 150 =
                // 1850.
                assessment.Attributes["TotalCoveredBR"].Value = (double)assessment.Attributes["LaborBR"].Value +
                                                                (double)assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalPartsAmt -
                                                                (double)assessment.DamageEstimate.Calculation[0].GeneralCosts.PartsSupplied;

                // Uses the same terms as TotalCoveredBR, then subtracts deduction, damage not
                // covered and claim malfunctions. The malfunction term is 0 when there is no
                // claim. Continuing the example with deduction 300, not covered 50 and
                // malfunctions 0: 1850 − 300 − 50 = 1500.
                assessment.Attributes["LiquidValueBR"].Value = (double)assessment.Attributes["Value1BR"].Value +
                                                               (double)assessment.Attributes["Value2BR"].Value +
                                                               (double)assessment.Attributes["Value3BR"].Value +
                                                               (double)assessment.Attributes["Value4BR"].Value +
                                                               (double)assessment.Attributes["Value5BR"].Value +
                                                               (double)assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalExtrasAmt +
                                                               (double)assessment.DamageEstimate.Calculation[0].GeneralCosts.TotalPartsAmt -
                                                               (double)assessment.DamageEstimate.Calculation[0].GeneralCosts.PartsSupplied -
                                                               (double)assessment.DamageEstimate.Calculation[0].GeneralCosts.DeductionAmt -
                                                               (double)assessment.DamageEstimate.Calculation[0].GeneralCosts.DamageNotCovered -
                                                               (assessment.Claim == null ? (double)0 : (double)assessment.Claim.Malfunctions) +
                                                               (double)assessment.Attributes["RecuperationBR"].Value;
                #endregion

                #region Valor Total Coberto, Mão de Obra e Peças por Split
                // Each split sums its matching GCSplitCalc records, and Sum over no matches gives
                // 0. S1 sums TotalAmtExlcudingVAT, while S2 to S9 sum TotalAmtIncludingVAT.
                assessment.Attributes["S1TotalCoveredBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S1").Sum(y => (double)y.TotalAmtExlcudingVAT);
                assessment.Attributes["S2TotalCoveredBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S2").Sum(y => (double)y.TotalAmtIncludingVAT);
                assessment.Attributes["S3TotalCoveredBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S3").Sum(y => (double)y.TotalAmtIncludingVAT);
                assessment.Attributes["S4TotalCoveredBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S4").Sum(y => (double)y.TotalAmtIncludingVAT);
                assessment.Attributes["S5TotalCoveredBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S5").Sum(y => (double)y.TotalAmtIncludingVAT);
                assessment.Attributes["S6TotalCoveredBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S6").Sum(y => (double)y.TotalAmtIncludingVAT);
                assessment.Attributes["S7TotalCoveredBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S7").Sum(y => (double)y.TotalAmtIncludingVAT);
                assessment.Attributes["S8TotalCoveredBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S8").Sum(y => (double)y.TotalAmtIncludingVAT);
                assessment.Attributes["S9TotalCoveredBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S9").Sum(y => (double)y.TotalAmtIncludingVAT);

                // Codes are compared with ==, an exact case-sensitive match, so a record coded
                // "s1" or " S1" counts toward no split.
                assessment.Attributes["S1LaborBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S1").Sum(y => (double)y.TotalAmtLabour);
                assessment.Attributes["S2LaborBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S2").Sum(y => (double)y.TotalAmtLabour);
                assessment.Attributes["S3LaborBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S3").Sum(y => (double)y.TotalAmtLabour);
                assessment.Attributes["S4LaborBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S4").Sum(y => (double)y.TotalAmtLabour);
                assessment.Attributes["S5LaborBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S5").Sum(y => (double)y.TotalAmtLabour);
                assessment.Attributes["S6LaborBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S6").Sum(y => (double)y.TotalAmtLabour);
                assessment.Attributes["S7LaborBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S7").Sum(y => (double)y.TotalAmtLabour);
                assessment.Attributes["S8LaborBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S8").Sum(y => (double)y.TotalAmtLabour);
                assessment.Attributes["S9LaborBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S9").Sum(y => (double)y.TotalAmtLabour);

                // Parts per split use TotalAmtPrts with the same exact code matching.
                assessment.Attributes["S1PiecesBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S1").Sum(y => (double)y.TotalAmtPrts);
                assessment.Attributes["S2PiecesBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S2").Sum(y => (double)y.TotalAmtPrts);
                assessment.Attributes["S3PiecesBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S3").Sum(y => (double)y.TotalAmtPrts);
                assessment.Attributes["S4PiecesBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S4").Sum(y => (double)y.TotalAmtPrts);
                assessment.Attributes["S5PiecesBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S5").Sum(y => (double)y.TotalAmtPrts);
                assessment.Attributes["S6PiecesBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S6").Sum(y => (double)y.TotalAmtPrts);
                assessment.Attributes["S7PiecesBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S7").Sum(y => (double)y.TotalAmtPrts);
                assessment.Attributes["S8PiecesBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S8").Sum(y => (double)y.TotalAmtPrts);
                assessment.Attributes["S9PiecesBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S9").Sum(y => (double)y.TotalAmtPrts);
                #endregion

                #region Valores Split S1
                // Only split S1 takes franchise, malfunction and liquid figures straight from its
                // records.
                assessment.Attributes["S1FranchiseBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S1").Sum(y => (double)y.TotalAmtFranchise);
                assessment.Attributes["S1MalfunctionsBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S1").Sum(y => (double)y.TotalAmtMalfunctions);
                // S1's liquid total is the VAT-inclusive sum, so it can differ from
                // S1TotalCoveredBR, which sums the VAT-exclusive field.
                assessment.Attributes["S1LiquidTotalBR"].Value =
                    (double)assessment.DamageEstimate.Calculation[0].GCSplitCalc.Where(x => x.CalcSplitCode == "S1").Sum(y => (double)y.TotalAmtIncludingVAT);
                #endregion

                #region Valor Total Líquido
                // The S2 to S9 liquid totals are copies of the covered totals set above, so these
                // lines depend on those assignments having run first.
                assessment.Attributes["S2LiquidTotalBR"].Value = (double)assessment.Attributes["S2TotalCoveredBR"].Value;
                assessment.Attributes["S3LiquidTotalBR"].Value = (double)assessment.Attributes["S3TotalCoveredBR"].Value;
                assessment.Attributes["S4LiquidTotalBR"].Value = (double)assessment.Attributes["S4TotalCoveredBR"].Value;
                assessment.Attributes["S5LiquidTotalBR"].Value = (double)assessment.Attributes["S5TotalCoveredBR"].Value;
                assessment.Attributes["S6LiquidTotalBR"].Value = (double)assessment.Attributes["S6TotalCoveredBR"].Value;
                assessment.Attributes["S7LiquidTotalBR"].Value = (double)assessment.Attributes["S7TotalCoveredBR"].Value;
                assessment.Attributes["S8LiquidTotalBR"].Value = (double)assessment.Attributes["S8TotalCoveredBR"].Value;
                assessment.Attributes["S9LiquidTotalBR"].Value = (double)assessment.Attributes["S9TotalCoveredBR"].Value;
                #endregion

                // Called after every numeric attribute above is set and before the text lookups
                // below.
                ResetComplexMutationValues(assessment);

                #region Métodos Adicionados 2020-09-18
                #region Recupera o Nome do Estimador
                try
                {
                    ResumeInfo objResumeInfo = new ResumeInfo();
                    // The estimator name is looked up by the assessment's OBID. Any failure,
                    // including in the constructor, leaves the attribute as it was.
                    assessment.Attributes["Estimator"].Value = objResumeInfo.GetEngineerUser(assessment.OBID);
                }
                catch
                {
                }
                #endregion
                #region Recupera Informações da Oficina
                try
                {
                    // Skipped when the assessment has no owner, which leaves Contact_Title unset.
                    if (assessment.Owner != null)
                    {
                        var assessmentUtilities = new AssessmentUtilities(SessionId);
                        var ownerId = assessment.Owner.OBID;
                        // The contact is fetched with the current SessionId for the owner's OBID.
                        var contact = assessmentUtilities.GetContactInformation(ownerId);
                        try
                        {
                            // The title is treated as a document number. Fourteen characters are
                            // shown as a CNPJ, eleven as a CPF, and any other non-blank value is
                            // copied unchanged. Example: 12345678000100 becomes
                            // 12.345.678/0001-00, and 12345678900 becomes 123.456.789-00. The 0
                            // placeholders keep leading zeros.
                            if (!string.IsNullOrWhiteSpace(contact.Title) && contact.Title.Length == 14)
                                assessment.Attributes["Contact_Title"].Value = Convert.ToUInt64(contact.Title).ToString(@"00\.000\.000\/0000\-00");
                            else if (!string.IsNullOrWhiteSpace(contact.Title) && contact.Title.Length == 11)
                                assessment.Attributes["Contact_Title"].Value = Convert.ToUInt64(contact.Title).ToString(@"000\.000\.000\-00");
                            else if (!string.IsNullOrWhiteSpace(contact.Title))
                                assessment.Attributes["Contact_Title"].Value = contact.Title;
                        }
                        catch (Exception)
                        {
                            // Reached when the title is not a plain number, for example digits
                            // that already contain punctuation, so the raw title is stored. If
                            // contact itself is null, this handler throws again and the outer
                            // catch leaves the attribute unset.
                            if (!string.IsNullOrWhiteSpace(contact.Title))
                                assessment.Attributes["Contact_Title"].Value = contact.Title;
                        }
                    }
                }
                catch
                {
                }
                #endregion
                #region Recupera Informações do Repairer
                try
                {
                    AssessmentUtilities objAssessUtils = new AssessmentUtilities(SessionId);
                    Guid objObidTmp = Guid.Empty;
                    DataTable objContactuserTmp = null;
                    // Found before the remote check so that it can be deleted if a replacement
                    // contact is built.
                    POC objPoc = assessment.POC.FirstOrDefault(model => model.ContactType == ContactTypeEnum.Repairer);
                    // IsRemote also returns, through objObidTmp, the id used to look up the remote
                    // repairer's admin data.
                    bool blnIsRemote = objAssessUtils.IsRemote(assessment.OBID, out objObidTmp);
                    if (blnIsRemote)
                    {
                        objAssessUtils.GetAdminInfoByObid(objObidTmp, out objContactuserTmp);
                        // Only the first row is used. With no rows, the existing repairer contact
                        // is left unchanged.
                        if (objContactuserTmp != null && objContactuserTmp.Rows.Count > 0)
                        {
                            #region Preenche os Dados do Repairer caso ele seja Remoto
                            // Each field is copied from its column with ToString, so a DBNull
                            // column becomes an empty string rather than null.
                            ContactDetail objContactDetailRepairer = new ContactDetail();
                            objContactDetailRepairer.Name = objContactuserTmp.Rows[0]["FIRSTNAME"].ToString();
                            objContactDetailRepairer.Surname = objContactuserTmp.Rows[0]["SURNAME"].ToString();
                            objContactDetailRepairer.Line01 = objContactuserTmp.Rows[0]["ADDRESSLINE1"].ToString();
                            objContactDetailRepairer.Line02 = objContactuserTmp.Rows[0]["ADDRESSLINE2"].ToString();
                            objContactDetailRepairer.Line03 = objContactuserTmp.Rows[0]["ADDRESSLINE3"].ToString();
                            objContactDetailRepairer.Line04 = objContactuserTmp.Rows[0]["ADDRESSLINE4"].ToString();
                            objContactDetailRepairer.Line05 = objContactuserTmp.Rows[0]["ADDRESSLINE5"].ToString();
                            objContactDetailRepairer.PostCode = objContactuserTmp.Rows[0]["POSTCODE"].ToString();
                            objContactDetailRepairer.TelBusiness = objContactuserTmp.Rows[0]["TELBUSINESS"].ToString();
                            objContactDetailRepairer.TelFax = objContactuserTmp.Rows[0]["TELFAX"].ToString();
                            objContactDetailRepairer.TelFax = objContactuserTmp.Rows[0]["TELFAX"].ToString();
                            objContactDetailRepairer.TelHome = objContactuserTmp.Rows[0]["TELHOME"].ToString();
                            objContactDetailRepairer.TelMobile = objContactuserTmp.Rows[0]["TELMOBILE"].ToString();
                            objContactDetailRepairer.TelOther = objContactuserTmp.Rows[0]["TELOTHER"].ToString();
                            objContactDetailRepairer.Title = objContactuserTmp.Rows[0]["TITLE"].ToString();
                            objContactDetailRepairer.EMailAddress = objContactuserTmp.Rows[0]["EMAILADDRESS"].ToString();
                            // Contact_Name comes from the DESCRIPTION column, not from the name
                            // columns.
                            assessment.Attributes["Contact_Name"].Value = objContactuserTmp.Rows[0]["DESCRIPTION"].ToString();
                            // The replacement POC carries only the contact type and the newly
                            // built contact detail.
                            POC objRepairer = new POC();
                            objRepairer.ContactType = ContactTypeEnum.Repairer;
                            objRepairer.AddAssociated("ContactDetail", objContactDetailRepairer);
                            // Any old repairer contact is deleted before the new one is added. Any
                            // exception in this block skips the rest of it through the outer
                            // catch.
                            if (objPoc != null)
                                objPoc.Delete();
                            assessment.POC.Add(objRepairer);
                            #endregion
                        }
                    }
                    else
                    {
                        // Without a repairer contact and its detail there is no legal certificate
                        // to search by, so nothing changes.
                        if (objPoc != null && objPoc.ContactDetail != null)
                        {
                            // Looks the repairer up by the contact's LegalCertificate instead of
                            // by id. Matching rows are mapped exactly as in the remote case.
                            objAssessUtils.GetAdminInfoByLegalCertificate(objPoc.ContactDetail.LegalCertificate, out objContactuserTmp);
                            if (objContactuserTmp != null && objContactuserTmp.Rows.Count > 0)
                            {
                                #region Preenche os Dados do Repairer caso ele não seja Remoto
                                ContactDetail objContactDetailRepairer = new ContactDetail();
                                objContactDetailRepairer.Name = objContactuserTmp.Rows[0]["FIRSTNAME"].ToString();
                                objContactDetailRepairer.Surname = objContactuserTmp.Rows[0]["SURNAME"].ToString();
                                objContactDetailRepairer.Line01 = objContactuserTmp.Rows[0]["ADDRESSLINE1"].ToString();
                                objContactDetailRepairer.Line02 = objContactuserTmp.Rows[0]["ADDRESSLINE2"].ToString();
                                objContactDetailRepairer.Line03 = objContactuserTmp.Rows[0]["ADDRESSLINE3"].ToString();
                                objContactDetailRepairer.Line04 = objContactuserTmp.Rows[0]["ADDRESSLINE4"].ToString();
                                objContactDetailRepairer.Line05 = objContactuserTmp.Rows[0]["ADDRESSLINE5"].ToString();
                                objContactDetailRepairer.PostCode = objContactuserTmp.Rows[0]["POSTCODE"].ToString();
                                objContactDetailRepairer.TelBusiness = objContactuserTmp.Rows[0]["TELBUSINESS"].ToString();
                                objContactDetailRepairer.TelFax = objContactuserTmp.Rows[0]["TELFAX"].ToString();
                                objContactDetailRepairer.TelFax = objContactuserTmp.Rows[0]["TELFAX"].ToString();
                                objContactDetailRepairer.TelHome = objContactuserTmp.Rows[0]["TELHOME"].ToString();
                                objContactDetailRepairer.TelMobile = objContactuserTmp.Rows[0]["TELMOBILE"].ToString();
                                objContactDetailRepairer.TelOther = objContactuserTmp.Rows[0]["TELOTHER"].ToString();
                                objContactDetailRepairer.Title = objContactuserTmp.Rows[0]["TITLE"].ToString();
                                objContactDetailRepairer.EMailAddress = objContactuserTmp.Rows[0]["EMAILADDRESS"].ToString();
                                assessment.Attributes["Contact_Name"].Value = objContactuserTmp.Rows[0]["DESCRIPTION"].ToString();
                                POC objRepairer = new POC();
                                objRepairer.ContactType = ContactTypeEnum.Repairer;
                                objRepairer.AddAssociated("ContactDetail", objContactDetailRepairer);
                                // objPoc is already known to be non-null here, from the check that
                                // guards this branch.
                                if (objPoc != null)
                                    objPoc.Delete();
                                assessment.POC.Add(objRepairer);
                                #endregion
                            }
                        }
                    }
                }
                catch
                {
                }
                #endregion
                #region Observações da Estimativa
                if (assessment != null && assessment.Text != null && assessment.Text.Count > 0)
                {
                    Text objTextInsurer = null;
                    // LastOrDefault picks the last matching text in list order, so when there are
                    // several insurer notes the last one wins. With none, the attribute keeps its
                    // value.
                    objTextInsurer = assessment.Text.LastOrDefault(objTextTmp => objTextTmp.TextType.Equals(TextTypeEnum.InsurerNote));
                    if (objTextInsurer != null)
                    {
                        assessment.Attributes["InsurerNotes"].Value = objTextInsurer._Text;
                    }

                    Text objTextRepairer = null;
                    // Repairer notes are taken from texts of type WorkProviderNoteToInsurer.
                    objTextRepairer = assessment.Text.LastOrDefault(objTextTmp => objTextTmp.TextType.Equals(TextTypeEnum.WorkProviderNoteToInsurer));
                    if (objTextRepairer != null)
                    {
                        assessment.Attributes["RepairerNotes"].Value = objTextRepairer._Text;
                    }

                    Text objTextInternal = null;
                    // Observations take the last internal note.
                    objTextInternal = assessment.Text.LastOrDefault(objTextTmp => objTextTmp.TextType.Equals(TextTypeEnum.InternalNote));
                    if (objTextInternal != null)
                    {
                        assessment.Attributes["Observations"].Value = objTextInternal._Text;
                    }
                }
                #endregion
                #region Dados para a partir da oficina
                if (assessment != null && assessment.POC != null && assessment.POC.Count > 0)
                {
                    // Runs after the repairer block above, which may have replaced the repairer
                    // contact in this list.
                    POC objPocRepairer = assessment.POC.FirstOrDefault(model => model.ContactType == ContactTypeEnum.Repairer);

                    #region Telefones da Oficina
                    if (objPocRepairer != null && objPocRepairer.ContactDetail != null)
                    {
                        if (!string.IsNullOrWhiteSpace(objPocRepairer.ContactDetail.TelBusiness))
                        {
                            // Phone text is split on the lower-case letter e, and the part before
                            // the first e is taken as the number. Example: 1133334444e12 gives
                            // 1133334444.
                            string[] arrPhones = objPocRepairer.ContactDetail.TelBusiness.Split('e');
                            if (arrPhones != null && arrPhones.Length > 0)
                            {
                                try
                                {
                                    // Ten digits are formatted as a landline and eleven as a
                                    // mobile number. For example, 1133334444 becomes (11)
                                    // 3333-4444 and 11933334444 becomes (11) 93333-4444. Other
                                    // lengths are copied as they are.
                                    if (arrPhones[0].Length == 10)
                                        assessment.Attributes["PhoneBusiness"].Value = Convert.ToUInt64(arrPhones[0]).ToString(@"\(00\) 0000\-0000");
                                    else if (arrPhones[0].Length == 11)
                                        assessment.Attributes["PhoneBusiness"].Value = Convert.ToUInt64(arrPhones[0]).ToString(@"\(00\) 00000\-0000");
                                    else
                                        assessment.Attributes["PhoneBusiness"].Value = arrPhones[0];
                                }
                                catch (Exception)
                                {
                                    // Text that cannot be converted, for example a number with
                                    // spaces or punctuation, is stored unformatted.
                                    assessment.Attributes["PhoneBusiness"].Value = arrPhones[0];
                                }
                            }
                        }
                        // The fax number follows the same rules as the business phone. Any
                        // extension after an e is dropped, since only the first piece is kept.
                        if (!string.IsNullOrWhiteSpace(objPocRepairer.ContactDetail.TelFax))
                        {
                            string[] arrPhones = objPocRepairer.ContactDetail.TelFax.Split('e');
                            if (arrPhones != null && arrPhones.Length > 0)
                            {
                                try
                                {
                                    if (arrPhones[0].Length == 10)
                                        assessment.Attributes["PhoneFax"].Value = Convert.ToUInt64(arrPhones[0]).ToString(@"\(00\) 0000\-0000");
                                    else if (arrPhones[0].Length == 11)
                                        assessment.Attributes["PhoneFax"].Value = Convert.ToUInt64(arrPhones[0]).ToString(@"\(00\) 00000\-0000");
                                    else
                                        assessment.Attributes["PhoneFax"].Value = arrPhones[0];
                                }
                                catch (Exception)
                                {
                                    assessment.Attributes["PhoneFax"].Value = arrPhones[0];
                                }
                            }
                        }
                    }
                    #endregion

                    #region Dados do Contato
                    // Requires a claim whose ThirdPartyClaim flag has a value. When the flag is
                    // null, neither branch runs, and RfcInformation and both phone-information
                    // fields stay unset.
                    if (assessment.Claim != null && !assessment.Claim.IsNull.ThirdPartyClaim)
                    {
                        if (assessment.Claim.ThirdPartyClaim)
                        {
                            // For a third-party claim, the document and phone come from the
                            // vehicle-location contact.
                            POC objInspectionSite = assessment.POC.FirstOrDefault(model => model.ContactType == ContactTypeEnum.VehicleLocation);
                            if (objInspectionSite != null && objInspectionSite.ContactDetail != null)
                            {
                                #region CNPJ ou CPF
                                try
                                {
                                    // Uses the same CPF/CNPJ formatting as the workshop title: 14
                                    // characters as a CNPJ, 11 as a CPF, otherwise the raw text.
                                    if (!string.IsNullOrWhiteSpace(objInspectionSite.ContactDetail.LegalCertificate) && objInspectionSite.ContactDetail.LegalCertificate.Length == 14)
                                        assessment.Attributes["RfcInformation"].Value = Convert.ToUInt64(objInspectionSite.ContactDetail.LegalCertificate).ToString(@"00\.000\.000\/0000\-00");
                                    else if (!string.IsNullOrWhiteSpace(objInspectionSite.ContactDetail.LegalCertificate) && objInspectionSite.ContactDetail.LegalCertificate.Length == 11)
                                        assessment.Attributes["RfcInformation"].Value = Convert.ToUInt64(objInspectionSite.ContactDetail.LegalCertificate).ToString(@"000\.000\.000\-00");
                                    else if (!string.IsNullOrWhiteSpace(objInspectionSite.ContactDetail.LegalCertificate))
                                        assessment.Attributes["RfcInformation"].Value = objInspectionSite.ContactDetail.LegalCertificate;
                                }
                                catch (Exception)
                                {
                                    assessment.Attributes["RfcInformation"].Value = objInspectionSite.ContactDetail.LegalCertificate;
                                }
                                #endregion
                                #region Telefone e Ramal
                                if (!string.IsNullOrWhiteSpace(objInspectionSite.ContactDetail.TelBusiness))
                                {
                                    // Here the text after the first e is kept as an extension.
                                    // Example: 1133334444e25 gives the phone (11) 3333-4444 and
                                    // the extension 25.
                                    string[] arrPhoneExt = objInspectionSite.ContactDetail.TelBusiness.Split('e');
                                    if (arrPhoneExt != null && arrPhoneExt.Length > 0)
                                    {
                                        try
                                        {
                                            if (arrPhoneExt[0].Length == 10)
                                                assessment.Attributes["PhoneInformation"].Value = Convert.ToUInt64(arrPhoneExt[0]).ToString(@"\(00\) 0000\-0000");
                                            else if (arrPhoneExt[0].Length == 11)
                                                assessment.Attributes["PhoneInformation"].Value = Convert.ToUInt64(arrPhoneExt[0]).ToString(@"\(00\) 00000\-0000");
                                            else
                                                assessment.Attributes["PhoneInformation"].Value = arrPhoneExt[0];
                                        }
                                        catch (Exception)
                                        {
                                            assessment.Attributes["PhoneInformation"].Value = arrPhoneExt[0];
                                        }
                                    }
                                    // Only the piece between the first and second e is stored; any
                                    // further pieces are ignored.
                                    if (arrPhoneExt.Length > 1)
                                    {
                                        assessment.Attributes["PhoneInformationExt"].Value = arrPhoneExt[1];
                                    }
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            // Otherwise the owner's contact supplies the document and phone.
                            POC objOwner = assessment.POC.FirstOrDefault(model => model.ContactType == ContactTypeEnum.Owner);
                            if (objOwner != null && objOwner.ContactDetail != null)
                            {
                                #region CNPJ ou CPF
                                try
                                {
                                    // These two checks test the IsNull flag rather than blank
                                    // text. A whitespace certificate of 11 or 14 characters
                                    // therefore reaches the conversion, fails, and is stored raw
                                    // by the handler.
                                    if (!objOwner.ContactDetail.IsNull.LegalCertificate && objOwner.ContactDetail.LegalCertificate.Length == 14)
                                        assessment.Attributes["RfcInformation"].Value = Convert.ToUInt64(objOwner.ContactDetail.LegalCertificate).ToString(@"00\.000\.000\/0000\-00");
                                    else if (!objOwner.ContactDetail.IsNull.LegalCertificate && objOwner.ContactDetail.LegalCertificate.Length == 11)
                                        assessment.Attributes["RfcInformation"].Value = Convert.ToUInt64(objOwner.ContactDetail.LegalCertificate).ToString(@"000\.000\.000\-00");
                                    else if (!string.IsNullOrWhiteSpace(objOwner.ContactDetail.LegalCertificate))
                                        assessment.Attributes["RfcInformation"].Value = objOwner.ContactDetail.LegalCertificate;
                                }
                                catch (Exception)
                                {
                                    assessment.Attributes["RfcInformation"].Value = objOwner.ContactDetail.LegalCertificate;
                                }
                                #endregion
                                #region Telefone e Ramal
                                if (!string.IsNullOrWhiteSpace(objOwner.ContactDetail.TelBusiness))
                                {
                                    // The owner's phone is split and formatted exactly as the
                                    // vehicle-location phone above, including the extension piece.
                                    string[] arrPhoneExt = objOwner.ContactDetail.TelBusiness.Split('e');
                                    if (arrPhoneExt != null && arrPhoneExt.Length > 0)
                                    {
                                        try
                                        {
                                            if (arrPhoneExt[0].Length == 10)
                                                assessment.Attributes["PhoneInformation"].Value = Convert.ToUInt64(arrPhoneExt[0]).ToString(@"\(00\) 0000\-0000");
                                            else if (arrPhoneExt[0].Length == 11)
                                                assessment.Attributes["PhoneInformation"].Value = Convert.ToUInt64(arrPhoneExt[0]).ToString(@"\(00\) 00000\-0000");
                                            else
                                                assessment.Attributes["PhoneInformation"].Value = arrPhoneExt[0];
                                        }
                                        catch (Exception)
                                        {
                                            assessment.Attributes["PhoneInformation"].Value = arrPhoneExt[0];
                                        }
                                    }
                                    if (arrPhoneExt.Length > 1)
                                    {
                                        assessment.Attributes["PhoneInformationExt"].Value = arrPhoneExt[1];
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    #endregion
                }
                #endregion
                #endregion
            }
            #endregion
        }
        #endregion
    }
}
