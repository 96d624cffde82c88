/*
 * Parses a material line of block 490, line type 1. When MapFlags include Full, it adds one valid
 * part to the calculation with repair method Repair_IRE. The part takes its guide number,
 * description and price from the line, while part number, amount indicator, change amount and
 * deduction percentage get fixed empty or zero values. Read must run before DoMapping.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Mappers
{
    internal class K490_01_IREMaterial : BaseOutput90Record, IOutput90Handler
    {
        #region Fields (part of BlockType 490)

        internal string repairMethod;
        internal string guideNumber;
        internal string partsDescription;
        internal string repairText;
        internal Currency sparePartPrice;
        internal string priceMutationCode;
        internal string sparePartMutationCode;

        #endregion Fields (part of BlockType 490)

        public int SupportedBlockType
        {
            get { return 490; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        #region Implementation of IOutput90Handler  (part of BlockType 490)

        public void Read(string data)
        {
            int p = 2;
            p = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            repairMethod = data.Substring(18, 3);
            guideNumber = data.Substring(21, 4);
            partsDescription = FormatHelper.FixEncoding(data.Substring(25, 20));
            // The description at 25 to 44 and the repair text here go through FixEncoding only.
            // Columns 74 to 80 are skipped, and the line must be at least 82 characters long.
            repairText = FormatHelper.FixEncoding(data.Substring(45, 18));
            sparePartPrice = (Currency) ParseSignedNumber(data.Substring(63, 10), p);

            priceMutationCode = data.Substring(73, 1);
            sparePartMutationCode = data.Substring(81, 1);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calc = GetOrCreateCalculation(assessment);
                var part = new ValidPart();
                // ParseInteger is used here, whereas the spare-parts handler uses int.TryParse
                // with a fallback of 0.
                part.GuideNumber = ParseInteger(guideNumber);
                part.DescriptionText = partsDescription;
                part.PartNumber = String.Empty;
                part.Amount = sparePartPrice;
                part.AmountIndicator = "";
                part.ChangeAmount = 0;

                part.RepairMethod = RepairMethodEnum.Repair_IRE;
                part.BettermentDeductionPcnt = 0;
                // Each DoMapping call appends a new part, so mapping one instance twice adds two
                // identical parts.
                calc.Part.Add(part);
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion Implementation of IOutput90Handler (part of BlockType 490)
    }
}
