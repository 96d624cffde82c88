/*
 * Prices the paint work of a vehicle damage assessment from a per-model price table, applies
 * volume and partial-paint discounts, and writes the totals back into the document.
 * callJalrozoEngine runs a fixed sequence: read the region and paint type, attach a JalrozoPaint
 * record to each qualifying Paint item, load raw prices from persistence, count discountable
 * new-part operations to choose a percentage, discount each record, and sum the records into a
 * JalrozoPaintCosts entity on the first Calculation. Each later step reads the JalrozoPaint
 * records made by the earlier ones, so the steps must run in that order. The persistence passed in
 * is kept in a static field that QueryParameterChar reads while the price query is built.
 */
using System;
using System.Linq;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.Exceptions;

namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// This class provides support for SI price calculation.  
    /// </summary>
    public class JalrozoCalc
    {
        /// <summary>
        /// Static, so it is shared by every caller. callJalrozoEngine sets it before pricing and
        /// QueryParameterChar reads it, so GetJalrozoPaintPrices gets the right parameter character
        /// only once this field holds a persistence of the same kind as the one it searches with.
        /// </summary>
        private static IPersistence m_LookupPersistence;

        //----------------Paint Type calculations---------------
        public static string GetVehicleManufacturer(AssessmentDocument Doc)
        {
            string ManufacturerName = "";
            // Returns an empty string when the model's manufacturer name is flagged null, instead
            // of reading the unset value.
            if ((Doc.Root as Assessment).DamageEstimate.Model.IsNull.ManufacturerName == false)
            {
                ManufacturerName = (Doc.Root as Assessment).DamageEstimate.Model.ManufacturerName;
            }

            return ManufacturerName;
        }

        public static string GetPaintType(AssessmentDocument document)
        {
            // Metallic ("M") is the result when no option carries one of the four paint codes.
            string paintType = "M";
            // Only the first Calculation of the estimate is inspected, as in the other pricing
            // steps.
            EntityList<ModelOption> options = (document.Root as Assessment).DamageEstimate.Calculation[0].ModelOption;

            // The loop does not stop at a match, so the last matching option in list order wins:
            // options Y2 then Z7 give "M", and Z7 then Y2 give "NM".
            foreach (ModelOption option in options)
            {
                if (option.Code == "Y2" || option.Code == "Y4" || option.Code == "Z7" || option.Code == "Z8")
                {
                    switch (option.Code)
                    {
                        case "Y2":
                        case "Z8":
                            paintType = "NM";
                            break;
                        case "Y4":
                        case "Z7":
                            paintType = "M";
                            break;
                        default:
                            paintType = "M";
                            break;
                    }
                }
            }

            return paintType;
        }

        public static string GetRegionCode(string [] additionalData)
        {
            string regioncode = "";

            // Only the first entry of additionalData is read. It is split on '=' and the token
            // after a case-insensitive REGIONCODE is taken, so "RegionCode=B" yields "B".
            string additionalDataString = (string)additionalData.GetValue(0);
            string[] strsplit = additionalDataString.Split('=');
            for (int i = 0; i < strsplit.Length; i++)
            {

                if (strsplit[i].ToString().ToUpper() == "REGIONCODE")
                {
                    regioncode = strsplit[i + 1];
                    break; 
                }

            }
            // A missing key or an empty value falls back to region "A".
            return (regioncode == "") ? "A" : regioncode;
        }


        /// <summary>
        /// Attaches a fresh JalrozoPaint record under each qualifying Paint item. It must run
        /// before GetJalrozoPaintPrices, which reads paintitem.JalrozoPaint for every Paint item.
        /// </summary>
        public static void GetJalrozoPaintOperations(AssessmentDocument Doc)
        {
            try
            {
                Calculation Calc = (Doc.Root as Assessment).DamageEstimate.Calculation[0];
                EntityList<CalculationItem> items = ((DocumentEntity)Calc).Associated["CalculationItem"].AsList;
                foreach (CalculationItem workitem in items)
                {
                    if (workitem is Paint)
                    {
                        Paint paintitem = (Paint)workitem;
                        // Only these repair methods get a record. A Paint item with any other
                        // method, such as OPRSecondAndSubsequentOperations, gets none here.
                        if (paintitem.RepairMethod == RepairMethodEnum.AdditionalLabelPaint ||
                            paintitem.RepairMethod == RepairMethodEnum.FlushAdjacentPanel ||
                            paintitem.RepairMethod == RepairMethodEnum.OPRFirstOperation ||
                            paintitem.RepairMethod == RepairMethodEnum.OPRFullBlend ||
                            paintitem.RepairMethod == RepairMethodEnum.OPRInFurthestPanel ||
                            paintitem.RepairMethod == RepairMethodEnum.OPRInNearestPanel ||
                            paintitem.RepairMethod == RepairMethodEnum.ZoneRateApproach ||
                            paintitem.RepairMethod == RepairMethodEnum.OPRInTheSamePanel)
                        {
                            // Create jalrozo record
                            JalrozoPaint spart = new JalrozoPaint();
                            // The guide number is the key later matched against price rows, and
                            // the repair method copied below decides which discount group the
                            // record falls into.
                            spart.GuideNumber = paintitem.GuideNumber;
                            spart.RepairType = paintitem.RepairMethod;
                            spart.Description = paintitem.DescriptionText;
                            ((DocumentEntity)paintitem).AddAssociated("JalrozoPaint", spart);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }

        }

        public static char QueryParameterChar
        {
            get
            {
                // Database persistences supply their own parameter prefix. Anything else,
                // including a null field before callJalrozoEngine has run, falls back to ':'.
                if (m_LookupPersistence is IDBPersistence)
                    return ((IDBPersistence)m_LookupPersistence).QueryParameterCharacter();

                else
                    return ':';
            }

        }


        /// <summary>
        /// Looks up the raw unadjusted prices for all the paint panels in the document
        /// </summary>
        /// <param name="Doc"></param>
        /// <returns></returns>
        public static string GetJalrozoPaintPrices(AssessmentDocument Doc,
            string regionCode, string paintType, IPersistence persist)
        {
            // Stays "Success" unless no price rows are found, in which case "NODATA" is returned
            // before any record is touched.
            string messageOutParams = "Success";
            string modelno = "";


            // A null model code leaves modelno empty, and the query still runs with that value.
            if ((Doc.Root as Assessment).DamageEstimate.Model.IsNull.ManufDatCode == false)
            {
                modelno = (Doc.Root as Assessment).DamageEstimate.Model.ManufDatCode;
            }

            EntityList<JalrozoPanelPrice> plist = null;

            if (persist != null)
            {
                // Price rows are selected through a subquery on the model code table. modelno is
                // bound as a named parameter whose prefix comes from QueryParameterChar.
                plist = (EntityList<JalrozoPanelPrice>)persist.Search("marutimodelcode_fk in (select obid from JalrozoModelCode where ModelNo ="
                    + QueryParameterChar + "modelno)", null,
                        typeof(JalrozoPanelPrice), new string[] { "modelno" }, new object[] { modelno }, 0);
            }


            // A null persistence and an empty result are treated alike.
            if (plist == null || plist.Count == 0)
            {
                messageOutParams = "NODATA";
                return messageOutParams;
            }


            // Load in cached prices for the relevant entities in doc
            Calculation Calc = (Doc.Root as Assessment).DamageEstimate.Calculation[0];
            EntityList<CalculationItem> items = ((DocumentEntity)Calc).Associated["CalculationItem"].AsList;
            foreach (CalculationItem workitem in items)
            {
                if (workitem is Paint)
                {
                    Paint paintitem = (Paint)workitem;

                    // Every Paint item's record is reset to not discountable with zero prices
                    // before matching, so an item whose guide number has no price row keeps zero
                    // prices.
                    JalrozoPaint marse = paintitem.JalrozoPaint;
                    marse.Discountable = false;
                    marse.PaintPrice = 0;
                    marse.DiscountedPaintPrice = 0;
                    // Find any prices from lookup which match the guide number
                    foreach (JalrozoPanelPrice pp in plist)
                    {
                        // The first price row with an equal guide number is used, and any later
                        // duplicates are ignored.
                        if (paintitem.GuideNumber == pp.GuideNumber)
                        {
                            Loadprices(ref marse, pp, regionCode, paintType);
                            // call the loadprices function to populate the paint panel based on paint type and region
                            break;
                        }
                    }
                }
            }
            return messageOutParams;
        }


        /// <summary>
        /// Region A, B or C and paint type M or NM choose one of six price columns; for example,
        /// region B with "NM" takes NonMetallicAmtB. Any other combination leaves the record as
        /// reset by GetJalrozoPaintPrices, at zero price and not discountable.
        /// </summary>
        private static void Loadprices(ref JalrozoPaint mar, JalrozoPanelPrice marvista, string regionCode, string paintType)
        {

            if (regionCode == "A" && paintType == "M")
            {
                mar.PaintPrice = marvista.MetallicAmtA; ;
                mar.Discountable = marvista.Discountable;
            }
            else if (regionCode == "A" && paintType == "NM")
            {
                mar.PaintPrice = marvista.NonMetallicAmtA;
                mar.Discountable = marvista.Discountable;
            }
            else if (regionCode == "B" && paintType == "M")
            {
                mar.PaintPrice = marvista.MetallicAmtB;
                mar.Discountable = marvista.Discountable;
            }
            else if (regionCode == "B" && paintType == "NM")
            {
                mar.PaintPrice = marvista.NonMetallicAmtB;
                mar.Discountable = marvista.Discountable;
            }
            else if (regionCode == "C" && paintType == "M")
            {
                mar.PaintPrice = marvista.MetallicAmtC;
                mar.Discountable = marvista.Discountable;
            }
            else if (regionCode == "C" && paintType == "NM")
            {
                mar.PaintPrice = marvista.NonMetallicAmtC;
                mar.Discountable = marvista.Discountable;
            }
        }
        

        /// <summary>
        /// This method counts the discountable Paint items by repair type and applies the resulting discount.
        /// </summary>
        /// <param name="Doc"></param>
        public static void GetDiscountedPrices(AssessmentDocument Doc, out float newpartdiscountpercent)
        {
           
            
                try
                {
                    Calculation Calc = (Doc.Root as Assessment).DamageEstimate.Calculation[0];
                    EntityList<CalculationItem> items = ((DocumentEntity)Calc).Associated["CalculationItem"].AsList;
                    // Counts discountable records per group: A holds flush adjacent panels, B
                    // holds full blends and C holds new-part operations. Only C chooses the
                    // percentage below.
                    int A = 0;
                    int B = 0;
                    int C = 0;
                    foreach (CalculationItem workitem in items)
                    {
                        if (workitem is Paint)
                        {
                            Paint paintitem = (Paint)workitem;

                            JalrozoPaint marutipaint = paintitem.JalrozoPaint;

                            if (marutipaint.RepairType == RepairMethodEnum.FlushAdjacentPanel &&
                               marutipaint.Discountable == true)
                            {
                                A++;
                            }
                            else if (marutipaint.RepairType == RepairMethodEnum.OPRFullBlend &&
                                marutipaint.Discountable == true)
                            {
                                B++;
                            }

                            else if ((marutipaint.RepairType == RepairMethodEnum.OPRFirstOperation ||
                                    marutipaint.RepairType == RepairMethodEnum.OPRInFurthestPanel ||
                                    marutipaint.RepairType == RepairMethodEnum.OPRInNearestPanel ||
                                    marutipaint.RepairType == RepairMethodEnum.OPRInTheSamePanel ||
                                    marutipaint.RepairType == RepairMethodEnum.ZoneRateApproach)
                                    && marutipaint.Discountable == true)
                            {
                                C++;
                            }
                            
                                
                        }
                    }
                    newpartdiscountpercent = 0;
                    // Zero or one discountable new-part operations give no discount. Two give 8
                    // percent, five give 18, and seven or more give the 22 percent cap.
                    switch (C)
                    {
                        case 0: newpartdiscountpercent = 0; break;
                        case 1: newpartdiscountpercent = 0; break;
                        case 2: newpartdiscountpercent = 8; break;
                        case 3: newpartdiscountpercent = 10; break;
                        case 4: newpartdiscountpercent = 12; break;
                        case 5: newpartdiscountpercent = 18; break;
                        case 6: newpartdiscountpercent = 20; break;
                        case 7: newpartdiscountpercent = 22; break;
                        default: newpartdiscountpercent = 22; break;

                    }

                    // The chosen percentage is applied here and also returned through the out
                    // parameter, so PerformJalrozoCalculation can record it.
                    ApplyDiscount(Doc, newpartdiscountpercent);
                }
                catch
                {
                    throw;
                }

        }


        /// <summary>
        /// This method applies discounts only to Surcharge eligible paint operations
        /// </summary>
        /// <param name="Doc"></param>
        private static void ApplyDiscount(AssessmentDocument Doc, float newpartdiscountpercent)
        {
            Calculation Calc = (Doc.Root as Assessment).DamageEstimate.Calculation[0];
            EntityList<CalculationItem> items = ((DocumentEntity)Calc).Associated["CalculationItem"].AsList;

            // Partial-paint percentages come from the estimate's Rate and default to zero when
            // flagged null, in which case discount returns the price unchanged.
            double partialPiantDiscntperc = 0;
            if ((Doc.Root as Assessment).DamageEstimate.Rate.IsNull.PartialPaintDiscount == false)
                partialPiantDiscntperc = (Doc.Root as Assessment).DamageEstimate.Rate.PartialPaintDiscount;

            double partialPaintGT50per = 0;

            if ((Doc.Root as Assessment).DamageEstimate.Rate.IsNull.PartialPaintDiscountGT50 == false)
            {
                partialPaintGT50per = (Doc.Root as Assessment).DamageEstimate.Rate.PartialPaintDiscountGT50;
            }


            foreach (CalculationItem workitem in items)
            {
                if (workitem is Paint)
                {
                    Paint paintitem = (Paint)workitem;

                    JalrozoPaint marutipaint = paintitem.JalrozoPaint;

                    // Discountable new-part operations take the volume percentage, flush adjacent
                    // panels take the PartialPaintDiscount rate, and full blends take the
                    // PartialPaintDiscountGT50 rate.
                    if (marutipaint.Discountable == true)
                    {
                        switch (marutipaint.RepairType)
                        {
                            case RepairMethodEnum.OPRFirstOperation: marutipaint.DiscountedPaintPrice = discount(marutipaint.PaintPrice, newpartdiscountpercent); break;

                            case RepairMethodEnum.OPRInFurthestPanel: marutipaint.DiscountedPaintPrice = discount(marutipaint.PaintPrice, newpartdiscountpercent); break;
                            case RepairMethodEnum.OPRInNearestPanel: marutipaint.DiscountedPaintPrice = discount(marutipaint.PaintPrice, newpartdiscountpercent); break;
                            case RepairMethodEnum.OPRInTheSamePanel: marutipaint.DiscountedPaintPrice = discount(marutipaint.PaintPrice, newpartdiscountpercent); break;
                            case RepairMethodEnum.ZoneRateApproach: marutipaint.DiscountedPaintPrice = discount(marutipaint.PaintPrice, newpartdiscountpercent); break;
                            case RepairMethodEnum.FlushAdjacentPanel: marutipaint.DiscountedPaintPrice = discount(marutipaint.PaintPrice, partialPiantDiscntperc); break;

                            case RepairMethodEnum.OPRFullBlend: marutipaint.DiscountedPaintPrice = discount(marutipaint.PaintPrice, partialPaintGT50per); break;

                            case RepairMethodEnum.AdditionalLabelPaint:

                                // Additional label paint is zeroed outright, whether or not it is
                                // discountable.
                                marutipaint.PaintPrice = 0; marutipaint.DiscountedPaintPrice = 0;
                                
                                break;
                            // Second and subsequent operations, and any other method, keep the
                            // prices they already have.
                            case RepairMethodEnum.OPRSecondAndSubsequentOperations:
                                break;

                            default: break;

                        }
                    }
                    else if(marutipaint.Discountable==false)
                    {
                        // Records that are not discountable keep the DiscountedPaintPrice set
                        // earlier; only additional label paint is changed.
                        switch (marutipaint.RepairType)
                        {
                            case RepairMethodEnum.AdditionalLabelPaint:
                                marutipaint.PaintPrice = 0;
                                marutipaint.DiscountedPaintPrice = 0;
                                break;
                            case RepairMethodEnum.OPRSecondAndSubsequentOperations:
                                break;

                            default: break;

                        }
                    }

                }
            }
        }

        /// <summary>
        /// Reduces the amount by the percentage: 1000 at 8 percent gives 1000 - 80 = 920. A zero
        /// percentage returns the input without any arithmetic.
        /// </summary>
        private static Currency discount(Currency currency, double newpartdiscountpercent)
        {
            if (newpartdiscountpercent != 0)
            {
                // Dividing by 100 turns the whole-number percentage into a fraction.
                double discntPerc = newpartdiscountpercent / 100;
                Currency discountcurrency = currency * discntPerc;
                currency = currency - discountcurrency;
            }
            return currency;
        }


        /// <summary>
        /// This method makes the paint cost calculations.
        /// </summary>
        /// <param name="Doc"></param>
        public static void PerformJalrozoCalculation(AssessmentDocument Doc, float discnt)
        { // Process Paint adjustment component of calculation

            try
            {
                Calculation Calc = (Doc.Root as Assessment).DamageEstimate.Calculation[0];

                PaintCosts pCost = Calc.PaintCosts;
                GeneralCosts generalCosts = Calc.GeneralCosts;
                // A new JalrozoPaintCosts entity is attached on every call and holds the totals
                // built below.
                JalrozoPaintCosts jalrozoPaintCosts = new JalrozoPaintCosts();
                ((DocumentEntity)Calc).AddAssociated("JalrozoPaintCosts", jalrozoPaintCosts);

                EntityList<CalculationItem> items = ((DocumentEntity)Calc).Associated["CalculationItem"].AsList;
                // The totals are zeroed first because they are built by adding over the Paint
                // items.
                generalCosts.TotalPaintMaterialAmt = 0;

                pCost.LabourPaintAmt = 0;
                jalrozoPaintCosts.NewpartpainttotalNonDiscnt = 0;
                jalrozoPaintCosts.NewpartPaintTotal = 0;
                jalrozoPaintCosts.PartialpartPaintNonDiscnt = 0;
                jalrozoPaintCosts.PartialpartPaintTotal = 0;
                jalrozoPaintCosts.NewpartPaintDiscntper = discnt;
                jalrozoPaintCosts.NewpartPaintDiscnt = 0;
                jalrozoPaintCosts.PartialpartPaintDiscnt = 0;
                jalrozoPaintCosts.PartialpartPaintNonDiscGT50 = 0;
                jalrozoPaintCosts.PartialpartPaintTotalGT50 = 0;
                jalrozoPaintCosts.PartialpartPaintDiscGT50 = 0;
                foreach (CalculationItem workitem in items)
                {
                    if (workitem is Paint)
                    {
                        Paint paintitem = (Paint)workitem;

                        JalrozoPaint marutipaint = paintitem.JalrozoPaint;
                        // The raw price becomes the item's fixed-rate amount and the discounted
                        // price becomes its Amount; the work unit count is cleared.
                        paintitem.FixedRateAmt = marutipaint.PaintPrice;
                        paintitem.Amount = marutipaint.DiscountedPaintPrice;
                        jalrozoPaintCosts.NewpartPaintDiscntper =  discnt;
                        paintitem.WUCount = 0;

                        // Each record falls into one of three groups: new-part operations, flush
                        // adjacent panels or full blends. In each group the Total sum takes the
                        // discounted price for discountable records and the raw price otherwise,
                        // while the NonDiscnt sum always takes the raw price. Records with other
                        // repair methods add to no total.
                        if ((marutipaint.RepairType == RepairMethodEnum.OPRFirstOperation ||
                                marutipaint.RepairType == RepairMethodEnum.OPRInFurthestPanel ||
                                marutipaint.RepairType == RepairMethodEnum.OPRInNearestPanel ||
                                marutipaint.RepairType == RepairMethodEnum.OPRInTheSamePanel ||
                                marutipaint.RepairType == RepairMethodEnum.ZoneRateApproach)
                                && marutipaint.Discountable == true)
                        {
                            jalrozoPaintCosts.NewpartPaintTotal += marutipaint.DiscountedPaintPrice;
                            jalrozoPaintCosts.NewpartpainttotalNonDiscnt += marutipaint.PaintPrice;
                            
                        }
                        else if ((marutipaint.RepairType == RepairMethodEnum.OPRFirstOperation ||
                                marutipaint.RepairType == RepairMethodEnum.OPRInFurthestPanel ||
                                marutipaint.RepairType == RepairMethodEnum.OPRInNearestPanel ||
                                marutipaint.RepairType == RepairMethodEnum.OPRInTheSamePanel ||
                                marutipaint.RepairType == RepairMethodEnum.ZoneRateApproach)
                                && marutipaint.Discountable == false)
                        {
                            jalrozoPaintCosts.NewpartPaintTotal += marutipaint.PaintPrice;
                            jalrozoPaintCosts.NewpartpainttotalNonDiscnt += marutipaint.PaintPrice;

                        }else if (marutipaint.RepairType == RepairMethodEnum.FlushAdjacentPanel
                            && marutipaint.Discountable == true)
                        {
                            jalrozoPaintCosts.PartialpartPaintTotal += marutipaint.DiscountedPaintPrice;
                            jalrozoPaintCosts.PartialpartPaintNonDiscnt += marutipaint.PaintPrice;

                        }
                        else if (marutipaint.RepairType == RepairMethodEnum.FlushAdjacentPanel
                            && marutipaint.Discountable == false)
                        {
                            jalrozoPaintCosts.PartialpartPaintTotal += marutipaint.PaintPrice;
                            jalrozoPaintCosts.PartialpartPaintNonDiscnt += marutipaint.PaintPrice;

                        }
                        else if (marutipaint.RepairType == RepairMethodEnum.OPRFullBlend
                            && marutipaint.Discountable == true)
                        {
                            jalrozoPaintCosts.PartialpartPaintTotalGT50 += marutipaint.DiscountedPaintPrice;
                            jalrozoPaintCosts.PartialpartPaintNonDiscGT50 += marutipaint.PaintPrice;
                        }
                        else if (marutipaint.RepairType == RepairMethodEnum.OPRFullBlend
                            && marutipaint.Discountable == false)
                        {
                            jalrozoPaintCosts.PartialpartPaintTotalGT50 += marutipaint.PaintPrice;
                            jalrozoPaintCosts.PartialpartPaintNonDiscGT50 += marutipaint.PaintPrice;
                        }

                    }
                }

                // Each group's discount amount is its raw sum minus its charged sum, so a raw sum
                // of 1000 charged at 920 gives 80.
                jalrozoPaintCosts.NewpartPaintDiscnt = jalrozoPaintCosts.NewpartpainttotalNonDiscnt - jalrozoPaintCosts.NewpartPaintTotal;
                jalrozoPaintCosts.PartialpartPaintDiscnt = jalrozoPaintCosts.PartialpartPaintNonDiscnt - jalrozoPaintCosts.PartialpartPaintTotal;
                jalrozoPaintCosts.PartialpartPaintDiscGT50 = jalrozoPaintCosts.PartialpartPaintNonDiscGT50 - jalrozoPaintCosts.PartialpartPaintTotalGT50;



                // The agreed special discount percentage defaults to zero when flagged null.
                if ((Doc.Root as Assessment).DamageEstimate.Rate.IsNull.AgreedSplDiscount == true)
                    jalrozoPaintCosts.AgreedSpcDisPer = 0;
                else
                    jalrozoPaintCosts.AgreedSpcDisPer = (Doc.Root as Assessment).DamageEstimate.Rate.AgreedSplDiscount;

                //Agreed
                jalrozoPaintCosts.AgreedSplDiscount = discount(jalrozoPaintCosts.NewpartPaintTotal, jalrozoPaintCosts.AgreedSpcDisPer);
                // AgreedSplDiscount holds the new-part total after the agreed percentage, so
                // AgreedSplAmount is the amount taken off and the new-part total drops by it. For
                // example, 920 at 10 percent gives 828, an amount of 92, and a new total of 828.
                jalrozoPaintCosts.AgreedSplAmount = jalrozoPaintCosts.NewpartPaintTotal - jalrozoPaintCosts.AgreedSplDiscount ;
                jalrozoPaintCosts.NewpartPaintTotal = jalrozoPaintCosts.NewpartPaintTotal - jalrozoPaintCosts.AgreedSplAmount;


                // Total paint material is the sum of the three group totals, and only the new-part
                // group carries the agreed discount.
                generalCosts.TotalPaintMaterialAmt = jalrozoPaintCosts.NewpartPaintTotal + jalrozoPaintCosts.PartialpartPaintTotal + jalrozoPaintCosts.PartialpartPaintTotalGT50;
                // The grand total excluding VAT is cleared here, not computed.
                Calc.GrandTotalExcludingVAT = 0;

            }
            catch
            {
                throw;
            }
        }

        public static void callJalrozoEngine(AssessmentDocument Doc,out float newpartdiscnt, IPersistence persist, string[] additionalData)
        {
            // Set first so the caller's variable holds zero if a later step throws before
            // GetDiscountedPrices assigns it.
            newpartdiscnt=0;
            try
            {
                // Stored before any query is built, because QueryParameterChar reads this static
                // field.
                m_LookupPersistence=persist;
               
                string regionCode = GetRegionCode(additionalData);
                string paintType = GetPaintType(Doc);

                // Must come before the price lookup, which expects a JalrozoPaint record on each
                // Paint item.
                GetJalrozoPaintOperations(Doc);

                string messageOutParams = GetJalrozoPaintPrices(Doc, regionCode, paintType, m_LookupPersistence);
                if (messageOutParams == "NODATA")
                {

                    // A model with no price rows aborts the whole calculation instead of leaving
                    // zero prices.
                    throw new Exception("Please check if Jalrozo published data is present for the selected model");
                }

                // The percentage chosen from the count of discountable new-part operations flows
                // into both the out parameter and the cost totals.
                GetDiscountedPrices(Doc, out newpartdiscnt);
                PerformJalrozoCalculation(Doc, newpartdiscnt);
                
            }
            catch
            {
                throw;
            }

        }

    // End Class
    }
}
