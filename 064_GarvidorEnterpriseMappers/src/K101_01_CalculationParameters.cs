/*
 * Parses the 101/01 calculation-parameter record: two ddMMyy dates, an asterisk flag, a currency
 * field, run and time-base digits and a labour classification code. When full mapping is
 * requested, it sets the part price date, the calculation date, the calculation type and the
 * non-paint time basis on the calculation. Read needs at least 91 characters, since the time base
 * ends there.
 */
using System;
using System.Globalization;

using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    internal class K101_01_CalculationParameters : BaseOutput90Record, IOutput90Handler
    {
        /// <summary>
        /// Holds 1 to 5 as set through LabourClassificationCodesString, and stays 0 until Read
        /// assigns it.
        /// </summary>
        int labourClassificationCodes;
        DateTime calculationDate;
        Boolean calculationDateFlag;
        DateTime partPriceDate;
        Int32 partPriceUpdateNumber;
        String currency;
        Int32 calculationType;
        Int32 calculationRun;
        Int32 optimisationRun;
        Int32 manufacturerTimeBase;
        Int32 timeBase;

        #region IOutput90Handler members

        public int SupportedBlockType
        {
            get { return 101; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        public void Read(string data)
        {
            // The result of TryParseExact is not checked, so an unparsable date leaves
            // DateTime.MinValue. The null provider means the current culture, whose calendar
            // expands the two-digit year.
            DateTime.TryParseExact(data.Substring(18, 6), "ddMMyy", null, DateTimeStyles.None, out calculationDate);

            // The flag is true only when character 24 is an asterisk.
            calculationDateFlag = data.Substring(24, 1) == "*";
            DateTime.TryParseExact(data.Substring(25, 6), "ddMMyy", null, DateTimeStyles.None, out partPriceDate);

            this.partPriceUpdateNumber = ParseInteger(data.Substring(31, 2));
            this.currency = data.Substring(51, 5);
            this.calculationType = ParseInteger(data.Substring(67, 1));
            this.calculationRun = ParseInteger(data.Substring(83, 1));
            this.optimisationRun = ParseInteger(data.Substring(84, 1));
            this.manufacturerTimeBase = ParseInteger(data.Substring(86, 1));
            this.timeBase = ParseInteger(data.Substring(87, 4));

            // This is assigned last, so an unknown code throws Output90Exception after all other
            // fields of this record are already set.
            this.LabourClassificationCodesString = data.Substring(63, 1);
        }

        public string[] Write()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument document)
        {
            DateTime dateOutputToday = calculationDate;
            DateTime dateToday = DateTime.Now;

            // Every bit of the Full flag must be set in MapFlags for anything to be written.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = BaseOutput90Record.GetOrCreateCalculation(document); ;
            
                // Calc date and Part price date
                calculation.CalculationDate = DateTime.Now;
                // partPriceDate is DateTime.MinValue here if its field failed to parse in Read.
                // After this, only a calculation run of 2 changes CalculationType; any other value
                // leaves the existing type in place.
                calculation.PartPriceDate = partPriceDate;

                // Calc types
                if (calculationRun == 2)
                    calculation.CalculationType = CalculationTypeEnum.Optimised;

                // NonPaintTimeBasis takes the four-digit time base from offset 87, while the
                // 100/01 record sets the paint time basis.
                calculation.NonPaintTimeBasis = timeBase;
            }
        }

        /// <summary>
        /// Translates between the record's single-character codes 1, 3, 7, 8 and 9 and the internal
        /// values 1 to 5, so "7" becomes 3. The getter maps anything outside 1 to 5, including the
        /// initial 0, back to "1". The setter rejects any other character with Output90Exception.
        /// </summary>
        private string LabourClassificationCodesString
        {
            get
            {
                switch (labourClassificationCodes)
                {
                    case 1: return "1";
                    case 2: return "3";
                    case 3: return "7";
                    case 4: return "8";
                    case 5: return "9";
                    default: return "1";
                }
            }
            set
            {
                switch (value)
                {
                    case "1": labourClassificationCodes = 1; break;
                    case "3": labourClassificationCodes = 2; break;
                    case "7": labourClassificationCodes = 3; break;
                    case "8": labourClassificationCodes = 4; break;
                    case "9": labourClassificationCodes = 5; break;
                    default: throw new Output90Exception("101/01 Unknown labourClassificationCode " + value);
                }
            }
        }
        #endregion
    }
}
