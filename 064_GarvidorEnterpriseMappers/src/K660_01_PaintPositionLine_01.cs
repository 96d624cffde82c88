using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common;
namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// K660_01_PaintPositionLine_01 implements IOutput90Handler.
    /// </summary>       
    internal class K660_01_PaintPositionLine_01 : BaseOutput90Record, IOutput90Handler
    {
        internal string repairMethod;                 // A (18) - 3 BYTES   
        internal string guideNumber;                    // A (21) - 4 BYTES   
        internal string paintDescription01;            // A (25) - 20 BYTES  
        internal string paintDescription02;            // A (45) - 20 BYTES  
        internal string labourPositionNumber;          // A (65) - 12 BYTES  
        internal Currency fixedLabourAmount;               // A (77) - 10 BYTES  
        internal string fixedLabourFlag;              // A (87) -  1 BYTE   
        internal int fixedLabourClassification;        // A (88) -  1 BYTE   
        /// <summary>
        /// DoMapping takes the item's work units from fixedWuNumber, not from this field.
        /// </summary>
        internal decimal numberWU;                  // A (89) -  6 BYTES  
        internal string wuFlag;                      // A (95) -  1 BYTE   
        /// <summary>
        /// Parsed with 0 as the second argument, then cast to int for AreaCount, which truncates
        /// any fraction toward zero.
        /// </summary>
        internal decimal paintAreaAZTChanged;        // A (96) -  6 BYTES  
        internal string paintAreaFlag;                // A (102) -  1 BYTE  
        internal decimal nfoPercentageDeduction;         // A (103) -  4 BYTES 
        internal Currency nfoAmount;                      // A (107) - 10 BYTES 
        /// <summary>
        /// Five characters from offset 117, parsed with 0 as the second argument; this is the value
        /// copied into WUCount.
        /// </summary>
        internal decimal fixedWuNumber;               // A (117) -  5 BYTES 
        internal string fixedWuFlag;                  // A (122) -  1 BYTE  
        internal string materialType;                 // A (123) -  1 BYTE  
        internal string deliveryState;                // A (124) -  1 BYTE  
        internal string buildType;                   // A (125) -  1 BYTE  
        /// <summary>
        /// The last byte read is at offset 126, so data must be at least 127 characters long or
        /// Substring throws ArgumentOutOfRangeException.
        /// </summary>
        internal string partsPosition;                // A (126) -  1 BYTE  
        #region IOutput90Handler Members
        /// <summary>
        /// SupportedBlockType.
        /// </summary>
        public int SupportedBlockType
        {
            get
            {
                return 660;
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
            // The configured value applies only to fixedLabourAmount and nfoAmount.
            numberOfPriceDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);
            //A repairMethod
            repairMethod = data.Substring(18, 3);
            //A guideNumber                   
            guideNumber = data.Substring(21, 4);
            //A paintDescription01            
            paintDescription01 = FormatHelper.FixEncoding(data.Substring(25, 20));
            //A paintDescription02            
            paintDescription02 = FormatHelper.FixEncoding(data.Substring(45, 20));
            //A labourPositionNumber          
            labourPositionNumber = data.Substring(65, 12);
            //A fixedLabourAmount                 
            fixedLabourAmount = ParseSignedNumber(data.Substring(77, 10), numberOfPriceDecimalPlaces);
            //A fixedLabourFlag               
            fixedLabourFlag = data.Substring(87, 1);
            //A fixedLabourClassification     
            fixedLabourClassification = ParseInteger(data.Substring(88, 1));
            //A numberWU                      
            numberWU = ParseSignedNumber(data.Substring(89, 6), 1);
            //A wuFlag                        
            wuFlag = data.Substring(95, 1);
            //A paintAreaAZTChanged           
            paintAreaAZTChanged = ParseSignedNumber(data.Substring(96, 6), 0);
            //A paintAreaFlag                 
            paintAreaFlag = data.Substring(102, 1);
            //A nfoPercentageDeduction        
            nfoPercentageDeduction = ParseUnsignedNumber(data.Substring(103, 4), 1);
            //A nfoAmount                     
            nfoAmount = ParseSignedNumber(data.Substring(107, 10), numberOfPriceDecimalPlaces);
            //A fixedWuNumber                 
            fixedWuNumber = ParseSignedNumber(data.Substring(117, 5), 0);
            //A fixedWuFlag                   
            fixedWuFlag = data.Substring(122, 1);
            //A materialType                  
            materialType = data.Substring(123, 1);
            //A deliveryState                 
            deliveryState = data.Substring(124, 1);
            //A buildType                    
            buildType = data.Substring(125, 1);
            //A partsPosition                 
            partsPosition = data.Substring(126, 1);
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
            // Nothing is added unless every bit of Full is set in MapFlags.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);
                // Null or empty descriptions become "" and the parts are joined with one space.
                // The result is trimmed only at its ends, so "" and "BUMPER" give "BUMPER" but
                // padding inside the first description stays.
                string description = (string.IsNullOrEmpty(paintDescription01) ? "" : paintDescription01) + " " + (string.IsNullOrEmpty(paintDescription02) ? "" : paintDescription02);
                Paint material = new Paint();
                material.RepairMethod = GetRepairMethod(repairMethod);
                // A null or blank field gives 0. Otherwise Convert.ToInt32 parses it with the
                // current culture, reading " 12 " as 12 but throwing FormatException on
                // non-numeric text.
                material.GuideNumber = (guideNumber == null || guideNumber.Trim().Length == 0) ? 0 : Convert.ToInt32(guideNumber);
                material.CodeText = " ";
                material.DescriptionText = description.Trim();
                // Work units and their flag both come from the fixed work-unit fields, so the work
                // hours below derive from fixedWuNumber.
                material.WUCount = (double)fixedWuNumber;
                material.WUIndicator = fixedWuFlag;
                material.AreaCount = (int)paintAreaAZTChanged;
                material.AreaIndicator = paintAreaFlag;
                material.MaterialUnitsCount = 0;
                // The unsigned percentage, read with 1 as the second argument, is passed on as a
                // double.
                material.BettermentDeductionPcnt = (double)nfoPercentageDeduction;
                material.FixedRateAmt = fixedLabourAmount;
                // Work hours are fixedWuNumber over ten, rounded to two places away from zero; 45
                // gives 4.5.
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
