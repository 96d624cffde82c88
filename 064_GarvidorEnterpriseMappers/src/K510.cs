using System;
using System.Collections.Generic;

using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Business.CalcDeductibles;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Reads the first line of Output90 block 510
    /// </summary>
    class K510_01_PartsLine01 : BaseOutput90Record, IOutput90Handler
    {
        #region Internal properties
        /// <summary>
        /// Filled by Read from fixed offsets and used by DoMapping. The values keep their raw
        /// padding, which is why the lookup in DoMapping trims them before comparing.
        /// </summary>
        internal string compositeCode;
        internal string compositeDescription;
        internal string labourPositionNumber;
        internal Currency labourPrice;
        internal string labourClassificationFlag;
        internal int labourClassification;
        internal decimal numberWU;
        internal string triggerRepairMethod;
        internal string AmtIndicator;
        #endregion

        #region IOutput90Handler Members

        public int SupportedBlockType { get { return 510; } }
        public int SupportedLineType { get { return 1; } }


        public void Read(string data)
        {
            // The decimal places come from the NumberOfPriceDecimalPlaces setting, with 2 passed
            // as the default. The local initialiser is overwritten at once.
            int numOfPriceDecimalPlaces = 2;
            numOfPriceDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            // The offsets need a line of at least 111 characters, because the last slice ends at
            // index 110. A shorter line makes Substring throw ArgumentOutOfRangeException.
            compositeCode = data.Substring(18, 2);
            compositeDescription = FormatHelper.FixEncoding(data.Substring(25, 40));
            labourPositionNumber = data.Substring(65, 12);
            labourPrice = (Currency)ParseSignedNumber(data.Substring(77, 10), numOfPriceDecimalPlaces);
            labourClassificationFlag = data.Substring(87, 1);
            labourClassification = ParseInteger(data.Substring(88, 1));
            // The work-unit count passes 1 as the decimal-place argument, while the price uses the
            // configured count.
            numberWU = ParseSignedNumber(data.Substring(89, 6), 1);
            triggerRepairMethod = data.Substring(109, 2);
            AmtIndicator = data.Substring(96, 1);


        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // Full mode builds new items. Any other mode only updates an item that is already in
            // the calculation.
            if ((this.MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Garvidor.Enterprise.Entities.Calculation calculation = GetOrCreateCalculation(assessment);

                Labour labour = new Labour();
                labour.CodeText = labourPositionNumber;
                labour.DescriptionText = compositeDescription;
                labour.WUCount = Convert.ToDouble(numberWU);
                labour.WUIndicator = " ";
                labour.Amount = labourPrice;
                labour.AmountIndicator = AmtIndicator;
                labour.LabourClass = labourClassification;
                // Work hours are work units divided by the first calculation's NonPaintTimeBasis,
                // rounded to 2 places away from zero. A null or non-positive basis gives 0 instead
                // of a division. For example, 25 units over a basis of 12 gives 2.0833, stored as
                // 2.08.
                double nptBasis = !assessment.Root.DamageEstimate.Calculation[0].IsNull.NonPaintTimeBasis ? assessment.Root.DamageEstimate.Calculation[0].NonPaintTimeBasis : 0;
                labour.WHCount = Math.Round(nptBasis > 0 ? (labour.WUCount / nptBasis) : 0, 2, MidpointRounding.AwayFromZero);
                labour.RepairMethod = GetRepairMethodFromInternalCode(triggerRepairMethod);
                calculation.CalculationItem.Add(labour);
            }
            else
            {
                // Get Labour Class
                SetLabourClass(assessment, labourPositionNumber, labourClassification);

                // The items are copied into a List so that List.Find can pick the first Labour
                // whose code and description equal the trimmed fields. If none matches, the method
                // returns and only the SetLabourClass call above has had an effect.
                List<CalculationItem> calcItems = new List<CalculationItem>(GetOrCreateCalculation(assessment).CalculationItem);
                CalculationItem labourItem = calcItems.Find(c => {
                    
                    if(c is Labour)
                    {
                        Labour l = ((Labour)c);
                        return l.CodeText == labourPositionNumber.Trim() && l.DescriptionText == compositeDescription.Trim();
                    }
                    return false;
                });

                if(labourItem == null)
                {
                    return;
                }

                // Only the repair method of the matched item changes; its counts and amount stay
                // as they were.
                labourItem.RepairMethod = GetRepairMethodFromInternalCode(triggerRepairMethod);
            }

        }

        public BaseOutput90Record HandlerInstance { get { return this; } }
        #endregion

    }

    

    /// <summary>
    /// Reads the second line of Output90 block 510
    /// </summary>
    class K510_02_PartsComposite : BaseOutput90Record, IOutput90Handler
    {
        #region Internal properties
        internal string compositeCode;
        /// <summary>
        /// Holds the two 40-character text fields, already trimmed and re-encoded by
        /// ReadAdditionalText. A blank field becomes an empty string.
        /// </summary>
        string[] additionalText = new string[2];
        internal string triggeringRepair;
        #endregion

        #region IOutput90Handler Members
        public int SupportedBlockType { get { return 510; } }
        public int SupportedLineType { get { return 2; } }


        public void Read(string data)
        {
            // Needs a line of at least 111 characters, because the last slice ends at index 110.
            compositeCode = data.Substring(18, 2);
            additionalText[0] = ReadAdditionalText(data.Substring(25, 40));
            additionalText[1] = ReadAdditionalText(data.Substring(65, 40));
            triggeringRepair = data.Substring(109, 2);
        }
        
        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            if ((this.MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Garvidor.Enterprise.Entities.Calculation calculation = GetOrCreateCalculation(assessment);

                // Each nonblank text field becomes a Labour item that carries only its
                // description, with zero units, zero amount, class 0 and 0 work hours. Blank
                // fields add nothing.
                foreach (string line in additionalText)
                {
                    if (!string.IsNullOrEmpty(line.Trim()))
                    {
                        Garvidor.Enterprise.Entities.Labour labour = new Garvidor.Enterprise.Entities.Labour();
                        labour.CodeText = "";
                        labour.DescriptionText = line;
                        labour.WUCount = 0;
                        labour.WUIndicator = " ";
                        labour.Amount = (Garvidor.Common.BaseEntities.Currency)0;
                        labour.AmountIndicator = " ";
                        labour.LabourClass = 0;
                        labour.WHCount = Math.Round(0.0, 2, MidpointRounding.AwayFromZero);

                        calculation.CalculationItem.Add(labour);
                    }
                }

            }

            // Runs in every map mode. The snapshot is taken after the Full-mode additions, so
            // those new items are found here and get the repair method too. Find returns the first
            // Labour with exactly that description, so two identical texts both update the same
            // item. A text with no match is skipped.
            List<CalculationItem> calcItems = new List<CalculationItem>(GetOrCreateCalculation(assessment).CalculationItem);
            foreach (string lineText in additionalText)
                if (!string.IsNullOrEmpty(lineText.Trim()))
                {
                    CalculationItem labourItem = calcItems.Find(c =>
                    {
                        if (c is Labour)
                        {
                            Labour l = (Labour)c;
                            return l.DescriptionText == lineText;
                        }
                        return false;
                    });

                    if (labourItem == null)
                    {
                        continue;
                    }

                    labourItem.RepairMethod = GetRepairMethodFromInternalCode(triggeringRepair);
                    
                }

            
        }

        public BaseOutput90Record HandlerInstance { get { return this; } }
        #endregion

        
        /// <summary>
        /// Reads the 40 chars with additional text and makes it readable
        /// </summary>
        /// <param name="subData">Full line of input data</param>
        /// <returns></returns>
        private string ReadAdditionalText(string subData)
        {
            // Receives the 40-character slice already cut by Read, so Substring(0, 40) keeps all
            // of it. The text is trimmed before FixEncoding is applied.
            return FormatHelper.FixEncoding(subData.Substring(00, 40).Trim());
        }
    }
}
