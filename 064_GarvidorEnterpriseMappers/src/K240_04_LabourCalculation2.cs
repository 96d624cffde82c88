/*
 * Parses two labour-calculation blocks from a record line into LabourOutput objects. Read takes
 * 32-character slots at offsets 22 and 54, and ReadLabourCalculation splits each into rate, work
 * units, hours and amount, parsing them with the configured price decimal places where they are
 * money. The results are held in LabourOutputBlock for other code in the assembly; DoMapping here
 * writes nothing to the document.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    internal class K240_04_LabourCalculation2 : BaseOutput90Record, IOutput90Handler
    {
        /// <summary>
        /// Exactly two entries, matching the two slots Read fills.
        /// </summary>
        private LabourOutput[] labourOutput = new K240_04_LabourCalculation2.LabourOutput[2];

        #region IOutput90Handler Members

        public int SupportedBlockType
        {
            get { return 240; }
        }

        public int SupportedLineType
        {
            get { return 4; }
        }

        public void Read(string data)
        {
            int decimalPlaces = 2;
            decimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);
            
            // The second slot ends at offset 86, so the line must be at least that long.
            LabourOutputBlock[0] = ReadLabourCalculation(data.Substring(22, 32), decimalPlaces);
            LabourOutputBlock[1] = ReadLabourCalculation(data.Substring(54, 32), decimalPlaces);

        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns Output90 reader handler instance. Use this to define all SupportedCommands by inheriting from BaseOutput90Record.
        /// </summary>
        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion

        /// <summary>
        /// Internal so other code in the assembly can read or replace the parsed pair.
        /// </summary>
        internal LabourOutput[] LabourOutputBlock
        {
            get{ return labourOutput;}
            set{ labourOutput = value;}
        }

        internal class LabourOutput
        {
            public decimal LabourRate;
            public double WorkUnits;
            public decimal Hours;
            public Currency Amount;

            public LabourOutput(decimal labourRate, double workUnits, decimal hours, Currency amount )
            {
                LabourRate = labourRate;
                WorkUnits = workUnits;
                Hours = hours;
                Amount = amount;
            }
        }

        /// <summary>
        /// Slot layout: 8-character rate, 8-character work units, 6-character hours and
        /// 10-character amount, which adds up to 32. Rate and amount use the currency decimal
        /// places, work units use one place, and hours use none.
        /// </summary>
        private static LabourOutput ReadLabourCalculation(string subData, int currencyDecimalPlaces)
        {
            decimal labourRate = ParseSignedNumber(subData.Substring(0, 8), currencyDecimalPlaces);
            double workUnits = (double)ParseUnsignedNumber(subData.Substring(8, 8), 1);
            decimal hours = ParseSignedNumber(subData.Substring(16, 6), 0);
            Currency amount = ParseSignedNumber(subData.Substring(22, 10), currencyDecimalPlaces);

            return new LabourOutput(labourRate, workUnits, hours, amount);
        }

        /// <summary>
        /// Performs mapping or other actions
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="assessment"></param>
        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument document)
        {

        }
    }
}
