/*
 * Parses a paint labour record holding two rate/WU/hours/amount groups plus fixed and total
 * figures. Under the Full map flag, it derives the calculation's paint labour values by summing
 * the two groups. Only the two amounts, the fixed labour total and the two WU counts are copied
 * into PaintCosts. The rates, hours, time basis and record totals stay on this instance.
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
    class K260_01_ManufacturerPaint : BaseOutput90Record, IOutput90Handler
    {
        //For backwardcompatibility the fields must all be declared as internal.
        internal int timeBasis;
        internal decimal paintLabourRate1;
        internal decimal paintWU1;
        internal decimal paintHours1;
        internal Currency paintAmount1;
        internal decimal paintLabourRate2;
        internal decimal paintWU2;
        internal decimal paintHours2;
        internal Currency paintAmount2;
        internal Currency fixedLabourTotal;
        internal Currency totalAmountPaint;
        internal decimal totalNumberPaintWU;

        //For backwardcompatibility the SupportedBlockType and SupportedLineType properties 
        //must be declared here as not internal(public)
        public int SupportedBlockType
        {
            get { return 260; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        public void Read(string data)
        {
            int numberOfDecimals = 2;
            numberOfDecimals = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

            // timeBasis goes through the static integer parser rather than the signed decimal one.
            timeBasis = BaseOutput90Record.ParseInteger(data.Substring(18, 4));
            paintLabourRate1 = ParseSignedNumber(data.Substring(22, 10), numberOfDecimals);
            // WU and hours use 1 as the decimals argument; rates and amounts use the configured
            // price decimals.
            paintWU1 = ParseSignedNumber(data.Substring(32, 6), 1);
            paintHours1 = ParseSignedNumber(data.Substring(38, 6), 1);
            paintAmount1 = (Currency)ParseSignedNumber(data.Substring(44, 10), numberOfDecimals);
            paintLabourRate2 = ParseSignedNumber(data.Substring(54, 10), numberOfDecimals);
            paintWU2 = ParseSignedNumber(data.Substring(64, 6), 1);
            paintHours2 = ParseSignedNumber(data.Substring(70, 6), 1);
            paintAmount2 = (Currency)ParseSignedNumber(data.Substring(76, 10), numberOfDecimals);
            fixedLabourTotal = (Currency)ParseSignedNumber(data.Substring(86, 10), numberOfDecimals);
            totalAmountPaint = (Currency)ParseSignedNumber(data.Substring(96, 10), numberOfDecimals);
            // The last field ends at column 115, so data needs at least 116 characters.
            totalNumberPaintWU = ParseSignedNumber(data.Substring(106, 10), numberOfDecimals);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        //For backwardcompatibility the DoMapping() method 
        //must be declared here as not internal(public)
        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // Without the Full bit, PaintCosts keeps whatever values it already had.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);
                PaintCosts paintCosts = calculation.PaintCosts;

                // Example: amounts of 120.00 and 30.00 give a LabourPaintAmt of 150.00.
                paintCosts.LabourPaintAmt = this.paintAmount1 + this.paintAmount2;
                paintCosts.FixedLabourPaintAmt = this.fixedLabourTotal;
                // Adds the fixed total on top of the same two amounts; with a fixedLabourTotal of
                // 20.00, the example gives 170.00. This equals LabourPaintAmt plus
                // FixedLabourPaintAmt.
                paintCosts.TotalLabourPaintAmt = this.paintAmount1 + this.paintAmount2 + this.fixedLabourTotal;
                // The decimal sum is converted to double, so WU values of 12.5 and 3.0 give 15.5.
                paintCosts.PaintWU = (double)(this.paintWU1 + this.paintWU2);
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

    }
}
