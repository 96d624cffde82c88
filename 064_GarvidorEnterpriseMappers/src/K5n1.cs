using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common;
using Garvidor.Common.UIContract;
using Garvidor.Common.EntityContract;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Business.CalcDeductibles;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Reads the first line of a position starting with the value 5n1 (n=3,4,5,6,7,8). 
    /// Output90 blocks 530, 540, 550, 560, 570 and 580, level 01
    /// </summary>
    abstract class K5n1_01_Position : BaseOutput90Record, IOutput90Handler
    {
        #region Internal properties
        /// <summary>
        /// Raw padded slices of the line. guideNumber becomes the Labour code, and together with
        /// repairText and partsDescription it forms the key passed to SetRepairMethod.
        /// </summary>
        internal string repairMethod;
        internal string guideNumber;
        internal string partsDescription;
        internal string repairText;
        internal Currency labourPrice;
        internal string fixedLabourFlag;
        internal int labourClassification;
        internal decimal wuNet;
        internal string wuFlag;
        internal string repairMethodInternal;
        internal string identificationNSP;
        internal string labourClassificationFlag;
       
        #endregion

        #region IOutput90Handler Members

        public abstract int SupportedBlockType { get; }
        public int SupportedLineType { get { return 1; } }


        /// <summary>
        /// Needs a line of at least 127 characters, because the last slice is at index 126. It is
        /// virtual so that a block such as 540 can read further fields after calling it.
        /// </summary>
        public virtual void Read(string data)
        {
            int numOfPriceDecimalPlaces = 2;
            numOfPriceDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            repairMethod = data.Substring(18, 3);
            guideNumber = data.Substring(21, 4);
            partsDescription = FormatHelper.FixEncoding(data.Substring(25, 20));
            repairText = FormatHelper.FixEncoding(data.Substring(45, 18));
            // The price uses the configured decimal places, and the unit count below passes 1 to
            // ParseSignedNumber.
            labourPrice = (Currency)ParseSignedNumber(data.Substring(63, 10), numOfPriceDecimalPlaces);
            fixedLabourFlag = data.Substring(73, 1);
            labourClassification = ParseInteger(data.Substring(74, 1));
            wuNet = ParseSignedNumber(data.Substring(75, 6), 1);
            wuFlag = data.Substring(81, 1);
            repairMethodInternal = data.Substring(122, 2);
            identificationNSP = data.Substring(124, 1);
            labourClassificationFlag = data.Substring(126, 1);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");

        }

        public virtual void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {


            // In Full mode this method adds a new Labour item without checking for an existing
            // one, so mapping the same line twice adds two items.
            if ((this.MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Garvidor.Enterprise.Entities.Calculation calculation = GetOrCreateCalculation(assessment);

                Labour labour = new Labour();
                labour.CodeText = guideNumber;
                // The description is the repair text followed by the parts description, both
                // trimmed. When the repair text is blank, TrimStart removes the joining space and
                // only the parts description remains.
                labour.DescriptionText = (repairText.Trim() + " " + partsDescription.Trim()).TrimStart();
                labour.WUCount = Convert.ToDouble(wuNet);
                labour.WUIndicator = wuFlag;
                labour.Amount = labourPrice;
                labour.AmountIndicator = fixedLabourFlag;
                labour.LabourClass = labourClassification;
                // Work hours are units divided by the first calculation's NonPaintTimeBasis,
                // rounded to 2 places away from zero, or 0 when the basis is null or not positive.
                // For example, 7.5 units over a basis of 10 gives 0.75.
                double nptBasis = !assessment.Root.DamageEstimate.Calculation[0].IsNull.NonPaintTimeBasis ? assessment.Root.DamageEstimate.Calculation[0].NonPaintTimeBasis : 0;
                labour.WHCount = Math.Round(nptBasis > 0 ? (labour.WUCount / nptBasis) : 0, 2, MidpointRounding.AwayFromZero);
                calculation.CalculationItem.Add(labour);
            }
            else
            {
                // Get Labour Class
                    
                SetLabourClass(assessment, guideNumber, labourClassification);
                
            }

            // Runs in both modes. In Full mode the new item is already in the calculation when
            // this call runs.
            SetRepairMethod(assessment, guideNumber, repairText, partsDescription, repairMethod);
        }

        public BaseOutput90Record HandlerInstance { get { return this; } }
        #endregion

    }

    /// <summary>
    /// Reads the second line of a position starting with the value 5n1 (n=3,4,5,6,7,8). 
    /// Output90 blocks 530, 540, 550, 560, 570 and 580, level 02
    /// </summary>
    abstract class K5n1_02_Position : BaseOutput90Record, IOutput90Handler
    {
        #region Internal properties
        internal string repairMethod;
        internal string guideNumber;
        internal string additionalText1;
        internal string additionalText2;
        internal string additionalText3;
        internal string additionalText4;
        internal string additionalText5;
        #endregion

        #region IOutput90Handler Members

        /// <summary>
        /// These throw unless a block subclass overrides them, so this reader cannot report a block
        /// or line number by itself.
        /// </summary>
        public virtual int SupportedBlockType { get { throw new Exception("The method or operation is not implemented."); } }
        public virtual int SupportedLineType { get { throw new Exception("The method or operation is not implemented."); } }


        /// <summary>
        /// Needs at least 125 characters, because five 20-character text fields run from index 25
        /// to 124.
        /// </summary>
        public void Read(string data)
        {
            repairMethod = data.Substring(18, 3);
            guideNumber = data.Substring(21, 4);
            additionalText1 = FormatHelper.FixEncoding(data.Substring(25, 20));
            additionalText2 = FormatHelper.FixEncoding(data.Substring(45, 20));
            additionalText3 = FormatHelper.FixEncoding(data.Substring(65, 20));
            additionalText4 = FormatHelper.FixEncoding(data.Substring(85, 20));
            additionalText5 = FormatHelper.FixEncoding(data.Substring(105, 20));

        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");

        }

        /// <summary>
        /// Leaves the assessment untouched; this line's texts are only kept in the fields.
        /// </summary>
        public virtual void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
           
        }

        public virtual BaseOutput90Record HandlerInstance { get { return this; } }
        #endregion

    }

    /// <summary>
    /// Reads the third line of a position starting with the value 5n1 (n=3,4,5,6,7,8). 
    /// Output90 blocks 530, 540, 550, 560, 570 and 580, level 03
    /// </summary>
    abstract class K5n1_03_Position : BaseOutput90Record, IOutput90Handler
    {
        #region Internal properties
        internal string repairMethod;
        internal string guideNumber;
        internal string repairText;
        internal string partsDescription;
        internal Currency wuMutationLabourPrice;
        internal string labourClassificationFlag;
        internal int labourClassification;
        internal Currency wuMutation;
        internal string wuFlag;
        internal string labourPositionNumber;
        internal string paintControlCode;
     
        #endregion

        #region IOutput90Handler Members

        /// <summary>
        /// These throw unless a block subclass overrides them.
        /// </summary>
        public virtual int SupportedBlockType { get { throw new Exception("The method or operation is not implemented."); } }
        public virtual int SupportedLineType { get { throw new Exception("The method or operation is not implemented."); } }


        /// <summary>
        /// Needs at least 82 characters. Only the texts, price, class, unit change and flag are set
        /// here; the other declared fields are not.
        /// </summary>
        public void Read(string data)
        {
            int numOfPriceDecimalPlaces = 2;
            numOfPriceDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);
                       
            repairText = FormatHelper.FixEncoding(data.Substring(25, 20));
            partsDescription = FormatHelper.FixEncoding(data.Substring(45, 18));
            wuMutationLabourPrice = (Currency)ParseSignedNumber(data.Substring(63, 10), numOfPriceDecimalPlaces);
            labourClassification = ParseInteger(data.Substring(74, 1));
            // The unit change is parsed with 1 decimal place and stored as Currency, then cast to
            // double for WUCount in DoMapping.
            wuMutation = (Currency)ParseSignedNumber(data.Substring(75, 6), 1);
            wuFlag = data.Substring(81, 1);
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

                // An item is added only when the calculation already holds items, so an empty
                // calculation gets nothing. The new item has no code, and its description joins
                // the untrimmed texts with a space.
                if (calculation.CalculationItem.Count > 0)
                {
                    Labour wuMutatuionLabour = new Labour();
                    wuMutatuionLabour.LabourClass = labourClassification;
                    wuMutatuionLabour.WUCount = (double)wuMutation;
                    wuMutatuionLabour.WUIndicator = wuFlag;
                    wuMutatuionLabour.Amount = wuMutationLabourPrice;
                    wuMutatuionLabour.DescriptionText = repairText + " " + partsDescription;
                    double nptBasis = !assessment.Root.DamageEstimate.Calculation[0].IsNull.NonPaintTimeBasis ? assessment.Root.DamageEstimate.Calculation[0].NonPaintTimeBasis : 0;
                    wuMutatuionLabour.WHCount = Math.Round(nptBasis > 0 ? (wuMutatuionLabour.WUCount / nptBasis) : 0, 2, MidpointRounding.AwayFromZero);
                    calculation.CalculationItem.Add(wuMutatuionLabour);
                }
                else
                { 
                }
            }            
        }

        public BaseOutput90Record HandlerInstance { get { return this; } }
        #endregion

    }
}
