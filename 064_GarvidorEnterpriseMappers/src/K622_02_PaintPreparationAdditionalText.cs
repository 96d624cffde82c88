using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// K622_02_PaintPreparationAdditionalText implements IOutput90Handler.
    /// </summary>       
    internal class K622_02_PaintPreparationAdditionalText : BaseOutput90Record, IOutput90Handler
    {
        internal string additionalText1; //A (25) - 40 BYTES
        /// <summary>
        /// Ends at offset 105, so data shorter than 105 characters makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal string additionalText2; //A (65) - 40 BYTES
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
                return 2;
            }
        }
        /// <summary>
        /// Read.
        /// </summary>
        /// <param name="data"></param>
        public void Read(string data)
        {
            //here parse all needed data.
            //A additionalText1
            additionalText1 = FormatHelper.FixEncoding(data.Substring(25, 40));
            //A additionalText2
            additionalText2 = FormatHelper.FixEncoding(data.Substring(65, 40));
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
            // If any bit of Full is missing from MapFlags, nothing is added and the texts read are
            // not used.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);
                Paint material = new Paint();
                material.RepairMethod = RepairMethodEnum.N_A;
                material.GuideNumber = 0;
                material.CodeText = " ";
                // Null or empty texts become "", but the joining space is always added, so two
                // empty texts give " "; non-empty texts keep their padding.
                material.DescriptionText = (!string.IsNullOrEmpty(additionalText1) ? additionalText1 : "") + " " + (!string.IsNullOrEmpty(additionalText2) ? additionalText2 : "");
                material.WUCount =  0;
                material.WUIndicator = " ";
                material.AreaCount = 0;
                material.AmountIndicator = " ";
                material.MaterialUnitsCount = 0;
                material.BettermentDeductionPcnt = 0;
                material.FixedRateAmt =  0;
                // Rounding zero still yields zero, so work hours stay 0 instead of being derived
                // from work units as in the other paint records.
                material.WHCount = Math.Round(0.0, 2, MidpointRounding.AwayFromZero);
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
