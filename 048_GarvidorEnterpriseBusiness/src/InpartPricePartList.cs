/*
 * Builds a collection of part-price records (m_parts) for the manufacturer parts of an assessment,
 * pricing them from the supplier whose description is "Inpart", and can re-flag the amount
 * indicator on the assessment's calculated parts. Load fills four parallel arrays and the K420
 * list (r420List) from an output90 stream, looks up the supplier, then maps the arrays into P8003
 * records. It replaces prices with those in SubstitutePrices and divides them by the K420 needed
 * quantity. SubstitutePrices and OriginalPartList must be set before Load, since Load only reads
 * them. Supplier and r420List are filled by Load and are then read by the mapping and
 * price-comparison methods.
 */
namespace Garvidor.Enterprise.Business
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Garvidor.Common;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Enterprise.Entities;
    using System.IO;
    using Garvidor.Enterprise.Mappers;
    using Garvidor.Common.Configuration;
    using System;
    using System.Data;


    /// <summary>
    /// Class derived from AbstractPartList developed to calculate velues of parts using Prices from Inpart
    /// </summary>
    public class InpartPricePartList : AbstractPartList, IPartList
    {
        #region Public Properties

        /// <summary>
        /// Reloaded by Load and by both sustituteAmountIdicator overloads through GetSupplier. The
        /// MapP8003 overloads read its OBID for the price query and its Code, parsed with
        /// Convert.ToInt32, as each record's supplier code.
        /// </summary>
        public PartSupplier Supplier
        {
            get;
            set;
        }

        /// <summary>
        /// Substitute parts that replace or supply the mapped prices. The multi-part MapP8003 adds
        /// no records at all when this is null or empty, so Load returns 0 in that case.
        /// </summary>
        public List<ValidPart>  SubstitutePrices
        {
            get;
            set;
        }

        /// <summary>
        /// Passed to GetManufPartNumbersFromOutput90 while Load builds the parallel part arrays.
        /// </summary>
        public List<ValidPart> OriginalPartList
        {
            get;
            set;
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Returns the number of P8003 records built. m_parts is replaced with an empty collection
        /// first, so records from earlier calls are dropped.
        /// </summary>
        public int Load(AssessmentDocument assessmentDoc, Stream output90)
        {

            AxTrace.TraceEnter();
            this.m_parts = new P8003Collection();

            // A four-character code such as "1234" gives a short code of "12". A shorter code is
            // left-padded with spaces first, so Substring(0, 2) cannot run past the end: "5"
            // becomes "   5" and gives two spaces.
            string datCode = (assessmentDoc.Root as Assessment).DamageEstimate.Model.ManufDatCode.PadLeft(4, ' ');
            string shortDatCode = datCode.Substring(0, 2);

            try
            {
                UseInpart = true;

                string[] partNumbers;
                double[] netPartPrices;
                string[] partDescriptions;
                int[] partGuides;
                // partNumbers, netPartPrices, partDescriptions and partGuides are parallel. Index
                // i of each describes the same part, and the multi-part MapP8003 relies on that.
                GetManufPartNumbersFromOutput90(output90, this.OriginalPartList,out partNumbers, out netPartPrices, out partDescriptions, out partGuides);
                // Moves back to the start of the stream so ReadToEnd returns the whole document,
                // wherever the previous call left the position.
                output90.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(output90);
                string AllDocument = sr.ReadToEnd();
                // The K420 records kept here are read later by CompareCurrentVsSubstPrices to turn
                // a total price into a per-unit price.
                this.r420List = GetK420SingleRecords4Inpart(AllDocument);
                // Load Current Supplier
                this.Supplier = this.GetSupplier();

                // Without an Inpart supplier the code throws. The catch below traces the exception
                // and the method returns the count of the still-empty collection.
                if (Supplier != null)
                {
                    // Passing false makes the mapping compare the calculated prices against
                    // SubstitutePrices, instead of taking the substitute parts directly.
                    MapP8003(shortDatCode, partNumbers, netPartPrices, partDescriptions, partGuides, false);
                }
                else
                {
                    throw new Exception("Inpart Supplier not found");
                }
            }
            catch (System.Exception ex)
            {
                // The exception is traced and not rethrown, so a failure shows to the caller only
                // as a lower count, often 0.
                AxTrace.TraceException("Loading AlternativePricePartList: " + ex.ToString());
            }

            AxTrace.TraceExit(this.m_parts.Count.ToString());
            // The result is the count after tracing, including any records added before an
            // exception was raised.
            return this.m_parts.Count;
        }

        /// <summary>
        /// Mapping only One record
        /// </summary>
        /// <param name="shortDatCode">Manufacturer dat code</param>
        /// <param name="partNumber">Inpart Part Number of the mapping part</param>
        /// <param name="partPrice">Price of the part obtained from the calculation</param>
        private void MapP8003(string shortDatCode, string partNumber, double partPrice)
        {
            P8003Record record = new P8003Record();
            record.ManufDatCode = shortDatCode;
            // Part numbers are padded on the right to 18 characters. The padded form is stored on
            // the record and trimmed again for the query.
            record.OEMPartNumber = record.PartNumber = partNumber.PadRight(18, ' ');
            record.OEMPartPrice = record.PartPrice = partPrice;

            //Loading Alternative Part Price - ITEM B
            StringBuilder statement = new StringBuilder();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            statement.Append("PARTSUPPLIER_FK=:ps");
            // The supplier key is passed as the byte array of its Guid.
            parameters.Add("ps", this.Supplier.OBID.ToByteArray());
            statement.Append(" AND PARTNUMBER=:pn");
            parameters.Add("pn", record.PartNumber.Trim());
            // Only prices already in effect are matched. Ordered by EFFECTIVEDATE DESC, element 0
            // is the most recent of those prices.
            statement.Append(" AND EFFECTIVEDATE<:now");
            parameters.Add("now", DateTime.Now);
            EntityList<AlternativePriceList> apList = (EntityList<AlternativePriceList>)
                PartPersistence.LoadEntity(statement.ToString(), "EFFECTIVEDATE DESC", typeof(AlternativePriceList),
                                    new List<string>(parameters.Keys).ToArray(),
                                    new List<object>(parameters.Values).ToArray());

            AlternativePriceList item = null;
            //if item B is found take the price of item B
            if (apList != null && apList.Count > 0)
            {
                item = apList[0];
            }

            if (item != null)
            {
                // The supplier code and alternative price are set only when an alternative price
                // exists. Otherwise the record keeps the calculated OEM price and no supplier
                // code.
                record.SupplierCode = Convert.ToInt32(this.Supplier.Code);
                record.PartPrice = item.PartPrice;
            }
            this.m_parts.Add(record);

        }

        /// <summary>
        /// Mapping only One record, flagging it with the current supplier when no alternative price is found and OEM prices are ignored
        /// </summary>
        /// <param name="shortDatCode">Manufacturer dat code</param>
        /// <param name="partNumber">Inpart Part Number of the mapping part</param>
        /// <param name="partPrice">Price of the part obtained from the calculation</param>
        /// <param name="useOEMPrices">Flag to lell us if we need to evaluate useing the OEM prices or to ignore them</param>
        private void MapP8003(string shortDatCode, string partNumber, double partPrice, bool useOEMPrices)
        {
            P8003Record record = new P8003Record();
            record.ManufDatCode = shortDatCode;
            // OEMPartNumber and OEMPartPrice keep the calculated values even when PartPrice is
            // later replaced by the alternative price.
            record.OEMPartNumber = record.PartNumber = partNumber.PadRight(18, ' ');
            record.OEMPartPrice = record.PartPrice = partPrice;

            //Loading Alternative Part Price - ITEM B
            StringBuilder statement = new StringBuilder();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            statement.Append("PARTSUPPLIER_FK=:ps");
            parameters.Add("ps", this.Supplier.OBID.ToByteArray());
            statement.Append(" AND PARTNUMBER=:pn");
            parameters.Add("pn", record.PartNumber.Trim());
            statement.Append(" AND EFFECTIVEDATE<:now");
            parameters.Add("now", DateTime.Now);
            // Same lookup as the single-record overload: the newest alternative price for this
            // supplier and trimmed part number whose effective date has passed.
            EntityList<AlternativePriceList> apList = (EntityList<AlternativePriceList>)
                PartPersistence.LoadEntity(statement.ToString(), "EFFECTIVEDATE DESC", typeof(AlternativePriceList),
                                    new List<string>(parameters.Keys).ToArray(),
                                    new List<object>(parameters.Values).ToArray());

            AlternativePriceList item = null;
            //if item B is found take the price of item B
            if (apList != null && apList.Count > 0)
            {
                item = apList[0];
            }

            if (item != null)
            {
                record.SupplierCode = Convert.ToInt32(this.Supplier.Code);
                record.PartPrice = item.PartPrice;
            }

            // With no alternative price and OEM prices ignored, the record is still marked with
            // the supplier code but keeps the calculated price.
            if (item == null && !useOEMPrices)
            {
                record.SupplierCode = Convert.ToInt32(this.Supplier.Code);
            }
            this.m_parts.Add(record);

        }

        /// <summary>
        /// Mapping Multiple parts
        /// </summary>
        /// <param name="shortDatCode">Manufacturar Dat Code 2 first numbers</param>
        /// <param name="partNumbers">Array of part numbers for Load</param>
        /// <param name="partPrices">Array of prices for each part </param>
        /// <param name="partDescriptions">Array of part description requierd if the inpart database is H2</param>
        /// <param name="partGuides">Array of Guide numbers to Map with the Current Calc</param>
        /// <param name="useOEMPrices">Flag to lell us if we need to evaluate useing the OEM prices or to ignore them</param>
        private void MapP8003(string shortDatCode, string[] partNumbers, double[] partPrices, string[] partDescriptions, int[] partGuides, bool useOEMPrices)
        {
            string PartNumbersList = string.Empty;
            PartNumbersList = this.GetPartNumbersString(partNumbers);
            
            StringBuilder statement = new StringBuilder();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            EntityList<AlternativePriceList> priceList = new EntityList<AlternativePriceList>(0);
            EntityList<AlternativePriceList> priceListA = new EntityList<AlternativePriceList>(0);
            // Items get their part number and price from the arrays at the same index, and their
            // guide number as a string in Reference. CompareCurrentVsSubstPrices parses that
            // Reference back to match on guide.
            priceList = (EntityList<AlternativePriceList>)this.LoadAlternativePriceEntityList(partNumbers, partPrices, partDescriptions, partGuides);

            int numOfDecPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlacesNOL", 2);
            double factorForPrice = Math.Pow(10, numOfDecPlaces);

            #region Active  SupplerPrices = Inpart

            // Records are created only from substitute prices, so with no substitutes this method
            // adds nothing to m_parts.
            if (this.SubstitutePrices != null && this.SubstitutePrices.Count > 0)
            {
                if (useOEMPrices == false)
                {
                    // The items of priceList are modified in place: a part number, price and guide
                    // come from a matching substitute, or the price is rescaled.
                    CompareCurrentVsSubstPrices(ref priceList, this.SubstitutePrices);
                    priceListA = priceList;
                }
                else
                {
                    // With OEM prices in use, the substitute parts are turned straight into price
                    // items, using their Amount and GuideNumber.
                    priceListA = ConvertDataTableToAlternativePriceList(this.SubstitutePrices);
                }
                
                if (priceListA != null && priceListA.Count > 0)
                {
                    // Kept across all items, so when one part number occurs at several array
                    // positions each price item takes the next guide not yet used. Example: part
                    // numbers A, B, A with guides 10, 20, 30. The first A item gets guide 10 and a
                    // second A item gets 30.
                    List<int> usedGuides = new List<int>();
                    foreach (AlternativePriceList item in priceListA)
                    {                       
                      int  guide= 0;
                      List<int> gidesPartList= new List<int>();
                        int index = 0;
                        // All indices whose trimmed part number equals the item's are collected,
                        // before one with an unused guide is chosen.
                        if (partNumbers != null && partNumbers.Length > 0)
                        {
                            foreach (string PartNumber in partNumbers)
                            {
                                if (PartNumber.Trim() == item.PartNumber.Trim())
                                {
                                    gidesPartList.Add(index);

                                }
                                index++;
                            }
                        }

                        if (gidesPartList != null && gidesPartList.Count > 0)
                        {
                            foreach (int ind in gidesPartList)
                            {
                                // partGuides is indexed with positions from partNumbers, so the
                                // two arrays must be at least the same length.
                                if (!usedGuides.Contains(partGuides[ind]))
                                {
                                    guide = partGuides[ind];
                                    usedGuides.Add(partGuides[ind]);
                                    break;

                                }  
                             
                            }

                        }



                        // When no unused guide matched, the record is still added with guide
                        // number 0.
                        P8003Record record = new P8003Record();
                    record.ManufDatCode = shortDatCode;
                    record.OEMPartNumber = record.PartNumber = item.PartNumber.PadRight(18, ' ');
                    record.OEMPartPrice = record.PartPrice = item.PartPrice;

                    // Every record from this path carries the supplier code, whether the price
                    // came from a substitute or was rescaled.
                    record.SupplierCode = Convert.ToInt32(this.Supplier.Code);
                    record.PartPrice = item.PartPrice;
                    record.GuideNumber = guide;

                    this.m_parts.Add(record);
                
                }
            }
        }
       
       #endregion 
        
        }
        
        #region Auxiliar Methods

        /// <summary>
        /// Builds a comma-separated list of single-quoted part numbers and skips null or empty
        /// entries. For example, A, an empty string and B give 'A','B'. The result is null when no
        /// entry is non-empty.
        /// </summary>
        public string GetPartNumbersString(string[] partNumbers)
        {
            string  PartNumbersList = string.Empty;
            // Starting from null makes the first non-empty number get no leading comma: appending
            // null to null leaves null, and concatenation treats the null as empty text.
            PartNumbersList = null;
            foreach (string partNumberItem in partNumbers)
            {
                if (!string.IsNullOrEmpty(partNumberItem))
                {
                    PartNumbersList += (PartNumbersList != null) ? "," : null;
                    PartNumbersList = PartNumbersList + "'" + partNumberItem +"'";
                }
            }

            return PartNumbersList;
        }



        /// <summary>
        /// One item per part number, each with a zero price.
        /// </summary>
        public EntityList LoadAlternativePriceEntityList(string[] partNumbers)
        {
            EntityList<AlternativePriceList> priceList = new EntityList<AlternativePriceList>(0);

            if (partNumbers != null && partNumbers.Length >0)
            {
                for (int i = 0; i <= partNumbers.GetUpperBound(0); i++)
                {
                    AlternativePriceList item = new AlternativePriceList();
                    item.PartNumber = partNumbers[i];
                    item.PartPrice = (Currency)0d;
                    priceList.Add(item);
                }
            }
            return priceList;
        }
        /// <summary>
        /// partPrices and partGuides are indexed up to the upper bound of partNumbers, so they must
        /// be at least as long as it.
        /// </summary>
        public EntityList LoadAlternativePriceEntityList(string[] partNumbers, double[] partPrices, 
            string[] partDescriptions, int[] partGuides)
        {
            EntityList<AlternativePriceList> priceList = new EntityList<AlternativePriceList>(0);

            if (partNumbers != null && partNumbers.Length > 0)
            {
                for (int i = 0; i <= partNumbers.GetUpperBound(0); i++)
                {
                    AlternativePriceList item = new AlternativePriceList();
                    item.PartNumber = partNumbers[i];
                    item.PartPrice = (Currency)partPrices[i];
                    item.Reference = Convert.ToString(partGuides[i]);
                    priceList.Add(item);
                }
            }
            return priceList;
           }

        #endregion Auxiliar Methods
        #region Compare Prices for Inpart _ DA and get the Difference
        /// <summary>
        /// Items of eListA are changed in place and the list reference itself is never reassigned.
        /// When either list is null or empty, nothing changes.
        /// </summary>
        public void CompareCurrentVsSubstPrices(ref EntityList<AlternativePriceList> eListA, List<ValidPart> eListB)
        {
            int numOfdecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces");//for the moment my suposition is that the number of decimal places is in the second decimal Place
            // Scale between the configured price decimals and two decimals. With 4 configured
            // places the factor is 10^(2-4) = 0.01, so dividing an Amount by it multiplies the
            // Amount by 100. With 2 places the factor is 1.
            decimal convertUnitsActiveToPrice = (decimal)Math.Pow(10,2-numOfdecimalPlaces);

            //for NOL the number of decimal places is always 2
            int numOfDecPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlacesNOL", 2);
            // Defaults to 10^2 = 100 when NumberOfPriceDecimalPlacesNOL is not configured. An
            // unmatched price of 1234 then becomes 12.34.
            double factorForPrice = Math.Pow(10, numOfDecPlaces);

            if (eListA != null && eListA.Count > 0 && eListB != null && eListB.Count > 0)
            {
                // objetivo ==> comparar dos Entity list y sustituir en la lista de items del banner lo que se encuentre en la lista de partes

                foreach (AlternativePriceList item in eListA)
                {
                    // Matches on trimmed part number plus guide number. The guide is parsed from
                    // Reference, so Reference must hold an integer string.
                    int indexB = FindPartNumber(eListB, item.PartNumber, item.Reference);

                    if (indexB > -1)
                    {
                        // A matched substitute with a null part number leaves the item unchanged,
                        // without taking the substitute values or rescaling the price.
                        if (!eListB[indexB].IsNull.PartNumber)
                        {
                            item.PartNumber = eListB[indexB].PartNumber.Trim();
                            item.PartPrice = (eListB[indexB].Amount) / (Currency)convertUnitsActiveToPrice;
                            item.Reference = eListB[indexB].GuideNumber.ToString();
                        }
                    }
                    else
                    {
                        // Temporary fix to retrieve a valid price , the number of decimal places to get the price of the Active Database isn't correct

                        item.PartPrice = item.PartPrice / (Currency) factorForPrice;
                    }

                    // Turns the price into a per-unit price when a K420 record with the same part
                    // number has a positive needed quantity. For a price of 10 and a quantity of
                    // 3, rounding to 7 places gives 3.3333333, plus 0.0000001 gives 3.3333334.
                    if (this.r420List != null && this.r420List.Count > 0)
                    {
                        foreach (AlternativePriceList priceListB in new[] { item })
                        {
                            // Find returns the first K420 record whose part number equals the
                            // trimmed item part number, or null.
                            K420Record r420item = this.r420List.Find(record => record.r420PartNumber == priceListB.PartNumber.Trim());
                            if (r420item != null)
                            {
                                // The positive-quantity check keeps a zero or negative quantity
                                // from reaching the division.
                                if(r420item.r420NeededQuantity > (Currency)0)
                                {
                                    priceListB.PartPrice = (Currency)(Math.Round((double)(priceListB.PartPrice / r420item.r420NeededQuantity), 7) + 0.0000001);
                                }
                            }
                        }

                    }
                }
            }
        }
        #endregion
        
        #region Auxiliar Methods For sustituteAmountIdicator
        /// <summary>
        /// Re-flags every valid part in the first calculation of the assessment, matching Inpart
        /// rows on part number and guide number. Requires an Inpart supplier, since its Indicator
        /// is read from the supplier that GetSupplier returns.
        /// </summary>
        public void sustituteAmountIdicator(AssessmentDocument assessmentDoc, DataTable inpartParts, List<ValidPart> originalParts)
        {
                this.Supplier = this.GetSupplier();
                string indicator = this.Supplier.Indicator;
                Guid suplierKey = this.Supplier.OBID;

                bool ChangeIndicator = true;


                // Cargar insumos del documento de la estimacion
                EntityList<Part> partsDA = (assessmentDoc.Root as Assessment).DamageEstimate.Calculation[0].Part;
                // Iterar cada parte por numero de parte y descripcion
                foreach (Part partIterator in partsDA)
                {
                    if (partIterator is ValidPart)
                    {
                        ValidPart part = partIterator as ValidPart;

                        #region New Rule action a  and b

                        // The checks run in priority order. An Inpart match takes the supplier
                        // indicator. Otherwise an original-part match copies that part's
                        // indicator. Otherwise only an indicator of "I" is cleared to empty.
                        int partIndex = FindPartNumber(inpartParts, part.PartNumber, part.GuideNumber, part.DescriptionText);

                        if (partIndex > -1)
                        {
                            // Inpart part match, flag as Inpart part 
                            part.AmountIndicator = indicator;
                        }
                        else
                        {
                            // Find matching Original part 

                            partIndex = FindPartNumber(originalParts, part.PartNumber, part.GuideNumber, part.DescriptionText);

                            if (partIndex > -1)
                            {
                            // Original part match, flag as Original part 
                            part.AmountIndicator = originalParts[partIndex].AmountIndicator;
                            }
                            else
                            {
                                // The null check comes before Trim. Indicators other than "I", and
                                // null indicators, are left as they are.
                                if (!part.IsNull.AmountIndicator)
                                {
                                    if (part.AmountIndicator.Trim() == "I")
                                    {
                                        // DA part match, flag as DA part 
                                        part.AmountIndicator = string.Empty;
                                    }
                                }
                            }

                        }
                        #endregion

                    }
                }

            }

        /// <summary>
        /// Same rules as the DataTable overload, using the ValidPart matcher. That matcher can also
        /// match guide-1000 parts that have no part number, through their InpartGuidNumber.
        /// </summary>
        public void sustituteAmountIdicator(AssessmentDocument assessmentDoc, List<ValidPart> inpartParts, List<ValidPart> originalParts)
        {
            this.Supplier = this.GetSupplier();
            string indicator = this.Supplier.Indicator;
            Guid suplierKey = this.Supplier.OBID;

            bool ChangeIndicator = true;


            // Cargar insumos del documento de la estimacion
            EntityList<Part> partsDA = (assessmentDoc.Root as Assessment).DamageEstimate.Calculation[0].Part;
            // Iterar cada parte por numero de parte y descripcion
            foreach (Part partIterator in partsDA)
            {
                if (partIterator is ValidPart)
                {
                    ValidPart part = partIterator as ValidPart;

                    #region New Rule action a  and b

                    // The Inpart list is searched first, so a part found in both lists gets the
                    // supplier indicator and not the original one.
                    int partIndex = FindPartNumber(inpartParts, part.PartNumber, part.GuideNumber, part.DescriptionText);

                    if (partIndex > -1)
                    {
                        // Inpart part match, flag as Inpart part 
                        part.AmountIndicator = indicator;
                    }
                    else
                    {
                        // Find matching Original part 

                        partIndex = FindPartNumber(originalParts, part.PartNumber, part.GuideNumber, part.DescriptionText);

                        if (partIndex > -1)
                        {
                            // Original part match, flag as Original part 
                            part.AmountIndicator = originalParts[partIndex].AmountIndicator;
                        }
                        else
                        {
                            if (!part.IsNull.AmountIndicator)
                            {
                                if (part.AmountIndicator.Trim() == "I")
                                {
                                    // DA part match, flag as DA part 
                                    part.AmountIndicator = string.Empty;
                                }
                            }
                        }

                    }
                    #endregion

                }
            }

        }



        /// <summary>
        /// Applies the newest alternative price already in effect for this supplier and part, and
        /// sets the given indicator. With no such price, the indicator is cleared unless it is "*".
        /// </summary>
        private void AlternativePrice(ValidPart part, PartSupplier partSupplier, string AmountIndicator)
        {
            // The Part Search will use Alternative Part Price
            StringBuilder statement = new StringBuilder();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            statement.Append("PARTSUPPLIER_FK=:ps");
            parameters.Add("ps", partSupplier.OBID.ToByteArray());
            statement.Append(" AND PARTNUMBER=:pn");
            parameters.Add("pn", part.PartNumber.Trim());
            statement.Append(" AND EFFECTIVEDATE<:now");
            parameters.Add("now", DateTime.Now);
            // Ordered newest first, so element 0 is the latest effective price.
            EntityList<AlternativePriceList> alternativePriceList = (EntityList<AlternativePriceList>)
                PartPersistence.LoadEntity(statement.ToString(), "EFFECTIVEDATE DESC", typeof(AlternativePriceList),
                                    new List<string>(parameters.Keys).ToArray(),
                                    new List<object>(parameters.Values).ToArray());

            if (alternativePriceList != null && alternativePriceList.Count > 0)
            {
                part.AmountIndicator = AmountIndicator;
                part.Amount = alternativePriceList[0].PartPrice;
            }
            else
            {
                if (part.AmountIndicator.Trim() != "*")
                {
                    part.AmountIndicator = "";
                }
            }
        }
        #endregion 

        #region FindPartNumber Method

        /// <summary>
        /// Returns the zero-based row index of the first row whose trimmed PARTNUMBER and
        /// GUIDENUMBER both match, or -1. GUIDENUMBER must parse as an integer, or Convert.ToInt32
        /// throws.
        /// </summary>
        private int FindPartNumber(DataTable eListB, string partNumber, int guideNumber, string descriptiontext)
        {
            int retIndex = -1;
            int i = 0;
            bool guideFound = false;

            foreach (DataRow item in eListB.Rows)
            {
                string currentPartNumber = item["PARTNUMBER"].ToString().Trim();
                int currentGuideNumber = Convert.ToInt32( item["GUIDENUMBER"].ToString().Trim());
                string currentDescriptoinText = item["DESCRIPTIONTEXT"].ToString().Trim();

                if (currentPartNumber == partNumber.Trim() && currentGuideNumber == guideNumber)
                {
                    retIndex = i;
                    break;
                }
                i++;
            }
            return retIndex;
        }


        /// <summary>
        /// Returns the position of the first part matching on trimmed part number and guide number,
        /// or -1. Parts with a null part number match as an empty number, except in the guide-1000
        /// case below.
        /// </summary>
        private int FindPartNumber(IEnumerable<ValidPart> eListB, string partNumber, int guideNumber, string descriptiontext)
        {
            int retIndex = -1;
            int i = 0;
            bool guideFound = false;

            foreach (ValidPart item in eListB)
            {
                string currentPartNumber = item.IsNull.PartNumber ? string.Empty : item.PartNumber.Trim();

                // For guide 1000 with no part number, the number is taken from InpartGuidNumber.
                // "AB12_3" gives "AB12", the text before the last underscore. A string with no
                // underscore is used trimmed. One whose only underscore is first, such as "_3",
                // keeps the empty number.
                if (guideNumber == 1000 && item.IsNull.PartNumber)
                {
                    if(item.InpartGuidNumber.Contains("_"))
                    {
                        int index=item.InpartGuidNumber.LastIndexOf("_");

                         if(index>0)
                            currentPartNumber = item.InpartGuidNumber.Substring(0, index);
                    }
                    else
                    currentPartNumber = item.InpartGuidNumber.Trim();
                }
                int currentGuideNumber =item.GuideNumber;
                string currentDescriptoinText = item.DescriptionText.Trim();

                if (currentPartNumber == partNumber.Trim() && currentGuideNumber == guideNumber )
                {
                    retIndex = i;
                    break;
                }
                i++;
            }
            return retIndex;
        }

        /// <summary>
        /// Matches on trimmed part number and trimmed description text, and returns the first row
        /// index or -1.
        /// </summary>
        private int FindPartNumber(DataTable eListB, string partNumber, string descriptiontext)
        {
            int retIndex = -1;
            int i = 0;
            bool guideFound = false;

            foreach (DataRow item in eListB.Rows)
            {
                string currentPartNumber = item["PARTNUMBER"].ToString().Trim();
                string currentDescriptoinText = item["DESCRIPTIONTEXT"].ToString().Trim();

                if (currentPartNumber == partNumber.Trim() && currentDescriptoinText == descriptiontext.Trim())
                {
                    retIndex = i;
                    break;
                }
                i++;
            }
            return retIndex;
        }

        /// <summary>
        /// reference is parsed as an integer guide number. A part with a null guide number is
        /// compared as guide 0.
        /// </summary>
        private int FindPartNumber(List<ValidPart> eListB, string partNumber, string reference)
        {
            int retIndex = -1;
            int i = 0;
            bool guideFound = false;

            foreach (ValidPart item in eListB)
            {
                string currentPartNumber = item.IsNull.PartNumber ? string.Empty : item.PartNumber.Trim();
                string currentDescriptoinText = item.DescriptionText.Trim();
                int currentGuideNumber = item.IsNull.GuideNumber ? 0 : item.GuideNumber;

                if (currentPartNumber == partNumber.Trim() && currentGuideNumber == Convert.ToInt32(reference.Trim()))
                {
                    retIndex = i;
                    break;
                }
                i++;
            }
            return retIndex;
        }

        /// <summary>
        /// Matches on trimmed part number alone, and returns the first row index or -1.
        /// </summary>
        private int FindPartNumber(DataTable eListB, string partNumber)
        {
            int retIndex = -1;
            int i = 0;
            bool guideFound = false;

            foreach (DataRow item in eListB.Rows)
            {
                string currentPartNumber = item["PARTNUMBER"].ToString().Trim();
                if (currentPartNumber == partNumber.Trim())
                {
                    retIndex = i;
                    break;
                }
                i++;
            }
            return retIndex;
        }

        /// <summary>
        /// Matches on trimmed part number alone, and returns the first list position or -1.
        /// </summary>
        private int FindPartNumber(List<ValidPart> eListB, string partNumber)
        {
            int retIndex = -1;
            int i = 0;
            bool guideFound = false;

            foreach (ValidPart item in eListB)
            {
                if (item.PartNumber.Trim() == partNumber.Trim())
                {
                    retIndex = i;
                    break;
                }
                i++;
            }
            return retIndex;
        }

        /// <summary>
        /// Reads PARTNUMBER, REPLACEPRICE and GUIDENUMBER from each row. The guide is kept as text
        /// in Reference, in the same form the array-based loader uses.
        /// </summary>
        private EntityList<AlternativePriceList> ConvertDataTableToAlternativePriceList(DataTable inpartParts)
        {
            EntityList<AlternativePriceList> priceList = new EntityList<AlternativePriceList>(0);

            AlternativePriceList item;

            foreach (DataRow itempart in inpartParts.Rows)
            {
                item = new AlternativePriceList();
                item.PartNumber = itempart["PARTNUMBER"].ToString();
                item.PartPrice = (Currency)itempart["REPLACEPRICE"];
                item.Reference = itempart["GUIDENUMBER"].ToString();

                priceList.Add(item);
            }

            return priceList;
        }

        /// <summary>
        /// Each part's Amount becomes the price and its guide number becomes Reference, so the
        /// items can go through the same guide-based matching as items loaded from arrays.
        /// </summary>
        private EntityList<AlternativePriceList> ConvertDataTableToAlternativePriceList(List<ValidPart> inpartParts)
        {
            EntityList<AlternativePriceList> priceList = new EntityList<AlternativePriceList>(0);

            AlternativePriceList item;

            foreach (ValidPart itempart in inpartParts)
            {
                item = new AlternativePriceList();
                item.PartNumber = itempart.PartNumber;
                item.PartPrice = itempart.Amount;
                item.Reference = itempart.GuideNumber.ToString();
                priceList.Add(item);
            }

            return priceList;
        }
        #endregion

        #endregion

        #region Get supplier Inpart

        /// <summary>
        /// Searches suppliers whose DESCRIPTION equals "Inpart" and returns the first one, or null
        /// when none exists.
        /// </summary>
        private PartSupplier GetSupplier()
        {
            // Get supplier by description
            PartSupplier suppplier =  null;
            EntityList<PartSupplier> supplierList = (EntityList<PartSupplier>)PartPersistence.Search("DESCRIPTION=:inpart",
                string.Empty, typeof(PartSupplier), new string[] { "inpart" }, new object[] { "Inpart" }, 0);


            //if inpart supplier is found return the first founded
            if (supplierList.Count > 0)
                suppplier = supplierList[0];

            return suppplier;
       }
        #endregion
        #region Outgoing assessment processing

        /// <summary>
        /// Each read calls GetParts again and does not return a cached value.
        /// </summary>
        public P8003Collection P8003Collection
        {
            get
            {
                return this.GetParts();
            }
        }
        #endregion

        /// <summary>
        /// For Calculating R420 Records
        /// </summary>
        public List<K420Record> r420List = new List<K420Record>(0);

        /// <summary>
        /// The persistence passed in goes to the base class.
        /// </summary>
        public InpartPricePartList(IPersistence persistence)
            : base(persistence)
        {
        }

    }

    
}
