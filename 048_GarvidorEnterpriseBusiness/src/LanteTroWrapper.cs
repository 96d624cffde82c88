/*
 * Brackets a calculation: PreCalculate adjusts the document and input mapper before it, and
 * PostCalculate restores and recomputes values after it. The two share state through instance
 * fields: the captured VAT rates, the capture flag and the customer number swapped out of the
 * document. PreCalculate must therefore run before PostCalculate on the same instance and
 * document. Both methods read the same configuration keys again, so the configuration should not
 * change between the calls. PostCalculate recomputes per-calculation VAT amounts in one of two
 * ways, by separate labour, material and paint rates or with aftermarket parts taxed at the labour
 * rate, unless CountryCode selects IndiaCalc.
 */
using System;
using System.Collections.Generic;

using Garvidor.Enterprise.Mappers;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;
using Garvidor.Common;
using System.Diagnostics;

namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// A wrapper that allows modifictaion to documents before the input xrecord & output xrecord mappings occurr
    /// 
    /// The LanteTroWrapper wraps access to the LanteTro engine and allows additional modification of an assessment between xrecord mapping.
    /// It allows an input modification to take place before the calcualtion & allows additional output modification after the calculation. 
    /// </summary>
    public class LanteTroWrapper : ICalculationWrapper
    {
        /// <summary>
        /// Throws InvalidCastException if the document root is not an Assessment.
        /// </summary>
        public void PreCalculate(AssessmentDocument document, XRecordMapper inputMapper)
        {
            bool useMultipleVATRates=ConfigManager.GetBoolean("UseMultipleVATRates", false);
            bool useAfterMarketVATRates = ConfigManager.GetBoolean("UseAfterMarketVATRates", false);
            Rate rate = ((Assessment)document.Root).DamageEstimate.Rate;
            // Reset on every call so rates captured for an earlier document are never restored
            // into this one.
            m_VATRatesCaptured = false;
            if ((useMultipleVATRates || useAfterMarketVATRates) && rate != null)
            {
                // Capture needs both labour and material rates. A missing paint rate falls back to
                // the material rate, e.g. labour 20 and material 5 with no paint rate capture
                // paint as 5.
                if ((!rate.IsNull.LabourVATRate) && (!rate.IsNull.MaterialVATRate))
                {
                    m_VATRatesCaptured = true;
                    m_LabourVATRate = rate.LabourVATRate;
                    m_MaterialVATRate = rate.MaterialVATRate;
                    if (!rate.IsNull.PaintMatVATRate)
                        m_PaintMatVATRate = rate.PaintMatVATRate;
                    else
                        m_PaintMatVATRate = m_MaterialVATRate;
                }
            }
            else
            {
                //Typically VATRate passed in from user input system 
                double VATRate = 0;                
                // With neither VAT mode on, a configured single VATRate overwrites only the labour
                // rate; the other rates are left untouched.
                if (ConfigManager.TryGet<double>("VATRate", out VATRate) && rate != null)
                    rate.LabourVATRate = VATRate;
            }

            bool useCurrencyConversion = false;
            // The option is only ORed in and never cleared here, so a mapper reused across
            // documents keeps it.
            if (ConfigManager.TryGet<bool>("UseCurrencyConversion",out useCurrencyConversion)
                && useCurrencyConversion)
                inputMapper.MapOptions |= XRecordMapOptionsEnum.UseCurrencyConversion;

            string customerNumber;
            if (ConfigManager.TryGet<string>("CustomerNumber", out customerNumber)
                && !string.IsNullOrEmpty(customerNumber))
            {
                // The document's own customer number is saved so PostCalculate can put it back
                // after the configured number has been used for the calculation.
                m_customerNumber = (document.Root as Assessment).CustomerNumber;
                (document.Root as Assessment).CustomerNumber = customerNumber;
            }

        }

        /// <summary>
        /// Expects PreCalculate to have run on this instance for the same document; otherwise the
        /// restored customer number and VAT rates come from the fields' defaults or from an earlier
        /// call.
        /// </summary>
        public void PostCalculate(AssessmentDocument document)
        {
            string customerNumber;
            if (ConfigManager.TryGet<string>("CustomerNumber", out customerNumber)
                && !string.IsNullOrEmpty(customerNumber))
            {
                // Debug.Assert checks are active only in debug builds; release builds restore the
                // number without checking.
                Debug.Assert((document.Root as Assessment).CustomerNumber == customerNumber,
                    "Assessment.CustomerNumber does not match that of the customer number in the config file, it should be the same.");

                Debug.Assert(!string.IsNullOrEmpty(m_customerNumber), "CustomerNumber local variable is null");

                (document.Root as Assessment).CustomerNumber = m_customerNumber;
            }

            bool useMultipleVATRates = ConfigManager.GetBoolean("UseMultipleVATRates", false);
            bool useAftermarketParts = ConfigManager.GetBoolean("UseAfterMarketVATRates", false);
            bool newVATRatesOnEachCalc = ConfigManager.GetBoolean("NewVATRatesOnEachCalc", false);
            Rate rate = (document.Root as Assessment).DamageEstimate.Rate;
            if ((useMultipleVATRates || useAftermarketParts) && rate != null)
            {
                // Rates captured before the calculation replace whatever the calculation left in
                // Rate, so the per-calculation amounts below use the input rates.
                if (m_VATRatesCaptured)
                {
                    rate.LabourVATRate = m_LabourVATRate;
                    rate.MaterialVATRate = m_MaterialVATRate;
                    rate.PaintMatVATRate = m_PaintMatVATRate;
                }

                // CountryCode defaults to "G"; only "V" (case-insensitive) hands VAT to IndiaCalc
                // and skips both branches below.
                if (ConfigManager.Get<string>("CountryCode", "G").ToString().ToUpper() == "V")
                {
                    IndiaCalc IndiaCalc = new IndiaCalc();
                    IndiaCalc.CalculateLabourMaterialPaintVAT(document);
                }
                else
                {
                    if (useMultipleVATRates)
                    {
                        foreach (Calculation calc in (document.Root as Assessment).DamageEstimate.Calculation)
                        {
                            // labour vat calcs
                            calc.LabourVATPcnt = rate.LabourVATRate;
                            // Each amount is rounded to 2 decimals away from zero, e.g.
                            // TotalLabourAmt 200.00 at 17.5 gives 35.00, and 0.125 would round to
                            // 0.13.
                            calc.LabourVATAmount = (Currency)Math.Round((double)(calc.GeneralCosts.TotalLabourAmt * (Currency)(calc.LabourVATPcnt / 100)), 2, MidpointRounding.AwayFromZero);
                            // material vat calcs 
                            calc.MaterialVATPcnt = rate.MaterialVATRate;
                            calc.MaterialVATAmount = (Currency)Math.Round((double)(calc.GeneralCosts.TotalPartsAmt * (Currency)(calc.MaterialVATPcnt / 100)), 2, MidpointRounding.AwayFromZero);
                            // paint vat calcs 
                            calc.PaintMatVATPcnt = rate.PaintMatVATRate;
                            calc.PaintMatVATAmount = (Currency)Math.Round((double)(calc.GeneralCosts.TotalPaintMaterialAmt * (Currency)(calc.PaintMatVATPcnt / 100)), 2, MidpointRounding.AwayFromZero);

                            calc.VATAmt = calc.LabourVATAmount + calc.MaterialVATAmount + calc.PaintMatVATAmount;

                            // VATPcnt is set only when labour and material rates match; otherwise
                            // it keeps whatever value it already had.
                            if (calc.LabourVATPcnt == calc.MaterialVATPcnt)
                                calc.VATPcnt = calc.LabourVATPcnt;

                            /// grand total inclusive of VAT
                            calc.GrandTotalIncludingVAT = calc.GrandTotalExcludingVAT + calc.VATAmt;
                        }
                    }
                    else if ((useAftermarketParts) && rate != null)
                    {
                        // If reading the discount throws, the empty catch leaves it at 0 and the
                        // calculation continues undiscounted.
                        double partsDiscountPcnt = 0;
                        try
                        {
                            partsDiscountPcnt = rate.PartsDiscountPcnt;
                        }
                        catch
                        {
                        }
                        double overallDiscountPcnt = 0;
                        try
                        {
                            overallDiscountPcnt = rate.OverallDiscountPcnt;
                        }
                        catch
                        {
                        }
                        foreach (Calculation calc in (document.Root as Assessment).DamageEstimate.Calculation)
                        {
                            // Standard parts are taken after betterment, then the parts discount
                            // is applied, then VAT at the material rate. For example, 100 with a
                            // 10% discount gives 90, and 90 at 20% gives a VAT of 18.00.
                            double dStandardParts = GetPartsAmount(calc, true, true);
                            dStandardParts = dStandardParts - (dStandardParts * (partsDiscountPcnt / 100));
                            double dVATOnStandardParts = Math.Round((dStandardParts * (rate.MaterialVATRate / 100)), 2, MidpointRounding.AwayFromZero);

                            // Aftermarket parts get the same discount plus sundry parts. Unlike
                            // standard parts, this VAT is taken at the labour rate and is not
                            // rounded here.
                            double dAFTMktParts = GetPartsAmount(calc, false, true);
                            dAFTMktParts = dAFTMktParts - (dAFTMktParts * (partsDiscountPcnt / 100));
                            dAFTMktParts = (double)((Currency)dAFTMktParts + calc.GeneralCosts.SundryPartsAmt);
                            double dVATOnAFTMKTParts = dAFTMktParts * (rate.LabourVATRate / 100);

                            // Labour, paint material and additional operations are all taxed at
                            // the labour rate, so their VAT goes into LabourVATAmount with the
                            // aftermarket parts.
                            double dVATOnLabour = (double)(calc.GeneralCosts.TotalLabourAmt * (Currency)(rate.LabourVATRate / 100));
                            double dVATOnPaintMat = (double)(calc.GeneralCosts.TotalPaintMaterialAmt * (Currency)(rate.LabourVATRate / 100));
                            double dVATOnAdditionalOperations = (double)(calc.GeneralCosts.TotalAdditionalAmt * (Currency)(rate.LabourVATRate / 100));


                            // material vat calcs 
                            calc.MaterialVATPcnt = rate.MaterialVATRate;
                            calc.MaterialVATAmount = (Currency)dVATOnStandardParts;
                            // The overall discount reduces the VAT amount itself, e.g. 18.00 less
                            // 5% gives 17.10.
                            calc.MaterialVATAmount = calc.MaterialVATAmount - (calc.MaterialVATAmount * (Currency)(overallDiscountPcnt / 100));
                           
                            // labour vat calcs
                            calc.LabourVATPcnt = rate.LabourVATRate;
                            calc.LabourVATAmount = (Currency)(dVATOnAFTMKTParts + dVATOnLabour + dVATOnPaintMat + dVATOnAdditionalOperations);
                            calc.LabourVATAmount = calc.LabourVATAmount - (calc.LabourVATAmount * (Currency)(overallDiscountPcnt / 100));
                            
                            // Rounding happens only after both discounts have been applied.
                            calc.MaterialVATAmount = (Currency)Math.Round((double)calc.MaterialVATAmount, 2, MidpointRounding.AwayFromZero);
                            calc.LabourVATAmount = (Currency)Math.Round((double)calc.LabourVATAmount, 2, MidpointRounding.AwayFromZero);

                            // There is no separate paint amount in this mode because paint VAT is
                            // already inside LabourVATAmount.
                            calc.VATAmt = calc.LabourVATAmount + calc.MaterialVATAmount;

                            if (calc.LabourVATPcnt == calc.MaterialVATPcnt)
                                calc.VATPcnt = calc.LabourVATPcnt;

                            /// grand total inclusive of VAT
                            calc.GrandTotalIncludingVAT = calc.GrandTotalExcludingVAT + calc.VATAmt;
                        }
                    }
                }
            }
        }


       
        /// <summary>
        /// A part counts as standard when its guide number is not in the AfterMarketPartsList
        /// singleton; a missing list makes every part standard. Only ValidPart entries are summed.
        /// Each call also prefixes the description of every matched part, so calling it again on
        /// the same calculation adds the prefix a second time.
        /// </summary>
        private double GetPartsAmount(Calculation calc, bool isStandardParts, bool applyBetterment)
        {
            double partsAmounts = 0 ;
            EntityList<AfterMarketPart> _afterMarketParts = AfterMarketPartsList.Instance.AfterMarketParts;
            List<string> listGN = new List<string>();
            if(_afterMarketParts != null)
            {
                foreach (AfterMarketPart _aftermktPart in _afterMarketParts)
                    listGN.Add(_aftermktPart.GuideNumber);
            }
            foreach (Part part in calc.Part)
            {
                if (part is ValidPart)
                {
                    ValidPart VPart = part as ValidPart;     
                    
                    // bitwise XOR - simplify - "(isStandardParts != !GN)"
                    if (isStandardParts == !listGN.Contains(part.GuideNumber.ToString()))
                    {
                        // Betterment reduces each part before summing, e.g. an amount of 100 with
                        // 25 betterment adds 75.
                        if (applyBetterment)
                            partsAmounts = (double)((Currency)partsAmounts + (VPart.Amount - VPart.Amount * (Currency)(VPart.BettermentDeductionPcnt / 100)));
                        else
                            partsAmounts = (double)((Currency)partsAmounts + VPart.Amount);

                        // If standard part add 3 leading blank spaces
                        // If After Market then flag it with "(H)" for the Output90 reports
                        if(isStandardParts)
				            VPart.DescriptionText = "   " + VPart.DescriptionText;                 
                        else
                            VPart.DescriptionText = "(H)"+ VPart.DescriptionText;
                    }
                }
            }
            return partsAmounts;
        }


        EntityList<AfterMarketPart> m_afterMarketPartList=null;
        double m_LabourVATRate;
        double m_MaterialVATRate;
        double m_PaintMatVATRate;
        /// <summary>
        /// True only when PreCalculate found both labour and material rates; PostCalculate restores
        /// the rates only then.
        /// </summary>
        bool m_VATRatesCaptured;
        /// <summary>
        /// Holds the document's customer number between PreCalculate and PostCalculate; it is set
        /// only when a CustomerNumber is configured.
        /// </summary>
        string m_customerNumber;
        


   }
}
