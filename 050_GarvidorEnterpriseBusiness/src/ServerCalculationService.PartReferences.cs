/*
 * Maintains the valid parts of an assessment's damage estimate around a server-side recalculation,
 * mostly in the first calculation. It works in four ways: it sets amount indicators from repair
 * mutation codes, picks a damage type from a per-company JSON rule list, and carries references,
 * amount indicators and inpart fields from a list of original parts onto the recalculated parts.
 * It also turns an amount indicator into one of four dated reference strings. FillReference builds
 * that reference array once and passes it to its two helpers, which both call
 * DetermineReferenceToSet. The instance flags pns100, pns and pnsFinal are shared: several methods
 * overwrite them for each part or repair, so their values only hold within the current loop
 * iteration.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Newtonsoft.Json;

namespace Garvidor.Enterprise.Business
{
    public partial class ServerCalculationService : CalculationService
    {
        /// <summary>
        /// Validar MutationIndicators OT y AL
        /// </summary>
        /// <param name="asmt"></param>
        private void ValidateOT_AL(Assessment asmt)
        {
            // Works only on the first calculation, so the guard requires at least one calculation
            // as well as a repair list.
            if (asmt.DamageEstimate != null && asmt.DamageEstimate.Repair != null && asmt.DamageEstimate.Calculation != null && asmt.DamageEstimate.Calculation.Count > 0)
            {
                foreach (Repair rep in asmt.DamageEstimate.Repair)
                {
                    // Only these four mutation codes are handled; repairs with any other code
                    // leave every part untouched.
                    if (rep.MutationCode3 == "OT" || rep.MutationCode3 == "AL" || rep.MutationCode3 == "RE" || rep.MutationCode3 == "MO")
                    {
                        int valAdicional = 1000;
                        ValidPart p = null;
                        string valueToRender = "";
                        // A repair whose guide number is 1000 is matched to a part by its trimmed
                        // WorkText against the trimmed part number. Any other repair is matched by
                        // guide number. In both cases the first matching ValidPart wins.
                        if (rep.GuideNumber == valAdicional)
                            p = (ValidPart)asmt.DamageEstimate.Calculation[0].Part.FirstOrDefault(x => (x is ValidPart) && ((ValidPart)x).PartNumber.Trim() == rep.WorkText.Trim());
                        else
                            p = (ValidPart)asmt.DamageEstimate.Calculation[0].Part.FirstOrDefault(x => (x is ValidPart) && x.GuideNumber == rep.GuideNumber);
                        // The mapping is OT to T, AL to L, RE to R and MO to M. Through
                        // DetermineReferenceToSet, T, L and M later select the convenio reference,
                        // while R falls to the general one.
                        if (rep.MutationCode3 == "OT")
                            valueToRender = "T";
                        else if (rep.MutationCode3 == "AL")
                            valueToRender = "L";
                        else if (rep.MutationCode3 == "RE")
                            valueToRender = "R";
                        else if (rep.MutationCode3 == "MO")
                            valueToRender = "M";

                        // When no part matches, the repair is skipped silently and no indicator is
                        // written.
                        if (p != null)
                            p.AmountIndicator = valueToRender;
                    }
                }
            }
        }

        #region Evaluar DamageType

        /// <summary>
        /// Sets DamageEstimate.DamageType from the company's AutomaticDamageTypeConfig feature. It
        /// counts the rounded labour hours and the valid parts of the first calculation, finds the
        /// first configured entry whose bounds contain both counts, and loads the DamageType row
        /// whose CODE equals that entry's T.
        /// </summary>
        private void EvaluateDamageType(Assessment asmt, Garvidor.Enterprise.Database.AEPersistence persist)
        {
            // The owner is needed for the feature lookup, and the first calculation supplies both
            // counts.
            if (asmt.Owner != null && asmt.DamageEstimate != null && asmt.DamageEstimate.Calculation != null && asmt.DamageEstimate.Calculation.Count > 0)
            {
                int replacedParts = 0;
                double workHours = 0;

                bool featureAutomaticValeAuthorization = false;
                var _featureByCompany = new Garvidor.Enterprise.Features.FeaturesByCompanyResolver().GetFeatureByCompany(asmt.Owner.OBID, "AutomaticDamageTypeConfig", true);
                // The feature counts as enabled only when CustomData holds more than whitespace.
                // If it is missing or blank, the existing DamageType is left as it was.
                if (_featureByCompany != null && !string.IsNullOrEmpty(_featureByCompany.CustomData))
                    featureAutomaticValeAuthorization = !string.IsNullOrEmpty(_featureByCompany.CustomData.Trim());

                if (featureAutomaticValeAuthorization)
                {
                    // Each labour item's WHCount is rounded to one decimal before summing. For
                    // example, items of 1.24 and 2.06 hours round to 1.2 and 2.1, giving about
                    // 3.3.
                    workHours = asmt.DamageEstimate.Calculation[0].CalculationItem.Where(it => it != null && it is Labour).Sum(it => Math.Round(((Labour)it as Labour).WHCount, 1));
                    replacedParts = asmt.DamageEstimate.Calculation[0].Part.Count(p => p != null && p is ValidPart);

                    List<DamageTypeConfig> config = JsonConvert.DeserializeObject<List<DamageTypeConfig>>(_featureByCompany.CustomData);
                    // Both ranges are inclusive, and entries are tried in JSON order, so the first
                    // entry whose H bounds contain workHours and whose P bounds contain
                    // replacedParts supplies the code.
                    string damageType = config.Where(it => workHours >= it.H[0] && workHours <= it.H[1] && replacedParts >= it.P[0] && replacedParts <= it.P[1]).ToList().Select(x => x.T).FirstOrDefault();

                    // The code is passed as a bind parameter, so the value is not spliced into the
                    // SQL text.
                    EntityList dmgType = ((Garvidor.Common.Persistence.OraclePersistence)persist).LoadEntity("CODE = :code", null, typeof(DamageType), new string[] { "code" }, new object[] { damageType });
                    // When the query returns no rows, the damage type is cleared instead of kept,
                    // so a recalculation can remove a type set earlier.
                    if (dmgType != null && dmgType.Count > 0)
                        asmt.DamageEstimate.DamageType = dmgType[0] as DamageType;
                    else
                        asmt.DamageEstimate.DamageType = null;
                }
            }
        }

        #endregion

        /// <summary>
        /// Validando si Articulos originales tienen Nulos en el Partnumber, para colocar en vacio el valor.
        /// </summary>
        /// <returns>Lista de ValidParts</returns>
        /// <param name="originalParts"></param>
        private List<ValidPart> GetOriginalParts(List<Part> originalParts)
        {
            // Only parts that had a null part number are returned. Those parts are changed in
            // place: their PartNumber becomes empty, which also affects the caller's list.
            List<ValidPart> lVProdPart = new List<ValidPart>();
            // The filter compares runtime type names, so only objects whose type is named exactly
            // ValidPart pass. Subclasses of ValidPart are not included.
            IQueryable<Part> lvOriginalParts = originalParts.AsQueryable().Where(p => p.GetType().Name == typeof(ValidPart).Name);
            if (lvOriginalParts != null)
                foreach (ValidPart part in lvOriginalParts)
                {
                    if (part.IsNull.PartNumber)
                    {
                        part.PartNumber = string.Empty;
                        lVProdPart.Add(part);
                    }
                }
            return lVProdPart;
        }

        /// <summary>
        /// Asignar referencias a las partes segun su PN o GuideNumber
        /// </summary>
        /// <param name="document"></param>
        /// <param name="calculationExist"></param>
        private void FillReference(AssessmentDocument document, bool calculationExist, bool usePriceList, List<ValidPart> originalParts, List<AlternativePriceList> newPriceList)
        {
            // Reference strings are derived from the UTC date at call time, so every part handled
            // in one call shares the same date digits.
            Assessment assessment = (Assessment)document.Root;

            // The array is indexed by ReferenceEnum. Each slot is a four-character prefix (all
            // zeros for the general reference), then the date as yyMMdd, then 0000, for 14
            // characters in all.
            string[] references = new string[Enum.GetNames(typeof(ReferenceEnum)).Length];
            DateTime dateTimeNow = DateTime.UtcNow;

            references[(int)ReferenceEnum.GeneralReference] = string.Format("0000{0}0000", dateTimeNow.ToString("yyMMdd"));
            references[(int)ReferenceEnum.DiscountReference] = string.Format("DSCT{0}0000", dateTimeNow.ToString("yyMMdd"));
            references[(int)ReferenceEnum.InpartReference] = string.Format("INPA{0}0000", dateTimeNow.ToString("yyMMdd"));
            references[(int)ReferenceEnum.ConvenioReference] = string.Format("CONV{0}0000", dateTimeNow.ToString("yyMMdd"));


            // With no existing calculation and no price list there is nothing to carry over, so
            // every valid part gets a fresh reference from its amount indicator. Otherwise
            // references are taken from the original parts or the price list where possible.
            if (!calculationExist && !usePriceList)
            {
                FillAllReference(assessment, references);
            }
            else
            {
                FillReferenceToValidPart(assessment, originalParts, newPriceList, references);
            }
        }

        /// <summary>
        /// Overwrites the reference of every valid part in the first calculation, ignoring any
        /// value the part already had.
        /// </summary>
        private void FillAllReference(Assessment assessment, string[] references)
        {
            EntityList<Part> parts = assessment.DamageEstimate.Calculation[0].Part;

            foreach (Part p in parts)
            {
                if (p is ValidPart)
                {
                    ValidPart part = p as ValidPart;
                    // For example, an indicator of Z gives the DSCT reference, an indicator of i
                    // gives INPA, and an empty indicator gives the all-zero general reference.
                    part.Reference = DetermineReferenceToSet(part.AmountIndicator, references);
                }
            }
        }

        /// <summary>
        /// Chooses each valid part's reference in a fixed priority. It first tries a matching
        /// original part, then a matching price-list entry, and finally derives the reference from
        /// the amount indicator. Non-standard positions are matched by part number, other parts by
        /// description text.
        /// </summary>
        private void FillReferenceToValidPart(Assessment assessment, List<ValidPart> originalParts, List<AlternativePriceList> newPriceList, string[] references)
        {
            EntityList<Part> parts = assessment.DamageEstimate.Calculation[0].Part;
            // Null lists are replaced with empty ones so that the Exists and Find calls below can
            // run without null checks.
            if (newPriceList == null)
                newPriceList = new List<AlternativePriceList>();
            if (originalParts == null)
                originalParts = new List<ValidPart>();
            foreach (Part p in parts)
            {
                if (p is ValidPart)
                {
                    ValidPart vPart = (ValidPart)p;
                    pns100 = false;
                    pns = false;
                    pnsFinal = false;
                    // A part counts as a non-standard position when its guide number lies in the
                    // inclusive range from NonStandarPositionInitialNumber to
                    // NonStandarPositionFinalNumber.
                    pns100 = (vPart.GuideNumber >= NonStandarPositionInitialNumber && vPart.GuideNumber <= NonStandarPositionFinalNumber);
                    pns = (vPart.GuideNumber == NonStandarPositionInitialNumber);
                    pnsFinal = pns || pns100;
                    if (pnsFinal)
                    {
                        // Non-standard positions share guide numbers, so the original part is
                        // identified by both the trimmed part number and the guide number.
                        if (originalParts.Exists(x => x.PartNumber.Trim() == vPart.PartNumber.Trim() && x.GuideNumber == vPart.GuideNumber))
                        {
                            // An original part without a reference makes the recalculated part's
                            // reference empty rather than a derived one.
                            if (originalParts.Find(x => x.PartNumber.Trim() == vPart.PartNumber.Trim() && x.GuideNumber == vPart.GuideNumber).IsNull.Reference)
                                vPart.Reference = "";
                            else
                            {
                                ValidPart originalpart = originalParts.Find(x => x.PartNumber.Trim() == vPart.PartNumber.Trim() && x.GuideNumber == vPart.GuideNumber);
                                string originalampintic = originalpart.IsNull.AmountIndicator ? string.Empty : originalpart.AmountIndicator.Trim();
                                string vpartampintic = vPart.IsNull.AmountIndicator ? string.Empty : vPart.AmountIndicator.Trim();
                                // Indicators are compared after trimming, with null treated as
                                // empty. When they are equal, the stored reference is kept
                                // unchanged.
                                if (originalampintic == vpartampintic)
                                    vPart.Reference = originalpart.Reference;
                                else
                                {
                                    // An emptied indicator on a part whose amount did not change
                                    // inherits the original indicator, unless the original is "*".
                                    // For example, an original Z with an empty current indicator
                                    // and the same amount becomes Z again, and the part gets the
                                    // DSCT reference.
                                    if (string.IsNullOrEmpty(vpartampintic) && vPart.Amount == originalpart.Amount && originalpart.AmountIndicator != "*")
                                    {
                                        vpartampintic = originalampintic;
                                    }
                                    vPart.AmountIndicator = vpartampintic;
                                    vPart.Reference = DetermineReferenceToSet(vpartampintic, references);
                                }
                            }
                        }
                        else if (newPriceList.Exists(x => x.PartNumber.Trim() == vPart.PartNumber.Trim()))
                        {
                            if (newPriceList.Find(x => x.PartNumber.Trim() == vPart.PartNumber.Trim()).IsNull.Reference)
                                vPart.Reference = DetermineReferenceToSet(vPart.AmountIndicator, references);
                            else
                                vPart.Reference = newPriceList.Find(x => x.PartNumber.Trim() == vPart.PartNumber.Trim()).Reference;

                        }
                        else
                            vPart.Reference = DetermineReferenceToSet(vPart.AmountIndicator, references);
                    }
                    else
                    {
                        // Standard positions are identified by trimmed description text. Exists
                        // also requires the same guide number, but the Find calls below match on
                        // description alone.
                        if (originalParts.Exists(x => x.DescriptionText.Trim() == vPart.DescriptionText.Trim() && x.GuideNumber == vPart.GuideNumber))
                        {
                            if (originalParts.Find(x => x.DescriptionText.Trim() == vPart.DescriptionText.Trim()).IsNull.Reference)
                                vPart.Reference = "";
                            else
                            {
                                ValidPart originalpart = originalParts.Find(x => x.DescriptionText.Trim() == vPart.DescriptionText.Trim());
                                string originalampintic = originalpart.IsNull.AmountIndicator ? string.Empty : originalpart.AmountIndicator.Trim();
                                string vpartampintic = vPart.IsNull.AmountIndicator ? string.Empty : vPart.AmountIndicator.Trim();
                                if (originalampintic == vpartampintic)
                                    vPart.Reference = originalpart.Reference;
                                else
                                    vPart.Reference = DetermineReferenceToSet(vpartampintic, references);
                            }
                        }
                        else
                        {
                            // Here a price-list entry's Reference is compared with the part's
                            // description text. Any exception raised during this lookup falls back
                            // to the indicator-derived reference, so the part always ends with
                            // some reference.
                            try
                            {
                                if (newPriceList.Exists(x => x.Reference.Trim() == vPart.DescriptionText.Trim()))
                                {
                                    if (newPriceList.Find(x => x.Reference.Trim() == vPart.DescriptionText.Trim()).IsNull.Reference)
                                        vPart.Reference = DetermineReferenceToSet(vPart.AmountIndicator, references);
                                    else
                                        vPart.Reference = newPriceList.Find(x => x.Reference.Trim() == vPart.DescriptionText.Trim()).Reference;
                                }
                                else
                                    vPart.Reference = DetermineReferenceToSet(vPart.AmountIndicator, references);
                            }
                            catch (Exception)
                            {
                                vPart.Reference = DetermineReferenceToSet(vPart.AmountIndicator, references);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Restores each valid part's amount indicator from the first original part with the same
        /// trimmed part number. A part whose indicator is "*" keeps it, and a null original
        /// indicator is copied as null.
        /// </summary>
        private void SustituteAmountIdicator(AssessmentDocument document, List<ValidPart> originalParts)
        {
            EntityList<Part> parts = (document.Root as Assessment).DamageEstimate.Calculation[0].Part;
            foreach (Part x in parts)
            {
                if (x is ValidPart)
                {
                    ValidPart vPart = x as ValidPart;
                    // A null indicator on the current part is treated as empty, so it is still
                    // eligible to be restored.
                    if (originalParts.Exists(p => p.PartNumber.Trim() == vPart.PartNumber.Trim()) && (vPart.AmountIndicator ?? string.Empty).Trim() != "*")
                    {
                        if (originalParts.Find(p => p.PartNumber.Trim() == vPart.PartNumber.Trim()).IsNull.AmountIndicator)
                            vPart.AmountIndicator = null;
                        else
                            vPart.AmountIndicator = originalParts.Find(p => p.PartNumber.Trim() == vPart.PartNumber.Trim()).AmountIndicator;
                    }
                }
            }
        }

        /// <summary>
        /// Ajustar los valores de los brc para ser mostrados en workflow
        /// </summary>
        private void AdjustBRCValues(AssessmentDocument document, bool calculationExist)
        {
            // A null document or root leaves the calculation untouched.
            Assessment assessment = null;
            if (document != null)
                assessment = (Assessment)document.Root;

            if (assessment != null)
            {
                // GetOrCreateCalculation is used instead of indexing Calculation directly, so this
                // step works even on a document without a calculation.
                Calculation calculation = Garvidor.Enterprise.Mappers.BaseOutput90Record.GetOrCreateCalculation(document);
                foreach (CalculationItem calcItem in calculation.CalculationItem)
                {
                    if (calcItem is Labour)
                    {
                        int itemAsInt = 0;
                        Labour labourItem = calcItem as Labour;

                        // Only labour items whose CodeText parses as an integer are checked. For
                        // example, "0412" parses to 412 and is marked C if some BrcItems entry has
                        // guideNumber 412. Non-numeric codes are skipped.
                        if (labourItem.CodeText != null && Int32.TryParse(labourItem.CodeText, out itemAsInt))
                        {
                            if (BrcItems.Any(item => item.guideNumber == itemAsInt))
                            {
                                labourItem.WUIndicator = "C";
                            }
                        }
                    }
                }
            }
        }

        #region UpdateValidPartAdditionalInfo

        /// <summary>
        /// Copies inpart and pricing fields from each original part onto the recalculated valid
        /// part it matches. Every original is compared against the parts of every calculation in
        /// the estimate, and only fields that are non-null on the original are copied.
        /// </summary>
        private void UpdateValidPartAdditionalInfo
            (AssessmentDocument document, List<ValidPart> originalParts)
        {
            foreach (ValidPart originalPart in originalParts)
            {
                foreach (Calculation calculation in ((Assessment)document.Root).DamageEstimate.Calculation)
                {
                    foreach (Part calcPart in calculation.Part)
                    {
                        ValidPart vPart = calcPart as ValidPart;
                        if (vPart != null)
                        {
                            // Null fields are normalised to empty strings or zero so that parts
                            // with missing values can still compare equal. Part numbers are
                            // trimmed, but descriptions are compared as stored.
                            string originalPartDescription = originalPart.IsNull.DescriptionText ? string.Empty : originalPart.DescriptionText;
                            string calcPartDescription = vPart.IsNull.DescriptionText ? string.Empty : vPart.DescriptionText;
                            string originalPartNumber = originalPart.IsNull.PartNumber ? string.Empty : originalPart.PartNumber.Trim();
                            string calcPartNumber = vPart.IsNull.PartNumber ? string.Empty : vPart.PartNumber.Trim();
                            int originalGuideNumber = originalPart.IsNull.GuideNumber ? 0 : originalPart.GuideNumber;
                            int calcGuideNumber = vPart.IsNull.GuideNumber ? 0 : vPart.GuideNumber;
                            string inPartGuidNumber = originalPart.IsNull.InpartGuidNumber ? string.Empty : originalPart.InpartGuidNumber.Trim();
                            // The key is built as ManufDatCode, then the guide number, then the
                            // joined group, family and variant SGN (left out when all are empty),
                            // then WAN, all trimmed. For example, ABC, 1234 and W1 with no SGN
                            // give ABC1234W1.
                            string SGN = vPart.IsNull.GroupSGN ? string.Empty : vPart.GroupSGN;
                            SGN += vPart.IsNull.FamilySGN ? string.Empty : vPart.FamilySGN;
                            SGN += vPart.IsNull.VariantSGN ? string.Empty : vPart.VariantSGN;
                            string inPartGuidNumberCombination = string.Empty;
                            if (string.IsNullOrEmpty(SGN))
                                inPartGuidNumberCombination =
                                    ((Assessment)document.Root).DamageEstimate.Model.ManufDatCode.Trim() +
                                    vPart.GuideNumber.ToString().Trim() +
                                    ((Assessment)document.Root).WAN.Trim();
                            else
                                inPartGuidNumberCombination =
                                    ((Assessment)document.Root).DamageEstimate.Model.ManufDatCode.Trim() +
                                    vPart.GuideNumber.ToString().Trim() +
                                    SGN.Trim() +
                                    ((Assessment)document.Root).WAN.Trim();

                            bool flagSwitch = false;
                            pns100 = (vPart.GuideNumber >= NonStandarPositionInitialNumber && vPart.GuideNumber <= NonStandarPositionFinalNumber);
                            pns = (vPart.GuideNumber == NonStandarPositionInitialNumber);
                            pnsFinal = pns || pns100;
                            // Non-standard positions, and originals without an inpart guid number,
                            // must match on description, part number and guide number together.
                            // Other parts also match when the original's inpart guid number equals
                            // the built key.
                            if (pnsFinal || string.IsNullOrEmpty(inPartGuidNumber))
                            {
                                if ((originalPartDescription == calcPartDescription) &&
                                    (originalPartNumber == calcPartNumber) &&
                                    (originalGuideNumber == calcGuideNumber))
                                    flagSwitch = true;
                            }
                            else
                            {
                                if ((!string.IsNullOrEmpty(inPartGuidNumber) &&
                                    !string.IsNullOrEmpty(inPartGuidNumberCombination) &&
                                    (inPartGuidNumber == inPartGuidNumberCombination)) ||
                                    ((originalPartDescription == calcPartDescription) &&
                                    (originalPartNumber == calcPartNumber) &&
                                    (originalGuideNumber == calcGuideNumber)))
                                    flagSwitch = true;
                            }

                            if (flagSwitch)
                            {
                                // When the original has no AmountBINP, its Amount is used instead,
                                // so AmountBINP is always filled on a matched part.
                                if (!originalPart.IsNull.AmountBINP)
                                    vPart.AmountBINP = originalPart.AmountBINP;
                                else
                                {
                                    vPart.AmountBINP = originalPart.Amount;
                                }
                                if (!originalPart.IsNull.AmountInpart)
                                    vPart.AmountInpart = originalPart.AmountInpart;

                                if (!originalPart.IsNull.InpartDiscount)
                                    vPart.InpartDiscount = originalPart.InpartDiscount;

                                if (!originalPart.IsNull.InpartGuidNumber)
                                    vPart.InpartGuidNumber = originalPart.InpartGuidNumber;

                                if (!originalPart.IsNull.InpartStatus)
                                    vPart.InpartStatus = originalPart.InpartStatus;

                                if (!originalPart.IsNull.InpartStatusDsc)
                                    vPart.InpartStatusDsc = originalPart.InpartStatusDsc;

                                if (!originalPart.IsNull.IsCalmeZa)
                                    vPart.IsCalmeZa = originalPart.IsCalmeZa;

                                if (!originalPart.IsNull.IsInpart)
                                    vPart.IsInpart = originalPart.IsInpart;

                                // PartSupplier and CalmeZa are tested for a null reference rather
                                // than through IsNull.
                                if (originalPart.PartSupplier != null)
                                    vPart.PartSupplier = originalPart.PartSupplier;

                                if (!originalPart.IsNull.PartType)
                                    vPart.PartType = originalPart.PartType;

                                if (!originalPart.IsNull.PartVoucherPaid)
                                    vPart.PartVoucherPaid = originalPart.PartVoucherPaid;

                                if (!originalPart.IsNull.PublicPrice)
                                    vPart.PublicPrice = originalPart.PublicPrice;

                                if (!originalPart.IsNull.ReturnedPart)
                                    vPart.ReturnedPart = originalPart.ReturnedPart;

                                if (!originalPart.IsNull.SendDateToInpart)
                                    vPart.SendDateToInpart = originalPart.SendDateToInpart;

                                if (!originalPart.IsNull.TotCode)
                                    vPart.TotCode = originalPart.TotCode;

                                if (!originalPart.IsNull.UsedParts)
                                    vPart.UsedParts = originalPart.UsedParts;

                                if (!originalPart.IsNull.vipVehicle)
                                    vPart.vipVehicle = originalPart.vipVehicle;

                                if (originalPart.CalmeZa != null)
                                    vPart.CalmeZa = originalPart.CalmeZa;

                                if (!originalPart.IsNull.NewPartType)
                                    vPart.NewPartType = originalPart.NewPartType;

                                if (!originalPart.IsNull.ExchangeRateVp)
                                    vPart.ExchangeRateVp = originalPart.ExchangeRateVp;

                                if (!originalPart.IsNull.CompanyType)
                                    vPart.CompanyType = originalPart.CompanyType;


                                if (!originalPart.IsNull.AmtIndicatorBINP)
                                    vPart.AmtIndicatorBINP = originalPart.AmtIndicatorBINP;

                                // The break leaves only the loop over this calculation's parts.
                                // The same original part can still be copied onto a matching part
                                // in a later calculation.
                                break;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Chequear aquellos valores que pudiesen venir de Inpart que no se pueden determinar su valor correcto
        /// Precio, Descripción, PartNumber, GuideNumber.
        /// </summary>
        /// <param name="originalParts"></param>
        /// <param name="originalInpartParts"></param>
        private DataTable FillMissingInformation(List<ValidPart> originalParts, DataTable originalInpartParts)
        {
            // The table is changed in place and returned. Each row takes its price, description,
            // part number and guide number from the first original part with the same inpart guid
            // number.
            foreach (DataRow item in originalInpartParts.Rows)
            {
                foreach (ValidPart vPart in originalParts)
                {
                    // The cell is compared through ToString, so a DBNull cell compares as an empty
                    // string. The named columns must exist in the table, because the DataRow
                    // indexer throws otherwise.
                    if (vPart.InpartGuidNumber == item["INPARTGUIDNUMBER"].ToString())
                    {
                        item["ACTUALPRICE"] = vPart.Amount;
                        item["DESCRIPTIONTEXT"] = vPart.DescriptionText;
                        item["PARTNUMBER"] = vPart.PartNumber;
                        item["GUIDENUMBER"] = vPart.GuideNumber;
                        break;
                    }
                }
            }
            return originalInpartParts;
        }

        /// <summary>
        /// Null and empty indicators are treated alike, and the indicator is trimmed before the
        /// switch, so " Z " still selects the discount reference.
        /// </summary>
        private string DetermineReferenceToSet(string amountIndicator, string[] references)
        {
            if (string.IsNullOrEmpty(amountIndicator))
                amountIndicator = string.Empty;
            switch (amountIndicator.Trim())
            {
                //Todas las MO
                case "A":
                // Only these uppercase letters select the convenio reference. Any other value,
                // such as R, K, "*" or empty, falls to the general reference.
                case "B":
                case "C":
                case "D":
                case "E":
                case "F":
                case "G":
                case "H":
                case "J":
                case "L":
                case "M":
                case "N":
                case "O":
                case "P":
                case "Q":
                case "S":
                case "T":
                case "U":
                case "W":
                case "Y":
                    return references[(int)ReferenceEnum.ConvenioReference];
                case "Z":
                    return references[(int)ReferenceEnum.DiscountReference];
                case "i":
                    return references[(int)ReferenceEnum.InpartReference];
                default:
                    return references[(int)ReferenceEnum.GeneralReference];
            }
        }

        #region NonStandardPositionReferences
        /// <summary>
        /// Validar que el amount Indicator *  se devuelva al mismo valor que se habia logrado calcualr con el FilterCalculation
        /// del producto principal, esto por cuando MO empieza a calcular para nuevos componentes con cero en caso de existir
        /// </summary>
        /// <param name="assessment"></param>
        /// <param name="inpartPrices"></param>
        private void ValidateInpartCalculationPNS(Assessment assessment, List<ValidPart> inpartPrices)
        {
            // For non-standard-position repairs with repair method 1, 24 or 2, this copies the
            // amount of the first inpart price entry whose part number equals the repair's trimmed
            // WorkText into the repair's PriceAmt.
            foreach (Repair rep in assessment.DamageEstimate.Repair)
            {
                pns100 = false;
                pns = false;
                pnsFinal = false;
                pns100 = (rep.GuideNumber >= NonStandarPositionInitialNumber && rep.GuideNumber <= NonStandarPositionFinalNumber);
                pns = (rep.GuideNumber == NonStandarPositionInitialNumber);
                pnsFinal = pns || pns100;
                if (pnsFinal && (rep.RepairMethod == (RepairMethodEnum)1 || rep.RepairMethod == (RepairMethodEnum)24 || rep.RepairMethod == (RepairMethodEnum)2))
                    foreach (ValidPart vpart in inpartPrices)
                    {
                        string repairDataDescription = rep.IsNull.Description ? string.Empty : rep.Description.Trim();
                        // When the entry has no part number, its inpart guid number stands in. The
                        // text before the last underscore is used, so AB123_7 gives AB123; without
                        // an underscore the whole trimmed value is used.
                        int indicalOflbar = vpart.InpartGuidNumber.LastIndexOf("_");
                        string partnumberinpart = string.Empty;
                        if (!vpart.IsNull.PartNumber)
                            partnumberinpart = vpart.PartNumber.Trim();
                        else if (indicalOflbar >= 0)
                        {
                            partnumberinpart = vpart.InpartGuidNumber.Substring(0, indicalOflbar);
                        }
                        else if (indicalOflbar < 0 && !string.IsNullOrEmpty(vpart.InpartGuidNumber.ToString()))
                            partnumberinpart = vpart.InpartGuidNumber.ToString().Trim();
                        string partNumberrep = rep.IsNull.WorkText ? string.Empty : rep.WorkText.Trim();
                        // Empty values never match, so a repair without WorkText keeps its price.
                        if (!string.IsNullOrEmpty(partNumberrep) && !string.IsNullOrEmpty(partnumberinpart) && partNumberrep == partnumberinpart)
                        {
                            rep.PriceAmt = vpart.Amount;
                            break;
                        }
                    }
            }
        }

        /// <summary>
        /// Busco Indicador * y si no tiene monto "M" pero solo si es un pns y un hecho local.
        /// </summary>
        /// <param name="assessment"></param>
        private void ValidateMutationIndicator(Assessment assessment)
        {
            // For non-standard-position repairs with repair method 1, 2 or 24, this marks the
            // first valid part with the same guide number as "*" when that part has no indicator
            // and the repair has a price. If ValidateInpartCalculationPNS runs first, the prices
            // it writes make repairs qualify here.
            foreach (Repair rep in assessment.DamageEstimate.Repair)
            {
                pns100 = false;
                pns = false;
                pnsFinal = false;
                pns100 = (rep.GuideNumber >= NonStandarPositionInitialNumber && rep.GuideNumber <= NonStandarPositionFinalNumber);
                pns = (rep.GuideNumber == NonStandarPositionInitialNumber);
                pnsFinal = pns || pns100;
                if (pnsFinal && (rep.RepairMethod == (RepairMethodEnum)1 || rep.RepairMethod == (RepairMethodEnum)2 || rep.RepairMethod == (RepairMethodEnum)24))
                    foreach (Part p in assessment.DamageEstimate.Calculation[0].Part)
                    {
                        if (p is ValidPart)
                        {
                            ValidPart vPart = p as ValidPart;
                            if (rep.GuideNumber == vPart.GuideNumber)
                            {
                                // An existing indicator is never replaced. A "*" set here is
                                // preserved by SustituteAmountIdicator and maps to the general
                                // reference in DetermineReferenceToSet.
                                if (String.IsNullOrEmpty(vPart.AmountIndicator) && !rep.IsNull.PriceAmt)
                                    vPart.AmountIndicator = "*";
                                // The search stops at the first part with the same guide number,
                                // even when no indicator was written.
                                break;
                            }
                        }
                    }
            }
        }

        #endregion

        #region InpartValidationDeleteParts
        /// <summary>
        /// The setting defaults to true when the key is absent. If it is present, the stored value
        /// must be a boxed bool, otherwise the cast throws InvalidCastException.
        /// </summary>
        private bool InpValidationDeletePartsEnable(AssessmentDocument document)
        {
            bool InpValidationDeletePartsEnable = true;
            if (_calculationSettings.ContainsKey("InpValidationDeletePartsEnable"))
            {
                InpValidationDeletePartsEnable = (bool)_calculationSettings["InpValidationDeletePartsEnable"];
            }
            return InpValidationDeletePartsEnable;
        }
        #endregion
    }
}
