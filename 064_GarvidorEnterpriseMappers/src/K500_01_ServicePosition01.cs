namespace Garvidor.Enterprise.Mappers
{
    using System;
    using System.Xml.Serialization;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseFaultContracts;
    using Garvidor.Common.Configuration;
    using Garvidor.Common.Logging;
    using Garvidor.Enterprise.Entities;
    using Garvidor.Enterprise.Features.Plugins;
    using Garvidor.Enterprise.Settings;
    using Garvidor.Enterprise.Entities.MetaModel;

    internal class K500_01_ServicePosition01 : BaseOutput90Record, IOutput90Handler
    {
        internal string repairMethod;
        internal string guideNumber;
        internal string serviceDescription;
        internal string repairDescription;
        internal Currency servicePrice;
        internal string servicePriceFlag;
        internal decimal wuNet;
        internal string wuFlag;
        internal Currency partsPrice;
        internal string repairMethodInternal;
        internal string IdentificationNSP;
        internal string labourClassificationFlag;

        public int SupportedBlockType
        {
            get { return 500; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        public void Read(string data)
        {
            int decimals = 2;
            // The two price fields carry this many implied decimals with the sign last:
            // "000001234-" with 2 gives -12.34.
            decimals = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);
            // The line must be at least 96 characters; fields sit at fixed offsets from 18 up to
            // the labour classification flag at 95.
            this.repairMethod = data.Substring(18, 3);
            this.guideNumber = data.Substring(21, 4);
            this.serviceDescription = FormatHelper.FixEncoding(data.Substring(25, 20));
            this.repairDescription = FormatHelper.FixEncoding(data.Substring(45, 20));
            this.servicePrice = ParseSignedNumber(data.Substring(65, 10), decimals);
            this.servicePriceFlag = data.Substring(75, 1);
            // Work units are taken as a whole number with no implied decimals, so "000120" gives
            // 120; a blank field makes Convert.ToDecimal throw.
            this.wuNet = Convert.ToDecimal(data.Substring(77, 6));
            this.wuFlag = data.Substring(83, 1);
            this.partsPrice = ParseSignedNumber(data.Substring(84, 10), decimals);
            this.repairMethodInternal = string.Empty;
            this.IdentificationNSP = data.Substring(94, 1);
            this.labourClassificationFlag = data.Substring(95, 1);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // Nothing is added unless the Full flag is set in MapFlags.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);

                Labour labour = new Labour();
                labour.CodeText = guideNumber;
                labour.DescriptionText = serviceDescription;
                labour.WUCount = Convert.ToDouble(wuNet);
                labour.WUIndicator = wuFlag;
                labour.Amount = servicePrice;
                labour.AmountIndicator = servicePriceFlag;

                // Every service position gets labour class 49 here.
                labour.LabourClass = 49;
                // Calculation[0] is the same calculation returned above, which
                // GetOrCreateCalculation guarantees exists.
                double calcPriceTimeBasis = ((Assessment)assessment.Root).DamageEstimate.Calculation[0].IsNull.NonPaintTimeBasis ? 0 :
                                            ((Assessment)assessment.Root).DamageEstimate.Calculation[0].NonPaintTimeBasis;
                // Hours are work units divided by the non-paint time basis, rounded to two places
                // with halves away from zero: 100 units over a basis of 12 give 8.33; a missing or
                // non-positive basis gives 0.
                labour.WHCount =  Math.Round(calcPriceTimeBasis > 0 ? labour.WUCount / calcPriceTimeBasis : 0, 
                                             2, 
                                             MidpointRounding.AwayFromZero);

                // Only a trimmed "M" sets a repair method here; any other code leaves the item's
                // repair method as constructed.
                if (this.repairMethod.Trim().Equals("M"))
                {
                    labour.RepairMethod = RepairMethodEnum.Maintenance_M;
                }
                calculation.CalculationItem.Add(labour);
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }
}
