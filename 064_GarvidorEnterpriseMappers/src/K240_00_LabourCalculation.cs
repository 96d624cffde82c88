/*
 * Reads the 240/00 labour-calculation record into three LabourOutput groups and a total amount. It
 * exposes them through the LabourOutputBlock and TotalLabourAmount properties. A shared helper
 * slices each 32-character group, so the three groups always share one layout.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    internal class K240_00_LabourCalculation : BaseOutput90Record, IOutput90Handler
    {
        /// <summary>
        /// The array is fixed at three entries. Read writes through LabourOutputBlock into whatever
        /// array that property holds, so replacing it with fewer than three entries makes Read
        /// throw IndexOutOfRangeException.
        /// </summary>
        private LabourOutput[] labourOutput = new LabourOutput[3];
        /// <summary>
        /// Starts at 0 and keeps that value until Read replaces it.
        /// </summary>
        private Currency totalLabourAmount = 0;

        #region IOutput90Handler members
        public int SupportedBlockType
        {
            get { return 240; }
        }

        public int SupportedLineType
        {
            get { return 0; }
        }

        public void Read(string data)
        {
            int currenyDecimalPlaces = 2;
            currenyDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            // The groups start at 22, 54 and 86, each 32 characters long, and the total is at 118.
            // Characters 18 to 21 are not read, and the line must be at least 128 characters.
            LabourOutputBlock[0] = ReadLabourCalculation(data.Substring(22, 32), currenyDecimalPlaces);
            LabourOutputBlock[1] = ReadLabourCalculation(data.Substring(54, 32), currenyDecimalPlaces);
            LabourOutputBlock[2] = ReadLabourCalculation(data.Substring(86, 32), currenyDecimalPlaces);
            TotalLabourAmount = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(118, 10), currenyDecimalPlaces);
        }

        public string[] Write()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
        #endregion

        /// <summary>
        /// Holds one parsed labour group (rate, work units, hours and amount), stored as passed to
        /// the constructor.
        /// </summary>
        internal class LabourOutput
        {
            public decimal LabourRate;
            public double WorkUnits;
            public decimal Hours;
            public Currency Amount;

            public LabourOutput(decimal labourRate, double workUnits, decimal hours, Currency amount)
            {
                this.LabourRate = labourRate;
                this.WorkUnits = workUnits;
                this.Hours = hours;
                this.Amount = amount;
            }
        }

        internal LabourOutput[] LabourOutputBlock
        {
            get { return this.labourOutput; }
            set { labourOutput = value; }
        }

        public Currency TotalLabourAmount
        {
            get { return this.totalLabourAmount; }
            set { totalLabourAmount = value; }
        }

        /// <summary>
        /// Slices a 32-character group into an 8-character signed rate and an 8-character unsigned
        /// work-unit count with one decimal place, converted to double. Then come 6 characters of
        /// signed hours with no decimal places and a 10-character signed amount. Rate and amount
        /// use the configured currency places.
        /// </summary>
        private static LabourOutput ReadLabourCalculation(string subData, int currencyDecmialPlaces)
        {
            decimal labourRate = ParseSignedNumber(subData.Substring(0, 8), currencyDecmialPlaces);
            double workUnits = (double)ParseUnsignedNumber(subData.Substring(8, 8), 1);
            decimal hours = ParseSignedNumber(subData.Substring(16, 6), 0);
            Currency amount = (Currency)BaseOutput90Record.ParseSignedNumber(subData.Substring(22, 10), currencyDecmialPlaces);

            return new LabourOutput(labourRate, workUnits, hours, amount);
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument document)
        {
       }

    }
}
