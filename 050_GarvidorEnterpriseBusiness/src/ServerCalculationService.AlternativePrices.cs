/*
 * Reworks the parts and repairs of an assessment's first calculation during server-side
 * calculation. When a company feature enables it, valid parts are repriced from an alternative
 * price list for the assessment's price list supplier. Repair mutation codes are found and
 * reordered, per-company NSP numbers and calculation settings are loaded, and part amount
 * indicators are cleared or replaced based on the latest order item status stored for the
 * assessment's WAN. The methods share fields such as inpartParts, keepHistoricNSP,
 * _calculationSettings and the NonStandarPosition numbers. Among them,
 * SustituteOriginalAmountIdicator reads the "ReturnAmtIndicatorBINP" key from the same
 * _calculationSettings dictionary that GetCalculationFeatures passes to the configuration
 * resolver.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Architectural.WorkFlowNet;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Features;
using Garvidor.CyriNia.Persistence;
using Garvidor.CyriNia.Entities;
using CommonTools;

namespace Garvidor.Enterprise.Business
{
    public partial class ServerCalculationService : CalculationService
    {
        #region Metodos Privados

        /// <summary>
        /// Gets the alternative pl prices.
        /// </summary>
        /// <param name="assmnt">The assmnt.</param>
        /// <param name="originalParts">The original parts.</param>
        private void GetAlternativePLPrices(Assessment assmnt, List<ValidPart> originalParts)
        {
            // conditions builds the WHERE clause and parameters holds its named bind values; the
            // part-number binds (pn0, pn1, ...) are added first and "ps" and "now" after, all in
            // the same dictionary.
            StringBuilder conditions = new StringBuilder();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            EntityList<AlternativePriceList> plAlterantiveList;
            EntityList<Repair> repairs = null;
            // Collects the comma-separated bind placeholders for the part numbers to look up, e.g.
            // ":pn0,:pn1"; it is placed inside the query's IN list, so it selects those part
            // numbers rather than excluding them.
            string parts_notin = string.Empty;

            //peticion para la cotizadora
            PartSupplier currentPartSupplier = null;

            // isOemGeneric stays false unless the feature exists and its CustomData parses as a
            // boolean true; bool.TryParse leaves it false on any other text.
            FeaturesByCompany flag = null;
            bool isOemGeneric = false;
            FeaturesByCompanyResolver featuresByCompaniResolver = new FeaturesByCompanyResolver(Guid.NewGuid());

            if (assmnt != null && assmnt.DamageEstimate != null)
            {
                // The Owner takes precedence; the WorkProvider feature is read only when there is
                // no Owner, and through GetFeature instead of GetFeatureByCompany.
                if (assmnt.Owner != null)
                {
                    flag = featuresByCompaniResolver.GetFeatureByCompany(assmnt.Owner.OBID, "GetPriceAltPriceList", false);
                }
                else if (assmnt.WorkProvider != null)
                {
                    flag = featuresByCompaniResolver.GetFeature(assmnt.WorkProvider.OBID, "GetPriceAltPriceList", false);
                }
                if (flag != null)
                    bool.TryParse(flag.CustomData, out isOemGeneric);

                // repairs stays null when the estimate has no Repair list; the EM check further
                // down guards against that null.
                if (assmnt.DamageEstimate.Repair != null)
                {
                    repairs = assmnt.DamageEstimate.Repair;
                }

                // With the feature off, nothing below runs and every part keeps its current
                // PublicPrice.
                if (isOemGeneric)
                {
                    // PEDIDO A LOCALIZAR
                    if (assmnt.DamageEstimate.Calculation != null && assmnt.DamageEstimate.Calculation.Count > 0)
                    {
                        if (assmnt.DamageEstimate.Calculation[0].Part != null)
                        {
                            // The first pass zeroes PublicPrice on every non-NSP part and
                            // registers its trimmed part number as a bind value, but only when
                            // inpartParts is null. When inpartParts is set, no part numbers are
                            // collected, and the reassignment of curValidPart affects only the
                            // local variable.
                            foreach (Part p in assmnt.DamageEstimate.Calculation[0].Part)
                            {
                                if (p is ValidPart)
                                {
                                    ValidPart curValidPart = p as ValidPart;
                                    ValidPart originalCurValidPart = null;

                                    if (inpartParts != null)
                                    {
                                        originalCurValidPart = inpartParts.FirstOrDefault(x => x.IsNull.PartNumber == false && x.PartNumber.Trim().Equals(curValidPart.PartNumber.Trim()));
                                        if (originalCurValidPart != null)
                                        {
                                            curValidPart = originalCurValidPart;
                                        }
                                    }
                                    else
                                    {
                                        //Si la pieza actual cumple todos los atributos de internet price segun la regla NSP no cogemos precio de la tabla
                                        if (!isNSPPart(curValidPart))
                                        {
                                            curValidPart.PublicPrice = 0;
                                            // parameters.Count grows with each Add, so the names
                                            // stay unique: three non-NSP parts give pn0, pn1 and
                                            // pn2 and make parts_notin ":pn0,:pn1,:pn2,".
                                            string partParam = "pn" + parameters.Count;
                                            parameters.Add(partParam, (p as ValidPart).PartNumber.Trim());
                                            parts_notin += ":" + partParam + ",";
                                        }
                                    }
                                }
                            }
                        }

                        // Drops the trailing comma, turning ":pn0,:pn1," into ":pn0,:pn1"; when no
                        // part was collected, a quoted literal is used instead so the IN list is
                        // not empty.
                        if (!string.IsNullOrEmpty(parts_notin))
                            parts_notin = parts_notin.Remove(parts_notin.LastIndexOf(","), 1);
                        else
                            parts_notin = "''";
                    }


                    // Without a PriceList there is no query and no second pass, so non-NSP parts
                    // keep the zero price set in the first pass.
                    if (assmnt.PriceList != null)
                        currentPartSupplier = assmnt.PriceList;


                    if (currentPartSupplier != null)
                    {

                        // Example of the finished clause: "PARTSUPPLIER_FK=:ps AND PARTNUMBER in
                        // (:pn0,:pn1) AND EFFECTIVEDATE<:now". It is sorted by EFFECTIVEDATE DESC,
                        // so entries that took effect later come first.
                        conditions.Append("PARTSUPPLIER_FK=:ps");
                        // The supplier key is bound as the raw bytes of its Guid.
                        parameters.Add("ps", currentPartSupplier.OBID.ToByteArray());

                        conditions.Append(" AND PARTNUMBER in (" + parts_notin + ")");
                        conditions.Append(" AND EFFECTIVEDATE<:now");

                        parameters.Add("now", DateTime.Now);
                        // The names and values arrays are both built from the same dictionary,
                        // whose Keys and Values enumerate in matching order, so each name lines up
                        // with its value.
                        using (AEPersistence persistence = new AEPersistence())
                            plAlterantiveList = (EntityList<AlternativePriceList>)persistence.LoadEntity(conditions.ToString(), "EFFECTIVEDATE DESC", typeof(AlternativePriceList), new List<string>(parameters.Keys).ToArray(), new List<object>(parameters.Values).ToArray());

                        // The second pass sets the final PublicPrice of each valid part of the
                        // first calculation.
                        if (assmnt.DamageEstimate.Calculation != null && assmnt.DamageEstimate.Calculation.Count > 0 && assmnt.DamageEstimate.Calculation[0].Part != null)
                        {
                            foreach (Part p in assmnt.DamageEstimate.Calculation[0].Part)
                            {
                                if (p is ValidPart)
                                {
                                    ValidPart curValidPart = p as ValidPart; ;
                                    ValidPart originalCurValidPart = null;
                                    // When inpartParts is set, the price comes from the inpart
                                    // part that has the same trimmed part number; parts without a
                                    // match keep their price.
                                    if (inpartParts != null)
                                    {
                                        originalCurValidPart = inpartParts.FirstOrDefault(x => x.IsNull.PartNumber == false && x.PartNumber.Trim().Equals(curValidPart.PartNumber.Trim()));
                                        if (originalCurValidPart != null)
                                        {
                                            curValidPart.PublicPrice = originalCurValidPart.Amount;
                                        }
                                    }
                                    else
                                    {
                                        //Si la pieza actual cumple todos los atributos de internet price segun la regla NSP no cogemos precio de la tabla
                                        if (!isNSPPart(curValidPart))
                                        {
                                            AlternativePriceList priceItem = null;

                                            //extraer el precio de esta pł.
                                            if (plAlterantiveList != null)
                                            {
                                                // Parts that have no row in the loaded list keep the
                                                // zero price from the first pass.
                                                priceItem = plAlterantiveList.FindEntity("PartNumber", curValidPart.PartNumber.Trim());
                                                if (priceItem != null)
                                                {
                                                    // Priority for a part that has a price row: first
                                                    // the Amount of the original part with the same
                                                    // trimmed part number, then the part's own Amount
                                                    // when a repair with its GuideNumber carries "EM" in
                                                    // any mutation slot, and last the table PartPrice.
                                                    // For example, with no original part and no EM
                                                    // repair, a table price of 42 becomes PublicPrice
                                                    // 42.
                                                    ValidPart original = originalParts.Find(p1 => p1.IsNull.PartNumber == false && p1.PartNumber.Trim() == curValidPart.PartNumber.Trim());
                                                    if (original != null)
                                                    {
                                                        //partNumber del presupuesto que coincida con la tabla de precios alternartivos
                                                        curValidPart.PublicPrice = original.Amount;
                                                    }
                                                    else
                                                    {
                                                        //Si la pieza ha sido generada por un EM, el precio es el que ya ha calculado
                                                        if (repairs != null && repairs.Exists(r => r.GuideNumber == curValidPart.GuideNumber && (r.MutationCode == "EM" || r.MutationCode1 == "EM" || r.MutationCode2 == "EM")))
                                                        {
                                                            curValidPart.PublicPrice = curValidPart.Amount;
                                                        }
                                                        else
                                                        {
                                                            // A price row whose PartPrice is null gives a price
                                                            // of 0.
                                                            curValidPart.PublicPrice = priceItem.IsNull.PartPrice == true ? 0 : priceItem.PartPrice;
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //Si hay pieza original enla que coincida el guidenumber se coge el price de esa pieza, sino se pone currValidPart.amount
                                            if (keepHistoricNSP)
                                            {
                                                // NSP parts with keepHistoricNSP set are matched to
                                                // an original part by GuideNumber, not by part
                                                // number. They take that part's Amount, or their own
                                                // Amount when there is no match.
                                                ValidPart original = originalParts.Find(p1 => p1.GuideNumber == curValidPart.GuideNumber);
                                                if (original != null)
                                                    curValidPart.PublicPrice = original.Amount;
                                                else
                                                    curValidPart.PublicPrice = curValidPart.Amount;
                                            }
                                            else
                                                curValidPart.PublicPrice = curValidPart.Amount;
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
        /// Gets the earliest e mrepairs.
        /// </summary>
        /// <param name="currentRepairs">The current repairs.</param>
        /// <returns></returns>
        private EntityList<Repair> GetEMRepairs(EntityList<Repair> currentRepairs)
        {
            // Returns a new list of the repairs that have "EM" in MutationCode, MutationCode1 or
            // MutationCode2. A null input gives an empty list, never null.
            EntityList<Repair> EMRepairs = new EntityList<Repair>(0);
            bool find = false;
            if (currentRepairs != null)
            {
                foreach (Repair x in currentRepairs)
                {
                    // && binds tighter than ||, so each IsNull check guards only its own Equals. A
                    // null MutationCode therefore still lets MutationCode1 or MutationCode2 match.
                    find = !x.IsNull.MutationCode && x.MutationCode.Equals("EM") || !x.IsNull.MutationCode1 && x.MutationCode1.Equals("EM") || !x.IsNull.MutationCode2 && x.MutationCode2.Equals("EM");
                    if (find)
                    {
                        EMRepairs.Add(x);
                    }
                }
            }
            return EMRepairs;
        }

        /// <summary>
        /// Rearranges the repair mutations.
        /// </summary>
        /// <param name="currentRepairs">The current repairs.</param>
        private void ReArrangeRepairMutations(ref EntityList<Repair> currentRepairs)
        {
            // For each repair whose primary MutationCode is not EM, IM or SM, the first of
            // MutationCode1 or MutationCode2 that holds one of those codes is swapped into the
            // primary slot. Example: MutationCode "AB", PriceAmt 50, MutationCode1 "EM",
            // MutationValue1 "120" becomes MutationCode "EM", PriceAmt 120, MutationCode1 "AB",
            // MutationValue1 "50". Repairs are changed in place; the list reference itself is
            // never reassigned.
            bool found = false, found1 = false, found2 = false;
            double newMutation = 0;
            Currency newPrice = new Currency();
            String newMutationCode = string.Empty;
            if (currentRepairs != null)
            {
                foreach (Repair x in currentRepairs)
                {
                    found = !x.IsNull.MutationCode && (x.MutationCode.Equals("EM") || x.MutationCode.Equals("IM") || x.MutationCode.Equals("SM"));
                    if (!found)
                    {
                        found1 = !x.IsNull.MutationCode1 && (x.MutationCode1.Equals("EM") || x.MutationCode1.Equals("IM") || x.MutationCode1.Equals("SM"));
                        if (!found1)
                        {
                            found2 = !x.IsNull.MutationCode2 && (x.MutationCode2.Equals("EM") || x.MutationCode2.Equals("IM") || x.MutationCode2.Equals("SM"));
                            if (!found2)
                            {
                                continue;
                            }
                            newMutationCode = x.MutationCode2;
                            // An empty or non-numeric MutationValue2 makes TryParse yield 0, so
                            // PriceAmt becomes 0.
                            double.TryParse(x.MutationValue2, out newMutation);
                            newPrice = (Currency)newMutation;
                            x.MutationCode2 = x.MutationCode;
                            x.MutationValue2 = String.Empty;
                            // The old primary value is saved as text: PriceAmt if set, otherwise
                            // MutationPcnt; if both are null, the secondary value stays empty.
                            if (!x.IsNull.PriceAmt)
                                x.MutationValue2 = x.PriceAmt.ToString();
                            else if (!x.IsNull.MutationPcnt)
                                x.MutationValue2 = x.MutationPcnt.ToString();
                            x.MutationCode = newMutationCode;
                            x.PriceAmt = newPrice;
                        }
                        else
                        {
                            newMutationCode = x.MutationCode1;
                            // Same as the MutationCode2 branch, applied to slot 1: a value that
                            // does not parse becomes a PriceAmt of 0.
                            double.TryParse(x.MutationValue1, out newMutation);
                            newPrice = (Currency)newMutation;
                            x.MutationCode1 = x.MutationCode;
                            x.MutationValue1 = String.Empty;
                            if (!x.IsNull.PriceAmt)
                                x.MutationValue1 = x.PriceAmt.ToString();
                            else if (!x.IsNull.MutationPcnt)
                                x.MutationValue1 = x.MutationPcnt.ToString();
                            x.MutationCode = newMutationCode;
                            x.PriceAmt = newPrice;
                        }




                    }
                }
            }
        }

        /// <summary>
        /// Gets the config P ns number.
        /// </summary>
        /// <param name="document">The document.</param>
        private void GetConfigPNSNumber(AssessmentDocument document)
        {
            // Loads the NSP initial and final numbers for the company into the
            // NonStandarPositionInitialNumber and NonStandarPositionFinalNumber fields. It uses a
            // company session id obtained from m_snapshotID through utilities created with
            // m_sessionID.
            Guid sessionId = Guid.Empty;
            FeaturesByCompany featureIniNumber = null, featureFinNumber = null;
            FeaturesByCompanyResolver featuresByCompanyResolver = null;
            AssessmentUtilities utils = new AssessmentUtilities(m_sessionID);

            // This lookup runs outside the try block, so an exception thrown here is not caught
            // below.
            sessionId = utils.GetCompanySessionIdBySnapShotId(m_snapshotID);
            try
            {
                featuresByCompanyResolver = new FeaturesByCompanyResolver(sessionId);
                // As in the price-list check, the Owner takes precedence and the WorkProvider is
                // used only when there is no Owner; when neither exists, both fields keep their
                // previous values.
                if (((Assessment)document.Root).Owner != null)
                {
                    featureIniNumber = featuresByCompanyResolver.GetFeatureByCompany(((Assessment)document.Root).Owner.OBID, "ConfigPNSNumber", true);
                    featureFinNumber = featuresByCompanyResolver.GetFeatureByCompany(((Assessment)document.Root).Owner.OBID, "ConfigNSPFinalNumber", true);
                }
                else if (((Assessment)document.Root).WorkProvider != null)
                {
                    featureIniNumber = featuresByCompanyResolver.GetFeature(((Assessment)document.Root).WorkProvider.OBID, "ConfigPNSNumber", true);
                    featureFinNumber = featuresByCompanyResolver.GetFeature(((Assessment)document.Root).WorkProvider.OBID, "ConfigNSPFinalNumber", true);

                }
                // int.TryParse writes 0 to its out field when parsing fails, so a feature with
                // non-numeric CustomData resets the field to 0. A missing feature leaves the field
                // unchanged.
                if (featureIniNumber != null)
                    int.TryParse(featureIniNumber.CustomData, out NonStandarPositionInitialNumber);
                if (featureFinNumber != null)
                    int.TryParse(featureFinNumber.CustomData, out NonStandarPositionFinalNumber);
            }
            catch (Exception ex)
            {
                // Any exception is traced and swallowed, leaving whichever fields were already
                // written.
                AxTrace.TraceException(ex);
            }
        }

        /// <summary>
        /// Clears AmountIndicator on valid parts whose InpartStatus is 11 or 12. It also clears it
        /// on parts with status 2 when the matching order item's STATUS is
        /// AUD_QUOTATIONSTATUS_CANCELLED; parts with any other status keep their indicator. A
        /// single persistence instance serves every query in the loop.
        /// </summary>
        private void RemoveAmountIndicator(Assessment assessment)
        {
            if (assessment != null)
            {
                if (assessment.DamageEstimate != null && assessment.DamageEstimate.Calculation != null && assessment.DamageEstimate.Calculation.Count > 0)
                {
                    var parts = assessment.DamageEstimate.Calculation[0].Part;
                    if (parts.Any())
                    {
                        using (AEPersistence persistence = new AEPersistence())
                        {
                            for (int i = 0; i < parts.Count; i++)
                            {
                                if (parts[i] is ValidPart)
                                {
                                    ValidPart part = (ValidPart)parts[i];

                                    string statusInpart = string.Empty;

                                    if (!part.IsNull.InpartStatus && part.InpartStatus == 2)
                                    {
                                        DataTable status = null;
                                        // The subquery finds, for each PARTNUMBER, the latest
                                        // LASTUPDATED among the items of the orders with this WAN.
                                        // The outer join keeps only items at that timestamp and
                                        // then filters them by the part's serial number.
                                        string sql =
                                            $@"
                                        SELECT DISTINCT ITM.STATUS, ITM.PARTSERIALNUMBER
                                        FROM  INP_ORDER ODR
                                        INNER JOIN INP_SUPPLIER SUP ON ODR.OBID = SUP.INP_ORDER_FK
                                        INNER JOIN INP_ITEM ITM ON SUP.OBID = ITM.INP_SUPPLIER_FK
                                        INNER JOIN 
                                        (
                                                SELECT DISTINCT  ITM.PARTNUMBER, MAX(ITM.LASTUPDATED) MAXTIME
                                                FROM INP_ORDER ODR
                                                        INNER JOIN INP_SUPPLIER SUP ON ODR.OBID = SUP.INP_ORDER_FK
                                                        INNER JOIN INP_ITEM ITM ON SUP.OBID = ITM.INP_SUPPLIER_FK
                                                WHERE ODR.WAN = :wan
                                                GROUP BY ITM.PARTNUMBER
                                        ) AUX  ON AUX.PARTNUMBER = ITM.PARTNUMBER AND AUX.MAXTIME = ITM.LASTUPDATED
                                        WHERE ODR.WAN = :wan
                                          AND ITM.PARTSERIALNUMBER = :InpartGuidNumber
                                    ";

                                        // Only the first row's STATUS is used, upper-cased and
                                        // trimmed; with no rows statusInpart stays empty, so a
                                        // status-2 part keeps its indicator.
                                        status = persistence.ExecuteQuery(sql, new string[] { "wan", "InpartGuidNumber" }, new object[] { assessment.WAN.ToString(), part.InpartGuidNumber });
                                        if (status != null)
                                            if (status.Rows.Count > 0)
                                                statusInpart = status.Rows[0]["STATUS"].ToString().ToUpper().Trim();
                                    }

                                    if (!part.IsNull.InpartStatus && (part.InpartStatus == 11 || part.InpartStatus == 12 || ((part.InpartStatus == 2) && (!string.IsNullOrEmpty(statusInpart)) && (statusInpart == "AUD_QUOTATIONSTATUS_CANCELLED"))))
                                    {
                                        part.AmountIndicator = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //
        // Resumen:
        //     Obtiene las configuraciones para la pantalla de cálculo
        private void GetCalculationFeatures(Assessment ass)
        {
            // Does nothing without an Owner; otherwise the resolver is given the owner's OBID
            // together with the shared _calculationSettings dictionary.
            if (ass != null && ass.Owner != null)
            {
                var owner = ass.Owner.OBID;
                Utils.CalculationConfigurationResolver.GetCalculationFeatures(ass.Owner.OBID, _calculationSettings);
            }
        }

        /// <summary>
        /// Reports whether an order item counts as canceled or returned, using a persistence
        /// instance supplied by the caller. A null status returns false and 11 or 12 return true,
        /// both without a query. Any status other than 2 returns false.
        /// </summary>
        private bool PartIsCanceledOrRetuned(int? inp_item_idstatus, String WAN, String InpartGuidNumber, AEPersistence persistence)
        {
            bool isCanceledOrReturn = false;
            DataTable dt = null;
            string status = string.Empty;
            string sql = @"
                     SELECT DISTINCT ITM.IDSTATUS, ITM.STATUS, ITM.PARTSERIALNUMBER
                     FROM  INP_ORDER ODR
                     INNER JOIN INP_SUPPLIER SUP ON ODR.OBID = SUP.INP_ORDER_FK
                     INNER JOIN INP_ITEM ITM ON SUP.OBID = ITM.INP_SUPPLIER_FK
                     INNER JOIN 
                     (
                        SELECT DISTINCT  ITM.PARTNUMBER, MAX(ITM.LASTUPDATED) MAXTIME
                        FROM INP_ORDER ODR
                                INNER JOIN INP_SUPPLIER SUP ON ODR.OBID = SUP.INP_ORDER_FK
                                INNER JOIN INP_ITEM ITM ON SUP.OBID = ITM.INP_SUPPLIER_FK
                        WHERE ODR.WAN = :wan
                        GROUP BY ITM.PARTNUMBER
                     ) AUX  ON AUX.PARTNUMBER = ITM.PARTNUMBER AND AUX.MAXTIME = ITM.LASTUPDATED
                     WHERE ODR.WAN = :wan
                       AND ITM.PARTSERIALNUMBER = :InpartGuidNumber
                     ";

            if (!inp_item_idstatus.HasValue)
                return false;

            if ((inp_item_idstatus == 11) || (inp_item_idstatus == 12))
                return true;

            if ((inp_item_idstatus == 2))
            {
                // For status 2, the latest item row replaces the passed IDSTATUS. Examples: a row
                // with IDSTATUS 12 gives true; IDSTATUS 2 with STATUS
                // "aud_quotationstatus_cancelled " is normalised to the upper-case form and gives
                // true; with no rows the status stays 2 and status stays empty, so the result is
                // false.
                dt = persistence.ExecuteQuery(sql, new string[] { "wan", "InpartGuidNumber" }, new object[] { WAN, InpartGuidNumber });
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        inp_item_idstatus = Convert.ToInt32(dt.Rows[0]["IDSTATUS"]);
                        status = dt.Rows[0]["STATUS"].ToString().ToUpper().Trim();
                    }
                }

                if ((inp_item_idstatus == 11) || (inp_item_idstatus == 12) || ((inp_item_idstatus == 2) && (!string.IsNullOrEmpty(status) && status == "AUD_QUOTATIONSTATUS_CANCELLED")))
                {
                    isCanceledOrReturn = true;
                }
            }
            return isCanceledOrReturn;
        }

        /// <summary>
        /// Runs only when inpartParts is set and the ReturnAmtIndicatorBINP setting is true; a
        /// missing key counts as false. Each calculated valid part that has an InpartGuidNumber is
        /// matched to an inpart part with the same guid. When that item is canceled or returned,
        /// the part's AmtIndicatorBINP is copied into its AmountIndicator.
        /// </summary>
        private void SustituteOriginalAmountIdicator(Assessment assessment, AEPersistence persistence)
        {
            if (inpartParts != null)
            {
                List<ValidPart> calculattedParts = new List<ValidPart>();
                bool _returnAmtIndicatorBINP = _calculationSettings.ContainsKey("ReturnAmtIndicatorBINP") ? (bool)_calculationSettings["ReturnAmtIndicatorBINP"] : false;

                if (_returnAmtIndicatorBINP == true)
                {
                    if (assessment != null)
                    {
                        if (assessment.DamageEstimate != null && assessment.DamageEstimate.Calculation != null && assessment.DamageEstimate.Calculation.Count > 0)
                        {
                            calculattedParts = assessment.DamageEstimate.Calculation[0].Part.Where(x => x is ValidPart).Select(x => x as ValidPart).Where(x => x.IsNull.InpartGuidNumber == false).ToList();

                            if (calculattedParts.Any())
                            {
                                for (int i = 0; i < calculattedParts.Count; i++)
                                {
                                    ValidPart validPart = calculattedParts[i];

                                    ValidPart originalValidPart = inpartParts.FirstOrDefault(o => o.IsNull.InpartGuidNumber == false && o.InpartGuidNumber == validPart.InpartGuidNumber);

                                    if (originalValidPart != null)
                                    {
                                        // A null inpart status is passed as an empty int?, and
                                        // PartIsCanceledOrRetuned then returns false without
                                        // querying.
                                        int? InpartStatus = originalValidPart.IsNull.InpartStatus == false ? originalValidPart.InpartStatus : new int?();

                                        if (PartIsCanceledOrRetuned(InpartStatus, assessment.WAN, validPart?.InpartGuidNumber, persistence))
                                            validPart.AmountIndicator = validPart.AmtIndicatorBINP;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Asigna al presupuesto el motivo de autorización configurado para la compañía.
        /// </summary>
        /// <param name="assessment"></param>
        private void DoPostCalculationChangeMotive(Assessment assessment)
        {
            // Requires a non-null Owner, because its OBID is read without a check. The code is
            // taken from the "InpAuthReasonFOFinalized" feature's CustomData, or stays empty when
            // the feature or its data is missing.
            FeaturesByCompanyResolver featuresByCompanyResolver = new FeaturesByCompanyResolver();
            FeaturesByCompany authReasonId = featuresByCompanyResolver.GetFeatureByCompany(assessment.Owner.OBID, "InpAuthReasonFOFinalized", true);
            string authReasonCode = string.Empty;
            if (authReasonId != null && !string.IsNullOrEmpty(authReasonId.CustomData))
                authReasonCode = authReasonId.CustomData.ToString();

            AuthReason authReason = new AuthReason();
            authReason.Code = authReasonCode;
            using (AEPersistence persistence = new AEPersistence())
            {
                EntityList<AuthReason> entityList = (EntityList<AuthReason>)persistence.Search("code = :authReasonCode"
                    , null
                    , typeof(AuthReason)
                    , new string[] { "authReasonCode" }
                    , new object[] { authReason.Code });


                // The first AuthReason found with that code is assigned to
                // assessment.Authorisation, which must then be non-null. When nothing is found,
                // the existing reason is left unchanged.
                if (entityList != null && entityList.Any())
                {
                    authReason = entityList[0];
                    assessment.Authorisation.AuthReason = authReason;
                }
            }
        }

        /// <summary>
        /// Antes de enviar a realizar el back, verifica porque el presupsito no esta guardado y se envia el precalculo.
        /// Se verifica que no se han borrado partes sin informar el campos InpartGuidNumber
        /// </summary>
        private void ValidateRemovePartsSending(AssessmentDocument document, List<ValidPart> FirstParts, AEPersistence persist)
        {
            // Requires document.Root to be an Assessment with a non-null DamageEstimate and
            // Calculation, and FirstParts to be non-null.
            Assessment assessment = (Assessment)document.Root;

            if (assessment.DamageEstimate.Calculation.Any())
            {
                List<ValidPart> OriginalPartAssessment = GetOriginalParts(assessment.DamageEstimate.Calculation[0].Part);

                if ((FirstParts.Any()) || (OriginalPartAssessment.Any()))
                {
                    List<string> InpartGuids_First = FirstParts.Where(x => x.IsNull.InpartGuidNumber == false && !String.IsNullOrEmpty(x.InpartGuidNumber)).Select(x => x.InpartGuidNumber).ToList();
                    List<string> InpartGuids_Second = OriginalPartAssessment.Where(x => x.IsNull.InpartGuidNumber == false && !String.IsNullOrEmpty(x.InpartGuidNumber)).Select(x => x.InpartGuidNumber).ToList();

                    // Except returns the distinct guids that are in FirstParts but no longer in
                    // the current original parts: FirstParts {A, B, C} against current {A, C}
                    // gives {B}.
                    List<string> RemovedPart = InpartGuids_First.Except(InpartGuids_Second).ToList();

                    if (RemovedPart.Any())
                    {
                        List<ValidPart> RemovedPartsOnInpart = FirstParts.Where(x => RemovedPart.Contains(x.InpartGuidNumber)).ToList();

                        //obtiene las InpartGuids que existen
                        List<string> RemovedPartValid = ValidRemovedPartsOnInpart(assessment.WAN, RemovedPartsOnInpart, persist);

                        if (RemovedPartValid.Any())
                        {
                            // The exception message lists the distinct blocking guids joined by
                            // "|" (for example "B|D"), and "911" is passed as the parameter name.
                            string RemovedPartJoin = string.Join("|", RemovedPartValid.Distinct());
                            throw new ArgumentException(RemovedPartJoin, "911");
                        }
                    }
                }
            }
        }
        #endregion
    }
}
