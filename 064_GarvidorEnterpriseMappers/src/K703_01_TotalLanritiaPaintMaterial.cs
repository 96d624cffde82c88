using System;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    class K703_01_TotalLanritiaPaintMaterial : BaseOutput90Record, IOutput90Handler
    {
        public int SupportedBlockType
        {
            get { return 703; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        internal decimal paintMaterialSheetMetalTotal;
        internal decimal paintMaterialPlasticTotal;
        internal decimal paintMaterialSheetMetalChanged;
        internal decimal paintMaterialPlasticChanged;
        internal decimal paintMaterialNSPTotal;
        internal decimal constantMaterial;
        internal decimal paintMaterialTotalAmount;
        internal decimal indexDifferentialPercentage;
        internal decimal indexDifferentialAmount;

        public void Read(string data)
        {
            // All nine values, including the 5-character percentage, use the configured price
            // decimal count, falling back to 2.
            int decimalPlaces = 2;
            decimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            // The fields are not read in offset order. The changed sheet metal value occupies
            // 18–27, ahead of the total at 28–37, and plastic follows the same pattern at 38 and
            // 48.
            paintMaterialSheetMetalTotal = ParseSignedNumber(data.Substring(28, 10), decimalPlaces);
            paintMaterialPlasticTotal = ParseSignedNumber(data.Substring(48, 10), decimalPlaces);
            paintMaterialSheetMetalChanged = ParseSignedNumber(data.Substring(18, 10), decimalPlaces);
            paintMaterialPlasticChanged = ParseSignedNumber(data.Substring(38, 10), decimalPlaces);
            paintMaterialNSPTotal = ParseSignedNumber(data.Substring(58, 10), decimalPlaces);
            constantMaterial = ParseSignedNumber(data.Substring(68, 10), decimalPlaces);
            paintMaterialTotalAmount = ParseSignedNumber(data.Substring(78, 10), decimalPlaces);
            indexDifferentialPercentage = ParseSignedNumber(data.Substring(88, 5), decimalPlaces);
            indexDifferentialAmount = ParseSignedNumber(data.Substring(93, 10), decimalPlaces);
 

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
        /// Returns this instance itself.
        /// </summary>
        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion
    }
}
