using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// K624_01_Manu_PaintPercentageChange implements IOutput90Handler.
    /// </summary>       
    internal class K624_01_Manu_PaintPercentageChange : BaseOutput90Record, IOutput90Handler
    {
        internal string paintDescription1;                //A (25) -  20 BYTES
        internal string paintDescription2;                //A (45) -  20 BYTES
        internal string labourPositionNumber;             //A (65) -  12 BYTES
        internal Currency labourPrice;                    //A (77) -  10 BYTES
        internal int paintLabourClassification;           //A (88) -   1 BYTE 
        internal decimal numberWU;                  //A (89) -   6 BYTES
        /// <summary>
        /// Starts at offset 102, after a gap following the work units, so data must be at least 106
        /// characters long. It is read unsigned with 1 as the second argument.
        /// </summary>
        internal decimal paintPercentageModification;     //A (102) -   4 BYTES
        #region IOutput90Handler Members
        /// <summary>
        /// SupportedBlockType.
        /// </summary>
        public int SupportedBlockType
        {
            get
            {
                return 624;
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
            int numberOfPriceDecimalPlaces = 2;
            // The configured value affects only labourPrice.
            numberOfPriceDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);
            //A paintDescription1
            paintDescription1 = FormatHelper.FixEncoding(data.Substring(25, 20));
            //A paintDescription2              
            paintDescription2 = FormatHelper.FixEncoding(data.Substring(45, 20));
            //A labourPositionNumber             
            labourPositionNumber = data.Substring(65, 12);
            //A labourPrice                      
            labourPrice = ParseSignedNumber(data.Substring(77, 10), numberOfPriceDecimalPlaces);
            //A paintLabourClassification                             
            paintLabourClassification = ParseInteger(data.Substring(88, 1));
            //A numberWU                         
            numberWU = ParseSignedNumber(data.Substring(89, 6), 1);
            //A paintPercentageModification      
            paintPercentageModification = ParseUnsignedNumber(data.Substring(102, 4), 1);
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
            // Unless every bit of Full is set in MapFlags, the record adds nothing.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);
                Paint material = new Paint();
                material.RepairMethod = RepairMethodEnum.N_A;
                material.GuideNumber = 0;
                material.CodeText = " ";
                // Only the second 20-character description is used, untrimmed.
                material.DescriptionText = paintDescription2;
                // The signed work-unit count passes through unchanged, so a negative count gives
                // negative work hours below.
                material.WUCount = (double)numberWU;
                material.WUIndicator = " ";
                material.AreaCount = 0;
                material.AmountIndicator = " ";
                material.MaterialUnitsCount = 0;
                material.BettermentDeductionPcnt = 0;
                material.FixedRateAmt = 0;
                // Work hours are the work units divided by ten, rounded to two places away from
                // zero; -12 work units give -1.2.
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
