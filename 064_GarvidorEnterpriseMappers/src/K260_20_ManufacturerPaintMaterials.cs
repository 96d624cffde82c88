/*
 * Parses a paint material record and, under the Full map flag, copies material units, the material
 * percentage and the total paint material into the calculation. The total is written twice, to
 * PaintCosts.PaintMaterialAmt and to GeneralCosts.TotalPaintMaterialAmt, so the two are equal
 * after this mapping.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Extensions;
using Garvidor.Enterprise.Common.Entities;
using Garvidor.Enterprise.Common.Strings;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    class K260_20_ManufacturerPaintMaterials : BaseOutput90Record, IOutput90Handler
    {
        //For backwardcompatibility the fields must all be declared as internal.
        internal decimal paintMaterialFactor;
        internal decimal numberWU;
        internal decimal numberMaterialUnits;
        internal decimal paintMaterialPercent;
        internal Currency paintMaterial;
        internal Currency fixedPaintMaterial;
        internal Currency totalPaintMaterial;

        //For backwardcompatibility the SupportedBlockType and SupportedLineType properties 
        //must be declared here as not internal(public)
        public int SupportedBlockType
        {
            get { return 260; }
        }

        public int SupportedLineType
        {
            get { return 20; }
        }

        public void Read(string data)
        {
            int numberOfDecimals = 2;
            numberOfDecimals = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

            // The factor uses 2 as its decimals argument instead of the configured count, and the
            // percentage goes through the unsigned parser.
            paintMaterialFactor = ParseSignedNumber(data.Substring(18, 10), 2);
            numberWU = ParseSignedNumber(data.Substring(28, 6), 1);
            numberMaterialUnits = ParseSignedNumber(data.Substring(34, 6), 1);
            paintMaterialPercent = ParseUnsignedNumber(data.Substring(40, 4), 1);
            paintMaterial = (Currency)ParseSignedNumber(data.Substring(44, 10), numberOfDecimals);
            fixedPaintMaterial = (Currency)ParseSignedNumber(data.Substring(54, 10), numberOfDecimals);
            // The last field ends at column 73, so data needs at least 74 characters.
            totalPaintMaterial = (Currency)ParseSignedNumber(data.Substring(64, 10), numberOfDecimals);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        //For backwardcompatibility the DoMapping() method 
        //must be declared here as not internal(public)
        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // Other flag combinations leave both cost objects untouched.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);
                PaintCosts paintCosts = calculation.PaintCosts;

                // Convert.ToInt32 rounds a decimal to the nearest integer with ties to even, so
                // 12.5 units become 12 and 13.5 become 14. Values outside the int range throw
                // OverflowException.
                paintCosts.TotalUnits = Convert.ToInt32(numberMaterialUnits);
                // The percentage parsed from the material column fills CalcLabourPcnt.
                paintCosts.CalcLabourPcnt = Convert.ToDouble(paintMaterialPercent);
                paintCosts.PaintMaterialAmt = this.totalPaintMaterial;

                GeneralCosts generalCosts = calculation.GeneralCosts;
                generalCosts.TotalPaintMaterialAmt = this.totalPaintMaterial;
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

    }
}
