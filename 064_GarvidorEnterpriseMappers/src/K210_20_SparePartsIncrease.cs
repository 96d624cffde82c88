/*
 * Parses flat-rate increase and deduction percentages and amounts from a spare-parts record. It
 * then pushes one amount into an existing IDBlockCode entry of the calculation. The update runs
 * whatever MapFlags or the direction say, and it only modifies an entry that is already present.
 * If no entry has block code 20 or 21, nothing changes.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.Entities;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;
using Garvidor.Common.Extensions;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Common.Strings;

namespace Garvidor.Enterprise.Mappers
{
    class K210_20_SparePartsIncrease : BaseOutput90Record, IOutput90Handler
    {
        #region Internal data

        internal decimal increaseFlatRatePercentage;
        internal Currency increaseFlateRateAmount;
        internal decimal deductionFlateRatePercentage;
        internal Currency deductionFlatRateAmount;
        internal decimal increasePercentagePerPart;
        internal decimal deductionPercentagePerPart;

        #endregion

        #region IBaseOutput90Handler Members

        public int SupportedBlockType
        {
            get { return 210; }
        }

        public int SupportedLineType
        {
            get { return 20; }
        }

        public void Read(string data)
        {
            int numberOfDecimals = 2;
            numberOfDecimals = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

            // Percentages come from 4-character fields with 1 passed as the decimals argument,
            // while amounts use the configured price decimals.
            increaseFlatRatePercentage = ParseSignedNumber(data.Substring(18, 4), 1);
            increaseFlateRateAmount = (Currency)ParseSignedNumber(data.Substring(22, 10), numberOfDecimals);
            deductionFlateRatePercentage = ParseSignedNumber(data.Substring(32, 4), 1);
            deductionFlatRateAmount = (Currency)ParseSignedNumber(data.Substring(36, 10), numberOfDecimals);
            increasePercentagePerPart = ParseSignedNumber(data.Substring(46, 4), 1);
            // The last field ends at column 53, so data needs at least 54 characters.
            deductionPercentagePerPart = ParseSignedNumber(data.Substring(50, 4), 1);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            Calculation calculation = GetOrCreateCalculation(assessment);

            // A null IDBlockCode skips the mapping entirely.
            if (calculation.IDBlockCode != null)
            {
                if (calculation.IDBlockCode.Exists(p => p.BlockCode == 20 || p.BlockCode == 21))
                {
                    // Code 20 takes precedence: when both 20 and 21 exist, only the 20 entry gets
                    // the deduction amount, and the 21 entry is left as it is.
                    if (calculation.IDBlockCode.Exists(p => p.BlockCode == 20))
                        calculation.IDBlockCode.FindEntity("BlockCode", 20).Amount = deductionFlatRateAmount;
                    else
                        if (calculation.IDBlockCode.Exists(p => p.BlockCode == 21))
                            calculation.IDBlockCode.FindEntity("BlockCode", 21).Amount = increaseFlateRateAmount;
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
