/*
 * Reads a fixed-width position record into a repair method, a four-character guide number, an area
 * and a signed price. It then uses the area to annotate labour descriptions already held in the
 * assessment's calculation. Read must run before DoMapping, which compares the stored guide number
 * with each labour's code text and rewrites matching descriptions in place rather than adding
 * items. The class is abstract, so it is only ever used through a subclass.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// K5n1_04_Position implements IOutput90Handler.
    /// </summary>       
    internal abstract class K5n1_04_Position : BaseOutput90Record, IOutput90Handler
    {
        internal string repairMethod;                 /* A (18) -   3 BYTES   */
        internal string guideNumber;                  /* A (21) -   4 BYTES   */
        internal double IREArea;                      /* A (95) -   DM2 IRE   */
        internal Currency IREWorkPrice;               /* A(104) - Total price for IRE Method using  basic rate amount + setup amount(BT23) + Hang amount(BT24) */
        #region IOutput90Handler Members
        /// <summary>
        /// SupportedBlockType.
        /// </summary>
        public virtual int SupportedBlockType
        {
            get
            {
                throw (new Exception("The method or operation is not implemented."));
            }
        }
        /// <summary>
        /// SupportedLineType.
        /// </summary>
        public virtual int SupportedLineType
        {
            get
            {
                throw (new Exception("The method or operation is not implemented."));
            }
        }
        /// <summary>
        /// Read.
        /// </summary>
        /// <param name="data"></param>
        public void Read(string data)
        {
            //here parse all needed data.
            int numberOfPriceDecimalPlaces = 2;
            // The literal 2 is both the starting value and the second argument of the lookup; here
            // the result only affects how IREWorkPrice is parsed.
            numberOfPriceDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);
            //A repair method
            repairMethod = data.Substring(18, 3);
            //A guide number
            guideNumber = data.Substring(21, 4);

            IREArea = Convert.ToDouble( data.Substring(95, 7));
            // The last field read ends at offset 114, so data shorter than 114 characters makes
            // Substring throw ArgumentOutOfRangeException.
            IREWorkPrice = ParseSignedNumber(data.Substring(104, 10), numberOfPriceDecimalPlaces);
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
            // Declared outside the loop, so a Labour whose class is not 0 is compared using the
            // code text of the most recent class-0 Labour before it, or the empty string if there
            // was none.
            string descriptionCompare = string.Empty;           
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);
                if (calculation.CalculationItem.Count > 0)
                {
                    foreach (CalculationItem work in calculation.CalculationItem)
                    {
                        if (work is Labour)
                        {
                            Labour labour = (Labour)work;
                            if ((labour != null) && (labour.LabourClass == 0))
                            {
                                descriptionCompare = !string.IsNullOrEmpty(labour.CodeText) ? labour.CodeText : string.Empty;
                            }
                            // The comparison is ordinal and the guide number is not trimmed, so a
                            // four-character field "12  " does not match code text "12".
                            if (labour.WUIndicator.Trim() == "R" && descriptionCompare == guideNumber)
                            {
                                if (!string.IsNullOrEmpty(labour.DescriptionText))
                                {
                                    // Every "DM2" gains the area in front: with IREArea 3.5, "SPOT
                                    // REPAIR DM2" becomes "SPOT REPAIR 3.5 DM2". The number is
                                    // formatted with the current culture, and running DoMapping
                                    // again inserts it a second time.
                                    labour.DescriptionText = labour.DescriptionText.Replace("DM2", IREArea.ToString() + " DM2");                                    
                                }
                            }
                        }
                    }
                }
            }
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
