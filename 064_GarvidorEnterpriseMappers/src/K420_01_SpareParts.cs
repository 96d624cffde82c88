/*
 * Parses a spare-parts line of block 420, line type 1, into part fields. When MapFlags include
 * Full, it adds one valid part to the calculation, built from the guide number, description, part
 * number, price, price flag and deduction percentage. Read must run before DoMapping, which reads
 * the fields Read set. The line must be at least 128 characters long, or Substring throws.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Mappers
{
    internal class K420_01_SpareParts : BaseOutput90Record, IOutput90Handler
    {
        #region Fields (part of BlockType 420)

        internal decimal neededQuantity = 0;
        internal string repairMethod;
        internal string guideNumber;
        internal string partsDescription;
        internal string sparePartsNumber;
        internal Currency sparePartsPrice;
        internal string sparePartsPriceFlag;
        internal string priceMutationCode;
        internal string sparePartsSupplierIdentifier;
        internal string replacementPartIdentifier;
        internal string deliveryState;
        internal string aggregateCode;
        internal string sparePartsMutationCode;
        internal string supplierCode;
        internal string partsPackageGuideNumber;
        internal Currency singlePartCalculationSum;
        internal decimal comparingWU;
        internal decimal nfoPercentageDeduction;
        internal string partsType;
        internal string vatCode;

        #endregion Fields (part of BlockType 420)

        public int SupportedBlockType
        {
            get { return 420; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        #region Implementation of IOutput90Handler  (part of BlockType 420)

        public void Read(string data)
        {
            int p = 2;
            p = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);
            repairMethod = data.Substring(18, 3);
            guideNumber = data.Substring(21, 4);
            partsDescription = FormatHelper.FixEncoding(data.Substring(25, 20));
            // A null from FixEncoding is turned into an empty string, so RemoveInvalidCharacters
            // below always receives a string.
            partsDescription = string.IsNullOrEmpty(partsDescription) ? String.Empty : partsDescription;
            // this removal is required, because SP can fill with dots right area to fill length
            // the result causes a lot of strange strings
            partsDescription = RemoveInvalidCharacters(partsDescription);

            sparePartsNumber = data.Substring(45, 18);
            // The quantity at columns 115 to 120 is read before the price because it decides how
            // the price is parsed. It uses the same configured decimal places as the price.
            neededQuantity = ParseSignedNumber(data.Substring(115, 6), p);
            if (!neededQuantity.Equals(decimal.Zero))
            {
                // For a nonzero quantity the parsed price is rounded to p places with Math.Round's
                // default to-even rule for decimals, so 12.345 at p = 2 becomes 12.34. For a zero
                // quantity the parsed value is kept unrounded.
                sparePartsPrice = (Currency) Math.Round(ParseSignedNumber(data.Substring(63, 10), p), p);
            }
            else
            {
                sparePartsPrice = (Currency) ParseSignedNumber(data.Substring(63, 10), p);
            }
            sparePartsPriceFlag = data.Substring(73, 1);
            priceMutationCode = data.Substring(74, 1);
            sparePartsSupplierIdentifier = data.Substring(75, 1);
            replacementPartIdentifier = data.Substring(76, 1);
            deliveryState = data.Substring(77, 1);
            aggregateCode = data.Substring(80, 1);
            sparePartsMutationCode = data.Substring(81, 1);
            supplierCode = data.Substring(82, 3);
            partsPackageGuideNumber = data.Substring(85, 4);
            // comparingWU and the deduction percentage are parsed with a fixed scale of 1,
            // whatever the configured price decimal places are.
            comparingWU = ParseSignedNumber(data.Substring(99, 8), 1);
            nfoPercentageDeduction = ParseUnsignedNumber(data.Substring(122, 4), 1);
            partsType = data.Substring(126, 1);
            vatCode = data.Substring(127, 1);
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
                int parsedGuideNumber;
                // For a non-numeric guide number, TryParse sets parsedGuideNumber to 0 and returns
                // false. The result is ignored, so the part gets guide number 0.
                int.TryParse(guideNumber, out parsedGuideNumber);
                part.GuideNumber = parsedGuideNumber;
                part.DescriptionText = partsDescription;
                part.PartNumber = sparePartsNumber;
                part.Amount = sparePartsPrice;
                part.AmountIndicator = sparePartsPriceFlag;
                part.ChangeAmount = 0;
                // Convert.ToInt32 on a decimal rounds to the nearest integer with ties to even, so
                // 12.5 becomes 12 and 13.5 becomes 14. A converted value of 999 is then stored as
                // 0.
                part.BettermentDeductionPcnt = Convert.ToInt32(nfoPercentageDeduction);
                if (part.BettermentDeductionPcnt == 999) part.BettermentDeductionPcnt = 0;
                calc.Part.Add(part);
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion Implementation of IOutput90Handler (part of BlockType 420)
    }
}
