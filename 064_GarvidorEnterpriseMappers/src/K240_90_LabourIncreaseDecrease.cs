/*
 * Reads the 240/90 labour increase and decrease record. It maps the increase and deduction amounts
 * into general costs and, where the matching codes already exist, onto block codes 31, 33 or 34,
 * and 38. The mapping ignores MapFlags, and no block code is ever added.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    internal class K240_90_LabourIncreaseDecrease : BaseOutput90Record, IOutput90Handler
    {
        internal Currency totalAmountBeforeIncreaseDeduction;
        internal Currency amountDeduction;
        internal decimal percentageDeduction;
        internal Currency numberWuAmount;
        internal Currency amountIncrease;
        internal decimal percentageIncrease;
        internal int wuDeduction;

        #region IOutput90Handler members
        public int SupportedBlockType
        {
            get { return 240; }
        }

        public int SupportedLineType
        {
            get { return 90; }
        }

        public void Read(string data)
        {
            int currenyDecimalPlaces = 2;
			currenyDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            totalAmountBeforeIncreaseDeduction = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(18, 10), currenyDecimalPlaces);
            amountDeduction = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(28, 10), currenyDecimalPlaces);
            // The deduction percentage is four unsigned digits read with one decimal place. The
            // increase percentage at offset 62 is five digits read with two.
            percentageDeduction = BaseOutput90Record.ParseUnsignedNumber(data.Substring(38, 4), 1);
            numberWuAmount = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(42, 10), currenyDecimalPlaces);
            amountIncrease = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(52, 10), currenyDecimalPlaces);
            percentageIncrease = BaseOutput90Record.ParseUnsignedNumber(data.Substring(62, 5), 2);
            // This plain four-digit integer ends at character 71, the minimum line length for
            // Read.
            wuDeduction = ParseInteger(data.Substring(67, 4));
        }

        public string[] Write()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // General costs get both amounts unconditionally. The deduction then goes to block
            // code 34 if present, otherwise to 33, and the increase goes to 38. Each of these
            // writes needs the code to exist already.
            Calculation calculation = BaseOutput90Record.GetOrCreateCalculation(assessment);
            GeneralCosts generalCosts = calculation.GeneralCosts;

            generalCosts.LbrAmtIncrease = amountIncrease;
            generalCosts.LbrAmtDecrease = amountDeduction;

            // THE FOLLOWING BLOCKCODES ONLY WILL BE ADDED, IF THE DEFAULT ARE PRESENT
            if (calculation.IDBlockCode != null)
            {
                // LABOUR AMOUNT TO REDUCE ADD TO THE BLOCK CODE 34, OTHERWISE 33
                if (calculation.IDBlockCode.Exists(p => p.BlockCode == 34))
                    calculation.IDBlockCode.FindEntity("BlockCode", 34).Amount = amountDeduction;
                else if (calculation.IDBlockCode.Exists(p => p.BlockCode == 33))
                    calculation.IDBlockCode.FindEntity("BlockCode", 33).Amount = amountDeduction;

                // LABOUR AMOUNT TO INCREASE ADD TO THE BLOCK CODE 38
                if (calculation.IDBlockCode.Exists(p => p.BlockCode == 38))
                    calculation.IDBlockCode.FindEntity("BlockCode", 38).Amount = amountIncrease;

                // TOTAL AMOUNT BEFORE INCREASE/DEDUCTION ADD TO THE ACTIVE BLOCK CODE 31
                if (calculation.IDBlockCode.Exists(p => p.BlockCode == 31 && p.IsActive))
                {
                    // The pre-adjustment total is written only when some entry with code 31 is
                    // active. If every code-31 entry is inactive, no amount is written.
                    calculation.IDBlockCode.FindEntity("BlockCode", 31).Amount = totalAmountBeforeIncreaseDeduction;
                }
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
        #endregion
    }
}
