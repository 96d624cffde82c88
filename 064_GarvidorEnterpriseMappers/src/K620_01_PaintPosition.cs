using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common;
namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// K620_01_PaintPosition implements IOutput90Handler.
    /// </summary>       
    internal class K620_01_PaintPosition : BaseOutput90Record, IOutput90Handler
    {
        internal string repairMethod;                 /* A (18) -   3 BYTES   */
        internal string guideNumber;                /* A (21) -   4 BYTES   */
        internal string paintDescription01;            /* A (25) -  20 BYTES   */
        internal string paintDescription02;            /* A (45) -  20 BYTES   */
        internal string labourPositionNumber;       /* A (65) -  12 BYTES   */
        internal Currency labourPrice;                /* A (77) -  10 BYTES   */
        internal string fixedLabourFlag;              /* A (87) -   1 BYTE    */
        internal int paintLabourClassification;        /* A (88) -   1 BYTE    */
        /// <summary>
        /// Parsed with 1 as the second argument, the slot that the price fields fill with the
        /// configured setting.
        /// </summary>
        internal decimal numberWU;                 /* A (89) -   6 BYTES   */
        internal string wuFlag;                       /* A (95) -   1 BYTE    */
        /// <summary>
        /// Read through ParseUnsignedNumber, unlike its signed neighbours, also with 1 as the
        /// second argument.
        /// </summary>
        internal decimal nfoPercentageDeduction;         /* A (96) -   4 BYTES   */
        internal Currency nfoAmount;                  /* A(100) -  10 BYTES   */
        internal decimal materialUnits;         /* A(110) -   6 BYTES   */
        internal Currency amountAdjacentPartsDeduction;   /* A(116) -  10 BYTES   */
        internal int groupNumber;                      /* A(126) -   2 BYTES   */
        #region IOutput90Handler Members
        /// <summary>
        /// SupportedBlockType.
        /// </summary>
        public int SupportedBlockType
        {
            get
            {
                return 620;
            }
        }
        /// <summary>
        /// SupportedLineType.
        /// </summary>
        public int SupportedLineType
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// Read.
        /// </summary>
        /// <param name="data"></param>
        public void Read(string data)
        {
            //here parse all needed data.
            int numberOfPriceDecimalPlaces = 2;
            // The configured value is used for labourPrice, nfoAmount and
            // amountAdjacentPartsDeduction; the work-unit, material and percentage fields pass
            // fixed values instead. The last field ends at offset 128, so shorter data makes
            // Substring throw ArgumentOutOfRangeException.
            numberOfPriceDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);
            //A repair method
            repairMethod = data.Substring(18, 3);
            //A guide number
            guideNumber = data.Substring(21, 4);
            //A paintDescription01
            paintDescription01 = FormatHelper.FixEncoding(data.Substring(25, 20));
            //A paintDescription02
            paintDescription02 = FormatHelper.FixEncoding(data.Substring(45, 20));
            //A labourPositionNumber
            labourPositionNumber = data.Substring(65, 12);
            //A labourPrice
            labourPrice = ParseSignedNumber(data.Substring(77, 10), numberOfPriceDecimalPlaces);
            //A fixedLabourFlag
            fixedLabourFlag = data.Substring(87, 1);
            //A paintLabourClassification
            paintLabourClassification = ParseInteger(data.Substring(88, 1));
            //A	numberWU
            numberWU = ParseSignedNumber(data.Substring(89, 6), 1);
            //A	wuFlag
            wuFlag = data.Substring(95, 1);
            //A	nfoPercentageDeduction
            nfoPercentageDeduction = ParseUnsignedNumber(data.Substring(96, 4), 1);
            //A	nfoAmount
            nfoAmount = ParseSignedNumber(data.Substring(100, 10), numberOfPriceDecimalPlaces);
            //A	materialUnits
            materialUnits = ParseSignedNumber(data.Substring(110, 6), 1);
            //A	amountAdjacentPartsDeduction
            amountAdjacentPartsDeduction = ParseSignedNumber(data.Substring(116, 10), numberOfPriceDecimalPlaces);
            //A	groupNumber                         
            groupNumber = ParseInteger(data.Substring(126, 2));
        }

        /// <summary>
        /// Write.
        /// </summary>
        /// <returns></returns>
        public string[] Write()
        {
            throw (new Exception("The method or operation is not implemented."));
        }

        /// <summary>
        /// DoMapping.
        /// </summary>
        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);
                Paint material = new Paint();
                material.RepairMethod = GetRepairMethod(repairMethod);
                int GuideNo = 0;
                // TryParse accepts surrounding blanks, so " 123" gives 123. A blank or non-numeric
                // guide field leaves GuideNo at 0 instead of throwing.
                Int32.TryParse(guideNumber, out GuideNo);
                material.GuideNumber = GuideNo;
                material.CodeText = labourPositionNumber;
                // Both 20-character descriptions are kept untrimmed, so their padding stays around
                // the joining space.
                material.DescriptionText = paintDescription01 + " " + paintDescription02;
                material.WUCount = (double)numberWU;
                material.WUIndicator = wuFlag;
                material.AreaCount = 0;
                material.AmountIndicator = " ";
                // The cast truncates toward zero, so 3.7 material units become 3.
                material.MaterialUnitsCount = (int)materialUnits;
                material.BettermentDeductionPcnt = (double)nfoPercentageDeduction;
                material.FixedRateAmt = labourPrice;
                // Work hours are the work units divided by ten, rounded to two places away from
                // zero; 24 work units give 2.4.
                material.WHCount = Math.Round(((double)((Paint)material).WUCount) / 10, 2, MidpointRounding.AwayFromZero);
                calculation.CalculationItem.Add(material);
            }
        }
         /// <summary>
        /// HandlerInstance.
        /// </summary>
        public BaseOutput90Record HandlerInstance
        {
            get
            {
                return this;
            }
        }
        #endregion
    }
}
