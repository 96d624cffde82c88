using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common;
using Garvidor.Common.Configuration;
using Garvidor.Common.EntityContract;
using Garvidor.Common.UIContract;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Reads the first line of Output90 block 540
    /// </summary>
    class K540_01_I_Position : K5n1_01_Position, IOutput90Handler
    {
        /// <summary>
        /// Extra fields that this subclass reads from offsets past those of the shared first-line
        /// reader.
        /// </summary>
        internal Currency sparePartPrice;
        internal decimal sparePartWuNet;
        internal Currency singlePartCalculationSum;
        internal string repairMethodSinglePartCalculation;
        internal Currency singlePartCalculationSumWithPaint;

        /// <summary>
        /// Set by DoMapping only in the reduced-booking case, holding the work units and amount
        /// left out of the Labour item. DoMapping resets HasADiscount to false at the start of
        /// every call.
        /// </summary>
        public double ConstantBRCWUDiscount { get; set; }
        public Currency ConstantBRCAmountDiscount { get; set; }
        public bool HasADiscount { get; set; }
        

        public override int SupportedBlockType { get { return 540; } }

        /// <summary>
        /// Runs the shared reader first so that the base fields are set. Together the two readers
        /// need a line of at least 127 characters: the base reads up to index 126, and this one
        /// reads up to index 120.
        /// </summary>
        public override void Read(string data)
        {
            base.Read(data);
            int numOfPriceDecimalPlaces = 2;
            numOfPriceDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            sparePartPrice = (Currency)ParseSignedNumber(data.Substring(82, 10), numOfPriceDecimalPlaces);
            sparePartWuNet = ParseSignedNumber(data.Substring(92, 6), 1);
            singlePartCalculationSum = (Currency)ParseSignedNumber(data.Substring(98, 10), numOfPriceDecimalPlaces);
            repairMethodSinglePartCalculation = data.Substring(108, 3);
            singlePartCalculationSumWithPaint = (Currency)ParseSignedNumber(data.Substring(111, 10), numOfPriceDecimalPlaces);
        }

        public override void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            
            HasADiscount = false;
            // A trimmed repair method of "D" forces the item to be built even outside Full mode.
            // Any other method outside Full mode only sets the labour class.
            if (repairMethod.Trim() == "D" || (this.MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Garvidor.Enterprise.Entities.Calculation calculation = GetOrCreateCalculation(assessment);
                Garvidor.Enterprise.Entities.Assessment assPart = assessment.Root;

                Labour labour = new Labour();
                labour.CodeText = guideNumber;
                // The new description puts the parts description first, while
                // stringToAssignAsDescription puts the repair text first, which is the order the
                // shared reader writes. That second form identifies the item to remove below.
                // TrimStart drops the joining space when the first part is blank.
                labour.DescriptionText = (partsDescription.Trim() + " " + repairText.Trim()).TrimStart();
                string stringToAssignAsDescription = (repairText.Trim() + " " + partsDescription.Trim()).TrimStart();
                labour.WUIndicator = wuFlag;
                labour.AmountIndicator = fixedLabourFlag;
                labour.LabourClass = labourClassification;
                labour.RepairMethod = GetRepairMethod(repairMethod);

                
                // Only one tenth of the units and price is booked. For example, 30 units at a
                // price of 200 become 3 units and 20. That records discounts of 27 units and 180,
                // and the general total labour amount drops by 180.
                if ((guideNumber.Trim() == "1000") && ((repairText.Trim() == "CESVIMAP") || (repairText.Trim() == "IRE PLASTIC") || (repairText.Trim() == "IRE METAL")))
                {
                    labour.WUCount = Convert.ToDouble(wuNet / new decimal(10));
                    labour.Amount = (Currency)Convert.ToDouble((labourPrice / (Currency)10));

                    if (guideNumber.Trim() == "1000")
                    {
                        ConstantBRCWUDiscount = Convert.ToDouble(wuNet) - labour.WUCount;
                        HasADiscount = true;
                        ConstantBRCAmountDiscount = labourPrice - labour.Amount;
                    }

                    // Takes the full price out of the general costs total and adds back the booked
                    // tenth, so the total matches the reduced item.
                    assPart.DamageEstimate.Calculation[0].GeneralCosts.TotalLabourAmt = assPart.DamageEstimate.Calculation[0].GeneralCosts.TotalLabourAmt - labourPrice + labour.Amount;

                } 
                else {
                    labour.WUCount = Convert.ToDouble(wuNet);
                    labour.Amount = labourPrice;

                }

                // Removes the first existing Labour with the same code and the repair-text-first
                // description, then stops. The new item is not in the collection yet, so it cannot
                // match itself.
                foreach (CalculationItem calCureent in calculation.CalculationItem)
                {
                    if (calCureent is Labour)
                    {
                        Labour qery = (Labour)calCureent;

                        if (((Labour)calCureent).CodeText == labour.CodeText &&
                            (((Labour)calCureent).DescriptionText == stringToAssignAsDescription))
                        {
                            calCureent.Delete();
                            break;
                        }
                            
                    }
                }

                double nptBasis = !assessment.Root.DamageEstimate.Calculation[0].IsNull.NonPaintTimeBasis ? assessment.Root.DamageEstimate.Calculation[0].NonPaintTimeBasis : 0;
                labour.WHCount = Math.Round(nptBasis > 0 ? (labour.WUCount / nptBasis) : 0, 2, MidpointRounding.AwayFromZero);
                
                
                
                calculation.CalculationItem.Add(labour);
                
            }
            else
            {
                // Get Labour Class
                SetLabourClass(assessment, guideNumber, labourClassification);
            }

            // Runs in every mode, after the item has been added or the labour class set.
            SetRepairMethod(assessment, guideNumber, repairText, partsDescription, repairMethod);           
        }
    }

    /// <summary>
    /// Reads the second line of Output90 block 540
    /// </summary>
    class K540_02_I_Position : K5n1_02_Position
    {

        public override int SupportedBlockType { get { return 540; } }
        public override int SupportedLineType { get { return 2; } }
    }

    /// <summary>
    /// Reads the fourth line of Output90 block 540
    /// </summary>
    class K540_04_I_Postion : K5n1_04_Position, IOutput90Handler
    {
        internal string repairMethod;
        internal string guideNumber;
        internal double IREArea;
        internal Currency IREWorkPrice;

        public override int SupportedBlockType { get { return 540; } }
        public override int SupportedLineType { get { return 4; } }

        public void Read(string data)
        {
            int numOfPriceDecimalPlaces = 2;
            numOfPriceDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            this.repairMethod = data.Substring(18, 3);
            this.guideNumber = data.Substring(21, 4);
            this.IREArea = Convert.ToDouble(data.Substring(94, 7).Trim()) / 10;
            this.IREWorkPrice = (Currency)ParseSignedNumber(data.Substring(102, 10), numOfPriceDecimalPlaces);
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            string desEnsayada = string.Empty;
            string codeEnsayado = string.Empty;
            Currency amountIREWork = (Currency)0.0;

            // Acts only in Full mode and only on Labour items already in the calculation. An empty
            // calculation or any other mode leaves the assessment unchanged.
            if ((this.MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Garvidor.Enterprise.Entities.Calculation calculation = GetOrCreateCalculation(assessment);
                


                if (calculation.CalculationItem.Count > 0)
                {
                    foreach (CalculationItem calCureent in calculation.CalculationItem)
                    {
                        if (calCureent is Labour)
                        {
                            Labour qery = (Labour)calCureent;

                            if (qery != null)
                                codeEnsayado = !string.IsNullOrEmpty(qery.CodeText) ? qery.CodeText : string.Empty;
                            
                            if (!qery.IsNull.Amount)
                                amountIREWork = qery.Amount;

                            
                            // Only Labour items flagged R whose code equals this line's guide
                            // number get the area. Each DM2 in the description is prefixed with
                            // the area, so "PAINT DM2" becomes "PAINT 12.5 DM2". A description
                            // that already holds a numeric word is skipped, so a repeated mapping
                            // does not insert the area again.
                            if ((qery.WUIndicator.Trim() == "R") && (codeEnsayado == guideNumber))
                            {
                                if (!string.IsNullOrEmpty(qery.DescriptionText) && !stringHasNum(qery.DescriptionText))
                                {
                                    qery.DescriptionText = qery.DescriptionText.Replace("DM2",IREArea.ToString() + " DM2");
                                }
                            }
                        }
                    }
                }
                else
                {
                }

            }

            
        }

        /// <summary>
        /// Splits on single spaces and returns true when any word parses as a double under the
        /// current culture, such as "12.5" or "3". Empty words from repeated spaces never parse,
        /// and text with no number returns false.
        /// </summary>
        public bool stringHasNum(string data)
        {
            string[] words = null;
            int numQuatin = 0;
            double valueConverted;
            bool existNum = false;

            words = data.Split(new char[] { ' ' });

            if (words != null && words.Length != 0)
            {
                foreach (string s in words)
                {
                    if(double.TryParse(s, out valueConverted))                    
                      numQuatin++;
                }
            }

            if (numQuatin >= 1)
                existNum = true;
            
            return existNum;
        }
    }

}
