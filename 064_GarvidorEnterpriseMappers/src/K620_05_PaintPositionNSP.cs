using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// K620_05_PaintPositionNSP implements IOutput90Handler.
    /// </summary>       
    internal class K620_05_PaintPositionNSP : BaseOutput90Record, IOutput90Handler
    {
        internal string paintRepairMethod;                //A (18) -   3 BYTES   
        internal string guideNumber;                      //A (21) -   4 BYTES   
        internal string paintDescription;                 //A (25) -  20 BYTES   
        internal string paintrepairText;                  //A (45) -  20 BYTES   
        internal string paintLaborPositionNumber;         //A (65) -  12 BYTES   
        internal Currency paintLabourPrice;               //A (77) -  10 BYTES   
        internal string paintlabourFlag;                  //A (87) -   1 BYTE    
        internal int paintLabourClassification;           //A (88) -   1 BYTE    
        /// <summary>
        /// Parsed with 1 as the second argument, where the price fields pass the configured value.
        /// </summary>
        internal decimal paintWU;                   //A (89) -   6 BYTES   
        internal string paintWUFlag;                      //A (95) -   1 BYTE    
        internal decimal NFOpercentageDeduction;          //A (96) -   4 BYTES   
        internal Currency NFOAmount;                      //A(100) -  10 BYTES   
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
                return 5;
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
            // Only the two price fields use the configured value. The record must reach offset
            // 110, or Substring throws ArgumentOutOfRangeException.
            numberOfPriceDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);
            //A paintRepairMethod
            paintRepairMethod = data.Substring(18, 3);
            //A	guideNumber                   
            guideNumber = data.Substring(21, 4);
            //A	paintDescription              
            paintDescription = FormatHelper.FixEncoding(data.Substring(25, 20));
            //A	paintrepairText               
            paintrepairText = FormatHelper.FixEncoding(data.Substring(45, 20));
            //A	paintLaborPositionNumber      
            paintLaborPositionNumber = data.Substring(65, 12);
            //A	paintLabourPrice              
            paintLabourPrice = ParseSignedNumber(data.Substring(77, 10), numberOfPriceDecimalPlaces);
            //A	paintlabourFlag               
            paintlabourFlag = data.Substring(87, 1);
            //A	paintLabourClassification     
            paintLabourClassification = ParseInteger(data.Substring(88, 1));
            //A	paintWU                       
            paintWU = ParseSignedNumber(data.Substring(89, 6), 1);
            //A	paintWUFlag                   
            paintWUFlag = data.Substring(95, 1);
            //A	NFOpercentageDeduction        
            NFOpercentageDeduction = ParseUnsignedNumber(data.Substring(96, 4), 1);
            //A	NFOAmount                     
            NFOAmount = ParseSignedNumber(data.Substring(100, 10), numberOfPriceDecimalPlaces);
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
                // paint position non standart
                Calculation calculation = GetOrCreateCalculation(assessment);
                Paint material = new Paint();
                // The labour price goes to Amount, with the one-character flag as its indicator,
                // rather than to FixedRateAmt, which the other paint handlers here fill.
                material.Amount = paintLabourPrice;
                material.AmountIndicator = paintlabourFlag;
                // CodeText receives the guide number field, not the labour position number.
                material.CodeText = guideNumber;
                // Each part is trimmed and the result is trimmed at the start. A blank repair text
                // leaves just the description ("" and "DOOR" give "DOOR"), while a blank
                // description leaves a trailing space.
                material.DescriptionText = (paintrepairText.Trim() + " " + paintDescription.Trim()).TrimStart();
                material.GuideNumber = 1000;// even if there's no guide number, always use the M1000
                // Matching is exact on the trimmed code, so "LI1" and "LI" are separate cases; any
                // other code leaves RepairMethod at the value a new Paint starts with.
                switch (paintRepairMethod.Trim())
                { 
                    case "LE":
                        material.RepairMethod = RepairMethodEnum.NewPartPaint_LE;
                        break;
                    case "LI1":
                        material.RepairMethod = RepairMethodEnum.RepairPaint_LI1;
                        break;
                    case "LI":
                        material.RepairMethod = RepairMethodEnum.RepairPaint_LI;
                        break;
                    case "L":
                        material.RepairMethod = RepairMethodEnum.SurfacePaint_L;
                        break;    
                }
                material.WUCount = Convert.ToDouble(paintWU);
                material.WUIndicator = paintWUFlag;
                // Work hours are the work units divided by ten, rounded to two places away from
                // zero; 15 work units give 1.5.
                material.WHCount = Math.Round(((double)((Paint)material).WUCount) / 10, 2, MidpointRounding.AwayFromZero);
                calculation.CalculationItem.Add(material);
            }
            else
            {
                // Only reached when MapFlags lacks some bit of Full, and then no item is added.
                SetLabourClass(assessment, guideNumber, paintLabourClassification);
            }
            // Runs whatever the flags are, after either branch.
            SetRepairMethod(assessment, guideNumber, paintrepairText, paintDescription, paintRepairMethod);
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
