using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers.K
{
    internal class K620_02_PaintPositionAdditionalText : K5n1_02_Position
    {
        public override int SupportedBlockType
        {
            get { return 620; }
        }

        public override int SupportedLineType
        {
            get { return 02; }
        }

        public override void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);

                // Null or empty texts become empty strings, and the parts are joined with no
                // separator. For example, "FRONT " + "BUMPER" + null gives "FRONT BUMPER"; Trim
                // below removes only leading and trailing spaces.
                string value = (String.IsNullOrEmpty(additionalText1) ? "" : additionalText1) +
                         (String.IsNullOrEmpty(additionalText2) ? "" : additionalText2) +
                         (String.IsNullOrEmpty(additionalText3) ? "" : additionalText3);

                Paint paint = new Paint();

                paint.RepairMethod = default(RepairMethodEnum);
                paint.GuideNumber = 0;
 
                paint.DescriptionText = value.Trim();
                paint.CodeText = " ";
                paint.WUCount = 0;
                paint.WUIndicator = " ";
                paint.AreaCount = 0;
                paint.AreaIndicator = " ";
                paint.MaterialUnitsCount = 0;
                paint.BettermentDeductionPcnt = 0.0;
                paint.FixedRateAmt = (Currency)0;
                // Rounding zero always yields 0.
                paint.WHCount = Math.Round(0d, 2, MidpointRounding.AwayFromZero);

                calculation.CalculationItem.Add(paint);
            }
        }
    }
}
