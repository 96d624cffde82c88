using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// K640_01_PAINT_MATERIAL_SDM implements IOutput90Handler.
    /// </summary>       
    internal class K640_01_PAINT_MATERIAL_SDM : BaseOutput90Record, IOutput90Handler
    {
        /// <summary>
        /// Read unsigned with 1 as the second argument, unlike the signed fields that follow.
        /// </summary>
        internal decimal materialConstantInPercentage; //A(18) -  4 BYTES
        internal Currency materialConstantsAmount;     //A(22) - 10 BYTES
        /// <summary>
        /// Typed Currency and parsed with the configured value, while the repair and surface
        /// factors are decimal and always pass 2.
        /// </summary>
        internal Currency newPartPaintFactor;          //A(32) - 10 BYTES
        /// <summary>
        /// Each of the three areas passes 0 as the second argument, where the prices pass the
        /// configured value.
        /// </summary>
        internal decimal newPartPaintArea;       //A(42) -  6 BYTES
        internal Currency newPartPaintPrice;           //A(48) - 10 BYTES
        /// <summary>
        /// Ten characters like the other factors, but typed decimal rather than Currency.
        /// </summary>
        internal decimal repairPaintFactor;      //A(58) - 10 BYTES
        internal decimal repairPaintArea;        //A(68) -  6 BYTES
        internal Currency repairPaintPrice;            //A(74) - 10 BYTES
        internal decimal surfacePaintFactor;     //A(84) - 10 BYTES
        internal decimal surfacePaintArea;       //A(94) -  6 BYTES
        internal Currency surfacePaintPrice;           //A(100) -  10 BYTES
        /// <summary>
        /// Ends at offset 120, the furthest field read, so data must be at least 120 characters
        /// long or Substring throws ArgumentOutOfRangeException.
        /// </summary>
        internal Currency fixedMaterialTotal;          //A(110) -  10 BYTES
        #region IOutput90Handler Members
        /// <summary>
        /// SupportedBlockType.
        /// </summary>
        public int SupportedBlockType
        {
            get
            {
                return 640;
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
            // The configured value applies to the material constant amount, the new-part factor,
            // the three prices and the fixed total; the repair and surface factors keep 2 whatever
            // the setting is.
            numberOfPriceDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);
            //A materialConstantInPercentage
            materialConstantInPercentage = ParseUnsignedNumber(data.Substring(18, 4), 1);
            //A materialConstantsAmount
            materialConstantsAmount = ParseSignedNumber(data.Substring(22, 10), numberOfPriceDecimalPlaces);
            //A newPartPaintFactor
            newPartPaintFactor = ParseSignedNumber(data.Substring(32, 10), numberOfPriceDecimalPlaces);
            //A newPartPaintArea
            newPartPaintArea = ParseSignedNumber(data.Substring(42, 6), 0);
            //A newPartPaintPrice
            newPartPaintPrice = ParseSignedNumber(data.Substring(48, 10), numberOfPriceDecimalPlaces);
            //A repairPaintFactor
            repairPaintFactor = ParseSignedNumber(data.Substring(58, 10), 2);
            //A repairPaintArea
            repairPaintArea = ParseSignedNumber(data.Substring(68, 6), 0);
            //A repairPaintPrice
            repairPaintPrice = ParseSignedNumber(data.Substring(74, 10), numberOfPriceDecimalPlaces);
            //A surfacePaintFactor
            surfacePaintFactor = ParseSignedNumber(data.Substring(84, 10), 2);
            //A surfacePaintArea
            surfacePaintArea = ParseSignedNumber(data.Substring(94, 6), 0);
            //A surfacePaintPrice
            surfacePaintPrice = ParseSignedNumber(data.Substring(100, 10), numberOfPriceDecimalPlaces);
            //A fixedMaterialTotal
            fixedMaterialTotal = ParseSignedNumber(data.Substring(110, 10), numberOfPriceDecimalPlaces);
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
