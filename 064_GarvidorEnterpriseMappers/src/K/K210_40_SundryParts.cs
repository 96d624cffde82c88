using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers.K
{
    internal class K210_40_SundryParts : BaseOutput90Record, IOutput90Handler
    {
        internal decimal sundryPartsPercentage;
        internal Currency sundryPartsAmount;
        internal Currency sundryPartsFlatRate;
        internal Currency totalAmountSpareParts;
        internal int idBlockControl;
        internal Currency sundryPartsTotal;

        public int SupportedBlockType
        {
            get { return 210; }
        }

        public int SupportedLineType
        {
            get { return 40; }
        }

        public void Read(string data)
        {
            // Starts at 2, and the configured value replaces it if one is set; it is passed as the
            // decimal-place count for every currency field below.
            int moneyDp = 2;

            moneyDp = Garvidor.Common.Configuration.ConfigManager.Get<int>
                ("NumberOfPriceDecimalPlaces", 2);

            // The percentage is four characters from column 18, parsed with one decimal place; the
            // currency fields follow at 22, 32 and 42, then a one-character integer at 52 and a
            // last amount at 53–62.
            this.sundryPartsPercentage = ParseUnsignedNumber(data.Substring(18, 4), 1);
            this.sundryPartsAmount = (Currency)ParseSignedNumber(data.Substring(22, 10), moneyDp);
            this.sundryPartsFlatRate = (Currency)ParseSignedNumber(data.Substring(32, 10), moneyDp);
            this.totalAmountSpareParts = (Currency)ParseSignedNumber(data.Substring(42, 10), moneyDp);
            this.idBlockControl = ParseInteger(data.Substring(52, 1));
            this.sundryPartsTotal = (Currency)ParseSignedNumber(data.Substring(53, 10), moneyDp);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // Tests the Full bit of MapFlags, so the record is still parsed when the bit is clear
            // but nothing is mapped.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);

                GeneralCosts gc = calculation.GeneralCosts;

                gc.SundryPartsAmt = sundryPartsAmount;
                // The parsed percentage is a decimal, but GeneralCosts stores a double.
                gc.SundryPartsPcnt = Convert.ToDouble(sundryPartsPercentage);

                // Each block code entry is only updated when it already exists; no entry is
                // created, and the null check keeps Exists from running on a missing collection.
                if (calculation.IDBlockCode != null)
                {
                    if (calculation.IDBlockCode.Exists(p => (p.BlockCode == 29)))
                    {
                        calculation.IDBlockCode.FindEntity("BlockCode", 29).Amount = sundryPartsAmount;
                    }
                    if (calculation.IDBlockCode.Exists(p => (p.BlockCode == 92)))
                    {
                        calculation.IDBlockCode.FindEntity("BlockCode", 92).Amount = sundryPartsAmount;
                    }
                }
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }
}
