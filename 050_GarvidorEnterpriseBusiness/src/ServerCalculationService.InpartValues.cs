/*
 * Builds the list of parts that the INPART tables report for an assessment number (wan) and
 * reconciles them with the assessment's original parts. It also reads K420 part records out of a
 * fixed-width output text and updates parts and repairs from them. GetInpartValues and
 * GetInpartValuesInitial first ask PartsOnInpart whether the INPART rows are consistent, then walk
 * the rows and let InpartValuesOperation decide, per GUID, whether to add, zero out or reprice a
 * part. CreateValidPartInpartValues builds the parts, and ApplyDepreciation reduces their amounts.
 * The methods share instance state with the rest of the class: _calculationSettings,
 * k310RecordsEliminated, PartsSendsToInpart and the pns, pns100 and pnsFinal flags, which several
 * methods overwrite.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Features;
using Garvidor.Enterprise.Persistence;
using Garvidor.Enterprise;
using Garvidor.Enterprise.Entities;
using static Garvidor.Enterprise.Mappers.XRecordMapper;
using Garvidor.Enterprise.Architectural.WorkFlowNet;
using static Garvidor.Enterprise.Mappers.Output90Mapper;
using Garvidor.Enterprise.Common;
using System.Text.RegularExpressions;
using Garvidor.CyriNia;
using Garvidor.Common.Persistence;
using System.Transactions;

namespace Garvidor.Enterprise.Business
{
    public partial class ServerCalculationService : CalculationService
    {

        #region Private Methods

        /// <summary>
        /// Get the parts of Inpart
        /// </summary>
        /// <returns>The parts from inpart</returns>
        private List<ValidPart> GetInpartValues(AssessmentDocument document, String wan, List<ValidPart> originalParts, AuthorisationStatusEnum authorisationStatus, AEPersistence persist)
        {

            // Accumulates one ValidPart per INPART GUID. InpartValuesOperation is also handed this
            // list, so the first row for a GUID adds the part and later rows for the same GUID are
            // compared against it.
            List<ValidPart> inpartValidParts = new List<ValidPart>();
            // The 'as' cast yields null if the root is not an Assessment; this reference is only
            // used later by ApplyDepreciation.
            Assessment assesment = document.Root as Assessment;
            if (document.Root != null)
            {

                // GetCalculationFeatures runs on the root before _calculationSettings is read
                // below.
                GetCalculationFeatures((Assessment)document.Root);
            }
            var deleteOnInpartFeature = InpValidationDeletePartsEnable(document);
            // A missing key means false; a present key must hold a boxed bool, or the cast throws
            // InvalidCastException.
            var returnAmountBINP = this._calculationSettings.ContainsKey("ReturnAmountBINP") ? (bool)this._calculationSettings["ReturnAmountBINP"] : false;
            var returnAmtIndicatorBINP = this._calculationSettings.ContainsKey("ReturnAmtIndicatorBINP") ? (bool)this._calculationSettings["ReturnAmtIndicatorBINP"] : false;
            // Rows are processed when PartsOnInpart accepts the INPART state, or whenever the
            // delete-parts validation feature is off; otherwise the method throws instead of
            // returning a list.
            if (PartsOnInpart(document, authorisationStatus, wan, originalParts, persist) || !deleteOnInpartFeature)
            {
                DataTable dt = null;
                String sql = "SELECT * FROM INPARTPARTPRICE WHERE WAN=:wan";
                // INPARTPARTPRICE is tried first; INPARTPARTEXIST is only a fallback when the
                // price table has no rows for this wan.
                dt = persist.ExecuteQuery(sql, new string[] { "wan" }, new object[] { wan });

                if (dt.Rows.Count == 0)
                {
                    sql = "SELECT * FROM INPARTPARTEXIST WHERE WAN=:wan";
                    dt = persist.ExecuteQuery(sql, new string[] { "wan" }, new object[] { wan });
                }

                // Rows are handled in the order the query returns them, because the add, delete or
                // update decision for a GUID depends on which of its rows came first.
                foreach (DataRow row in dt.Rows)
                {
                    // If TYPECODE does not parse, the item code stays 0, and ApplyDepreciation
                    // then leaves the part unchanged.
                    int inpItemCode = 0;
                    var inpartGuidNumber = row["INPARTGUIDNUMBER"].ToString().Trim();
                    int.TryParse(row["TYPECODE"].ToString(), out inpItemCode);

                    // InpartValuesOperation returns 3 for rows not newer than the stored part; no
                    // case handles 3, so such rows are ignored.
                    switch (InpartValuesOperation(inpartValidParts, originalParts, row))
                    {
                        case 0://Add
                            // Returns null when the GUID has no usable original part, so the row
                            // adds nothing.
                            ValidPart vPart = CreateValidPartInpartValues(row, originalParts, persist);
                            if (vPart != null)
                            {
                                // Depreciation is applied once at creation, to the REPLACEPRICE
                                // just copied into Amount.
                                ApplyDepreciation(assesment, vPart, inpItemCode);
                                inpartValidParts.Add(vPart);
                            }
                            break;
                        // A newer row with a cancelled status zeroes the part instead of removing
                        // it, so the part still appears in the result with amount 0.
                        case 1://Delete
                            ValidPart partDeleted = inpartValidParts.Find(p => p.InpartGuidNumber == inpartGuidNumber);
                            partDeleted.Amount = 0;

                            //Se realiza el if 5.14.338
                            if (returnAmountBINP)
                            {
                                // With ReturnAmountBINP on, the zero is overwritten by the
                                // AmountBINP of the original part whose trimmed GUID matches;
                                // without such an original part the amount stays 0.
                                if (originalParts.Exists(p => p.InpartGuidNumber != null && p.InpartGuidNumber.Trim() == inpartGuidNumber.Trim()))
                                {

                                    int indexValidPart = originalParts.FindIndex(p => p.InpartGuidNumber != null && p.InpartGuidNumber.Trim() == inpartGuidNumber.Trim());

                                    if (indexValidPart >= 0)
                                    {
                                        inpartValidParts.Find(p => p.InpartGuidNumber != null && p.InpartGuidNumber.Trim() == inpartGuidNumber.Trim()).Amount =
                                        originalParts[indexValidPart].AmountBINP;
                                    }
                                }
                            }

                            // The BINP indicator is copied back independently of the amount
                            // setting, again only when a matching original part exists.
                            if (returnAmtIndicatorBINP)
                            {
                                int indexValidPart = originalParts.FindIndex(p => p.InpartGuidNumber != null && p.InpartGuidNumber.Trim() == inpartGuidNumber.Trim());

                                if (indexValidPart >= 0)
                                {
                                    partDeleted.AmtIndicatorBINP = originalParts[indexValidPart].AmtIndicatorBINP;
                                }
                            }
                            // The deleted part keeps the row's IDSTATUS so later steps can see its
                            // INPART status.
                            partDeleted.InpartStatus = Convert.ToInt32(row["IDSTATUS"]);


                            break;
                        // A newer row with a non-cancelled status reprices the part from that
                        // row's REPLACEPRICE.
                        case 2://Update
                            ValidPart updatedPart = inpartValidParts.Find(p => p.InpartGuidNumber == inpartGuidNumber);
                            if (updatedPart != null)
                            {
                                // Amount is reset from the row before depreciation, so the
                                // percentage is taken off the new price and not off an
                                // already-reduced amount.
                                updatedPart.Amount = Convert.ToDouble(row["REPLACEPRICE"]);
                                ApplyDepreciation(assesment, updatedPart, inpItemCode);
                            }
                            if (!string.IsNullOrEmpty(row["IDSTATUS"].ToString()))
                                updatedPart.InpartStatus = Convert.ToInt32(row["IDSTATUS"]);
                            break;
                    }
                }
            }
            else
            {
                // The code "911" is passed as the ArgumentException's ParamName, not as part of
                // the message.
                string error = "911";
                throw new ArgumentException("Error in deleted parts INPART", error);
            }

            return inpartValidParts;
        }


        /// <summary>
        /// Only item codes 1 and 2 are depreciated; any other code leaves the part untouched.
        /// </summary>
        private void ApplyDepreciation(Assessment assessment, ValidPart vPart, int inpItemCode)
        {
            if (inpItemCode == 1 || inpItemCode == 2)
            {
                // Depreciation applies only when DeprecValue is set and positive; zero or null
                // takes the else branch.
                if (!assessment.DamageEstimate.IsNull.DeprecValue && assessment.DamageEstimate.DeprecValue > 0)
                {
                    // DeprecValue is a percentage: with Amount 200 and DeprecValue 15,
                    // deprecVsInpartAmt is 200 * 15 / 100 = 30, DeprecAmount becomes 170 and
                    // Amount is lowered to 170.
                    double deprecVsInpartAmt = vPart.Amount * (Currency)assessment.DamageEstimate.DeprecValue / 100;
                    vPart.DeprecVsInpartAmt = deprecVsInpartAmt;
                    vPart.DeprecAmount = vPart.Amount - deprecVsInpartAmt;
                    vPart.Amount = vPart.DeprecAmount;
                }
                else
                {
                    // Without a positive percentage, both depreciation attributes are cleared so
                    // that no stale depreciation figures remain on the part.
                    vPart.Attributes["DeprecAmount"].Value = null;
                    vPart.Attributes["DeprecVsInpartAmt"].Value = null;
                }
            }
        }

        /// <summary>
        /// Get the parts of Inpart
        /// </summary>
        /// <returns>The parts from inpart</returns>
        private List<ValidPart> GetInpartValuesInitial(AssessmentDocument document, String wan, List<ValidPart> originalParts, AuthorisationStatusEnum authorisationStatus, AEPersistence persist)
        {

            // Same reconciliation as GetInpartValues, but it reads only INPARTPARTEXIST, applies
            // no depreciation, and sets InpartStatus only through CreateValidPartInpartValues.
            List<ValidPart> inpartValidParts = new List<ValidPart>();
            if (document.Root != null)
            {
                GetCalculationFeatures((Assessment)document.Root);
            }
            var deleteOnInpartFeature = InpValidationDeletePartsEnable(document);
            var returnAmountBINP = this._calculationSettings.ContainsKey("ReturnAmountBINP") ? (bool)this._calculationSettings["ReturnAmountBINP"] : false;
            var returnAmtIndicatorBINP = this._calculationSettings.ContainsKey("ReturnAmtIndicatorBINP") ? (bool)this._calculationSettings["ReturnAmtIndicatorBINP"] : false;
            if (PartsOnInpart(document, authorisationStatus, wan, originalParts, persist) || !deleteOnInpartFeature)
            {
                DataTable dt = null;
                // Unlike GetInpartValues, there is no lookup in INPARTPARTPRICE first.
                String sql = "SELECT * FROM INPARTPARTEXIST WHERE WAN=:wan";
                dt = persist.ExecuteQuery(sql, new string[] { "wan" }, new object[] { wan });
                foreach (DataRow row in dt.Rows)
                {
                    var inpartGuidNumber = row["INPARTGUIDNUMBER"].ToString().Trim();

                    switch (InpartValuesOperation(inpartValidParts, originalParts, row))
                    {
                        case 0://Add
                            // Added parts keep the raw REPLACEPRICE as Amount, because
                            // ApplyDepreciation is not called here.
                            ValidPart vPart = CreateValidPartInpartValues(row, originalParts, persist);
                            if (vPart != null)
                                inpartValidParts.Add(vPart);
                            break;
                        case 1://Delete
                            // The delete path matches GetInpartValues, except that the row's
                            // IDSTATUS is not copied onto the part.
                            ValidPart partDeleted = inpartValidParts.Find(p => p.InpartGuidNumber == inpartGuidNumber);
                            partDeleted.Amount = 0;

                            //Se realiza el if 5.14.338
                            if (returnAmountBINP)
                            {
                                if (originalParts.Exists(p => p.InpartGuidNumber != null && p.InpartGuidNumber.Trim() == inpartGuidNumber.Trim()))
                                {

                                    int indexValidPart = originalParts.FindIndex(p => p.InpartGuidNumber != null && p.InpartGuidNumber.Trim() == inpartGuidNumber.Trim());

                                    if (indexValidPart >= 0)
                                    {
                                        inpartValidParts.Find(p => p.InpartGuidNumber != null && p.InpartGuidNumber.Trim() == inpartGuidNumber.Trim()).Amount =
                                        originalParts[indexValidPart].AmountBINP;
                                    }
                                }

                            }
                            if (returnAmtIndicatorBINP)
                            {
                                int indexValidPart = originalParts.FindIndex(p => p.InpartGuidNumber != null && p.InpartGuidNumber.Trim() == inpartGuidNumber.Trim());

                                if (indexValidPart >= 0)
                                {
                                    partDeleted.AmtIndicatorBINP = originalParts[indexValidPart].AmtIndicatorBINP;
                                }
                            }

                            break;
                        case 2://Update
                            ValidPart updatedPart = inpartValidParts.Find(p => p.InpartGuidNumber == inpartGuidNumber);
                            // On update only the amount changes; SendDateToInpart keeps the first
                            // row's LASTUPDATED, so later rows are still compared against that
                            // date.
                            updatedPart.Amount = Convert.ToDouble(row["REPLACEPRICE"]);
                            break;
                    }
                }
            }
            else
            {
                string error = "911";
                throw new ArgumentException("Error in deleted parts INPART", error);
            }

            return inpartValidParts;
        }


        /// <summary>
        /// To check the operation For Inpart values
        /// </summary>
        /// <returns>
        /// 0-Add, 1-Delete, 2-Update, 3-Unchanged
        /// </returns>
        private int InpartValuesOperation(List<ValidPart> validParts, List<ValidPart> originalParts, DataRow item)
        {
            // Stays 0 (Add) when no part with this GUID has been collected yet.
            int isDeletedOrModified = 0;
            var inpartGuidNumber = item["INPARTGUIDNUMBER"].ToString().Trim();
            // An exact match against the trimmed GUID from the row; CreateValidPartInpartValues
            // stores the GUID trimmed as well.
            ValidPart vPart = validParts.Find(p => p.InpartGuidNumber == inpartGuidNumber);
            if (vPart != null)
            {
                // A DBNull LASTUPDATED makes this cast throw InvalidCastException.
                DateTime lastUpdated = (DateTime)item["LASTUPDATED"];
                // Rows whose LASTUPDATED is not later than the stored part's SendDateToInpart
                // count as unchanged (3).
                if (lastUpdated > vPart.SendDateToInpart)
                {
                    // An empty IDSTATUS is treated as status 0, and an empty STATUS as an empty
                    // string.
                    int statusCode = string.IsNullOrEmpty(item["IDSTATUS"].ToString()) ? 0 : Convert.ToInt32(item["IDSTATUS"].ToString());
                    string statusText = string.IsNullOrEmpty(item["STATUS"].ToString()) ? "" : item["STATUS"].ToString();
                    // Status 11, status 12, or status 2 with the text
                    // AUD_QUOTATIONSTATUS_CANCELLED count as a deletion; any other status on a
                    // newer row counts as an update.
                    if (statusCode == 11 || statusCode == 12 || (statusCode == 2 && statusText == "AUD_QUOTATIONSTATUS_CANCELLED"))
                    {
                        isDeletedOrModified = 1;
                    }
                    else
                    {
                        isDeletedOrModified = 2;
                    }
                }
                else
                {
                    isDeletedOrModified = 3;
                }
            }

            return isDeletedOrModified;
        }

        /// <summary>
        /// Returns a ValidPart instance if the part is valid and vow modified after send date
        /// </summary>
        private ValidPart CreateValidPartInpartValues(DataRow row, List<ValidPart> originalParts, AEPersistence persistence)
        {
            // The result is null unless an original part with the same GUID and a non-null
            // InpartStatus exists and passes the check below.
            ValidPart vPart = new ValidPart();
            var inpartGuidNumber = row["INPARTGUIDNUMBER"].ToString().Trim();
            ValidPart existingPart = new ValidPart();
            // The new ValidPart assigned on the line above is replaced by the result of Find,
            // which is null when nothing matches.
            existingPart = originalParts.Find(p => p.InpartGuidNumber == inpartGuidNumber && p.IsNull.InpartStatus == false);
            if (existingPart != null)
            {
                // The row is accepted when the original part is flagged IsInpart, or when
                // PartIsCanceledOrRetuned reports the part by its status, wan and GUID.
                if ((existingPart.IsNull.IsInpart == false && existingPart.IsInpart == true) || PartIsCanceledOrRetuned(existingPart.InpartStatus, row["WAN"].ToString(), inpartGuidNumber, persistence))//se siguen enviando las partes que estan need
                {
                    vPart.Amount = Convert.ToDouble(row["REPLACEPRICE"]);
                    vPart.GuideNumber = existingPart.GuideNumber;

                    // These flags are instance fields, so this call overwrites values that other
                    // methods also use.
                    pns100 = false;
                    pns = false;
                    pnsFinal = false;
                    pns100 = (vPart.GuideNumber < NonStandarPositionInitialNumber && vPart.GuideNumber > NonStandarPositionFinalNumber);
                    pns = (vPart.GuideNumber != NonStandarPositionInitialNumber);
                    // pns100 can only be true when pns is, so pnsFinal is true exactly when
                    // GuideNumber differs from NonStandarPositionInitialNumber, and only then is
                    // PartNumber copied.
                    pnsFinal = pns || pns100;

                    if (pnsFinal)
                        vPart.PartNumber = existingPart.PartNumber;

                    vPart.DescriptionText = row["DESCRIPTIONTEXT"].ToString().Trim();
                    vPart.InpartGuidNumber = row["INPARTGUIDNUMBER"].ToString().Trim();
                    // LASTUPDATED becomes the baseline that InpartValuesOperation compares later
                    // rows for this GUID against.
                    vPart.SendDateToInpart = (DateTime)row["LASTUPDATED"];
                    if (!string.IsNullOrEmpty(row["IDSTATUS"].ToString()))
                        vPart.InpartStatus = Convert.ToInt32(row["IDSTATUS"]);

                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }


            return vPart;
        }

        /// <summary>
        /// Verify if the parts was deleted in Inpart
        /// </summary>
        private bool PartsOnInpart(AssessmentDocument document, AuthorisationStatusEnum authorisationStatus, String wan, List<ValidPart> originalParts, AEPersistence persist)
        {
            // Returns true when the INPART rows raise no objection; it returns false as soon as
            // one row has no explanation, as described below.
            var wfStatus = new WFStatus();
            var eventType = new EventType();
            if ((Assessment)document.Root != null && ((Assessment)document.Root).WFDefinition != null)
            {
                // With a workflow definition, the snapshot's event type decides: AUT or ATS skips
                // the row checks entirely.
                PackageWorkFlowNet.GetSnapshotAssessmentSummaryWFStatus(((Assessment)document.Root).OBID, out wfStatus, out eventType, persist);
                if (eventType.Code == "AUT" || eventType.Code == "ATS")
                {
                    return true;
                }
            }
            else
            {
                // Without a workflow, any authorisation status other than AuthAccepted also skips
                // the checks.
                if (authorisationStatus != AuthorisationStatusEnum.AuthAccepted)
                    return true;
            }

            DataTable dt = null;
            String sql = "SELECT * FROM INPARTPARTEXIST WHERE WAN=:wan";
            // Every part INPART knows for this wan must either be accounted for or carry a
            // cancelled status.
            dt = persist.ExecuteQuery(sql, new string[] { "wan" }, new object[] { wan });
            string iNPARTGUIDNUMBER;

            foreach (DataRow row in dt.Rows)
            {
                iNPARTGUIDNUMBER = row["INPARTGUIDNUMBER"].ToString().Trim();
                bool eliminatedInK310 = false;
                int index = 0;
                // The GUID prefix before the first 'W' is compared with the eliminated K310 guide
                // numbers; with no 'W', or a 'W' at position 0, the prefix stays empty and matches
                // nothing but an empty guide number.
                index = iNPARTGUIDNUMBER.IndexOf('W');
                string iNPARTGuidWithoutSplit = string.Empty;
                if (index > 0)
                    iNPARTGuidWithoutSplit = iNPARTGUIDNUMBER.Substring(0, index);

                // k310RecordsEliminated is class state filled elsewhere; when it is null or empty,
                // only the original parts can account for a row.
                if (k310RecordsEliminated != null && k310RecordsEliminated.Count > 0)
                {
                    foreach (K310Record record in k310RecordsEliminated)
                    {
                        if (iNPARTGuidWithoutSplit.Contains(record.r310GuideNumber.Trim()))
                        {
                            eliminatedInK310 = true;
                        }
                    }
                }

                // A GUID that is still among the original parts also counts as accounted for; the
                // flag name is shared with the K310 case.
                foreach (ValidPart part in originalParts)
                {
                    string compareString = part.IsNull.InpartGuidNumber ? string.Empty : part.InpartGuidNumber.Trim();
                    if (iNPARTGUIDNUMBER == compareString)
                    {
                        eliminatedInK310 = true;
                        break;
                    }
                }
                // An unaccounted GUID needs a row in INPARTLASTSTATUSPART; missing status rows
                // make the whole check fail.
                if (!eliminatedInK310)
                {
                    DataTable dt2 = null;
                    String sql2 = "SELECT * FROM INPARTLASTSTATUSPART WHERE WAN=:wan AND INPARTGUIDNUMBER =: part";
                    dt2 = persist.ExecuteQuery(sql2, new string[] { "wan", "part" }, new object[] { wan, iNPARTGUIDNUMBER });
                    if (dt2.Rows.Count > 0)
                    {
                        // Only the first status row returned is inspected, using the same
                        // cancelled set as InpartValuesOperation (11, 12, or 2 with the cancelled
                        // text).
                        if ((dt2.Rows[0]["IDSTATUS"].ToString() != "11" && dt2.Rows[0]["IDSTATUS"].ToString() != "12") &&
                            !(dt2.Rows[0]["IDSTATUS"].ToString() == "2" && dt2.Rows[0]["STATUS"].ToString() == "AUD_QUOTATIONSTATUS_CANCELLED"))
                        {
                            return false;
                        }

                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // Reached only when every INPARTPARTEXIST row was accounted for or cancelled,
            // including the case of no rows at all.
            return true;
        }

        /// <summary>
        /// Returns the descriptions of removed parts whose latest INPART status is not cancelled.
        /// An empty list means every removal is allowed, and null means a query failed.
        /// </summary>
        private List<string> ValidRemovedPartsOnInpart(string wan, List<ValidPart> removeParts, AEPersistence persist)
        {
            List<string> notAllowedDeleted = new List<string>();
            try
            {
                for (int i = 0; i < removeParts.Count; i++)
                {
                    // The subquery restricts the join to the status row with the greatest
                    // LASTUPDATED for each wan and GUID, so only the current status is judged.
                    string sql = @"SELECT INS.IDSTATUS, INS.STATUS, INE.DESCRIPTIONTEXT
                          FROM INPARTPARTEXIST INE 
                          INNER JOIN INPARTLASTSTATUSPART INS ON INS.WAN = INE.WAN 
                            AND INS.INPARTGUIDNUMBER = INE.INPARTGUIDNUMBER
                            AND INS.LASTUPDATED = (select max(lastupdated) from inpartlaststatuspart where wan = INE.WAN and inpartguidnumber = INE.INPARTGUIDNUMBER)
                          WHERE INE.WAN = :wan
                          AND INE.INPARTGUIDNUMBER = :part";

                    // A part with no rows here, or a null table, is skipped and therefore treated
                    // as allowed to be deleted.
                    DataTable dtStatusPart = persist.ExecuteQuery(sql, new string[] { "wan", "part" }, new object[] { wan, removeParts[i].InpartGuidNumber });
                    if (dtStatusPart != null)
                    {
                        if (dtStatusPart.Rows.Count > 0)
                        {
                            string description = dtStatusPart.Rows[0]["DESCRIPTIONTEXT"].ToString();
                            string iDSTATUS = dtStatusPart.Rows[0]["IDSTATUS"].ToString();
                            string status = dtStatusPart.Rows[0]["STATUS"].ToString();

                            // Same cancelled set as the other checks: 11, 12, or 2 with
                            // AUD_QUOTATIONSTATUS_CANCELLED.
                            bool isAllowedDeleted = iDSTATUS == "11" || iDSTATUS == "12" || (iDSTATUS == "2" && status == "AUD_QUOTATIONSTATUS_CANCELLED");

                            if (!isAllowedDeleted)
                            {
                                // Descriptions are de-duplicated, so two blocked parts with the
                                // same text produce one entry.
                                if (!notAllowedDeleted.Contains(description))
                                    notAllowedDeleted.Add(description);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception, including one thrown for a single part, discards the partial list
                // and returns null.
                return null;
            }
            return notAllowedDeleted;
        }

        /// <summary>
        /// Merges the parts recorded in PartsSendsToInpart into the INPART list with amount 0,
        /// whether or not they were already in it.
        /// </summary>
        private List<ValidPart> GetSendParts(List<ValidPart> inpartValidParts)
        {
            List<ValidPart> parts = new List<ValidPart>();
            // parts refers to the caller's list itself, so the zeroing and the appends below
            // change inpartValidParts in place.
            parts = inpartValidParts;
            if (PartsSendsToInpart != null)
            {
                foreach (var partSended in PartsSendsToInpart)
                {
                    bool existsInInpartParts = false;

                    foreach (var part2 in parts)
                    {
                        // Matching is by trimmed, non-empty InpartGuidNumber; the matched part in
                        // the list is zeroed and the sent part is not added.
                        if (IsSamePart(partSended, part2))
                        {
                            existsInInpartParts = true;
                            part2.Amount = 0;
                            break;
                        }
                    }

                    // A sent part with no match is itself zeroed and appended, so the
                    // PartsSendsToInpart objects are changed too.
                    if (!existsInInpartParts)
                    {
                        partSended.Amount = 0;
                        parts.Add(partSended);
                    }
                }
            }

            return parts;
        }

        /// <summary>
        /// Two parts without GUIDs never count as the same, because both trimmed GUIDs must be
        /// non-empty.
        /// </summary>
        private bool IsSamePart(ValidPart originalPart, ValidPart partToCompare)
        {
            var partOne = originalPart.IsNull.InpartGuidNumber ? String.Empty : originalPart.InpartGuidNumber.Trim();
            var partTwo = partToCompare.IsNull.InpartGuidNumber ? String.Empty : partToCompare.InpartGuidNumber.Trim();

            if (!String.IsNullOrEmpty(partOne) && !String.IsNullOrEmpty(partTwo) && partOne == partTwo)
                return true;
            else
                return false;
        }

        /// <summary>
        /// For mutated repairs (EM or SM) with certain repair methods, switches matching parts'
        /// AmountIndicator from "I" to "*".
        /// </summary>
        private void ReValidateMutationIndicator(Assessment assessment)
        {
            foreach (var mr in assessment.DamageEstimate.Repair)
            {
                pns100 = false;
                pns = false;
                pnsFinal = false;
                // As in CreateValidPartInpartValues, pnsFinal ends up true exactly when the
                // repair's GuideNumber differs from NonStandarPositionInitialNumber.
                pns100 = (mr.GuideNumber < NonStandarPositionInitialNumber && mr.GuideNumber > NonStandarPositionFinalNumber);
                pns = (mr.GuideNumber != NonStandarPositionInitialNumber);
                pnsFinal = pns || pns100;

                if (pnsFinal)
                    if ((mr.RepairMethod == RepairMethodEnum.PossibleDamage_R || mr.RepairMethod == RepairMethodEnum.Check_PO ||
                        mr.RepairMethod == RepairMethodEnum.RMJ) && (mr.MutationCode == "EM" || mr.MutationCode == "SM"))
                        foreach (var p in assessment.DamageEstimate.Calculation[0].Part)
                            if (p is ValidPart)
                            {
                                // Only the first calculation's parts are inspected, and only those
                                // that are ValidPart.
                                ValidPart gu = p as ValidPart;
                                //If mutated by the system, do nothing
                                if (!mr.IsNull.RepairComment && mr.RepairComment.Equals("SYSMUTATION"))
                                {
                                    // A repair whose comment is SYSMUTATION leaves every part
                                    // untouched, because this continue runs for each part in turn.
                                    continue;
                                }

                                // Only an indicator of exactly "I" is changed; null or other
                                // indicators stay as they are.
                                if (mr.GuideNumber == gu.GuideNumber && !gu.IsNull.AmountIndicator && gu.AmountIndicator == "I")
                                    gu.AmountIndicator = "*";
                            }
            }
        }

        /// <summary>
        /// Copies K420 indicators onto the first calculation's ValidParts, first from the general
        /// multipart records and then from the INPART ones, so an INPART match overrides.
        /// </summary>
        private void UpdateAmountIndicatorsForMultiparts(List<K420Record> mulitpK420Records, List<K420Record> mulitpK420RecordsInpart, AssessmentDocument document)
        {
            if (document != null)
            {
                var assessmentParts = ((Assessment)document.Root).DamageEstimate.Calculation[0].Part;
                if (assessmentParts != null)
                foreach (Part assessmentPart in assessmentParts)
                {
                    if (assessmentPart is ValidPart)
                    {
                        if (mulitpK420Records != null && mulitpK420Records.Count > 0)
                        {
                            if (mulitpK420Records.Exists(p => p.r420PartNumber.Trim() == (assessmentPart as ValidPart).PartNumber.Trim()))
                            {
                                // The guide number is padded to four digits for the comparison,
                                // e.g. 37 becomes "0037"; the part number alone does not suffice
                                // here.
                                K420Record guideRecord = mulitpK420Records.Find(p => p.r420PartNumber.Trim() == (assessmentPart as ValidPart).PartNumber.Trim() && p.r420GuideNumber.Trim() == (assessmentPart as ValidPart).GuideNumber.ToString().PadLeft(4, '0'));
                                if (guideRecord != null)//Se agrego la condicion para revisar esta PFDC 5.16.49
                                {
                                    // The indicator is copied only when the record's r420RepMatch
                                    // is set.
                                    if (guideRecord.r420RepMatch)
                                    {
                                        (assessmentPart as ValidPart).AmountIndicator = guideRecord.r420Indicator;
                                    }
                                }


                            }
                        }
                        // The INPART records are matched by part number alone, and the first match
                        // wins.
                        if (mulitpK420RecordsInpart != null && mulitpK420RecordsInpart.Count > 0)
                        {
                            if (mulitpK420RecordsInpart.Exists(p => p.r420PartNumber.Trim() == (assessmentPart as ValidPart).PartNumber.Trim()))
                            {
                                if (mulitpK420RecordsInpart.Find(p => p.r420PartNumber.Trim() == (assessmentPart as ValidPart).PartNumber.Trim()).r420RepMatch)
                                {
                                    string part = mulitpK420RecordsInpart.Find(p => p.r420PartNumber.Trim() == (assessmentPart as ValidPart).PartNumber.Trim()).r420Indicator == null ? string.Empty : mulitpK420RecordsInpart.Find(p => p.r420PartNumber.Trim() == (assessmentPart as ValidPart).PartNumber.Trim()).r420Indicator;
                                    // Only a lowercase "i" indicator is copied from the INPART
                                    // records; any other value leaves the indicator from the first
                                    // pass.
                                    if (!string.IsNullOrEmpty(part) && part.Equals("i"))
                                    {
                                        (assessmentPart as ValidPart).AmountIndicator = mulitpK420RecordsInpart.Find(p => p.r420PartNumber.Trim() == (assessmentPart as ValidPart).PartNumber.Trim()).r420Indicator;
                                    }
                                }


                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses each fixed-width K420 record with sub-id 1 into a K420Record; package and
        /// non-package records are both returned.
        /// </summary>
        public List<K420Record> GetK420SingleRecords(string output90String)
        {
            int defaultDecimals = 2;
            // 2 is the default passed for the price decimal places; the configured value scales
            // both price and quantity in ParseSignedNumber.
            defaultDecimals = ConfigManager.Get("NumberOfPriceDecimalPlaces", defaultDecimals);

            string rId = "000", rSubId = "0";
            List<K420Record> k420SingleRecords =
            new List<K420Record>(0);
            // Each match of this pattern begins at a literal "K", four spaces and "201420"; the
            // match start is the start of one record.
            string f = "(K)( )( )( )( )(2)(0)(1)(4)(2)(0).*?(0)";
            string p = output90String;
            foreach (Match m in Regex.Matches(p, f))
            {
                if (!string.IsNullOrEmpty(output90String))
                {
                    // Each record is 128 characters from the match start; fewer remaining
                    // characters make Substring throw ArgumentOutOfRangeException.
                    var xRecord = output90String.Substring(m.Index, 128);
                    K420Record r = new K420Record();
                    r.r420IsPartPackage = false;
                    rId = xRecord.Substring(8, 3).Trim();
                    rSubId = xRecord.Substring(15, 1).Trim();
                    // Only records with id 420 at offsets 8–10 and sub-id 1 at offset 15 are kept.
                    if (rId.Equals("420") && rSubId.Equals("1"))
                    {
                        // Fixed offsets: guide number 21–24, description 25–44, part number 45–62,
                        // price 63–72 and quantity 115–120, each ending in its sign character.
                        r.r420GuideNumber = xRecord.Substring(21, 4).Trim();
                        r.r420PartNumber = xRecord.Substring(45, 18).Trim();
                        r.r420Description = xRecord.Substring(25, 20).Trim();
                        r.r420PartPrice =
                        (Currency)ParseSignedNumber(xRecord.Substring(63, 10).TrimStart(), defaultDecimals);
                        r.r420NeededQuantity =
                        (Currency)ParseSignedNumber(xRecord.Substring(115, 6).TrimStart(), defaultDecimals);
                        // A record is a package when the character at offset 89 trims to "1" or to
                        // empty (a space); any other character leaves it false.
                        if ((xRecord.Substring(89, 1).Trim().Equals("1")
                        || xRecord.Substring(89, 1).Trim().Equals(" ")
                        || xRecord.Substring(89, 1).Trim().Equals("")) && xRecord.Substring(89, 1).Trim() != "H")
                        {
                            r.r420IsPartPackage = true;
                        }
                        k420SingleRecords.Add(r);

                    }
                }
            }
            return k420SingleRecords;
        }

        /// <summary>
        /// Uses the same parsing as GetK420SingleRecords but returns only records flagged as
        /// packages.
        /// </summary>
        public List<K420Record> GetK420SingleRecordsPackaged(string output90String)
        {
            int defaultDecimals = 2;
            defaultDecimals = ConfigManager.Get("NumberOfPriceDecimalPlaces", defaultDecimals);

            string rId = "000", rSubId = "0";
            List<K420Record> k420SingleRecords =
            new List<K420Record>(0);
            string f = "(K)( )( )( )( )(2)(0)(1)(4)(2)(0).*?(0)";
            string p = output90String;
            foreach (Match m in Regex.Matches(p, f))
            {
                if (!string.IsNullOrEmpty(output90String))
                {
                    var xRecord = output90String.Substring(m.Index, 128);
                    K420Record r = new K420Record();
                    r.r420IsPartPackage = false;
                    rId = xRecord.Substring(8, 3).Trim();
                    rSubId = xRecord.Substring(15, 1).Trim();
                    if (rId.Equals("420") && rSubId.Equals("1"))
                    {
                        r.r420GuideNumber = xRecord.Substring(21, 4).Trim();
                        r.r420PartNumber = xRecord.Substring(45, 18).Trim();
                        r.r420Description = xRecord.Substring(25, 20).Trim();
                        r.r420PartPrice =
                        (Currency)ParseSignedNumber(xRecord.Substring(63, 10).TrimStart(), defaultDecimals);
                        r.r420NeededQuantity =
                        (Currency)ParseSignedNumber(xRecord.Substring(115, 6).TrimStart(), defaultDecimals);
                        if ((xRecord.Substring(89, 1).Trim().Equals("1")
                        || xRecord.Substring(89, 1).Trim().Equals(" ")
                        || xRecord.Substring(89, 1).Trim().Equals("")) && xRecord.Substring(89, 1).Trim() != "H")
                        {
                            // Unlike GetK420SingleRecords, the record is added only inside this
                            // branch, so non-package records are dropped.
                            r.r420IsPartPackage = true;
                            k420SingleRecords.Add(r);
                        }

                    }
                }
            }

            return k420SingleRecords;
        }

        /// <summary>
        /// Parses a string representing a signed number and returns this number as a decimal.
        /// </summary>
        /// <param name="number">Signed number as a string.</param>
        /// <param name="decimals">Number of decimal places.</param>
        /// <returns>Number as a decimal.</returns>
        internal static decimal ParseSignedNumber(string number, int decimals)
        {
            // A blank field means zero; a null argument throws on Trim.
            if (string.IsNullOrEmpty(number.Trim()))
                return decimal.Zero;

            // The last character holds the sign and the rest holds the digits without a decimal
            // point, so a single-character input leaves nothing to parse and decimal.Parse throws
            // FormatException.
            string unsignedNumber = number.Substring(0, number.Length - 1);

            string sign = number.Substring(number.Length - 1, 1);

            // For example, "0001250-" with 2 decimals parses 0001250 as 1250, which scales to
            // 12.50.
            decimal uNumber = decimal.Parse(unsignedNumber);
            // Zero or negative decimals leave the parsed integer unscaled.
            if (decimals > 0)
                uNumber = uNumber / (decimal)Math.Pow(10.0, decimals);

            // Only "-" makes the number negative; any other trailing character, such as "+" or a
            // space, leaves it positive, so "0001250-" ends as -12.50.
            if (sign == "-")
                uNumber = uNumber * (-1);
            return uNumber;
        }
        #endregion
    }
}
