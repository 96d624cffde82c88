using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;
using Garvidor.Common;

namespace Garvidor.Enterprise.Mappers
{
    class K700_01_LanritiaPaintPosition : BaseOutput90Record, IOutput90Handler
    {
        
        public int SupportedBlockType
        {
            get { return 700; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        internal string repairMethod;
        internal string guideNumber;
        internal string paintPartDescription;
        internal string paintRepairMethodDescription;
        internal string labourPositionNumber;
        internal string paintMaterialFlag;
        internal string paintLabourFlag;
        internal string paintLabourClassification;
        internal string wuPaintFlag;
        internal decimal paintMaterialAmount;
        internal decimal paintLabourAmount;
        internal decimal numberWU;
        internal decimal totalLabour;

        public void Read(string data)
        {
            // Offsets start at 18 because the first 18 characters are the key: 16 parsed by
            // Output90Key plus the 2 spaces its ToString appends. The line must be at least 96
            // characters long or Substring throws. Prices use the configured decimal count,
            // falling back to 2.
            int decimalPlaces = 2;
            decimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            repairMethod = data.Substring(18, 3);
            guideNumber = data.Substring(21, 4);
            paintPartDescription = FormatHelper.FixEncoding(data.Substring(25, 20));
            paintRepairMethodDescription = FormatHelper.FixEncoding(data.Substring(45, 20));
            paintMaterialAmount = ParseSignedNumber(data.Substring(65, 10), decimalPlaces);
            paintMaterialFlag = data.Substring(75, 1);
            paintLabourAmount = ParseSignedNumber(data.Substring(77, 10), decimalPlaces);
            paintLabourFlag = data.Substring(87, 1);
            paintLabourClassification = data.Substring(88, 1);
            // Work units are read with one decimal place, whatever the price setting.
            numberWU = ParseSignedNumber(data.Substring(89, 6), 1);
            wuPaintFlag = data.Substring(95, 1);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // The test passes only when all Full bits are set in MapFlags; otherwise the
            // assessment is left untouched.
            if ((this.MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation panelCalculation = GetOrCreateCalculation(assessment);

                Paint paint = new Paint();
                paint.RepairMethod = GetRepairMethod(repairMethod);

                int tempNumber = 0;
                // A blank or non-numeric guide number becomes 0, because TryParse writes 0 to its
                // out argument on failure.
                Int32.TryParse(guideNumber, out tempNumber);
                paint.GuideNumber = tempNumber;
                
                
                paint.DescriptionText = paintPartDescription + " " + paintRepairMethodDescription;
                paint.WUCount = (double)numberWU;
                paint.WUIndicator = wuPaintFlag;
                // For this line type, Amount and its indicator come from the labour fields at
                // offsets 77 and 87.
                paint.AmountIndicator = paintLabourFlag;
                paint.Amount = (Currency)paintLabourAmount;

                // Hours are work units divided by 10, rounded half away from zero to two places;
                // e.g. 45 WU gives 4.5 h and 12.3 WU gives 1.23 h.
                paint.WHCount = System.Math.Round(paint.WUCount / 10, 2, MidpointRounding.AwayFromZero);

                panelCalculation.CalculationItem.Add(paint);
            }
        }

        #region IOutput90Handler Members


        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion
    }
}
