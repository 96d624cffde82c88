using System;

using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    // Text record classes
    #region K660 Paint
    internal class K660_02_PaintPositionLine_02 : BaseOutput90Record, IOutput90Handler
    {
        #region AdditionalText

        internal class AdditionalText
        {
            internal string additionalText;
        }

        #endregion

        internal string repairMethod;
        internal string guideNumber;
        /// <summary>
        /// Five 20-character slices taken back to back from offsets 25, 45, 65, 85 and 105, each
        /// passed through FixEncoding; the array size must stay in step with the five assignments
        /// in Read.
        /// </summary>
        internal string[] addtionalTextBlock = new string[5];

        public int SupportedBlockType
        {
            get { return 660; }
        }

        public int SupportedLineType
        {
            get { return 2; }
        }

        /// <summary>
        /// Slices fields at fixed offsets, so data must be at least 125 characters long; a shorter
        /// line makes Substring throw ArgumentOutOfRangeException partway through, leaving the
        /// fields assigned before that point already set.
        /// </summary>
        public void Read(string data)
        {
            // repairMethod and guideNumber sit at offsets 18 and 21 in every 660 and 668 record
            // handled in this file.
            repairMethod = data.Substring(18, 3);
            guideNumber = data.Substring(21, 4);

            addtionalTextBlock[0] = FormatHelper.FixEncoding(data.Substring(25, 20));
            addtionalTextBlock[1] = FormatHelper.FixEncoding(data.Substring(45, 20));
            addtionalTextBlock[2] = FormatHelper.FixEncoding(data.Substring(65, 20));
            addtionalTextBlock[3] = FormatHelper.FixEncoding(data.Substring(85, 20));
            addtionalTextBlock[4] = FormatHelper.FixEncoding(data.Substring(105, 20));
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Appends one free-text Paint position whose only variable content is the description; the
        /// numeric and indicator properties are constants. Nothing happens unless MapFlags contains
        /// every bit of Output90Mapper.MapFlags.Full.
        /// </summary>
        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            //Mapp Kalkulationen
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                // Every handler here resolves its target through this call, so all of them write
                // into whatever Calculation it returns for the assessment.
                Calculation calculation = GetOrCreateCalculation(assessment);

                //Assemble additiona text block
                string descriptionText = 
                    (string.IsNullOrEmpty(addtionalTextBlock[0]) ? "" : addtionalTextBlock[0]) +
                    (string.IsNullOrEmpty(addtionalTextBlock[1]) ? "" : addtionalTextBlock[1]) +
                    (string.IsNullOrEmpty(addtionalTextBlock[2]) ? "" : addtionalTextBlock[2]);

                // The description above joins blocks 0, 1 and 2 with no separator and no Trim, so
                // any padding FixEncoding leaves at a block's end stays between the words; a null
                // or empty block adds nothing.
                Paint item = new Paint();

                item.RepairMethod = RepairMethodEnum.NonTable;   // Value is fixed according to spec 
                item.GuideNumber = 0;                                       // Value is fixed according to spec
                item.CodeText = " ";                                        // Value is fixed according to spec
                item.DescriptionText = descriptionText;
                item.WUCount = 0;                                           // Value is fixed according to spec
                item.WUIndicator = " ";                                     // Value is fixed according to spec
                item.AreaCount = 0;                                         // Value is fixed according to spec
                item.AreaIndicator = " ";                                   // Value is fixed according to spec
                item.MaterialUnitsCount = 0;                                // Value is fixed according to spec
                item.BettermentDeductionPcnt = 0;                           // Value is fixed according to spec
                item.FixedRateAmt = 0;                                      // Value is fixed according to spec

                // WUCount is fixed at 0 above, so this yields 0; every position handler here sets
                // WHCount to WUCount / 10, rounded to two places with midpoints away from zero.
                item.WHCount = Math.Round(item.WUCount / 10, 2, MidpointRounding.AwayFromZero);

                // Each mapped record adds a new item; nothing here looks for an existing position
                // with the same values.
                calculation.CalculationItem.Add(item);
            }
        }

        /// <summary>
        /// Returns the handler itself, so the parsed fields and the mapping logic live in one
        /// instance.
        /// </summary>
        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }

    internal class K660_03_PaintPositionWUIncrease : BaseOutput90Record, IOutput90Handler
    {
        internal string repairMethod;
        internal string guideNumber;
        internal string repairText;
        internal string partsDescription;
        internal Currency wuMutationLabourPrice;
        internal int paintLabourClassification;
        internal decimal wuMutation;
        internal string wuFlag;
        internal string labourPositionNumber;
        internal string paintControlCode;


        public int SupportedBlockType
        {
            get { return 660; }
        }

        public int SupportedLineType
        {
            get { return 3; }
        }

        /// <summary>
        /// Needs at least 95 characters, since paintControlCode is read at offset 94.
        /// </summary>
        public void Read(string data)
        {
            int numberOfDecimalPlaces = 2;
            // The configured value replaces the initial 2 (2 is also passed to ConfigManager.Get
            // as its second argument); it sets the decimal places only for the price field, while
            // wuMutation always uses 1.
            numberOfDecimalPlaces = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

            repairMethod = data.Substring(18, 3);
            guideNumber = data.Substring(21, 4);
            repairText = FormatHelper.FixEncoding(data.Substring(25, 20));
            partsDescription = FormatHelper.FixEncoding(data.Substring(45, 18));
            wuMutationLabourPrice = ParseSignedNumber(data.Substring(63, 10), numberOfDecimalPlaces);
            paintLabourClassification = ParseInteger(data.Substring(74, 1));
            // Parsed with 1 as the decimal-places argument, unlike fixedWuNumber in K660_04, which
            // uses 0.
            wuMutation = ParseSignedNumber(data.Substring(75, 6), 1);
            wuFlag = data.Substring(81, 1);
            labourPositionNumber = data.Substring(82, 12);
            paintControlCode = data.Substring(94, 1);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            //Mapp Kalkulationen
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);

                Paint item = new Paint();

                // GetRepairMethod converts the raw three-character code, and ParseInteger converts
                // the four-character guide number on the next line.
                item.RepairMethod = GetRepairMethod(repairMethod);
                item.GuideNumber = ParseInteger(guideNumber);
                item.CodeText = " ";
                item.DescriptionText = partsDescription;
                // wuMutation is a decimal, hence the cast; for example, a parsed 12.5 gives
                // WUCount 12.5 and, below, WHCount 1.25.
                item.WUCount = (double)wuMutation;
                item.WUIndicator = "+";
                item.AreaCount = 0;
                item.AreaIndicator = " ";
                item.MaterialUnitsCount = 0;
                item.BettermentDeductionPcnt = 0;
                item.FixedRateAmt = 0;

                item.WHCount = Math.Round(item.WUCount / 10, 2, MidpointRounding.AwayFromZero);

                calculation.CalculationItem.Add(item);
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }

    internal class K660_04_PaintPositionNonStandard : BaseOutput90Record, IOutput90Handler
    {
        internal string repairMethod;
        internal string guideNumber;
        internal string paintDescription01;
        internal string paintDescription02;
        internal string labourPositionNumber;
        internal Currency fixedLabourAmount;
        internal string fixedLabourFlag;
        internal int paintLabourClassification;
        internal Currency fixedMaterialAmount;
        internal string fixedMaterialFlag;
        internal decimal paintAreaAZT;
        internal string paintAreaFlag;
        internal decimal nfoPercentageDeduction;
        internal Currency nfoAmount;
        internal decimal fixedWuNumber;
        internal string fixedWuFlag;

        public int SupportedBlockType
        {
            get { return 660; }
        }

        public int SupportedLineType
        {
            get { return 4; }
        }

        /// <summary>
        /// Needs at least 127 characters. Price fields use the configured decimal places,
        /// paintAreaAZT and fixedWuNumber use 0, and nfoPercentageDeduction, the only field here
        /// parsed unsigned, uses 1.
        /// </summary>
        public void Read(string data)
        {
            int numberOfDecimalPlaces = 2;
            numberOfDecimalPlaces = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

            repairMethod = data.Substring(18, 3);
            guideNumber = data.Substring(21, 4);
            paintDescription01 = FormatHelper.FixEncoding(data.Substring(25, 20));
            paintDescription02 = FormatHelper.FixEncoding(data.Substring(45, 20));
            labourPositionNumber = data.Substring(65, 12);
            fixedLabourAmount = ParseSignedNumber(data.Substring(77, 10), numberOfDecimalPlaces);
            fixedLabourFlag = data.Substring(87, 1);
            paintLabourClassification = ParseInteger(data.Substring(88, 1));
            fixedMaterialAmount = ParseSignedNumber(data.Substring(89, 10), numberOfDecimalPlaces);
            fixedMaterialFlag = data.Substring(99, 1);
            paintAreaAZT = ParseSignedNumber(data.Substring(100, 6), 0);
            paintAreaFlag = data.Substring(106, 1);
            nfoPercentageDeduction = ParseUnsignedNumber(data.Substring(107, 4), 1);
            nfoAmount = ParseSignedNumber(data.Substring(111, 10), numberOfDecimalPlaces);
            fixedWuNumber = ParseSignedNumber(data.Substring(121, 5), 0);
            fixedWuFlag = data.Substring(126, 1);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            //Mapp Kalkulationen
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);

                //Assemble additiona text block
                string descriptionText = 
                    (!string.IsNullOrEmpty(paintDescription01) ? paintDescription01 : "") + 
                    (!string.IsNullOrEmpty(paintDescription02) ? paintDescription02 : "");

                Paint item = new Paint();

                item.RepairMethod = GetRepairMethod(repairMethod);
                item.GuideNumber = ParseInteger(guideNumber);
                item.CodeText = " ";
                // Trim strips only the ends of the joined text; any padding left at the end of the
                // first half stays between the two halves.
                item.DescriptionText = descriptionText.Trim();
                // Work units and their indicator come straight from the record, so WUIndicator is
                // whatever single character the flag column holds, including a space.
                item.WUCount = (double)fixedWuNumber;
                item.WUIndicator = fixedWuFlag;
                // The cast truncates toward zero, so 12.7 would become 12.
                item.AreaCount = (int)(paintAreaAZT);
                item.AreaIndicator = paintAreaFlag;
                item.MaterialUnitsCount = 0;
                // Converted from decimal to double, whereas fixedLabourAmount below is assigned as
                // Currency with no conversion.
                item.BettermentDeductionPcnt = (double)nfoPercentageDeduction;
                item.FixedRateAmt = fixedLabourAmount;

                // For example, fixedWuNumber 25 gives WHCount 2.5 and 7 gives 0.7.
                item.WHCount = Math.Round(item.WUCount / 10, 2, MidpointRounding.AwayFromZero);

                calculation.CalculationItem.Add(item);
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }

    internal class K660_05_PaintPositionAdditional : BaseOutput90Record, IOutput90Handler
    {
        internal string repairMethod;
        internal string guideNumber;
        internal Currency fixedMaterialAmount;
        internal string fixedMaterialFlag;

        public int SupportedBlockType
        {
            get { return 660; }
        }

        public int SupportedLineType
        {
            get { return 5; }
        }

        public void Read(string data)
        {
            repairMethod = data.Substring(18, 3);
            guideNumber = data.Substring(21, 4);
            // The decimal places here are the literal 2, not the NumberOfPriceDecimalPlaces
            // setting that the other price fields in this file read.
            fixedMaterialAmount = ParseSignedNumber(data.Substring(25, 10), 2);
            fixedMaterialFlag = data.Substring(35, 1);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }

    internal class K668_01_PaintReusable : BaseOutput90Record, IOutput90Handler
    {
        internal string repairMethod;
        internal string guideNumber;
        internal string partsDescription;

        public int SupportedBlockType
        {
            get { return 668; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        /// <summary>
        /// Needs at least 45 characters; the description is the 20 characters from offset 25,
        /// passed through FixEncoding.
        /// </summary>
        public void Read(string data)
        {
            repairMethod = data.Substring(18, 3);
            guideNumber = data.Substring(21, 4);
            partsDescription = FormatHelper.FixEncoding(data.Substring(25, 20));
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            //Mapp Kalkulationen
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);
                Paint item = new Paint();

                item.RepairMethod = GetRepairMethod(repairMethod);
                item.GuideNumber = ParseInteger(guideNumber);
                item.CodeText = " ";
                item.DescriptionText = partsDescription;
                item.WUCount = 0;
                item.WUIndicator = " ";
                item.AreaCount = 0;
                item.AreaIndicator = " ";
                item.MaterialUnitsCount = 0;
                item.BettermentDeductionPcnt = 0;
                item.FixedRateAmt = 0;
                // WUCount is 0 from above, so this gives 0.
                item.WHCount = Math.Round(item.WUCount / 10, 2, MidpointRounding.AwayFromZero);

                calculation.CalculationItem.Add(item);
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }
    #endregion K660 Paint

    #region K680 PaintTotal
    internal class K680_01_AZTPaintTimeTotal : BaseOutput90Record, IOutput90Handler
    {
        internal decimal paintTimeWu; // Field not used
        internal decimal preparationForPaint;
        internal decimal preparationInCaseofPrepainted;
        internal decimal preparationDismantledParts;
        /// <summary>
        /// Read from offset 42 and used twice in DoMapping: rounded to an int for PaintWU and kept
        /// unrounded for TotalPaintWU.
        /// </summary>
        internal decimal paintTimeTotalWu;
        internal decimal totalPaintTimeHours;
        internal int timeBaseManufacturer;
        internal decimal totalPaintTimeTimeBaseManufacturer;
        internal Currency paintLaborRate;
        internal Currency intermediatePaintTimeCosts;
        internal Currency fixedLaborTotal;
        internal Currency paintTimeCostsTotal;
        internal decimal fixedWuTotal; // Field not used
        internal decimal preparationForPlasticPaint;
        internal decimal preparationForMultilayerPaint;
        internal decimal percentagePreparationConstants;
        internal string changePreparationConstant;

        public int SupportedBlockType
        {
            get { return 680; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        /// <summary>
        /// Needs at least 128 characters. Work-unit and time fields use one decimal place,
        /// timeBaseManufacturer is a plain integer, and the four money fields use the configured
        /// price places.
        /// </summary>
        public void Read(string data)
        {
            int numberOfDecimalPlaces = 2;
            numberOfDecimalPlaces = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);
            paintTimeWu = ParseSignedNumber(data.Substring(18, 6), 1);
            preparationForPaint = ParseSignedNumber(data.Substring(24, 6), 1);
            preparationInCaseofPrepainted = ParseSignedNumber(data.Substring(30, 6), 1);
            preparationDismantledParts = ParseSignedNumber(data.Substring(36, 6), 1);
            paintTimeTotalWu = ParseSignedNumber(data.Substring(42, 6), 1);
            totalPaintTimeHours = ParseSignedNumber(data.Substring(48, 6), 1);
            timeBaseManufacturer = ParseInteger(data.Substring(54, 4));
            totalPaintTimeTimeBaseManufacturer = ParseSignedNumber(data.Substring(58, 6), 1);
            paintLaborRate = ParseSignedNumber(data.Substring(64, 10), numberOfDecimalPlaces);
            intermediatePaintTimeCosts = ParseSignedNumber(data.Substring(74, 10), numberOfDecimalPlaces);
            fixedLaborTotal = ParseSignedNumber(data.Substring(84, 10), numberOfDecimalPlaces);
            paintTimeCostsTotal = ParseSignedNumber(data.Substring(94, 10), numberOfDecimalPlaces);
            fixedWuTotal = ParseSignedNumber(data.Substring(104, 6), 1);
            preparationForPlasticPaint = ParseSignedNumber(data.Substring(110, 6), 1);
            preparationForMultilayerPaint = ParseSignedNumber(data.Substring(116, 6), 1);
            percentagePreparationConstants = ParseSignedNumber(data.Substring(122, 6), 1);
            changePreparationConstant = data.Substring(127, 1);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // Resolved before the flag test, so the unconditional writes below also reach
            // PaintCosts when MapFlags lacks Full.
            Calculation calculation = GetOrCreateCalculation(assessment);
            PaintCosts paintCosts = calculation.PaintCosts;

            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                // Convert.ToInt32 rounds a decimal to the nearest integer with ties going to even,
                // so 12.5 becomes 12 and 13.5 becomes 14, while TotalPaintWU below keeps the
                // fraction.
                paintCosts.PaintWU = Convert.ToInt32(paintTimeTotalWu);   // Paint Clear, Translation: Paint Time Total WU
                paintCosts.PrepPanelsOffCar = 0;                          // Off the Car, Translation: Preparation for Paint

                // The four decimals are added first and converted to double once; for example, 3.0
                // + 1.0 + 2.0 + 0.5 gives 6.5.
                paintCosts.PrepSinglePanelOffCar = Convert.ToDouble(preparationForPaint +
                    preparationInCaseofPrepainted + preparationForPlasticPaint + 
                    preparationForMultilayerPaint);                     // Additional Prep (sum of duplicate fields)
                // For example, dismantled parts 4.0 and plastic 2.0 give 6.0.
                paintCosts.PreparePartsWU = Convert.ToDouble(preparationDismantledParts + 
                    preparationForPlasticPaint);                        // On the Car, Translation: Preparation Parts

                paintCosts.TotalPaintWU = Convert.ToDouble(paintTimeTotalWu);   // Clear

                paintCosts.LabourPaintAmt = intermediatePaintTimeCosts;
                paintCosts.TotalLabourPaintAmt = paintTimeCostsTotal;
            }

            // From here on the writes do not depend on MapFlags, so these two properties are set
            // on every mapping of this record.
            paintCosts.PrepInCaseofPrepaint = preparationInCaseofPrepainted;

            paintCosts.FixedLabourPaintAmt = fixedLaborTotal;

            // Sätter värdet för ytbehandlingstid i utförligt förslag och helbild per del värdet på preparationForPaint + preparationForPlasticPaint beroende på om validvärdet i PrepSinglePanelOffCar finns med.
            if (!paintCosts.IsNull.PrepPanelsOffCar && paintCosts.PrepSinglePanelOffCar > 0 )
            {
                // Runs only if PrepPanelsOffCar is not flagged null and PrepSinglePanelOffCar is
                // positive; when MapFlags lacked Full, that value is whatever PaintCosts held
                // before this record.
                paintCosts.PrepWorkMetalWU = (double)preparationForPaint ;
                paintCosts.PrepWorkPlasticWU = (double)preparationForPlasticPaint;
            }
            // Sätter värdet för ytbehandlingstid i utförligt förslag och helbild per del värdet på preparationDismantledParts + preparationForPlasticPaint
            if (!paintCosts.IsNull.PreparePartsWU && paintCosts.PreparePartsWU  > 0 )
            {
                // This test comes after the block above and overwrites both properties, so when
                // both conditions hold the dismantled-parts value wins; with preparationForPaint
                // 3.0 and preparationDismantledParts 4.0, PrepWorkMetalWU ends at 4.0.
                // PrepWorkPlasticWU gets the plastic value in either branch.
                paintCosts.PrepWorkMetalWU = (double)preparationDismantledParts;
                paintCosts.PrepWorkPlasticWU = (double)preparationForPlasticPaint;
            }
        }
        
        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }
    #endregion K680 PaintTotal

    #region K681 Material
    internal class K681_01_AZT_MaterialsForSheetmetal : BaseOutput90Record, IOutput90Handler
    {
        internal decimal newPartPaintArea; // Not mapped
        internal Currency newPartPaintPrice; // Not mapped
        internal decimal repairPaintArea; // Not mapped
        internal Currency repairPaintPrice; // Not mapped
        internal decimal surfacePaintArea; // Not mapped
        internal Currency surfacePaintPrice; // Not mapped
        internal decimal materialConstant; // Not mapped
        internal decimal materialConstantsInCaseOfPrepainted; // Not mapped
        internal decimal materialIndexInPercent; // Not mapped
        internal Currency materialIndexAmount; // Not mapped
        internal Currency materialCostsAZTTotal; // Not mapped
        internal Currency fixedMaterialTotal; // Not mapped
        internal decimal preparationContantsSM; // Not mapped
        internal string fixmatMark; // Not mapped

        public int SupportedBlockType
        {
            get { return 681; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        /// <summary>
        /// Needs at least 127 characters. Areas use 0 decimal places; the two material constants
        /// and preparationContantsSM use a literal 2, materialIndexInPercent uses 1, and prices and
        /// totals use the configured price places.
        /// </summary>
        public void Read(string data)
        {
            int numberOfDecimalPlaces = 2;
            numberOfDecimalPlaces = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

            newPartPaintArea = ParseSignedNumber(data.Substring(18, 6), 0);
            newPartPaintPrice = ParseSignedNumber(data.Substring(24, 10), numberOfDecimalPlaces);
            repairPaintArea = ParseSignedNumber(data.Substring(34, 6), 0);
            repairPaintPrice = ParseSignedNumber(data.Substring(40, 10), numberOfDecimalPlaces);
            surfacePaintArea = ParseSignedNumber(data.Substring(50, 6), 0);
            surfacePaintPrice = ParseSignedNumber(data.Substring(56, 10), numberOfDecimalPlaces);
            materialConstant = ParseSignedNumber(data.Substring(66, 10), 2);
            materialConstantsInCaseOfPrepainted = ParseSignedNumber(data.Substring(76, 10), 2);
            materialIndexInPercent = ParseSignedNumber(data.Substring(86, 5), 1);
            materialIndexAmount = ParseSignedNumber(data.Substring(91, 10), numberOfDecimalPlaces);
            materialCostsAZTTotal = ParseSignedNumber(data.Substring(101, 10), numberOfDecimalPlaces);
            fixedMaterialTotal = ParseSignedNumber(data.Substring(111, 10), numberOfDecimalPlaces);
            preparationContantsSM = ParseSignedNumber(data.Substring(121, 5), 2);
            fixmatMark = data.Substring(126, 1);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
        }
        
        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }

    internal class K681_02_AZT_MaterialsForPlastic : BaseOutput90Record, IOutput90Handler
    {
        internal Currency plasticLE1NewPartPaintPrice;
        internal Currency plasticLE2NewPartPaintPrice;
        internal Currency plasticLE3NewPartPaintPrice;
        internal Currency plasticLE4NewPartPaintPrice;
        internal Currency plasticRepairPaintPrice;
        internal Currency plasticSurfacePaintPrice;
        internal decimal materialConstantsPlastic;
        internal decimal materialConstantMultiColourMultilayer; // Not mapped
        internal decimal percentageAdditionMineralEffect; // Not mapped
        internal Currency materialAdditionMineralEffect; // Not mapped
	    internal decimal preparationConstantsPP; // Not mapped

        public int SupportedBlockType
        {
            get { return 681; }
        }

        public int SupportedLineType
        {
            get { return 2; }
        }

        /// <summary>
        /// Needs at least 118 characters. Prices use the configured places and the constants a
        /// literal 2; percentageAdditionMineralEffect and preparationConstantsPP are parsed
        /// unsigned.
        /// </summary>
        public void Read(string data)
        {
            int numberOfDecimalPlaces = 2;
            numberOfDecimalPlaces = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

            plasticLE1NewPartPaintPrice = ParseSignedNumber(data.Substring(18, 10), numberOfDecimalPlaces);
            plasticLE2NewPartPaintPrice = ParseSignedNumber(data.Substring(28, 10), numberOfDecimalPlaces);
            plasticLE3NewPartPaintPrice = ParseSignedNumber(data.Substring(38, 10), numberOfDecimalPlaces);
            plasticLE4NewPartPaintPrice = ParseSignedNumber(data.Substring(48, 10), numberOfDecimalPlaces);
            plasticRepairPaintPrice = ParseSignedNumber(data.Substring(58, 10), numberOfDecimalPlaces);
            plasticSurfacePaintPrice = ParseSignedNumber(data.Substring(68, 10), numberOfDecimalPlaces);
            materialConstantsPlastic = ParseSignedNumber(data.Substring(78, 10), 2);
            materialConstantMultiColourMultilayer = ParseSignedNumber(data.Substring(88, 10), 2);
            percentageAdditionMineralEffect = ParseUnsignedNumber(data.Substring(98, 5), 2);
            materialAdditionMineralEffect = ParseSignedNumber(data.Substring(103, 10), numberOfDecimalPlaces);
            preparationConstantsPP = ParseUnsignedNumber(data.Substring(113, 5), 2);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Has no MapFlags test, so these seven properties are written on every mapping whatever
        /// the flags hold.
        /// </summary>
        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            Calculation calculation = GetOrCreateCalculation(assessment);
            PaintCosts paintCosts = calculation.PaintCosts;

            paintCosts.RepairPaintPlasticAmt = plasticRepairPaintPrice;
            // materialConstantsPlastic is a decimal parsed with two places and goes into an Amt
            // property, while the neighbouring values are already Currency.
            paintCosts.MatConstPlasticAmt = materialConstantsPlastic;
            paintCosts.NewPartPlasticLE1Amt = plasticLE1NewPartPaintPrice;
            paintCosts.NewPartPlasticLE2Amt = plasticLE2NewPartPaintPrice;
            paintCosts.NewPartPlasticLE3Amt = plasticLE3NewPartPaintPrice;
            paintCosts.NewPartPlasticLE4Amt = plasticLE4NewPartPaintPrice;
            paintCosts.SurfacePaintPlasticAmt = plasticSurfacePaintPrice;
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }
    #endregion K681 Material

    #region K682 Colors
    internal class K682_01_SpotPainting : BaseOutput90Record, IOutput90Handler
    {
        internal decimal prepTimeSpotPaintWU;
        internal Currency matConstSpotPaintAmt;
        internal Currency matConstPerSpotPaintAmt;
        internal int countOfSpotPaint;
        internal Currency totMatSpotPaintAmt;
        internal Currency matConstPerPlasticRepair1; // Not mapped
        internal int countOfPlasticRepair1; // Not mapped
        internal Currency totMatPlasticRepair1; // Not mapped
        internal Currency matConstPerPlasticRepair2; // Not mapped
        internal int countOfPlasticRepair2; // Not mapped
        internal Currency totMatPlasticRepair2; // Not mapped
        public int SupportedBlockType
        {
            get { return 682; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        /// <summary>
        /// Needs at least 100 characters. The three counts are two-digit integers, the preparation
        /// time uses one decimal place, and the amounts use the configured price places.
        /// </summary>
        public void Read(string data)
        {
            int numberOfDecimalPlaces = 2;
            numberOfDecimalPlaces = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

            prepTimeSpotPaintWU = ParseSignedNumber(data.Substring(18, 6), 1);             
            matConstSpotPaintAmt = ParseSignedNumber(data.Substring(24, 10), numberOfDecimalPlaces); 
            matConstPerSpotPaintAmt = ParseSignedNumber(data.Substring(34, 10), numberOfDecimalPlaces);   
            countOfSpotPaint = ParseInteger(data.Substring(44, 2));                            
            totMatSpotPaintAmt = ParseSignedNumber(data.Substring(46, 10), numberOfDecimalPlaces);  
            matConstPerPlasticRepair1 = ParseSignedNumber(data.Substring(56, 10), numberOfDecimalPlaces);   
            countOfPlasticRepair1 = ParseInteger(data.Substring(66, 2));             
            totMatPlasticRepair1 = ParseSignedNumber(data.Substring(68, 10), numberOfDecimalPlaces); 
            matConstPerPlasticRepair2 = ParseSignedNumber(data.Substring(78, 10), numberOfDecimalPlaces);   
            countOfPlasticRepair2 = ParseInteger(data.Substring(88, 2));             
            totMatPlasticRepair2 = ParseSignedNumber(data.Substring(90, 10), numberOfDecimalPlaces); 
        }
        
        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Like the plastic material handler, this maps without checking MapFlags.
        /// </summary>
        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            Calculation calculation = GetOrCreateCalculation(assessment);
            PaintCosts paintCosts = calculation.PaintCosts;

            // The decimal time is cast to double; the count and the three amounts are assigned as
            // parsed.
            paintCosts.PrepSpotPaintingWU = (double)prepTimeSpotPaintWU;                            
            paintCosts.MatConstSpotAmt = matConstSpotPaintAmt;               
            paintCosts.MatConstPerSpotAmt = matConstPerSpotPaintAmt;         
            paintCosts.SpotPaintCount = countOfSpotPaint;               
            paintCosts.SpotPaintMatAmt = totMatSpotPaintAmt;
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }
    #endregion K682 Colors
}
