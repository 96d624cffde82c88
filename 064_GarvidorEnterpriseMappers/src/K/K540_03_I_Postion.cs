using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers.K
{
    /// <remarks>
    /// Labour code etc. 
    /// </remarks>
    internal class K540_03_I_Postion : K5n1_03_Position, IOutput90Handler
    {
        internal string repairMethod;
        internal string guideNumber;
        internal string repairText;
        internal string partsDescription;
        internal Currency wuMutationLabourPrice;
        internal string labourClassificationFlag;
        internal int labourClassification;
        internal Currency wuMutation;
        internal string wuFlag;
        internal string labourPositionNumber;
        internal string paintControlCode;

        public override int SupportedBlockType
        {
            get { return 540; }
        }

        public override int SupportedLineType
        {
            get { return 3; }
        }

        /// <summary>
        /// The class lists IOutput90Handler again, so the engine's interface calls reach this Read
        /// and DoMapping rather than any same-signature members of the base class.
        /// </summary>
        public void Read(string data)
        {
            int moneyDp = 2;

            moneyDp = Garvidor.Common.Configuration.ConfigManager.Get<int>
                ("NumberOfPriceDecimalPlaces", 2);

            // Layout: repair text 25–44, parts description 45–62, price 63–72, column 73 skipped,
            // classification at 74, work-unit count 75–80 with one decimal place, and the flag at
            // 81.
            repairText = FormatHelper.FixEncoding(data.Substring(25, 20));
            partsDescription = FormatHelper.FixEncoding(data.Substring(45, 18));
            wuMutationLabourPrice = (Currency)ParseSignedNumber(data.Substring(63, 10), moneyDp);
            labourClassification = ParseInteger(data.Substring(74, 1));
            wuMutation = (Currency)ParseSignedNumber(data.Substring(75, 6), 1);
            wuFlag = data.Substring(81, 1);
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            string paintFlag = string.Empty;
            string labourFlag = string.Empty;
            Currency labourPrice = (Currency)0.0;

            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);

                // If the calculation has no items yet, no Labour item is added and the parsed
                // values are dropped.
                if (calculation.CalculationItem.Count > 0)
                {
                    Labour labour = new Labour();
                    labour.LabourClass = labourClassification;
                    labour.WUCount = (double)wuMutation;
                    labour.WUIndicator = wuFlag;
                    labour.Amount = wuMutationLabourPrice;
                    // Joined with a single space even if either part is blank.
                    labour.DescriptionText = repairText + " " + partsDescription;

                    // The time basis always comes from the first calculation under the assessment
                    // root's damage estimate, not necessarily from the calculation being added to;
                    // a null basis is treated as 0.
                    Calculation firstCalculation = ((Assessment)assessment.Root).DamageEstimate.Calculation[0];
                    double nonPaintTimeBasis = firstCalculation.IsNull.NonPaintTimeBasis ? 0 : firstCalculation.NonPaintTimeBasis;
                    // A basis of 0 or less gives 0 hours instead of dividing by zero. For example,
                    // 25 work units over a basis of 12 gives 2.0833, which rounds to 2.08; a value
                    // exactly on a midpoint rounds away from zero.
                    labour.WHCount = Math.Round(nonPaintTimeBasis > 0 ? labour.WUCount / nonPaintTimeBasis : 0d, 2, MidpointRounding.AwayFromZero);

                    calculation.CalculationItem.Add(labour);
                }
            }
        }
    }
}
