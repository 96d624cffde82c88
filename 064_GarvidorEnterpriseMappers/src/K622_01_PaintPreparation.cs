using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// K622_01_PaintPreparation implements IOutput90Handler.
    /// </summary>       
    internal class K622_01_PaintPreparation : BaseOutput90Record, IOutput90Handler
    {
        internal string compositeDescription;     //A (25) - 40 BYTES
        internal string labourPositionNumber;     //A (65) - 12 BYTES
        internal Currency labourPrice;            //A (77) - 10 BYTES
        internal int paintLabourClassification;    //A (88) -  1 BYTE 
        internal decimal numberWU;           //A (89) -  6 BYTES
        #region IOutput90Handler Members
        /// <summary>
        /// SupportedBlockType.
        /// </summary>
        public int SupportedBlockType
        {
            get
            {
                return 622;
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
            // Only labourPrice uses the configured value. The last field ends at offset 95, so
            // data must be at least 95 characters long; offsets 18 to 24 and the byte at 87 are
            // not read.
            numberOfPriceDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);
            //A compositeDescription
            compositeDescription = FormatHelper.FixEncoding(data.Substring(25, 40));
            //A labourPositionNumber
            labourPositionNumber = data.Substring(65, 12);
            //A labourPrice
            labourPrice = ParseSignedNumber(data.Substring(77, 10), numberOfPriceDecimalPlaces);
            //A paintLabourClassification
            paintLabourClassification = ParseInteger(data.Substring(88, 1));
            //A numberWU
            numberWU = ParseSignedNumber(data.Substring(89, 6), 1);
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
                // Fields this record does not carry get fixed values: N_A, guide 0, blank
                // indicators, and zero area, material units and deduction.
                material.RepairMethod = RepairMethodEnum.N_A;
                material.GuideNumber = 0;
                material.CodeText = labourPositionNumber;
                // The description is copied untrimmed, padding included.
                material.DescriptionText = compositeDescription;
                material.WUCount = (double)numberWU;
                material.WUIndicator = " ";
                material.AreaCount = 0;
                material.AmountIndicator = " ";
                material.MaterialUnitsCount = 0;
                material.BettermentDeductionPcnt = 0;
                material.FixedRateAmt = labourPrice;
                // Work hours are the work units over ten, rounded to two places away from zero;
                // 8.5 work units give 0.85.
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
