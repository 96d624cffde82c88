/*
 * Builds price records for an assessment's parts from a stream of part numbers, prices and guide
 * numbers, putting in supplier alternative prices, discounts or conversions. Load reads the
 * assessment's price list flags and has the stream parsed into parallel arrays. It then settles
 * the supplier and hands the arrays to one of the array MapP8003 overloads, which add records to
 * the inherited m_parts collection. Those overloads merge database price rows, placeholder rows
 * and rows built from OriginalPartList through GetNewSutitutePrices and
 * CompareCurrentVsSubstPrices, rescaling prices by configured decimal places. OriginalPartList is
 * read almost everywhere and has to be set first. sustituteAmountIdicator separately sets amount
 * indicators on the assessment's parts.
 */
using System;
using System.Collections.Generic;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using System.IO;
using Garvidor.Persistence.XmlPersistence;
using System.Text;

namespace Garvidor.Enterprise.Business
{
    public class AlternativePricePartList : AbstractPartList, IPartList
    {

        /// <summary>
        /// Set by Load from the assessment's price list, or by sustituteAmountIdicator; the mapping
        /// methods read its OBID, Code and discount or conversion settings.
        /// </summary>
        public PartSupplier Supplier { get; set; }
        /// <summary>
        /// The caller's parts with their current amounts; the mapping code matches against them by
        /// part number, guide number or OBID, and GetNewSutitutePrices overwrites their Amount
        /// values.
        /// </summary>
        public List<ValidPart> OriginalPartList { get; set; }
        /// <summary>
        /// Rebuilt on each call to GetNewSutitutePrices or
        /// CreateSubstitutePricestempForOriginalParts, so it holds only the entries from the latest
        /// mapping that did not come from OriginalPartList.
        /// </summary>
        public List<AlternativePriceList> NewPartList { get; set; }
        /// <summary>
        /// Set to true by the constructor and again by Load for a price list coded "999"; when
        /// false, Load maps without OEM prices and the five-argument MapP8003 skips its database
        /// query.
        /// </summary>
        public bool UseAlternativePriceList { get; set; }

        /// <summary>
        /// Starts empty; when filled, GetNewSutitutePrices divides matching original part amounts
        /// by each entry's needed quantity.
        /// </summary>
        public List<K420Record> r420List = new List<K420Record>(0);

        #region constructors
        public AlternativePricePartList(IPersistence p)
            : base(p)
        {
            UseAlternativePriceList = true;
        }
        #endregion

        #region public methods/properties

        public P8003Collection P8003Collection
        {
            get { return GetParts(); }
        }
        #endregion

        #region protected methods

        #endregion


        #region public methods

        /// <summary>
        /// Returns the number of records in m_parts after mapping; the collection is replaced at
        /// the start, so records from an earlier call are dropped.
        /// </summary>
        public int Load(AssessmentDocument assessmentDoc, Stream output90)
        {
            AxTrace.TraceEnter();

            m_parts = new P8003Collection();
            // Pads the model code to four characters on the left, then keeps the first two; for
            // example "1234" gives "12" and "5" gives two spaces. A null code throws here, outside
            // the try, so that failure is not traced.
            string mdc = ((Assessment)assessmentDoc.Root).DamageEstimate.Model.ManufDatCode.PadLeft(4, ' ');
            string shortDatCode = mdc.Substring(0, 2);
            bool bApplyDiscount = false;
            bool bApplyConversion = false;
            Assessment assessment = null;

            try
            {

                assessment = assessmentDoc.Root as Assessment;

                // Discount mode is on when the price list explicitly asks for it or when any
                // original parts were supplied. If the first test is false, OriginalPartList is
                // dereferenced, so it must not be null.
                bApplyDiscount = ((assessment != null && assessment.PriceList != null && !assessment.PriceList.IsNull.ApplyDiscount && assessment.PriceList.ApplyDiscount) || OriginalPartList.Count > 0) ? true : false;
                bApplyConversion = (assessment != null && assessment.PriceList != null && !assessment.PriceList.IsNull.ApplyConversion && assessment.PriceList.ApplyConversion) ? true : false;

                string[] partNumberList;
                double[] partPriceList;
                int[] guideNumberList;
                // Fills the three parallel arrays from the stream, using the discount and
                // conversion flags and the original parts; the arrays share indexes, so entry i of
                // each describes the same part.
                GetManufPartNumbersFromOutput901(output90
                    , bApplyDiscount
                    , OriginalPartList
                    , out partNumberList
                    , out partPriceList
                    , bApplyConversion
                    , out guideNumberList);

                // Rewinds the stream after it has been parsed and reads it in full.
                output90.Seek(0, SeekOrigin.Begin);
                StreamReader srr = new StreamReader(output90);
                string sss = srr.ReadToEnd();


                PartSupplier newSupplier = new PartSupplier();
                // A price list coded "999" is used directly as the supplier; any other code sends
                // Load to look the supplier up by OBID below.
                newSupplier = (assessment != null && assessment.PriceList != null && assessment.PriceList.Code.Equals("999")) ? assessment.PriceList : null;

                Guid supplierGuid = (assessment != null && assessment.PriceList != null) ? assessment.PriceList.OBID : Guid.Empty;
                // With no price list OBID, only the public-prices overload runs, and only when
                // original parts exist; otherwise m_parts stays empty and Load returns 0.
                if (supplierGuid != Guid.Empty)
                {
                    if (newSupplier == null)
                    {
                        Supplier = PartPersistence.Find<PartSupplier>(new OID(supplierGuid), false);
                    }
                    else
                    {
                        // Copies the claim's discount percentage onto the in-memory supplier so
                        // that ApplySupplierDiscount can read it as a string later.
                        if (assessment.Claim != null && !assessment.Claim.IsNull.DiscountMANInPcnt)
                        {
                            newSupplier.DiscountPcntg = assessment.Claim.DiscountMANInPcnt.ToString();
                        }
                        Supplier = newSupplier;
                        UseAlternativePriceList = true;
                    }

                    if (UseAlternativePriceList == true)
                    {
                        // Prices from the stream are passed on only when discount or conversion
                        // applies; otherwise null is passed in their place.
                        if ((bApplyDiscount == true) || (bApplyConversion == true))
                        {
                            MapP8003(shortDatCode, partNumberList, ((Assessment)assessmentDoc.Root).PriceList.UseOEMPrices, partPriceList, guideNumberList);
                        }
                        else
                            MapP8003(shortDatCode, partNumberList, ((Assessment)assessmentDoc.Root).PriceList.UseOEMPrices, null, guideNumberList);
                    }
                    else
                        MapP8003(shortDatCode, partNumberList, false, partPriceList, guideNumberList);
                }
                else if (OriginalPartList.Count > 0)
                {
                    // The public-prices overload assigns supplier code 0 to every record and uses
                    // OEM prices only if the price list asks for them.
                    bool useOemprices = (((Assessment)assessmentDoc.Root).PriceList != null && ((Assessment)assessmentDoc.Root).PriceList.UseOEMPrices) ? true : false;
                    MapP8003(shortDatCode, partNumberList, useOemprices, partPriceList, true, guideNumberList);
                }
            }
            catch (Exception ex)
            {
                // Logs the full exception and rethrows it unchanged, so the caller still sees the
                // original stack.
                AxTrace.TraceException("Loading AlternativePricePartList: " + ex.ToString());
                throw;
            }
            AxTrace.TraceExit(m_parts.Count.ToString());
            return m_parts.Count;
        }

