/*
 * Reprices part records parsed from a calculation output stream and carries the new prices onto
 * the matching repairs of an assessment. Each public method rewinds the stream, parses its text
 * into K420Record objects, and sets r420AlreadyUpdated on each record it reprices so that later
 * passes skip it. PerformAlternativePriceSubstitution first restores prices from OriginalPartList.
 * It then applies the assessment supplier's discount or conversion, or, when the supplier has
 * neither, looks up alternative prices through PartPersistence. PerformInpartPriceSubstitution
 * restores original prices and then overrides them from InpartList. Both methods finish by
 * matching repairs to the collected records by guide number padded to four digits.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Business;
using Garvidor.Common.Configuration;
using Garvidor.Common.ErrorHandling;
using Garvidor.Common.Logging;
using Garvidor.Common.LookUps;
using Garvidor.Common;
using Garvidor.Enterprise.Common;
using System.Linq;
using System.IO;
using Garvidor.Common.BaseServices;
using static Garvidor.Enterprise.Mappers.XRecordMapper;
using static Garvidor.Enterprise.Mappers.Output90Mapper;
using Garvidor.Enterprise.Common.Configuration;


namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// The caller assigns OriginalPartList and InpartList before calling the substitution methods,
    /// which read them but never replace them.
    /// </summary>
    public class AlternativePricePackagedPartList : AbstractPartList
    {
        public DataTable SubstitutePrices { get; set; }
        /// <summary>
        /// Amount holds an integer scaled by 10 to the power NumberOfAPLPriceDecimalPlacesAux, and
        /// both methods divide by that power when they restore a record's price. The alternative
        /// method matches entries by trimmed part number only, while the inpart method also matches
        /// description and guide number.
        /// </summary>
        public List<ValidPart> OriginalPartList { get; set; }
        /// <summary>
        /// Amount is copied to a record unscaled, and entries are matched on trimmed part number
        /// plus guide number padded to four digits. When this list is null or empty,
        /// PerformInpartPriceSubstitution collects no records and leaves the repairs untouched.
        /// </summary>
        public List<ValidPart> InpartList { get; set; }

        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        public AlternativePricePackagedPartList(IPersistence p)
            : base(p)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// This method performs the Alternative Price Substitution of parts with TTSINCL = 'Y' and updates the pkout90.
        /// </summary>
        /// <param name="assessmentDoc">The current assessment or null if a new one is created</param>
        /// <param name="output90">The output90 that is editted during calc</param>
        /// <param name="finalK420RecordsList">A list of K420 records updated during the Alternative Price Substitution</param>
        /// <returns></returns>
        public EntityList<Repair> PerformAlternativePriceSubstitution(AssessmentDocument assessmentDoc,Stream output90,out List<K420Record> finalK420RecordsList)
        {
            int result = 0;
            List<K420Record> K420Records = new List<K420Record>();            
            finalK420RecordsList = new List<K420Record>();
            // Root must be an Assessment for the supplier and repair steps to run; any other root
            // gives null here, which skips those steps and makes the method return null.
            Assessment assessment = assessmentDoc.Root as Assessment;
            PartSupplier activeSupplier = new PartSupplier();
            bool hasdicount = false;
            bool hasConversion = false;
            bool reprice = false;
            int numberofdecimals = 2;
            // The initialiser 2 is replaced by whatever TryGet writes to its out argument, so the
            // scale used when the key is absent depends on TryGet. With 2 places the divisor below
            // is 100, turning a stored Amount of 1234 into 12.34.
            ConfigManager.TryGet<int>("NumberOfAPLPriceDecimalPlacesAux", out numberofdecimals);
            int numberofdecimals1 = ConfigManager.Get<int>("NumberOfPriceDecimalPlacesNOL", 2);
            double divisor = Math.Pow(10, numberofdecimals);
            double divisor1 = Math.Pow(10, numberofdecimals1);
            StringBuilder sbq = new StringBuilder();
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            // ReadToEnd only reads from the current position, so without this rewind content
            // before the caller's last position would be missed.
            output90.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(output90);
            string inputString = sr.ReadToEnd();            
            // When parsing yields null or no records, every step including the repair update is
            // skipped, though the repair list is still returned.
            K420Records = getK420SingleRecords(inputString);

            if (K420Records != null && K420Records.Count > 0)
            {
                //if original list of part is loaded, we set the original prices to the K420 record           
                if (this.OriginalPartList != null && this.OriginalPartList.Count > 0)
                {
                    foreach (K420Record kRecord in K420Records)
                    {
                        // Matching uses the trimmed part number only, so when several original
                        // parts share a number, Find takes the first one for both price and
                        // indicator.
                        if (this.OriginalPartList.Exists(p => p.PartNumber.Trim() == kRecord.r420PartNumber.Trim()))
                        {
                            // The flag set below is checked by every later pass, so a record
                            // restored here is excluded from the discount, conversion and
                            // alternative price updates.
                            if (!kRecord.r420AlreadyUpdated)
                            {
                                kRecord.r420PartPrice = OriginalPartList.Find(p => p.PartNumber.Trim() == kRecord.r420PartNumber.Trim()).Amount;
                                // Example: an Amount of 1234 with divisor 100 becomes 12.34,
                                // computed in Currency arithmetic.
                                kRecord.r420PartPrice = kRecord.r420PartPrice / (Currency)divisor;
                                kRecord.r420Indicator = OriginalPartList.Find(p => p.PartNumber.Trim() == kRecord.r420PartNumber.Trim()).AmountIndicator;
                                kRecord.r420AlreadyUpdated = true;
                                finalK420RecordsList.Add(kRecord);
                            }

                        }
                    }
                }

                //get active supplier details            
                if (assessment != null && assessment.PriceList != null)
                    activeSupplier = assessment.PriceList;
                else activeSupplier = null;
                // Without a supplier price list, only the restored original prices reach the
                // repairs.
                if (activeSupplier != null)
                {
                      // A flag counts only when it is not marked null and is true. reprice is set
                      // only when neither flag applies; when both apply, the branch below runs but
                      // neither inner case matches, so no record changes.
                      hasConversion = ((!activeSupplier.IsNull.ApplyConversion) && (activeSupplier.ApplyConversion == true));
                    hasdicount = ((!activeSupplier.IsNull.ApplyDiscount) && (activeSupplier.ApplyDiscount == true));
                    reprice = (!(hasConversion) && (!hasdicount));

                    if (!reprice)
                    {
                        foreach (K420Record kRecord in K420Records)
                        {
                            // Records carrying r420HasMutFlag keep their parsed price in every
                            // supplier branch.
                            if (!kRecord.r420AlreadyUpdated && !kRecord.r420HasMutFlag)//only if the part was not already sysmutation or substituted or on the OPL                    
                            {
                                if (hasdicount && (!hasConversion))//only if there is discount .. we apply it 
                                {
                                    // Example: a price of 200 with percentage "15" and amount "0"
                                    // becomes 170.
                                    kRecord.r420PartPrice = (Currency)ApplySupplierDiscount(activeSupplier.DiscountPcntg, activeSupplier.DiscountAmt, kRecord.r420PartPrice);
                                    kRecord.r420Indicator = (activeSupplier.IsNull.Indicator) ? string.Empty : activeSupplier.Indicator;
                                    kRecord.r420AlreadyUpdated = true;
                                }
                                else if (!hasdicount && hasConversion)//only if there is conversion .. we apply it 
                                {
                                    // Only origin "A" is requested here, so only ConvFactorA
                                    // affects this path. Example: ConvFactorA "1.2" turns 100 into
                                    // 120.
                                    kRecord.r420PartPrice = (Currency)ApplySupplierConversion("A", kRecord.r420PartPrice, activeSupplier);
                                    kRecord.r420Indicator = (activeSupplier.IsNull.Indicator) ? string.Empty : activeSupplier.Indicator;
                                    kRecord.r420AlreadyUpdated = true;
                                }
                                // A record is added only when one of the two cases above changed
                                // it, so skipped records never reach the repair update.
                                if (kRecord.r420AlreadyUpdated)
                                    finalK420RecordsList.Add(kRecord);
                            }

                        }
                    }//if no reprice
                    else
                    {
                        if (reprice)//we reprice only when there is no conversion and no discount
                        {
                            // This is always true here, since the outer check already required a
                            // non-empty list.
                            if (K420Records.Count > 0)
                            {
                                //1. Create partnumber array
                                string inpartNumbers = GetPartNumbersString(K420Records, parameters);

                                //2. Perform Alternative Price Query
                                sbq.Append("PARTSUPPLIER_FK=:ps");
                                // The supplier id is bound in its byte array form for comparison
                                // with PARTSUPPLIER_FK.
                                parameters.Add("ps", activeSupplier.OBID.ToByteArray());
                                sbq.Append(" AND PARTNUMBER in (" + inpartNumbers + ")");                            
                                // The comparison is strictly earlier than now, so a price whose
                                // effective date is this instant is not yet used.
                                sbq.Append(" AND EFFECTIVEDATE<:now");
                                parameters.Add("now", DateTime.Now);
                                
                                // The key and value arrays come from the same dictionary, so they
                                // line up pair by pair. Rows are requested newest effective date
                                // first.
                                var result1 = ((EntityList<AlternativePriceList>)PartPersistence.LoadEntity(sbq.ToString(),
                                   "EFFECTIVEDATE DESC",
                                    typeof(AlternativePriceList),
                                    new List<string>(parameters.Keys).ToArray(),
                                    new List<object>(parameters.Values).ToArray()));

                                //3. Update K420 substituted parts
                                if (result1 != null && result1.Count > 0)
                                {
                                    foreach (K420Record kRecord in K420Records)
                                    {
                                        if (!kRecord.r420AlreadyUpdated)//only if the part was not already sysmutation or substituted or on the OPL
                                        {
                                            if (!kRecord.r420HasMutFlag)//we substitute only if not already mutated = sysmutation
                                            {
                                                // A part with no alternative price row keeps its
                                                // parsed price and is not added to the final list.
                                                if (result1.Exists(p => p.PartNumber.Trim() == kRecord.r420PartNumber.Trim()))
                                                {
                                                    // The looked-up price is multiplied by the needed
                                                    // quantity, so 10.00 with quantity 3 gives 30.00. A
                                                    // quantity of zero or less uses the looked-up price
                                                    // as is.
                                                    if (kRecord.r420NeededQuantity > 0)
                                                    {
                                                        kRecord.r420PartPrice = result1.FindEntity("PartNumber", kRecord.r420PartNumber.Trim()).PartPrice * kRecord.r420NeededQuantity;
                                                    }
                                                    else
                                                        kRecord.r420PartPrice = result1.FindEntity("PartNumber", kRecord.r420PartNumber.Trim()).PartPrice;

                                                    // A supplier indicator marked null becomes an empty
                                                    // string.
                                                    kRecord.r420Indicator = (activeSupplier.IsNull.Indicator) ? string.Empty : activeSupplier.Indicator;
                                                    kRecord.r420AlreadyUpdated = true;
                                                    finalK420RecordsList.Add(kRecord);
                                                }
                                            }
                                        }
                                    }
                                }
                            }                          

                        }

                    }
                }
                //4. Update the repairs
                if (assessment != null && assessment.DamageEstimate.Repair != null)
                {
                    if (assessment.DamageEstimate.Repair.Count > 0)
                    {
                        foreach (Repair repair in assessment.DamageEstimate.Repair)
                        {                         
                            // A repair's guide number is padded to four digits, so 42 becomes
                            // "0042", and compared with each record's trimmed guide number. With
                            // duplicate guide numbers, the first record in the final list supplies
                            // the price.
                            if (finalK420RecordsList.Exists(p => p.r420GuideNumber.Trim() == repair.GuideNumber.ToString().PadLeft(4,'0')))
                            {
                                // Every matched repair is marked as a system mutation, whichever
                                // pass changed its record.
                                repair.MutationCode = "EM";
                                repair.RepairComment = "SYSMUTATION";
                                repair.PriceAmt = finalK420RecordsList.Find(p => p.r420GuideNumber.Trim() == repair.GuideNumber.ToString().PadLeft(4, '0')).r420PartPrice;
                                // r420RepMatch marks, on the out list, which records reached a
                                // repair.
                                finalK420RecordsList.Find(p => p.r420GuideNumber.Trim() == repair.GuideNumber.ToString().PadLeft(4, '0')).r420RepMatch = true;
                            }
                        }
                    }
                }

            }
            // Returns the same repair list that was edited in place, or null when the root is not
            // an Assessment.
            return assessment != null ? assessment.DamageEstimate.Repair : null;           
        }

        /// <summary>
        /// This method performs the OPL Substitution of parts and updates the pkout90.
        /// </summary>
        /// <param name="assessmentDoc">The current assessment or null if a new one is created</param>
        /// <param name="output90">The output90 that is editted during calc</param>
        /// <param name="finalK420RecordsList">A list of K420 records updated during the OPL Substitution</param>
        /// <returns></returns>
        public EntityList<Repair> PerformInpartPriceSubstitution(AssessmentDocument assessmentDoc, Stream output90, out List<K420Record> finalK420RecordsList)
        {
            List<K420Record> K420Records = new List<K420Record>();
            finalK420RecordsList = new List<K420Record>();
            EntityList<AlternativePriceList> result = new EntityList<AlternativePriceList>(0);       
            Assessment assessment = assessmentDoc.Root as Assessment;
            int numberofdecimals = 2;
            // This is the same scale as in the alternative method. It applies only to prices
            // restored from OriginalPartList, not to inpart amounts.
            ConfigManager.TryGet<int>("NumberOfAPLPriceDecimalPlacesAux", out numberofdecimals);
            double divisor = Math.Pow(10, numberofdecimals);                   

            output90.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(output90);
            string inputString = sr.ReadToEnd();
            K420Records = GetK420SingleRecords4Inpart(inputString);

            if (K420Records != null && K420Records.Count > 0)
            {
                // With no inpart parts nothing is restored or added, so the final list stays empty
                // and no repair is changed.
                if (this.InpartList != null && this.InpartList.Count > 0)
                {
                    foreach (K420Record kRecord in K420Records)
                    {
                        //if original list of part is loaded, we set the original prices to the K420 record
                        if (this.OriginalPartList != null && this.OriginalPartList.Count > 0)
                        {
                            // Here the original part must also match on trimmed description, and
                            // FindPartNumber below adds the guide number. A part number listed
                            // under several guides therefore restores the matching entry.
                            if (this.OriginalPartList.Exists(p => p.PartNumber.Trim() == kRecord.r420PartNumber.Trim()
                                                && p.DescriptionText.Trim() == kRecord.r420Description.Trim()
                                                ))
                            {
                                if (!kRecord.r420AlreadyUpdated)
                                {
                                    // Converting the guide text to int selects the overload that
                                    // compares integer guide numbers and descriptions.
                                    // Convert.ToInt32 throws a FormatException on non-numeric
                                    // text.
                                    int result0 = FindPartNumber(this.OriginalPartList, kRecord.r420PartNumber.Trim(), Convert.ToInt32(kRecord.r420GuideNumber),kRecord.r420Description);
                                    if (result0 > -1)
                                    {
                                        kRecord.r420PartPrice = this.OriginalPartList[result0].Amount;
                                        kRecord.r420PartPrice = kRecord.r420PartPrice / (Currency)divisor;
                                        // Number, description and guide are overwritten with the
                                        // trimmed and padded forms from the original part, so the
                                        // inpart match below compares against those values.
                                        kRecord.r420PartNumber = OriginalPartList[result0].PartNumber.Trim();
                                        kRecord.r420Description = OriginalPartList[result0].DescriptionText.Trim();
                                        kRecord.r420GuideNumber = OriginalPartList[result0].GuideNumber.ToString().PadLeft(4, '0').Trim();
                                        kRecord.r420Indicator = OriginalPartList[result0].AmountIndicator;
                                        kRecord.r420AlreadyUpdated = true;
                                    }
                                }
                            }
                        }

                        // An inpart entry can override a price restored above, because
                        // r420AlreadyUpdated is not checked in this loop.
                        foreach (ValidPart p in InpartList)
                        {
                            // A part number marked null compares as an empty string, as does an
                            // empty record part number, so two empty numbers with the same guide
                            // match.
                            string p_partnumber = p.IsNull.PartNumber ? string.Empty : p.PartNumber.Trim();
                            string p_guideNumber = p.GuideNumber.ToString().PadLeft(4, '0').Trim();
                            string s_partnumber = string.IsNullOrEmpty(kRecord.r420PartNumber) ? "" : kRecord.r420PartNumber.Trim();
                            string s_guidenumber = string.IsNullOrEmpty(kRecord.r420GuideNumber) ? "" : kRecord.r420GuideNumber.Trim();

                            // Example: inpart part "AB12" with guide 7 matches a record with part
                            // "AB12 " and guide "0007".
                            if (p_partnumber == s_partnumber && p_guideNumber == s_guidenumber)
                            {
                                // Passing the guide as text selects the overload that compares
                                // padded guide strings and ignores description. That overload
                                // compares the record's guide untrimmed, so it returns -1 when the
                                // guide text has surrounding spaces, and the record then stays as
                                // it was.
                                int result1 = FindPartNumber(this.InpartList, kRecord.r420PartNumber.Trim(), kRecord.r420GuideNumber, string.Empty);
                                if (result1 > -1)
                                {
                                    // Unlike restored original amounts, the inpart amount is not
                                    // divided by the decimal divisor.
                                    kRecord.r420PartPrice = this.InpartList[result1].Amount;
                                    kRecord.r420Indicator = "i"; //lower case indicator is a flag for OPL parts
                                    kRecord.r420AlreadyUpdated = true;
                                }
                                // The loop stops at the first matching inpart entry even when no
                                // index was found, so later duplicates are never used.
                                break;
                            }
                        }
                        // Every record is added whether or not it changed, so repairs can also
                        // receive unchanged parsed prices.
                        finalK420RecordsList.Add(kRecord);                        
                    }
                }
            }  

                //update the repairs accordingly
            if (assessment != null && assessment.DamageEstimate.Repair != null)
            {

                if (assessment.DamageEstimate.Repair.Count > 0)
                {
                    foreach (Repair repair in assessment.DamageEstimate.Repair)
                    {
                        // Matching works as in the alternative method: the guide number is padded
                        // to four digits and the first matching record wins.
                        if (finalK420RecordsList.Exists(p => p.r420GuideNumber.Trim() == repair.GuideNumber.ToString().PadLeft(4, '0')))
                        {                          
                            repair.MutationCode = "EM";
                            repair.RepairComment = "SYSMUTATION";
                            repair.PriceAmt = finalK420RecordsList.Find(p => p.r420GuideNumber.Trim() == repair.GuideNumber.ToString().PadLeft(4, '0')).r420PartPrice;
                            finalK420RecordsList.Find(p => p.r420GuideNumber.Trim() == repair.GuideNumber.ToString().PadLeft(4, '0')).r420RepMatch = true;
                        }
                    }
                }
            }            
            // Returns the edited repair list, or null when the root is not an Assessment.
            return assessment != null ? assessment.DamageEstimate.Repair : null;
        }

        #endregion
    
        #region Private Methods

        /// <summary>
        /// Applies the passed suppliers "Discount" to the passed PriceAmount
        /// </summary>
        /// <returns>The new price or the original price if no discount is applied</returns>
        public double ApplySupplierDiscount(string dscPercentage, string dscAmount, Currency originalPartPrice)
        {
            // Starting from the original price means any combination not handled below, such as
            // both values zero, both nonzero or either empty, returns that price unchanged.
            double newPartPrice = (double)originalPartPrice;

            // Percentage mode needs a nonzero percentage text and an amount of exactly "0". The
            // checks compare text, so "0.0" counts as nonzero.
            if (!string.IsNullOrEmpty(dscPercentage) && dscPercentage != "0" && !string.IsNullOrEmpty(dscAmount) && dscAmount == "0")
            {
                //Perc
                double discountPerc = 0;

                if (!double.TryParse(dscPercentage, out discountPerc))
                {
                    // Unparseable percentage text becomes 1, which the multiplier branch below
                    // turns back into the original price.
                    discountPerc = 1;
                }

                // A value above 1 is read as a percent, so 15 takes 15 percent off and 200 becomes
                // 170. A value of 1 or less is used as a multiplier, so 0.9 turns 200 into 180.
                if (discountPerc > 1)
                {
                    newPartPrice = (double)(originalPartPrice - (originalPartPrice * ((Currency)(discountPerc / 100))));
                }
                else
                {
                    newPartPrice = (double)(originalPartPrice * (Currency)discountPerc);
                }

            }

            // Flat mode is the mirror case: a percentage of exactly "0" and a nonzero amount.
            if (!string.IsNullOrEmpty(dscPercentage) && dscPercentage == "0" && !string.IsNullOrEmpty(dscAmount) && dscAmount != "0")
            {
                //Flat
                double discountFlat = 0;

                if (!double.TryParse(dscAmount, out discountFlat))
                {
                    // An unparseable amount subtracts nothing.
                    discountFlat = 0;
                }

                // Example: 200 minus a flat "25" gives 175.
                newPartPrice = (double)(originalPartPrice - (Currency)discountFlat);
            }

            return newPartPrice;
        }

        /// <summary>
        /// Applies the passed suppliers "Conversion" to the passed PriceAmount
        /// </summary>
        /// <returns>The new price or the original price if no conversion is applied</returns>
        public double ApplySupplierConversion(string partOrigin, Currency originalPartPrice, PartSupplier supplier)
        {
            double newPartPrice = 0;

            // Each factor defaults to 1, so a missing or unparseable factor leaves the price as
            // is.
            double factorA = 1;
            double factorB = 1;
            double factorC = 1;
            double factorD = 1;
            double factorE = 1;

            // A null supplier skips the block below and returns this original price unchanged.
            newPartPrice = (double)originalPartPrice;//this is added for extreme case when the supplier selected is 'Not Selected DBD' when in a different currency than USD.

            if (supplier != null)
            {

                if (!string.IsNullOrEmpty(supplier.ConvFactorA))
                {
                    // TryParse sets its out value to 0 on failure, so the reset to 1 keeps a bad
                    // factor from zeroing the price.
                    if (!double.TryParse(supplier.ConvFactorA, out factorA))
                    {
                        factorA = 1;
                    }
                }

                if (!string.IsNullOrEmpty(supplier.ConvFactorB))
                {
                    if (!double.TryParse(supplier.ConvFactorB, out factorB))
                    {
                        factorB = 1;
                    }
                }

                if (!string.IsNullOrEmpty(supplier.ConvFactorC))
                {
                    if (!double.TryParse(supplier.ConvFactorC, out factorC))
                    {
                        factorC = 1;
                    }
                }

                if (!string.IsNullOrEmpty(supplier.ConvFactorD))
                {
                    if (!double.TryParse(supplier.ConvFactorD, out factorD))
                    {
                        factorD = 1;
                    }
                }

                if (!string.IsNullOrEmpty(supplier.ConvFactorE))
                {
                    if (!double.TryParse(supplier.ConvFactorE, out factorE))
                    {
                        factorE = 1;
                    }
                }

                if (!string.IsNullOrEmpty(partOrigin))
                {
                    // The origin letter picks one factor. Any other value, or an empty origin,
                    // returns the original price.
                    switch (partOrigin)
                    {
                        case "A":
                            // Example: a price of 50 with factor "1.5" gives 75.
                            newPartPrice = (double)(originalPartPrice * (Currency)factorA);
                            break;
                        case "B":
                            newPartPrice = (double)(originalPartPrice * (Currency)factorB);
                            break;
                        case "C":
                            newPartPrice = (double)(originalPartPrice * (Currency)factorC);
                            break;
                        case "D":
                            newPartPrice = (double)(originalPartPrice * (Currency)factorD);
                            break;
                        case "E":
                            newPartPrice = (double)(originalPartPrice * (Currency)factorE);
                            break;
                        default:
                            newPartPrice = (double)originalPartPrice;
                            break;
                    }
                }
                else
                {
                    newPartPrice = (double)originalPartPrice;
                }

            }

            return newPartPrice;
        }

        /// <summary>
        /// Generates a part number parameter list for inner query
        /// </summary>
        /// <returns></returns>     
        private string GetPartNumbersString(List<K420Record> k420Records, Dictionary<string, object> parameters)
        {
            string result = string.Empty;
            // Starting from null means the first iteration adds no leading comma, because
            // concatenating null with null gives an empty string.
            result = null;
            int index = 0;

            if (k420Records != null && k420Records.Count > 0)
            {
                foreach (K420Record kRecord in k420Records)
                {
                    // Example: three records produce ":pn0,:pn1,:pn2" and add pn0, pn1 and pn2 to
                    // parameters, and duplicate part numbers each get their own parameter. Adding
                    // a name that already exists in the dictionary throws, so it must not hold pn
                    // keys beforehand.
                    string paramName = "pn" + index++;
                    result += (result == null) ? null : ",";
                    result = result + ":" + paramName;
                    // A null part number is bound as an empty string.
                    parameters.Add(paramName, kRecord.r420PartNumber ?? string.Empty);
                }
            }
            else
            {
                // An empty list yields a quoted empty literal, so an IN clause built from the
                // result still has a value.
                result = "''";
            }
            return result;
        }

        /// <summary>
        /// Converts AlternativePriceList from DataTable
        /// </summary>
        /// <param name="inpartParts">The DataTable with records computed from tts.inpart and substitute prices</param>
        /// <returns></returns>
        private EntityList<AlternativePriceList> ConvertDataTableToAlternativePriceList(DataTable inpartParts)
        {
            EntityList<AlternativePriceList> returnResult = new EntityList<AlternativePriceList>(0);
            AlternativePriceList alternativePartList;

            foreach (DataRow row in inpartParts.Rows)
            {
                alternativePartList = new AlternativePriceList();
                alternativePartList.PartNumber = row["PARTNUMBER"].ToString();
                alternativePartList.PartPrice = (Currency)Convert.ToDouble(row["REPLACEPRICE"]);
                alternativePartList.Reference = row["GUIDENUMBER"].ToString();
                returnResult.Add(alternativePartList);
            }
            return returnResult;
        }

        /// <summary>
        /// FindPartNumber
        /// </summary>
        /// <param name="eListB"></param>
        /// <returns></returns>
        private int FindPartNumber(IEnumerable<ValidPart> eListB, string partNumber, int guideNumber,string descriptiontext)
        {
            int result = -1;
            int index = 0;
            bool foundB = false;

            // Returns the index of the first part whose trimmed number, integer guide number and
            // trimmed description all equal the arguments, or -1 when none does.
            foreach (ValidPart bEntity in eListB)
            {           
                string bPart = bEntity.PartNumber.Trim();
                int guideNumberInt = bEntity.GuideNumber;
                string bDescriptionText = bEntity.DescriptionText.Trim();

                if ((bPart == partNumber.Trim()) && (guideNumberInt == guideNumber) && bDescriptionText == descriptiontext.Trim())
                {
                    result = index;                 
                    break;
                }
                index++;
            }
            return result;
        }      
       
        /// <summary>
        /// FindPartNumber
        /// </summary>
        /// <param name="inpartlisList"></param>
        /// <returns></returns>
        private int FindPartNumber(List<ValidPart> inpartlisList, string partNumber, string guideNumber, string descriptiontext)
        {
            int result = -1;
            int index = 0;
            bool foundB = false;

            // Returns the index of the first part whose trimmed number matches and whose guide
            // number, padded to four digits, equals the guide text, or -1. The guide argument is
            // compared untrimmed, and the description argument is not used.
            foreach (ValidPart bEntity in inpartlisList)
            {
                string bPart = string.IsNullOrEmpty(bEntity.PartNumber) ? "" : bEntity.PartNumber.Trim();
                string guideNumberInt = bEntity.GuideNumber.ToString().PadLeft(4, '0').Trim();

                if ((bPart == partNumber.Trim()) && (guideNumberInt == guideNumber))
                {
                    result = index;
                    break;
                }
                index++;
            }
            return result;
        }

        #endregion



    }
}
