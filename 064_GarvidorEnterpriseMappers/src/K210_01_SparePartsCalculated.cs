using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;
using Garvidor.Common.Extensions;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Common.Entities;
using Garvidor.Enterprise.Common.Strings;

namespace Garvidor.Enterprise.Mappers
{
    class K210_01_SparePartsCalculated : BaseOutput90Record, IOutput90Handler
    {
        #region Internal data

        internal Currency spareParts;
        internal Currency totalAmountSpareParts;
        internal Currency IREMaterial;

        #endregion

        #region IBaseOutput90Handler Members

        public int SupportedBlockType
        {
            get { return 210; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        /// <summary>
        /// Only columns 18–37 and 68–77 are read, so data must be at least 78 characters long.
        /// </summary>
        public void Read(string data)
        {
            int numberOfDecimals = 2;
            // The decimal count comes from configuration, so every amount in this record shares
            // it.
            numberOfDecimals = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

            spareParts = (Currency)ParseSignedNumber(data.Substring(18, 10), numberOfDecimals);
            totalAmountSpareParts = (Currency)ParseSignedNumber(data.Substring(28, 10), numberOfDecimals);
            IREMaterial = (Currency)ParseSignedNumber(data.Substring(68, 10), numberOfDecimals);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // Without the Full bit nothing is written, and any earlier PartsAmt stays in place.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);
                GeneralCosts generalCosts = calculation.GeneralCosts;

                generalCosts.PartsAmt = spareParts;
                generalCosts.IREMaterial = this.IREMaterial;
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
        #endregion
    }
}
