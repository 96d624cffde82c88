/*
 * Reads the 210/30 sundry-parts record: seven consecutive 14-character groups of percentage and
 * amount starting at offset 18, plus a 10-character total at offset 116. When full mapping is
 * requested, it copies the first group into the calculation's general costs and, where block code
 * 28 exists, into that block's amount. DoMapping depends on Read having filled the array first.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    internal class K210_30_SundryParts : BaseOutput90Record, IOutput90Handler
    {
        internal class SundryParts
        {
            internal decimal sundryPartsPercentage;
            internal Currency sundryPartsAmount;
        }

        /// <summary>
        /// This array always has seven entries, all null until Read fills them. DoMapping
        /// dereferences entry 0, so Read must run first.
        /// </summary>
        private SundryParts[] sundryParts = new SundryParts[7];
        internal Currency sundryPartsTotal;

        #region IOutput90Handler members
        public int SupportedBlockType
        {
            get { return 210; }
        }

        public int SupportedLineType
        {
            get { return 30; }
        }

        public void Read(string data)
        {
            int currenyDecimalPlaces = 2;
            // The price decimal places come from the NumberOfPriceDecimalPlaces setting, with 2
            // passed as the fallback; the local value 2 set just before is overwritten.
            currenyDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            // Group n starts at 18 + 14 × n, so the seventh group ends at 116, where the total
            // begins; the line must be at least 126 characters long.
            sundryParts[0] = ReadSundryParts(data.Substring(18, 14), currenyDecimalPlaces);
            sundryParts[1] = ReadSundryParts(data.Substring(32, 14), currenyDecimalPlaces);
            sundryParts[2] = ReadSundryParts(data.Substring(46, 14), currenyDecimalPlaces);
            sundryParts[3] = ReadSundryParts(data.Substring(60, 14), currenyDecimalPlaces);
            sundryParts[4] = ReadSundryParts(data.Substring(74, 14), currenyDecimalPlaces);
            sundryParts[5] = ReadSundryParts(data.Substring(88, 14), currenyDecimalPlaces);
            sundryParts[6] = ReadSundryParts(data.Substring(102, 14), currenyDecimalPlaces);
            sundryPartsTotal = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(116, 10), currenyDecimalPlaces);
        }

        public string[] Write()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = BaseOutput90Record.GetOrCreateCalculation(assessment);
                GeneralCosts generalCosts = calculation.GeneralCosts;
                generalCosts.SundryPartsAmt = sundryParts[0].sundryPartsAmount;
                // Only group 0 reaches the entity, and its decimal percentage is converted to
                // double. When the block-code list is non-null and holds code 28, that entry's
                // Amount also takes the group-0 amount. FindEntity is reached only after Exists
                // has confirmed the code is present.
                generalCosts.SundryPartsPcnt = Convert.ToDouble(sundryParts[0].sundryPartsPercentage);
                // If Blockcode 28, add sundries to that blockcode
				if (calculation.IDBlockCode != null)
		            if (calculation.IDBlockCode.Exists(p => p.BlockCode == 28))
		                calculation.IDBlockCode.FindEntity("BlockCode", 28).Amount = sundryParts[0].sundryPartsAmount;
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
        #endregion

        /// <summary>
        /// Splits one 14-character group into four digits of percentage, parsed with one decimal
        /// place, and a 10-character signed amount that uses the configured currency places. Each
        /// call returns a new object.
        /// </summary>
        private static SundryParts ReadSundryParts(string subData, int currenyDecimalPlaces)
        {
            SundryParts sundryParts = new SundryParts();
            sundryParts.sundryPartsPercentage = ParseUnsignedNumber(subData.Substring(0, 4), 1);
            sundryParts.sundryPartsAmount = (Currency)BaseOutput90Record.ParseSignedNumber(subData.Substring(4, 10), currenyDecimalPlaces);
            return sundryParts;
        }
    }
}