        #endregion
        /// <summary>
        /// Maps one part number to a record, replacing its price with the newest alternative price
        /// row for the supplier whose effective date is already past.
        /// </summary>
        private void MapP8003(string shortDatCode, string partNumber, double partPrice, int guideNumber)
        {
            P8003Record record = new P8003Record();

            record.ManufDatCode = shortDatCode;
            // Part numbers are right-padded to 18 characters in the record but trimmed for the
            // query, so both padded and unpadded input find the same row.
            record.OEMPartNumber = record.PartNumber = partNumber.PadRight(18, ' ');
            record.OEMPartPrice = record.PartPrice = partPrice;
            record.GuideNumber = guideNumber;

            StringBuilder condition = new StringBuilder();
            Dictionary<string, object> namedParams = new Dictionary<string, object>();

            condition.Append("PARTSUPPLIER_FK=:ps");
            // The supplier key is passed as the raw bytes of its GUID to match the stored foreign
            // key.
            namedParams.Add("ps", Supplier.OBID.ToByteArray());
            condition.Append(" AND PARTNUMBER=:pn");
            namedParams.Add("pn", record.PartNumber.Trim());
            condition.Append(" AND EFFECTIVEDATE<:now");
            namedParams.Add("now", DateTime.Now);

            // Ordering by effective date descending puts the price that is currently in force
            // first, and only that row is used.
            EntityList<AlternativePriceList> priceListCollection = (EntityList<AlternativePriceList>)PartPersistence.LoadEntity(condition.ToString(), "EFFECTIVEDATE DESC", typeof(AlternativePriceList), new List<string>(namedParams.Keys).ToArray(), new List<object>(namedParams.Values).ToArray());

            AlternativePriceList priceList = null;
            if (priceListCollection != null && priceListCollection.Count > 0)
            {
                priceList = priceListCollection[0];
            }

            if (priceList != null)
            {
                // Convert.ToInt32 throws when the supplier code is not a number.
                record.SupplierCode = Convert.ToInt32(Supplier.Code);
                record.PartPrice = priceList.PartPrice;
            }

            m_parts.Add(record);
        }
        /// <summary>
        /// Same lookup as the four-argument overload, except that when no alternative price exists
        /// and OEM prices are not in use, the record is still tagged with the supplier code.
        /// </summary>
        private void MapP8003(string shortDatCode, string partNumber, double partPrice, bool useOEMPrices, int guideNumber)
        {
            P8003Record record = new P8003Record();

            record.ManufDatCode = shortDatCode;
            record.OEMPartNumber = record.PartNumber = partNumber.PadRight(18, ' ');
            record.OEMPartPrice = record.PartPrice = partPrice;
            record.GuideNumber = guideNumber;

            StringBuilder condition = new StringBuilder();
            Dictionary<string, object> namedParams = new Dictionary<string, object>();

            condition.Append("PARTSUPPLIER_FK=:ps");
            namedParams.Add("ps", Supplier.OBID.ToByteArray());
            condition.Append(" AND PARTNUMBER=:pn");
            namedParams.Add("pn", record.PartNumber.Trim());
            condition.Append(" AND EFFECTIVEDATE<:now");
            namedParams.Add("now", DateTime.Now);

            EntityList<AlternativePriceList> priceListCollection = (EntityList<AlternativePriceList>)PartPersistence.LoadEntity(condition.ToString(), "EFFECTIVEDATE DESC", typeof(AlternativePriceList), new List<string>(namedParams.Keys).ToArray(), new List<object>(namedParams.Values).ToArray());

            AlternativePriceList priceList = null;
            if (priceListCollection != null && priceListCollection.Count > 0)
            {
                priceList = priceListCollection[0];
            }

            if (priceList != null)
            {
                record.SupplierCode = Convert.ToInt32(Supplier.Code);
                record.PartPrice = priceList.PartPrice;
            }

            if ((priceList == null) && !useOEMPrices)
            {
                record.SupplierCode = Convert.ToInt32(Supplier.Code);
            }

            m_parts.Add(record);
        }

