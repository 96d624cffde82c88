/*
 * Reads a single signed transport cost from a record line and stores it on the calculation's
 * general costs as RailageAmt. Read parses the ten characters at offset 18 with the configured
 * price decimal places, and DoMapping copies that value regardless of direction. Read must run
 * first, or the field's default value is written.
 */
using System;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    internal class K230_01_TransportCosts : BaseOutput90Record, IOutput90Handler
    {
        internal Currency transportationCosts; 

        #region IOutput90Handler Members

        public int SupportedBlockType
        {
            get { return 230; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        public void Read(string data)
        {
            int decimalPlaces = 2;
            // Falls back to 2 when NumberOfPriceDecimalPlaces is not configured.
            decimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);
            
            transportationCosts = ParseSignedNumber(data.Substring(18, 10), decimalPlaces);

        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Performs mapping or other actions
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="assessment"></param>
        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            Calculation calculation = GetOrCreateCalculation(assessment);

             GeneralCosts generalCostsEnt = calculation.GeneralCosts;
             // Overwrites any earlier RailageAmt each time this record is mapped.
             generalCostsEnt.RailageAmt = transportationCosts;            
        } 
        
        /// <summary>
        /// Returns Output90 reader handler instance. Use this to define all SupportedCommands by inheriting from BaseOutput90Record.
        /// </summary>
        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion
    }
}
