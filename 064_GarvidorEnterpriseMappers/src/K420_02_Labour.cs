/*
 * Parses a labour line of block 420, line type 2. When MapFlags include all of Full, it appends a
 * labour item to the calculation; otherwise it only passes the labour position number and labour
 * class to SetLabourClass. For a full mapping it converts work units into hours using the
 * non-paint time basis of the first calculation in the root damage estimate. Read must run first,
 * and the line must be at least 128 characters long.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Mappers
{
    internal class K420_02_Labour : BaseOutput90Record, IOutput90Handler
    {
        #region Fields (part of BlockType 420)

        internal string repairMethod;
        internal string guideNumber;
        internal string partsDescription;
        internal string repairText;
        internal Currency labourPrice;
        internal string fixedLabourFlag;
        internal int labourClassification;
        internal decimal wuNet;
        internal string wuFlag;
        internal string labourPositionNumber;
        internal string labourClassificationFlag;
        internal string aggregateCode;

        #endregion Fields (part of BlockType 420)

        public int SupportedBlockType
        {
            get { return 420; }
        }

        public int SupportedLineType
        {
            get { return 2; }
        }

        #region Implementation of IOutput90Handler  (part of BlockType 420)

        public void Read(string data)
        {
            int p = 2;
            p = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);
            repairMethod = data.Substring(18, 3);
            guideNumber = data.Substring(21, 4);
            partsDescription = FormatHelper.FixEncoding(data.Substring(25, 20));
            partsDescription = string.IsNullOrEmpty(partsDescription) ? String.Empty : partsDescription;
            // this removal is required, because SP can fill with dots right area to fill length
            // the result causes a lot of strange strings
            partsDescription = RemoveInvalidCharacters(partsDescription);
            // The repair text at columns 45 to 62 only has its encoding fixed and is not cleaned
            // like the description; DoMapping later appends it to the description.
            repairText = FormatHelper.FixEncoding(data.Substring(45, 18));
            labourPrice = (Currency) ParseSignedNumber(data.Substring(63, 10), p);
            fixedLabourFlag = data.Substring(73, 1);
            // The labour class is the single character at column 74. wuNet uses a fixed scale of
            // 1, while the price uses the configured decimal places.
            labourClassification = ParseInteger(data.Substring(74, 1));
            wuNet = ParseSignedNumber(data.Substring(75, 6), 1);
            wuFlag = data.Substring(81, 1);
            labourPositionNumber = data.Substring(82, 12);
            // Columns 94 to 125 are skipped; the classification flag and the aggregate code are
            // the last two characters, at 126 and 127.
            labourClassificationFlag = data.Substring(126, 1);
            aggregateCode = data.Substring(127, 1);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                var calc = GetOrCreateCalculation(assessment);
                var newLabour = new Labour();
                newLabour.CodeText = labourPositionNumber;
                // Both texts are trimmed, joined with one space and trimmed again, so a blank part
                // leaves no stray space: "Door  " and "  replace" give "Door replace", and a blank
                // repair text gives "Door".
                newLabour.DescriptionText =
                    (partsDescription.Trim() + @" " + repairText.Trim()).Trim();
                newLabour.WUCount = Convert.ToDouble(wuNet);
                newLabour.WUIndicator = wuFlag;
                newLabour.Amount = labourPrice;
                newLabour.AmountIndicator = fixedLabourFlag;
                newLabour.LabourClass = labourClassification;
                newLabour.GuideNumber = ParseInteger(guideNumber);

                // The basis is taken from Calculation[0] of the root estimate, not from calc, and
                // a null-flagged basis counts as 0.
                double ratio = (assessment.Root.DamageEstimate.Calculation[0].IsNull.NonPaintTimeBasis)
                                   ? 0
                                   : assessment.Root.DamageEstimate.Calculation[0].NonPaintTimeBasis;
                // Hours are work units divided by the basis, rounded to 2 places with halves away
                // from zero. They are 0 when the basis is not positive, which avoids a division by
                // zero. For example, 25 units at a basis of 12 give 2.0833, stored as 2.08.
                newLabour.WHCount = Math.Round((ratio > 0) ? (newLabour.WUCount/ratio) : 0, 2,
                                               MidpointRounding.AwayFromZero);
                calc.CalculationItem.Add(newLabour);
            }
            else
            {
                // Without the full flag no labour item is added; only the position number and
                // class read from this line are handed to SetLabourClass.
                SetLabourClass(assessment, labourPositionNumber, labourClassification);
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion Implementation of IOutput90Handler (part of BlockType 420)
    }
}