        /// <summary>
        /// Main mapping path for a known supplier. It picks a base list, gathers candidate prices,
        /// rescales them through GetNewSutitutePrices, merges or replaces, and adds one record per
        /// resulting entry, using the supplier's discount or conversion.
        /// </summary>
        private void MapP8003(string shortDatCode, string[] partNumbers, bool useOEMPrices, double[] partPrices, int[] guideNumbers)
        {
            string partNumbersString = string.Empty;
            partNumbersString = GetPartNumbersString(partNumbers);

            double originalPartPrice = 0;
            double newPartPrice = 0;
            StringBuilder condition = new StringBuilder();
            Dictionary<string, object> namedParams = new Dictionary<string, object>();
            EntityList<AlternativePriceList> plPriceList = new EntityList<AlternativePriceList>(0);
            EntityList<AlternativePriceList> priceListCollection = new EntityList<AlternativePriceList>(0);

           // Without a supplier nothing is mapped and m_parts keeps only what earlier calls added.
           if (Supplier != null)
            {
                bool bApplyDiscount = ((Supplier != null && !Supplier.IsNull.ApplyDiscount && Supplier.ApplyDiscount) ? true : false);
                bool bApplyConversion = ((Supplier != null && !Supplier.IsNull.ApplyConversion && Supplier.ApplyConversion) ? true : false);

                // The alternative-price path starts from zero-price placeholders; every other case
                // builds entries carrying the stream prices, linked to original parts where guide
                // and number match.
                if (UseAlternativePriceList == true && bApplyDiscount != true)
                    plPriceList = (EntityList<AlternativePriceList>)LoadAlternativePriceEntityList(partNumbers);
                else
                    plPriceList = (EntityList<AlternativePriceList>)LoadAlternativePriceEntityListWithPrices(partNumbers, guideNumbers, partPrices); 

                if (UseAlternativePriceList == true && bApplyDiscount != true)
                {
                    List<string> partNumberParams = new List<string>();
                    if (partNumbers != null)
                    {
                        for (int p = 0; p < partNumbers.Length; p++)
                        {
                            if (!string.IsNullOrEmpty(partNumbers[p]))
                            {
                                // Each non-empty part number becomes its own named parameter pn0,
                                // pn1 and so on, keyed by its array index, so skipped empties
                                // leave gaps in the numbering.
                                partNumberParams.Add(":pn" + p);
                                namedParams.Add("pn" + p, partNumbers[p]);
                            }
                        }
                    }

                    condition.Append("PARTSUPPLIER_FK=:ps");
                    namedParams.Add("ps", Supplier.OBID.ToByteArray());
                    // When no part numbers remain, the list holds a single empty string literal so
                    // that the SQL stays valid and matches no real part number.
                    condition.Append(" AND PARTNUMBER in (" + (partNumberParams.Count > 0 ? string.Join(",", partNumberParams.ToArray()) : "''") + ")");
                    condition.Append(" AND EFFECTIVEDATE<:now");
                    namedParams.Add("now", DateTime.Now);

                    priceListCollection = (EntityList<AlternativePriceList>)PartPersistence.LoadEntity(condition.ToString(), "EFFECTIVEDATE DESC", typeof(AlternativePriceList), new List<string>(namedParams.Keys).ToArray(), new List<object>(namedParams.Values).ToArray());

                    int nbrDP = 2;
                    // The configured count of decimal places gives a scale factor; with the
                    // default of 2 it is 100.
                    nbrDP = ConfigManager.Get("NumberOfPriceDecimalPlaces", nbrDP);
                    double factor = Math.Pow(10, nbrDP);

                    if (priceListCollection != null && priceListCollection.Count > 0)
                    {

                        foreach (AlternativePriceList pl in priceListCollection)
                        {
                            // Scales stored prices up to whole units; for example 12.34 becomes
                            // 1234. GetNewSutitutePrices later divides entries not found in
                            // OriginalPartList by the NOL factor, which gives 12.34 again when
                            // both settings are 2.
                            pl.PartPrice = pl.PartPrice * factor;
                        }

                    }
                }
                else if (bApplyDiscount == true)
                {
                    priceListCollection = plPriceList;
                }
                else
                {
                    // Reached only when alternative prices are off and the supplier has no
                    // discount; the original parts themselves become the candidates.
                    priceListCollection = CreateSubstitutePricestempForOriginalParts();
                }
                EntityList<AlternativePriceList> sustitutePricestemp = GetNewSutitutePrices(priceListCollection);

                if (sustitutePricestemp != null && sustitutePricestemp.Count > 0)
                {
                    // Without OEM prices or a discount, substitute prices are copied onto matching
                    // base entries and the base list is used, so parts without a substitute keep
                    // their base price. Otherwise only the substitute entries are mapped.
                    if (useOEMPrices == false && bApplyDiscount == false)
                    {
                        CompareCurrentVsSubstPrices(ref plPriceList, sustitutePricestemp);
                        priceListCollection = plPriceList;
                    }
                    else priceListCollection = sustitutePricestemp;

                    if (priceListCollection != null && priceListCollection.Count > 0)
                    {
                        List<int> alreadyCheckedGuideNumbers = new List<int>();
                        // For each entry, finds every index whose part number matches after
                        // trimming, then takes the first of their guide numbers not yet given to
                        // an earlier entry. For example, numbers A, B, A with guides 10, 20, 30
                        // give the first A entry 10 and the second A entry 30. If all matching
                        // guides are taken, the guide stays 0. guideNumbers must be at least as
                        // long as partNumbers.
                        foreach (AlternativePriceList apl in priceListCollection)
                        {
                            int guide = 0;
                            List<int> matchedPartNumberList = new List<int>();
                            int i = 0;
                            if (partNumbers != null && partNumbers.Length > 0)
                            {
                                foreach (string pNumber in partNumbers)
                                {
                                    if (pNumber.Trim() == apl.PartNumber.Trim())
                                    {
                                        matchedPartNumberList.Add(i);
                                    }
                                    i++;
                                }
                            }

                            if (matchedPartNumberList != null && matchedPartNumberList.Count > 0)
                            {
                                foreach (int index in matchedPartNumberList)
                                {
                                    if (!alreadyCheckedGuideNumbers.Exists(p => p == guideNumbers[index]))
                                    {
                                        guide = guideNumbers[index];
                                        alreadyCheckedGuideNumbers.Add(guideNumbers[index]);
                                        break;
                                    }
                                }

                            }

                            P8003Record record = new P8003Record();

                            record.ManufDatCode = shortDatCode;
                            record.OEMPartNumber = record.PartNumber = apl.PartNumber.PadRight(18, ' ');
                            record.GuideNumber = guide;
                            if (Supplier != null)
                                record.SupplierCode = Convert.ToInt32(Supplier.Code);
                            else record.SupplierCode = 0;

                            // Parts that came from OriginalPartList, matched here by trimmed part
                            // number, keep their price without discount or conversion.
                            if (OriginalPartList.Exists(p => p.PartNumber.Trim() == apl.PartNumber.Trim()))
                            {
                                record.PartPrice = apl.PartPrice;
                                record.OEMPartPrice = record.PartPrice = apl.PartPrice;
                            }
                            else
                            {
                                // Discount and conversion apply only one at a time; when both
                                // flags are set, or neither is, the price passes through
                                // unchanged.
                                if (bApplyDiscount == true && bApplyConversion != true)
                                {
                                    record.PartPrice = ApplySupplierDiscount(Supplier.DiscountPcntg, Supplier.DiscountAmt, apl.PartPrice);
                                    record.OEMPartPrice = ApplySupplierDiscount(Supplier.DiscountPcntg, Supplier.DiscountAmt, apl.PartPrice);
                                }
                                else if (bApplyDiscount != true && bApplyConversion == true)
                                {
                                    record.PartPrice = ApplySupplierConversion(apl.Origin, apl.PartPrice, Supplier);
                                    record.OEMPartPrice = ApplySupplierConversion(apl.Origin, apl.PartPrice, Supplier);
                                }
                                else
                                {
                                    record.PartPrice = apl.PartPrice;
                                    record.OEMPartPrice = record.PartPrice = apl.PartPrice;
                                }
                            }

                            m_parts.Add(record);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Maps for a public-prices supplier. It builds entries from the stream prices and from the
        /// original parts, merges them as in the other array overload, and writes supplier code 0
        /// on every record.
        /// </summary>
        private void MapP8003(string shortDatCode, string[] partNumbers, bool useOEMPrices, double[] partPrices, bool isPublicPricesSupplier, int[] guideNumbers)
        {
            string partNumbersString = string.Empty;
            partNumbersString = GetPartNumbersString(partNumbers);

            StringBuilder condition = new StringBuilder();
            Dictionary<string, object> namedParams = new Dictionary<string, object>();
            EntityList<AlternativePriceList> plPriceList = new EntityList<AlternativePriceList>(0);
            EntityList<AlternativePriceList> priceListCollection = new EntityList<AlternativePriceList>(0);
        
            plPriceList = (EntityList<AlternativePriceList>)LoadAlternativePriceEntityListWithPrices(partNumbers, guideNumbers, partPrices);

            EntityList<AlternativePriceList> sustitutePricestemp = CreateSubstitutePricestempForOriginalParts();
            EntityList<AlternativePriceList> sustitutePricestemp1 = GetNewSutitutePrices(sustitutePricestemp);

            // Uses the same NOL decimal-places setting as GetNewSutitutePrices; with the default
            // of 2 the factor is 100.
            int nbrDP = ConfigManager.Get("NumberOfPriceDecimalPlacesNOL", 2);
            double factor = Math.Pow(10, nbrDP);

            if (sustitutePricestemp1 != null && sustitutePricestemp1.Count > 0)
            {
                // Without OEM prices, matching substitute data is copied onto the stream-price
                // entries; with OEM prices, only the substitute entries built from original parts
                // are mapped.
                if (useOEMPrices == false)
                {
                    CompareCurrentVsSubstPrices(ref plPriceList, sustitutePricestemp1);
                    priceListCollection = plPriceList;
                }
                else priceListCollection = sustitutePricestemp1;

                if (priceListCollection != null && priceListCollection.Count > 0)
                {
                    List<int> alreadyCheckedGuideNumbers = new List<int>();
                    foreach (AlternativePriceList apl in priceListCollection)
                    {
                        int guide = 0;
                        List<int> matchedPartNumberList = new List<int>();
                        int i = 0;
                        if (partNumbers != null && partNumbers.Length > 0)
                        {
                            foreach (string pNumber in partNumbers)
                            {
                                if (pNumber.Trim() == apl.PartNumber.Trim())
                                {
                                    matchedPartNumberList.Add(i);
                                }
                                i++;
                            }
                        }

                        if (matchedPartNumberList != null && matchedPartNumberList.Count > 0)
                        {
                            foreach (int index in matchedPartNumberList)
                            {
                                if (!alreadyCheckedGuideNumbers.Exists(p => p == guideNumbers[index]))
                                {
                                    guide = guideNumbers[index];
                                    alreadyCheckedGuideNumbers.Add(guideNumbers[index]);
                                    break;
                                }
                            }

                        }

                        P8003Record record = new P8003Record();

                        record.ManufDatCode = shortDatCode;
                        record.OEMPartNumber = record.PartNumber = apl.PartNumber.PadRight(18, ' ');
                        record.GuideNumber = guide;
                        record.SupplierCode = 0;

                        // Entries that are original parts, matched here by OBID rather than part
                        // number, keep their price as it is.
                        if (OriginalPartList.Exists(p => p.OBID == apl.OBID))
                        {
                            record.PartPrice = apl.PartPrice;
                            record.OEMPartPrice = record.PartPrice = apl.PartPrice;
                        }
                        else
                        {
                            // Other entries are divided by the factor, and the divided value is
                            // written back into the entry itself; for example, with 2 decimal
                            // places 500 becomes 5.
                            apl.PartPrice = apl.PartPrice / factor;
                            record.PartPrice = apl.PartPrice;
                            record.OEMPartPrice = record.PartPrice = apl.PartPrice;
                        }

                        m_parts.Add(record);
                    }
                }
            }

        }

        /// <summary>
        /// Joins the non-empty part numbers as single-quoted, comma-separated values; for example
        /// A, empty, B gives 'A','B'. An empty array gives a pair of quotes, while an array of only
        /// empties gives null. A null array throws.
        /// </summary>
        public string GetPartNumbersString(string[] partNumbers)
        {
            string partNumbersString = string.Empty;
            partNumbersString = null;
            if (partNumbers.Length > 0)
            {
                foreach (string pN in partNumbers)
                {
                    if (!string.IsNullOrEmpty(pN))
                    {
                        // The string starts as null, so nothing is put before the first value and
                        // a comma goes before each later one.
                        partNumbersString += partNumbersString == null ? null : ",";
                        partNumbersString += "'" + pN + "'";
                    }

                }
            }
            else
            {
                partNumbersString = "''";
            }
            return partNumbersString;
        }
        
        /// <summary>
        /// Makes one zero-price placeholder per part number, empty ones included, in array order;
        /// null or empty input gives an empty list.
        /// </summary>
        public EntityList LoadAlternativePriceEntityList(string[] partNumbers)
        {
            EntityList<AlternativePriceList> plPriceList = new EntityList<AlternativePriceList>(0);
            if (partNumbers != null && partNumbers.Length > 0)
            {
                for (int i = 0; i < partNumbers.Length; i++)
                {
                    AlternativePriceList apl = new AlternativePriceList();
                    apl.PartNumber = partNumbers[i];
                    apl.PartPrice = 0;

                    plPriceList.Add(apl);
                }
            }
            return plPriceList;
        }

        /// <summary>
        /// Makes one entry per part number carrying the stream price at the same index. When an
        /// original part has the same guide number and the same trimmed part number, the entry
        /// takes that part's OID so that later OBID lookups can find it. partPrices and
        /// guideNumbers must be at least as long as partNumbers.
        /// </summary>
        public EntityList LoadAlternativePriceEntityListWithPrices(string[] partNumbers, int[] guideNumbers, double[] partPrices)
        {
            EntityList<AlternativePriceList> plPriceList = new EntityList<AlternativePriceList>(0);
            if (partNumbers != null && partNumbers.Length > 0)
            {
                for (int index = 0; index < partNumbers.Length; index++)
                {
                    AlternativePriceList apl = new AlternativePriceList();
                    apl.PartNumber = partNumbers[index];
                    apl.PartPrice = (Currency)partPrices[index];

                    // The original part number is trimmed but the array value is compared as
                    // given.
                    ValidPart originalPart = OriginalPartList.Find(x => x.GuideNumber == guideNumbers[index] && x.PartNumber.Trim() == partNumbers[index]);
                    if (originalPart != null)
                        apl.OID = originalPart.OID;

                    plPriceList.Add(apl);
                }
            }
            return plPriceList;
        }

        /// <summary>
        /// Copies price, reference, identity, origin and effective date from the matching entry of
        /// eListB onto each entry of eListA, matching by trimmed part number. The entries of eListA
        /// change in place; the list reference itself is not replaced. Only the first substitute
        /// per number is used, and nothing happens when either list is empty.
        /// </summary>
        public void CompareCurrentVsSubstPrices(ref EntityList<AlternativePriceList> eListA, EntityList<AlternativePriceList> eListB)
        {
            List<AlternativePriceList> list = new List<AlternativePriceList>(0);
            // Matching runs on trimmed copies so that padding in either list does not prevent a
            // match; the uncopied entity is then fetched by OBID, which assumes the copies keep
            // it.
            list = trimPartNumbersFromEntityList(eListB);
            if (eListA != null && eListA.Count > 0 &&
                eListB != null && eListB.Count > 0 &&
                list != null && list.Count > 0)
            {
                foreach (AlternativePriceList priceListA in eListA)
                {
                    var result = list.Find(p => p.PartNumber == priceListA.PartNumber.Trim());
                    if (result != null)
                    {
                        AlternativePriceList priceListB = eListB.FindEntity(result.OBID);
                        if (priceListB != null)
                        {
                            priceListA.PartPrice = priceListB.PartPrice;
                            priceListA.Reference = priceListB.Reference;
                            priceListA.OID = priceListB.OID;
                            priceListA.Origin = priceListB.Origin;
                            priceListA.EffectiveDate = priceListB.EffectiveDate;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Loads the supplier from the price list OBID, replacing Supplier, then sets the amount
        /// indicator of each valid part in the first calculation. Parts with a user mutation get
        /// "*". Other priced parts get the price list's trimmed indicator, and the rest are cleared
        /// unless already "*". Original parts then take back their own indicator.
        /// </summary>
        public void sustituteAmountIdicator(AssessmentDocument assessmentDoc)
        {
            string partNumbersWithIndicador = ((Assessment)assessmentDoc.Root).PriceList.Indicator.Trim();
            Guid supplierGuid = ((Assessment)assessmentDoc.Root).PriceList.OBID;

            bool bApplyUserMutationFlag = true;
            Supplier = PartPersistence.Find<PartSupplier>(new OID(supplierGuid), false);

            EntityList<Part> parts = ((Assessment)assessmentDoc.Root).DamageEstimate.Calculation[0].Part;
            foreach (Part part in parts)
            {
                if (part is ValidPart)
                {
                    ValidPart vPart = part as ValidPart;
                    // Parts that already have "*" or a single space, or a negative amount, go to
                    // the clearing branch instead.
                    if (vPart.Amount >= 0 && vPart.AmountIndicator != "*" && vPart.AmountIndicator != " ")
                    {
                        //check if repair has a userdefined mutation

                        if (ValidateUserMutation(vPart, ((Assessment)assessmentDoc.Root).DamageEstimate.Repair))
                        { vPart.AmountIndicator = "*"; }
                        else vPart.AmountIndicator = partNumbersWithIndicador;
                    }
                    else
                    {
                        if (vPart.AmountIndicator.Trim() != "*")
                        {
                            vPart.AmountIndicator = "";
                        }
                    }

                    // An original part found by both trimmed part number and guide number
                    // overrides the indicator unless the part is now "*"; a null indicator on the
                    // original becomes null here too.
                    if (OriginalPartList.Exists(p => (p.PartNumber.Trim() == vPart.PartNumber.Trim()) && (p.GuideNumber == vPart.GuideNumber)) && (vPart.AmountIndicator.Trim() != "*"))
                    {
                        if (OriginalPartList.Find(p => p.PartNumber.Trim() == vPart.PartNumber.Trim() && p.GuideNumber == vPart.GuideNumber).IsNull.AmountIndicator)
                            vPart.AmountIndicator = null;
                        else
                            vPart.AmountIndicator = OriginalPartList.Find(p => p.PartNumber.Trim() == vPart.PartNumber.Trim() && p.GuideNumber == vPart.GuideNumber).AmountIndicator;
                    }
                }
            }
        }

        /// <summary>
        /// Gives one part the newest alternative price from the supplier whose effective date has
        /// passed, along with the given indicator; when there is none, the indicator is cleared
        /// unless it is "*".
        /// </summary>
        private void AlternativePrice(ValidPart part, PartSupplier partSupplier, string AmountIndicator)
        {
            StringBuilder condition = new StringBuilder();
            Dictionary<string, object> namedParams = new Dictionary<string, object>();

            condition.Append("PARTSUPPLIER_FK=:ps");
            namedParams.Add("ps", partSupplier.OBID.ToByteArray());
            condition.Append(" AND PARTNUMBER=:pn");
            namedParams.Add("pn", part.PartNumber.Trim());
            condition.Append(" AND EFFECTIVEDATE<:now");
            namedParams.Add("now", DateTime.Now);

            EntityList<AlternativePriceList> priceListCollection = (EntityList<AlternativePriceList>)PartPersistence.LoadEntity(condition.ToString(), "EFFECTIVEDATE DESC", typeof(AlternativePriceList), new List<string>(namedParams.Keys).ToArray(), new List<object>(namedParams.Values).ToArray());

            if (priceListCollection != null && priceListCollection.Count>0)
            {
                part.AmountIndicator = AmountIndicator;
                part.Amount = priceListCollection[0].PartPrice;
            }
            else
            {
                if (part.AmountIndicator.Trim() != "*")
                {
                    part.AmountIndicator = "";
                }
            }
        }

        /// <summary>
        /// Turns candidate entries into the final substitute list. Entries found in
        /// OriginalPartList by OBID take that part's amount divided by the APL factor. Others are
        /// divided by the NOL factor and also recorded in NewPartList. Original parts still missing
        /// are then appended.
        /// </summary>
        private EntityList<AlternativePriceList> GetNewSutitutePrices(EntityList<AlternativePriceList> substitutePricestemp)
        {
            EntityList<AlternativePriceList> newPrices = new EntityList<AlternativePriceList>(0);
            NewPartList = new List<AlternativePriceList>();

            int nbrAplDP = 2;
            // If the APL setting exists it replaces the default of 2, which gives the factor of
            // 100 below.
            ConfigManager.TryGet("NumberOfAPLPriceDecimalPlaces", out nbrAplDP);
            int nbrNolDP = ConfigManager.Get("NumberOfPriceDecimalPlacesNOL", 2);
            double aplFactor = Math.Pow(10, nbrAplDP);
            double nolFactor = Math.Pow(10, nbrNolDP);

            if (r420List != null && r420List.Count > 0)
            {
                foreach (ValidPart part in OriginalPartList)
                {
                    // Guide numbers are compared as strings, so the part's numeric guide is
                    // converted before matching.
                    K420Record r420 = r420List.Find(item => item.r420PartNumber == part.PartNumber.Trim() && item.r420GuideNumber == part.GuideNumber.ToString().Trim());
                    if (r420 != null)
                    {
                        if (r420.r420NeededQuantity > (Currency)0)
                        {
                            // The quotient replaces the Amount in OriginalPartList itself, so a
                            // later call divides the already divided amount again; for example
                            // 3000 with a needed quantity of 3 becomes 1000.
                            part.Amount = part.Amount / r420.r420NeededQuantity;
                        }
                    }
                }
            }

            foreach (AlternativePriceList item in substitutePricestemp)
            {
                if (OriginalPartList.Exists(p => p.OBID == item.OBID))
                {
                    // The original part's amount wins over the candidate's own price; for example
                    // an amount of 1250 with 2 APL decimal places becomes 12.50.
                    item.PartPrice = OriginalPartList.Find(p => p.OBID == item.OBID).Amount;
                    item.PartPrice = item.PartPrice / (Currency)aplFactor;
                    newPrices.Add(item);
                }
                else
                {
                    item.PartPrice = item.PartPrice / (Currency)nolFactor;
                    newPrices.Add(item);
                    NewPartList.Add(item);
                }
            }

            DateTime now = DateTime.Now;
            // Every original part ends up in the result; those not yet present are added with
            // their scaled amount and the current time as effective date.
            foreach (ValidPart item in OriginalPartList)
            {
                if (!newPrices.Exists(p => p.OBID == item.OBID))
                {
                    AlternativePriceList apl = new AlternativePriceList();
                    apl.PartNumber = item.PartNumber.Trim();
                    apl.PartPrice = item.Amount / (Currency)aplFactor;
                    apl.Reference = item.Reference;
                    apl.OID = item.OID;
                    apl.EffectiveDate = now;
                    newPrices.Add(apl);
                }
            }
            return newPrices;
        }

        /// <summary>
        /// Makes one unscaled entry per original part, with trailing spaces removed from the part
        /// number and a single shared timestamp; it also resets NewPartList.
        /// </summary>
        private EntityList<AlternativePriceList> CreateSubstitutePricestempForOriginalParts()
        {
            EntityList<AlternativePriceList> substitutePrices = new EntityList<AlternativePriceList>(0);
            NewPartList = new List<AlternativePriceList>();
            AlternativePriceList apl;
            DateTime now = DateTime.Now;
            foreach (ValidPart part in OriginalPartList)
            {
                apl = new AlternativePriceList();
                apl.PartNumber = part.PartNumber.TrimEnd();
                apl.PartPrice = part.Amount;
                apl.Reference = part.Reference;
                apl.OID = part.OID;
                apl.EffectiveDate = now;
                substitutePrices.Add(apl);
            }
            return substitutePrices;
        }

        /// <summary>
        /// A percentage applies only when the amount is "0", and a fixed amount applies only when
        /// the percentage is "0"; when both are non-zero or both are "0", the price is returned
        /// unchanged. Parsing uses Double.TryParse with the current culture.
        /// </summary>
        public double ApplySupplierDiscount( string dscPercentage, string dscAmount, Currency originalPartPrice)
        {
            double newPartPrice = (double)originalPartPrice;
            if (!string.IsNullOrEmpty(dscPercentage) && !dscPercentage.Equals("0") && (!string.IsNullOrEmpty(dscAmount) && dscAmount.Equals("0")))
            {
                double dscP = 0;
                if (!Double.TryParse(dscPercentage, out dscP))
                {
                    dscP = 1;
                }
                // A value above 1 is taken as a percent, so "10" turns 100 into 90. A value up to
                // 1 is taken as a multiplier, so "0.9" also gives 90, and "1" or an unparsable
                // value leaves the price unchanged.
                if (dscP > 1)
                {
                    newPartPrice = (double)(originalPartPrice - (originalPartPrice * (Currency)(dscP / 100)));
                }
                else
                {
                    newPartPrice = (double)(originalPartPrice * (Currency)dscP);
                }
            }
            if (!string.IsNullOrEmpty(dscPercentage) && dscPercentage.Equals("0") && (!string.IsNullOrEmpty(dscAmount) && !dscAmount.Equals("0")))
            {
                double dscA = 0;
                if (!Double.TryParse(dscAmount, out dscA))
                {
                    dscA = 0;
                }
                // Subtracts the fixed amount; for example "5" turns 100 into 95, and an unparsable
                // amount subtracts 0.
                newPartPrice = (double)(originalPartPrice - (Currency)dscA);
            }
            return newPartPrice;
        }
        /// <summary>
        /// Multiplies the price by the supplier factor chosen by the part's origin letter A to E. A
        /// factor that is missing or unparsable counts as 1. Any other origin, an empty origin or a
        /// null supplier returns the price unchanged; for example ConvFactorB "1.2" with origin "B"
        /// turns 50 into 60.
        /// </summary>
        public double ApplySupplierConversion(string partOrigin, Currency originalPartPrice, PartSupplier supplier)
        {
            double newPartPrice = 0;
            double conFacA = 1;
            double conFacB = 1;
            double conFacC = 1;
            double conFacD = 1;
            double conFacE = 1;

            newPartPrice = (double)originalPartPrice;
            if (supplier != null)
            {
                if (!string.IsNullOrEmpty(supplier.ConvFactorA))
                {
                    if (!Double.TryParse(supplier.ConvFactorA, out conFacA))
                    {
                        conFacA = 1;
                    }
                }
                if (!string.IsNullOrEmpty(supplier.ConvFactorB))
                {
                    if (!Double.TryParse(supplier.ConvFactorB, out conFacB))
                    {
                        conFacB = 1;
                    }
                }
                if (!string.IsNullOrEmpty(supplier.ConvFactorC))
                {
                    if (!Double.TryParse(supplier.ConvFactorC, out conFacC))
                    {
                        conFacC = 1;
                    }
                }
                if (!string.IsNullOrEmpty(supplier.ConvFactorD))
                {
                    if (!Double.TryParse(supplier.ConvFactorD, out conFacD))
                    {
                        conFacD = 1;
                    }
                }
                if (!string.IsNullOrEmpty(supplier.ConvFactorE))
                {
                    if (!Double.TryParse(supplier.ConvFactorE, out conFacE))
                    {
                        conFacE = 1;
                    }
                }
                if (!string.IsNullOrEmpty(partOrigin))
                {
                    switch (partOrigin)
                    {
                        case "A": newPartPrice = (double)(originalPartPrice * (Currency)conFacA); break; 
                        case "B": newPartPrice = (double)(originalPartPrice * (Currency)conFacB); break;
                        case "C": newPartPrice = (double)(originalPartPrice * (Currency)conFacC); break;
                        case "D": newPartPrice = (double)(originalPartPrice * (Currency)conFacD); break;
                        case "E": newPartPrice = (double)(originalPartPrice * (Currency)conFacE); break;
                        default: newPartPrice = (double)originalPartPrice; break;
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
        /// Returns true when any qualifying repair matches the part, and sets the part's indicator
        /// to "*" as a side effect. A qualifying repair is a renew, exchange or sublet-body repair
        /// with mutation code EM or SM whose guide number is not 1000. The loop keeps going after a
        /// match.
        /// </summary>
        private bool ValidateUserMutation(ValidPart part, EntityList<Repair> repairlList)
        {
            bool result = false;
            foreach (Repair assessmentRepair in repairlList)
            {
                if ((assessmentRepair.GuideNumber != 1000) && (assessmentRepair.RepairMethod == RepairMethodEnum.Renew_E || assessmentRepair.RepairMethod == RepairMethodEnum.Exchange || assessmentRepair.RepairMethod == RepairMethodEnum.SubletBody) && (assessmentRepair.MutationCode == "EM" || assessmentRepair.MutationCode == "SM"))
                {
                    if (part != null)
                    {
                        ValidPart p = part;

                        // Repairs whose comment is "SYSMUTATION" are skipped so that they never
                        // count as user mutations.
                        if (!assessmentRepair.IsNull.RepairComment && 
                            assessmentRepair.RepairComment.Equals("SYSMUTATION"))
                        {
                            continue;
                        }

                        // A match needs the same guide number, a current indicator of "I" and a
                        // price amount on the repair.
                        if (assessmentRepair.GuideNumber == p.GuideNumber &&
                            !p.IsNull.AmountIndicator && p.AmountIndicator == "I" &&
                            !assessmentRepair.IsNull.PriceAmt)
                        {
                            p.AmountIndicator = "*";
                            result = true;
                        }
                    }
                }

            }
            return result;
        }
        /// <summary>
        /// Returns trimmed deep copies so that the entities passed in keep their padded part
        /// numbers; entries whose copy does not come back as the same type are left out.
        /// </summary>
        private List<AlternativePriceList> trimPartNumbersFromEntityList(EntityList<AlternativePriceList> AplEntityList)
        {
            List<AlternativePriceList> list = new List<AlternativePriceList>(0);

            foreach (AlternativePriceList pl in AplEntityList)
            {
                AlternativePriceList nPL = new AlternativePriceList();
                nPL = pl.CreateDeepCopy(DeepCopyFlags.IncludeVersionHistory) as AlternativePriceList;
                if (nPL != null)
                {
                    nPL.PartNumber = nPL.PartNumber.Trim();
                    list.Add(nPL);
                }
            }
            return list;
        }


    }
}
