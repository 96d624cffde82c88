using System;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    class K702_01_LanritiaTotalPaintTime : BaseOutput90Record, IOutput90Handler
    {
        public int SupportedBlockType
        {
            get { return 702; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        /// <summary>
        /// The five group values, the constant time and the overall total are work units, read with
        /// one decimal place.
        /// </summary>
        internal decimal paintTimeWUSheetMetal;
        internal decimal paintTimeWUSheetMetalChanged;
        internal decimal paintTimeWUPlaticParts;
        internal decimal paintTimeWUPlaticPartsChanged;
        internal decimal paintTimeWUNSP;
        internal decimal constantTimeWU;
        internal decimal totalPaintTimeWU;
        internal decimal totalPaintTimeHours;
        internal decimal paintLabourRateHour;
        internal decimal constantTimeAmount;
        internal decimal totalPaintTimeAmount;
        internal decimal percentageConstant;
        internal string changeConstant;

        public void Read(string data)
        {
            // Hours, hourly rate, total amount and percentage follow the configured price decimal
            // count, defaulting to 2. The constant time amount is read with one decimal place.
            int decimalPlaces = 2;
            decimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            paintTimeWUSheetMetal = ParseSignedNumber(data.Substring(18, 6), 1);
            paintTimeWUSheetMetalChanged = ParseSignedNumber(data.Substring(24, 6), 1);
            paintTimeWUPlaticParts = ParseSignedNumber(data.Substring(30, 6), 1);
            paintTimeWUPlaticPartsChanged = ParseSignedNumber(data.Substring(36, 6), 1);
            paintTimeWUNSP = ParseSignedNumber(data.Substring(42, 6), 1);
            constantTimeWU = ParseSignedNumber(data.Substring(48, 6), 1);
            totalPaintTimeWU = ParseSignedNumber(data.Substring(54, 6), 1);
            totalPaintTimeHours = ParseSignedNumber(data.Substring(60, 6), decimalPlaces);
            paintLabourRateHour = ParseSignedNumber(data.Substring(66, 10), decimalPlaces);
            constantTimeAmount = ParseSignedNumber(data.Substring(76, 10), 1);
            totalPaintTimeAmount = ParseSignedNumber(data.Substring(86, 10), decimalPlaces);
            percentageConstant = ParseSignedNumber(data.Substring(96, 5), decimalPlaces);
            // Single-character marker at offset 101, kept as text.
            changeConstant = data.Substring(101, 1);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, Entities.AssessmentDocument assessment)
        {
            if ((this.MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
              
            }
        }

        #region IOutput90Handler Members


        /// <summary>
        /// Returns this same object, so the handler and its record are one instance.
        /// </summary>
        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion
    }
}
