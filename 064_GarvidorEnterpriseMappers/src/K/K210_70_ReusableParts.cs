using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers.K
{
    internal class K210_70_ReusableParts : BaseOutput90Record, IOutput90Handler
    {
        internal Currency deductionReusableParts;
        internal Currency deductionReusablePartsPartialBodyShell;
        internal Currency deductionReusablePartsCompleteBodyShell;
        internal Currency deductionReusablePartsFrontAxle;
        internal Currency deductionReusablePartsRearAxle;
        internal Currency deductionReusablePartsEngine;

        public int SupportedBlockType
        {
            get { return 210; }
        }

        public int SupportedLineType
        {
            get { return 70; }
        }

        public void Read(string data)
        {
            int moneyDp = 2;

            moneyDp = Garvidor.Common.Configuration.ConfigManager.Get<int>
                ("NumberOfPriceDecimalPlaces", 2);

            // Each field is ten characters, with the fields starting at 18, 28, 38, 48, 58 and 68,
            // so the last one ends at column 77; all of them use the configured money decimal
            // places.
            deductionReusableParts = (Currency)ParseSignedNumber(data.Substring(18, 10), moneyDp);
            deductionReusablePartsPartialBodyShell = (Currency)ParseSignedNumber(data.Substring(28, 10), moneyDp);
            deductionReusablePartsCompleteBodyShell = (Currency)ParseSignedNumber(data.Substring(38, 10), moneyDp);
            deductionReusablePartsFrontAxle = (Currency)ParseSignedNumber(data.Substring(48, 10), moneyDp);
            deductionReusablePartsRearAxle = (Currency)ParseSignedNumber(data.Substring(58, 10), moneyDp);
            deductionReusablePartsEngine = (Currency)ParseSignedNumber(data.Substring(68, 10), moneyDp);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);

                GeneralCosts gc = calculation.GeneralCosts;

                // The order sets the precedence: the complete-body-shell value is written first
                // and is then overwritten by the general deduction when that is non-zero. For
                // example, general 0 and body shell 150 gives 150, while general 40 and body shell
                // 150 gives 40. If both are zero, the existing value is left untouched.
                if (deductionReusablePartsCompleteBodyShell != (Currency)0)
                    gc.DeductionReusePartsAmt = deductionReusablePartsCompleteBodyShell;

                if (deductionReusableParts != (Currency)0)
                    gc.DeductionReusePartsAmt = deductionReusableParts;
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }
}
