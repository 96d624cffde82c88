/*
 * Reads an Output90 record stream into an assessment document, then derives the calculation totals
 * from the parsed records. Read passes the stream to a TransformEngine and lets each parsed record
 * map itself into the document. It keeps any constant BRC discount reported by a K540/01 record,
 * then runs the totals passes, which find individual records again through the engine by type or
 * by block and line number. The final-totals pass adjusts the grand totals and VAT, folds in
 * paint, labour, parts and discount figures, applies a deductibles class chosen per owning
 * company, and then applies non-agreement and previous-damage values, so the order of these steps
 * matters. Failures are rethrown as Output90Exception, and record types the engine left unhandled
 * are tallied on the mapper across calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Business.CalcDeductibles;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Features;
using BE = Garvidor.Common.BaseEntities;
using System.Diagnostics;

namespace Garvidor.Enterprise.Mappers
{
    #region Output90 To and From Assessment Document
    /// <summary>
    /// Allows 90s to be read into an assessment document.
    /// Can also create a bare assessment document from a 90s
    /// This mapper does not handle and drop records not supported
    /// </summary>
    public class Output90Mapper
    {
        public enum MapDirection
        {
            ToDocumentFromOutput90,
            ToOutput90FromDocument
        }

        /// <summary>
        /// Especifica que valor se va a usar como base para aplicar las deducibles.
        /// </summary>
        private ValueToUseForDeductibles _valueToUseForDeductibles;

        /// <summary>
        /// Chooses the base amount passed to the deductibles class in MapFinalTotals. InsuredValue
        /// uses the claim's InsuredAmount only when it is above zero. Every other choice, and
        /// InsuredValue with a zero or null insured amount, uses the claim's RepairEstCost.
        /// </summary>
        public enum ValueToUseForDeductibles 
        {
            ComercialValue,
            InsuredValue,
            AuthorisedThreshold
        }

        /// <summary>
        /// Exposes the flags stored by the most recent Read call on this instance.
        /// </summary>
        internal MapFlags MappingFlags
        {
            get { return mappingFlags; }
            set { mappingFlags = value; }
        }

        /// <summary>
        /// Bit flags that can be combined with OR. Read tests the Full bit with a mask, so Full
        /// together with SupplementUK still counts as Full. The whole value is also passed to the
        /// engine's ReadFromStream.
        /// </summary>
        [Flags]
        public enum MapFlags
        {
            Uninitialised = 0,
            Full = 1,
            SupplementUK = 2,
            MapCategoryToJobType = 4
        }
        /// <summary>
        /// Copied onto every record's handler instance in Read, just before that record maps
        /// itself.
        /// </summary>
        public EntityList<ValidBlockCode> ValidBlockCodes { get; set; }
        /// <summary>
        /// Counts keyed by the engine's unhandled-record keys. Counts are added to on every Read of
        /// the same instance and are never cleared here, so a mapper reused for two streams reports
        /// their combined totals.
        /// </summary>
        private Dictionary<string, int> unhandledRecords = new Dictionary<string, int>();
        public Dictionary<string, int> UnhandledRecords
        {
            get { return unhandledRecords; }
        }
        public List<ValidPart> ValidPartsInpart;
        #region Private Properties
        private MapFlags mappingFlags;
        #endregion

        #region Public Methods
        /// <summary>
        /// Maps every record into the document and then runs the totals passes. If a record fails
        /// to map, the exception stops the whole read, so no later record, total or relation is
        /// applied and the unhandled tally is not updated.
        /// </summary>
        public void Read(AssessmentDocument document, Stream output90Stream, Output90Mapper.MapFlags mapFlags, ValueToUseForDeductibles valueToUseForDeductibles)
        {
            #region Try
            // Stored on the instance so that the Full check after the record loop, and the
            // MappingFlags property, reflect this call.
            mappingFlags = mapFlags;

            // Indica que se va a usar: si el valor comercial o el valor asegurado para aplicar las deducibles. 
            this._valueToUseForDeductibles = valueToUseForDeductibles;
            // Both values stay zero unless a K540/01 record reports a discount. They are later
            // taken off the first labour class and off the grand total excluding VAT.
            double constantBRCWUDiscount = 0;
            Currency constantBRCAmountDiscount = 0;

            TransformEngine engine = new TransformEngine();
            // After this call the parsed records are available through Output90Records and through
            // the engine lookups that the totals passes use.
            engine.ReadFromStream(output90Stream, mapFlags);
            // We need a Damage Estimate, need it so can attach calculation data
            DamageEstimate damage = ((Assessment)document.Root).DamageEstimate;
            // Creates the DamageEstimate association when the root has none. The local variable is
            // not reassigned, and later code reads the estimate from the root again.
            if (damage == null)
                document.Root.AddAssociated("DamageEstimate");

            // Records map in the order the engine lists them, so a record that reads values
            // written by another depends on that order.
            foreach (IOutput90Handler record in engine.Output90Records)
            {
                try
                {
                    #region Try
                    
                    // Block codes are set before DoMapping so that the handler can use them while
                    // mapping.
                    record.HandlerInstance.ValidBlockCodes = this.ValidBlockCodes;
                    
                    record.DoMapping(Output90Mapper.MapDirection.ToDocumentFromOutput90, document);
                    // If a WU Discount  is found we need to remove that value from all the other
                    // calculations in order to get a correct value. This only occurs where calculations are sent using the subsets
                    if (record.GetType() == typeof(K540_01_I_Position))
                    {
                        // Each K540/01 record that has a discount overwrites both values, so when
                        // several records have one, the last one processed wins.
                        if (((K540_01_I_Position)record).HasADiscount)
                        {
                            constantBRCWUDiscount = ((K540_01_I_Position)record).ConstantBRCWUDiscount;
                            constantBRCAmountDiscount = ((K540_01_I_Position)record).ConstantBRCAmountDiscount;
                        }

                    }
                    #endregion
                }
                catch (Exception e)
                {
                    #region Catch
                    // The message names the block and line type of the failing record, and the
                    // original exception is kept as the inner exception.
                    throw new Output90Exception
                        (string.Format("Exception mapping record {0}/{1}", record.SupportedBlockType, record.SupportedLineType), e);
                    #endregion
                }
            }// end foreach
            
            // Final Totals Calculations
            
            if ((mappingFlags & MapFlags.Full) == MapFlags.Full)
            {
                // Headers and final totals run only when the Full bit is set. Without it, only the
                // supplementary labour totals, the calculation totals and the repair relations
                // below are mapped.
                try
                {
                    MapHeaders(MapDirection.ToDocumentFromOutput90, document, engine);
                }
                catch (Exception e)
                {
                    #region Catch
                    throw new Output90Exception("Exception mapping headers", e);
                    #endregion
                }

                // Not wrapped here because MapFinalTotals catches its own failures and rethrows
                // them as Output90Exception.
                MapFinalTotals(MapDirection.ToDocumentFromOutput90, document, engine, constantBRCWUDiscount, constantBRCAmountDiscount);
            }
            
            // Runs after MapFinalTotals. Fields it writes, such as TotalLabourAmt,
            // FixedNonStdItemsAmt and SupplementaryWorkAmt, replace the values set there, and its
            // optional block code 29 step adjusts the grand totals MapFinalTotals produced.
            Sup_MapLabourTotals(MapDirection.ToDocumentFromOutput90, document, engine, constantBRCWUDiscount, constantBRCAmountDiscount);
            // Copies the excess and the grand total after excess straight from records 284/1 and
            // 290/1, without recomputing any other total.
            Sup_MapCalculationTotal(MapDirection.ToDocumentFromOutput90, document, engine);
            // Runs last among the mapping steps, so the parts created by the record mappings can
            // be searched by guide number.
            CreateRepairRelationInfo(engine,document);

            // This function passes the Unhandled Records to this mapper
            // that keeps a running record of all the records we didn't do 
            // anything specific with.
            foreach (KeyValuePair<string, int> value in engine.UnhandledRecords)
            {
                // Merges this read's unhandled counts into the running tally. A key seen before
                // has its count added; a new key is inserted.
                if (UnhandledRecords.ContainsKey(value.Key))
                    UnhandledRecords[value.Key] += value.Value;
                else
                    UnhandledRecords.Add(value.Key, value.Value);
            }
            #endregion
        }

        /// <summary>
        /// Links each replacement part to its repair part using the K310/01 parts information. Each
        /// entry with status "LA" gives a guide number to match against a valid part's GuideNumber,
        /// and the entry right after it gives the guide number of the replacement part. Each
        /// matching replacement part gets its "Parent" association pointed at the repair part's
        /// OBID. Any exception other than running off the end of the array is wrapped in an
        /// Output90Exception.
        /// </summary>
        private void CreateRepairRelationInfo(TransformEngine engine, AssessmentDocument document)
        {
            try
            {
                K310_01_MessagesSinglePositions k310;
                // Uses the handler instance the engine returns for K310/01. When there is none, no
                // parts are linked.
                k310 = engine.GetHandlerInstance<K310_01_MessagesSinglePositions>();
                if (k310 != null)
                {
                    Calculation calc = BaseOutput90Record.GetOrCreateCalculation(document);
                    // Walks every entry of the array and skips null entries. Only entries with
                    // status "LA" start a link.
                    for (int i = 0; i <= k310.partsInformation.Length - 1; i++)
                    {
                        if (k310.partsInformation[i] != null)
                            if (k310.partsInformation[i].statusCode == "LA")
                            {// Labor Hours
                                Assessment assessment = (Assessment)document.Root;
                                // If no valid part matches the LA guide number, this stays
                                // Guid.Empty, and that empty value is what the replacement parts
                                // receive as their parent key.
                                Guid RepairsOBID = Guid.Empty;
                                if (calc != null)
                                {
                                    // Find the corresponding Repair OBID
                                    foreach (Part part in calc.Part)
                                    {
                                        if (part is ValidPart)
                                        {
                                            ValidPart vPart = (part as ValidPart);
                                            if (vPart.GuideNumber.ToString() == k310.partsInformation[i].guideNumber)
                                            {
                                                RepairsOBID = vPart.OBID;
                                            }
                                        }
                                    }
                                    try
                                    {
                                        // We know the next record is the replacement record  so create a relation
                                        // record to that effect. Part of the Repair Relation step. 
                                        K310_01_MessagesSinglePositions.PartsInformation Replacepart = k310.partsInformation[i + 1];
                                        // Every valid part whose guide number matches gets the
                                        // parent key, not only the first one.
                                        foreach (Part part in calc.Part)
                                        {
                                            if (part is ValidPart)
                                            {
                                                ValidPart vPart = (part as ValidPart);
                                                if (vPart.GuideNumber.ToString() == Replacepart.guideNumber)
                                                {
                                                    // Sets the key on the existing "Parent" association
                                                    // entry of the replacement part.
                                                    vPart.Associated["Parent"].AssociationKey =
                                                        new OID(RepairsOBID); 
                                                }
                                            }
                                        }
                                    }
                                    catch (IndexOutOfRangeException )
                                    {
                                        // There is no more records in the Array. Stop trying to hook up. 
                                    }

                                }
                            }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Output90Exception("Exception mapping parts to repairs", e);
            }
        }
        /// <summary>
        /// Builds a K135/01 vehicle identification record from the document and returns the first
        /// line its Write produces. Any failure, including a Write result with no lines, becomes an
        /// Output90Exception.
        /// </summary>
        public static string GenerateVehicleIdentificationOutput(AssessmentDocument document)
        {
            #region Try
            try
            {
                K135_01_VehicleIdentification k135 = new K135_01_VehicleIdentification();
                k135.DoMapping(Output90Mapper.MapDirection.ToOutput90FromDocument, document);
                return k135.Write()[0];
            }
            catch (Exception e)
            {
                #region Catch
                throw new Output90Exception("Could not generate K135/01 from assessment", e);
                #endregion
            }
            #endregion
        }


        /// <summary>
        /// Computes the final totals of the calculation from the parsed records. In order, it takes
        /// the BRC amount off the grand total and recomputes VAT, collects labour, paint, parts and
        /// sundry amounts from the records, applies the claim's percentage discounts, runs the
        /// deductibles class for the owning company, and finally applies non-agreement and
        /// previous-damage values. Each step reads what the earlier steps wrote.
        /// </summary>
        private void MapFinalTotals(MapDirection mapDirection, AssessmentDocument document, TransformEngine engine,
            double constantBRCWUDiscount, Currency constantBRCAmountDiscount)
        {
            try
            {
                // Uses the same calculation that the record mappings filled, creating one if the
                // document has none.
                Calculation calc = BaseOutput90Record.GetOrCreateCalculation(document);
                GeneralCosts generalCosts = calc.GeneralCosts;
                PaintCosts paintTotals = calc.PaintCosts;
                var assessment = new Assessment();

                double VATPcnt = calc.VATPcnt;
                Currency vatAmount = 0;
                // Al transferir el BRCMiscelaneous se le descuenta cantidad por brc
                calc.GrandTotalExcludingVAT -= constantBRCAmountDiscount;
                vatAmount = calc.GrandTotalExcludingVAT * (VATPcnt / 100);
                calc.GrandTotalIncludingVAT = calc.GrandTotalExcludingVAT + vatAmount;
                calc.VATAmt = vatAmount;
                calc.GeneralCosts.RepairCostAmt = calc.GrandTotalExcludingVAT;
                calc.GeneralCosts.VatAmtBefDed = vatAmount;
                calc.GeneralCosts.RepairCostIncVatBefDed = calc.GrandTotalIncludingVAT;

                //Inicializamos paramatros de pintura externos
                paintTotals.FixedLabourPaintAmt = 0;

                // Record 240/20 supplies the fixed non-standard items and supplementary work
                // amounts. Sup_MapLabourTotals later assigns the same two fields from the same
                // record type.
                K240_20_LabourMiscellaneous LabourMisc = engine.GetHandlerInstance<K240_20_LabourMiscellaneous>();
                if (LabourMisc != null)
                {
                    generalCosts.FixedNonStdItemsAmt = LabourMisc.fixedLabourTotal;
                    generalCosts.SupplementaryWorkAmt = LabourMisc.specialLabour;
                }

                // Record 681/02 supplies the pearlescent paint amount when present.
                K681_02_AZT_MaterialsForPlastic AztTotals = engine.GetHandlerInstance<K681_02_AZT_MaterialsForPlastic>();
                if (AztTotals != null)
                {
                    paintTotals.PearlescentPaintAmt = AztTotals.materialAdditionMineralEffect;
                }

                generalCosts.TotalLabourAmt = (paintTotals.IsNull.TotalLabourPaintAmt ? 0 : paintTotals.TotalLabourPaintAmt)
                                               + (generalCosts.IsNull.FixedLabourPanMechAmt ? 0 : generalCosts.FixedLabourPanMechAmt)
                                               + (paintTotals.IsNull.FixedLabourPaintAmt ? 0 : paintTotals.FixedLabourPaintAmt)
                                           + (generalCosts.IsNull.FixedNonStdItemsAmt ? 0 : generalCosts.FixedNonStdItemsAmt)
                                           + (generalCosts.IsNull.SupplementaryWorkAmt ? 0 : generalCosts.SupplementaryWorkAmt);
                //Record 275 – Total extra ítem positions
                K275_01_TotalExtraAmounts record275 = engine.GetHandlerInstance<K275_01_TotalExtraAmounts>();
                // Record 275/01 supplies the extras total and the material cost that goes into
                // TotalIrePlaMatAmt.
                if (record275 != null)
                {
                    generalCosts.TotalExtrasAmt = record275.TotalAmountExtraItemPositions;
                    generalCosts.TotalIrePlaMatAmt = record275.IreMatCost;
                }

                //Record 266 – Total paint – all paint related ítems : Tiempo
                K266_01_AZTPaintTotals record266 = engine.GetHandlerInstance<K266_01_AZTPaintTotals>();
                if (record266 != null)
                {
                    paintTotals.FixedPaintMaterialAmt = record266.paintMaterialFlateRateAmount;
                }

                paintTotals.TotalLabourPaintAmt = (paintTotals.IsNull.FixedPaintMaterialAmt ? 0 : paintTotals.FixedPaintMaterialAmt)
                                            + (generalCosts.IsNull.TotalPaintMaterialAmt ? 0 : generalCosts.TotalPaintMaterialAmt);

                // The paint type text is the paint system with every "PINTURA" substring removed,
                // followed directly by the paint type, with no separator added.
                K610_01_PaintHeading hPaint = engine.GetHandlerInstance<K610_01_PaintHeading>();
                if (hPaint != null)
                {
                    calc.PaintTypeText = hPaint.paintSystem.Replace("PINTURA", "") + hPaint.paintType;
                }

                // These three paint totals are reset so that record 702/01 and the non-standard
                // paint positions below build them again from zero.
                paintTotals.FixedLabourPaintAmt = 0;
                paintTotals.FixedPaintMaterialAmt = 0;
                paintTotals.TotalLabourPaintAmt = 0;
                string paintMaterialFlag = string.Empty;
                Currency paintLabourAmunt = 0;
                Currency paintMatFixedamoun = 0;
                double totalPaintTimeWU = 0;
                double totoalpaintTimeAmount = 0;
                #region Obtiene valores de 2002, Record 703/01
                // Record 703/01 gives the paint material total. Its single constant material value
                // is written to both the metal and the plastic constant fields.
                K703_01_TotalLanritiaPaintMaterial paintTotNonStd = engine.GetHandlerInstance<K703_01_TotalLanritiaPaintMaterial>();
                if (paintTotNonStd != null)
                {
                    paintTotals.PaintMaterialAmt = paintTotNonStd.paintMaterialTotalAmount;
                    paintTotals.MatConstMetalAmt = paintTotNonStd.constantMaterial;
                    paintTotals.MatConstPlasticAmt = paintTotNonStd.constantMaterial;
                }

                

                #endregion record 703 paintTotNonStd


                #region Obtiene valores de 2002, Record 703/02
                // Record 703/02 gives the paint material quantities split into primer filler,
                // basic colour, colour coat and clear coat.
                K703_02_TotalPaintMaterialInGram paintMatTotNonStd = engine.GetHandlerInstance<K703_02_TotalPaintMaterialInGram>();
                if (paintMatTotNonStd != null)
                {
                    paintTotals.PaintMatPrimerFiller = paintMatTotNonStd.primerFiller;
                    paintTotals.PaintMatColourBasic = paintMatTotNonStd.colourBasic;
                    paintTotals.PaintMatColourCoat = paintMatTotNonStd.colourCoat;
                    paintTotals.PaintMatClearCoat = paintMatTotNonStd.clearCoat;
                }
                #endregion record 703 paintMatTotNonStd


                #region Obtiene valores de 2002, Record 702/01
                // Record 702/01 gives the paint time figures. PaintWU is the sum of the
                // sheet-metal and plastic-part work units. The TotalPaintAmt set here is computed
                // again once the non-standard positions have been totalled.
                K702_01_LanritiaTotalPaintTime paintTimeTotNonStd = engine.GetHandlerInstance<K702_01_LanritiaTotalPaintTime>();
                if (paintTimeTotNonStd != null)
                {
                    paintTotals.TotalPaintWU = (double)paintTimeTotNonStd.totalPaintTimeWU;
                    paintTotals.TotalLabourPaintAmt = (Currency)(double)paintTimeTotNonStd.totalPaintTimeAmount;
                    paintTotals.PreparePartsWU = (double)paintTimeTotNonStd.constantTimeWU;
                    paintTotals.PaintWU = (double)(paintTimeTotNonStd.paintTimeWUSheetMetal + paintTimeTotNonStd.paintTimeWUPlaticParts);
                    paintTotals.TotalPaintAmt = paintTotals.TotalLabourPaintAmt + paintTotals.PaintMaterialAmt;

                }
                #endregion Record 702 paintTimeTotNonStd

                int paintTimeBasis = calc.IsNull.PaintTimeBasis ? 1 : calc.PaintTimeBasis;

                #region Almacena en Positions No Standar los Valores de Pintura y lo calcula
                // Sums the non-standard paint positions. The type test uses exact type equality,
                // so only K700_04 records count and derived types do not. A position is skipped
                // when its paint material flag is empty or is "*".
                foreach (IOutput90Handler record in engine.Output90Records)
                {
                    if (record.GetType().Equals(typeof(K700_04_PaintPosition_Non_Standard)))
                    {
                        K700_04_PaintPosition_Non_Standard position = (K700_04_PaintPosition_Non_Standard)record;
                        if (position != null)
                        {
                            if (!String.IsNullOrEmpty(position.paintMaterialFlag))
                                {
                                    if(position.paintMaterialFlag != "*")
                                    {
                                        paintLabourAmunt = paintLabourAmunt + (Currency)position.paintLabourAmount;
                                        paintMatFixedamoun = paintMatFixedamoun + (Currency)position.paintMaterialAmount;

                                        totalPaintTimeWU += Convert.ToDouble(position.amountWU);

                                        // The paint rate comes from the damage estimate's Rate and
                                        // is 1 when no Rate is set.
                                        Currency paintRate= ((Assessment)document.Root).DamageEstimate.Rate != null ? ((Assessment)document.Root).DamageEstimate.Rate.PaintRate : 1;
                                        
                                        // The test uses the running material sum, not this
                                        // position's amount. Once an earlier position has added
                                        // material, later positions add to the time amount even
                                        // when their own material is zero. For example, material
                                        // 50 at paint rate 25 adds 50 / 25 * 10 = 20.
                                        if (paintMatFixedamoun > 0)
                                        {
                                            totoalpaintTimeAmount = (double)((Currency)totoalpaintTimeAmount + (((Currency)position.paintMaterialAmount) / paintRate) * 10);
                                        }
                                    }
                                }
                            }
                        }
                }
                #endregion Almacena en Positions No Standar los Valores de Pintura y lo calcula

                #region Totaliza las Positions No Standar
                // Non-standard labour and material sums become the fixed paint labour and fixed
                // paint material amounts.
                paintTotals.FixedLabourPaintAmt = paintLabourAmunt;
                paintTotals.FixedPaintMaterialAmt = paintMatFixedamoun;
                // The total paint labour ends up as the 702/01 labour amount, or zero when that
                // record is absent, plus the fixed material from the non-standard positions.
                paintTotals.TotalLabourPaintAmt += paintTotals.FixedPaintMaterialAmt;

                // The three branches together make FlatMaterialAmt equal PaintMaterialAmt plus the
                // deduction, with null treated as zero. For example, 300 with a deduction of -30
                // gives 270, and 300 with 30 gives 330.
                if (!paintTotals.IsNull.FlatMatAmountDeduct && paintTotals.FlatMatAmountDeduct < 0)
                {
                    paintTotals.FlatMaterialAmt = paintTotals.PaintMaterialAmt - (paintTotals.FlatMatAmountDeduct * (-1));
                }
                else if (!paintTotals.IsNull.FlatMatAmountDeduct && paintTotals.FlatMatAmountDeduct > 0)
                {
                    paintTotals.FlatMaterialAmt = paintTotals.PaintMaterialAmt + paintTotals.FlatMatAmountDeduct;
                }
                else if (paintTotals.IsNull.FlatMatAmountDeduct || paintTotals.FlatMatAmountDeduct == 0)
                {
                    paintTotals.FlatMaterialAmt = paintTotals.PaintMaterialAmt;
                }
                    

                // TotalPaintAmt is the paint labour total plus the flat material amount.
                paintTotals.TotalPaintAmt = paintTotals.TotalLabourPaintAmt + paintTotals.FlatMaterialAmt;

                // Non-standard work units are added to the 702/01 paint work units, or replace
                // them when none were set.
                if (paintTotals.IsNull.PaintWU)
                    paintTotals.PaintWU = totalPaintTimeWU;
                else
                    paintTotals.PaintWU = paintTotals.PaintWU + totalPaintTimeWU;

                // The time amount computed from the non-standard positions is added to
                // TotalPaintWU in the same way.
                if (paintTotals.IsNull.TotalPaintWU)
                    paintTotals.TotalPaintWU = totoalpaintTimeAmount;
                else
                    paintTotals.TotalPaintWU = paintTotals.TotalPaintWU + totoalpaintTimeAmount;
                #endregion Totaliza las Positions No Standar

                #region K260_01_ManufacturerPaint
                // When record 260/01 is present, its two work unit values and its two amounts
                // replace PaintWU and TotalPaintAmt, overriding the values computed above.
                K260_01_ManufacturerPaint paintTot = engine.GetHandlerInstance<K260_01_ManufacturerPaint>();
                if (paintTot != null)
                {
                    paintTotals.PaintWU = (double)paintTot.paintWU1 + (double)paintTot.paintWU2;
                    paintTotals.TotalPaintAmt = (Currency)((double)paintTot.paintAmount1 + (double)paintTot.paintAmount2);
                }

                #endregion

                // Total labour is paint labour plus the fixed panel/mechanical, fixed non-standard
                // and supplementary amounts. Sup_MapLabourTotals, which runs after this method,
                // assigns TotalLabourAmt again.
                generalCosts.TotalLabourAmt = paintTotals.TotalLabourPaintAmt + generalCosts.FixedLabourPanMechAmt
                                                        + generalCosts.FixedNonStdItemsAmt + generalCosts.SupplementaryWorkAmt;

                //Record 210 – Total SparePart content

                K210_01_SparePartsCalculated TotPartsCalculated = engine.GetHandlerInstance<K210_01_SparePartsCalculated>();

                //Record 203 DEDUCCION O AUMENTO DE TARIFA
                K210_20_SparePartsIncrease SPINC = engine.GetHandlerInstance<K210_20_SparePartsIncrease>();
                // An increase above zero takes precedence over a deduction. A deduction is used
                // only when it is below zero. If neither holds, DeductionAdditionalAmt keeps its
                // previous value.
                if (SPINC != null)
                {
                    if (SPINC.increaseFlateRateAmount > 0)
                        generalCosts.DeductionAdditionalAmt = SPINC.increaseFlateRateAmount;
                    else if (SPINC.deductionFlatRateAmount < 0)
                        generalCosts.DeductionAdditionalAmt = SPINC.deductionFlatRateAmount;
                }

                //Record 210/60 – Sundry materials:”Materiales accesrios”
                K210_60_SundryMaterials SundryMaterials = engine.GetHandlerInstance<K210_60_SundryMaterials>();
                // Record 210/60 supplies the body filler amount from its sundry parts material.
                if (SundryMaterials != null)
                {
                    generalCosts.BodyFillerAmt = SundryMaterials.sundryPartsMaterial;
                }

                // Record 210/01 supplies the total spare parts amount.
                if (TotPartsCalculated != null)
                {
                    generalCosts.TotalPartsAmt = TotPartsCalculated.totalAmountSpareParts;
                }

                double ValorComercial = 0;
                double valorAsegurado = 0;
                double claimDamage = 0;

                // A null repair estimate or insured amount is read as zero.
                ValorComercial = (double)((document.Root as Assessment).Claim.IsNull.RepairEstCost ? 0 : (document.Root as Assessment).Claim.RepairEstCost);
                valorAsegurado = (double)((document.Root as Assessment).Claim.IsNull.InsuredAmount ? 0 : (document.Root as Assessment).Claim.InsuredAmount);
                claimDamage = ValorComercial;

                // For example, with InsuredValue selected, an insured amount of 8000 and a repair
                // estimate of 6000, the deductibles are based on 8000. With an insured amount of
                // 0, they are based on 6000.
                if (this._valueToUseForDeductibles == ValueToUseForDeductibles.InsuredValue && valorAsegurado > 0)
                {
                    //Toma el valor asegurado para los calculos.
                    claimDamage = valorAsegurado;
                }

                Assessment doc = (document.Root as Assessment);

                //Aplica los discuentos que existen al documento (DAsses)
                this.ApplysDiscountsToAssessment(calc, doc);
                IDeductibles deductible = null;
                FeaturesByCompanyResolver fByCompanyResolver = new FeaturesByCompanyResolver();
                FeaturesByCompany fByCompany = null;
                //Se obtiene si se necesita ejecutar algun customData
                try
                {
                    // Any exception from the feature lookup is ignored, and the code continues as
                    // if no feature were configured, which selects DeductiblesByDefault.
                    fByCompany = fByCompanyResolver.GetFeatureByCompany(doc.Owner.OBID, "ApplyDeductiblesClass", true);
                }
                catch { }
                if (fByCompany != null && !String.IsNullOrEmpty(
                    fByCompany.CustomData))
                {
                    string nameInstance = fByCompany.CustomData.Trim();
                    // The feature's trimmed CustomData names the class to create. If the factory
                    // returns null, no deductibles are applied at all; there is no fallback to the
                    // default class.
                    deductible = (IDeductibles)ClassFactory.GetInstance(nameInstance);
                    if (deductible != null)
                        deductible.ApplyDeductiblesToAssessment(calc, doc, claimDamage);
                }
                else
                {
                    deductible = new DeductiblesByDefault();
                    deductible.ApplyDeductiblesToAssessment(calc, doc, claimDamage);
                }

                // Non-agreement and previous-damage values are applied last, on top of the totals
                // left by the deductibles.
                this.ApplyCalculationValues(calc, doc);
            }
            catch (Exception e)
            {
                // The message joins the original message and stack trace with no separator, and no
                // inner exception is attached.
                throw new Output90Exception("Exception mapping Final Totals" + e.Message + e.StackTrace);
            }
        }

        /// <summary>
        /// Copies the address lines of the first four records 130/1 into header lines one to four,
        /// creating the Headers association if it is missing. Further records are ignored, and
        /// nothing changes when there is no such record.
        /// </summary>
        private void MapHeaders(MapDirection mapDirection, AssessmentDocument document, TransformEngine engine)
        {
            List<IOutput90Handler> calculationHeader = engine.FindRecordInstances(130, 1);
            if (calculationHeader.Count > 0)
            {
                DamageEstimate damage = ((Assessment)(document.Root)).DamageEstimate;
                Headers headers = damage.Headers;
                if (headers == null)
                    headers = (Headers)damage.AddAssociated("Headers");
                headers.Line01 = ((K130_01_CalculationHeader)calculationHeader[0].HandlerInstance).addressLine;
                if (calculationHeader.Count > 1)
                    headers.Line02 = ((K130_01_CalculationHeader)calculationHeader[1].HandlerInstance).addressLine;
                if (calculationHeader.Count > 2)
                    headers.Line03 = ((K130_01_CalculationHeader)calculationHeader[2].HandlerInstance).addressLine;
                if (calculationHeader.Count > 3)
                    headers.Line04 = ((K130_01_CalculationHeader)calculationHeader[3].HandlerInstance).addressLine;
            }
        }

        /// <summary>
        /// Works only on the first calculation of the damage estimate and returns without changes
        /// when there is no estimate or no calculation.
        /// </summary>
        private void Sup_MapCalculationTotal(MapDirection mapDirection, AssessmentDocument document, TransformEngine engine)
        {

            Assessment doc = (Assessment)document.Root;
            DamageEstimate damage = doc.DamageEstimate;
            if ((damage == null) || (damage.Calculation.Count < 1))
                return;
            Calculation calculation = damage.Calculation[0];

            K284_01_MiscDeductions record284 = (K284_01_MiscDeductions)engine.FindRecordInstance(284, 1);
            if (record284 != null)
                calculation.ExcessAmt = record284.excess;

            K290_01_TotalAmountsAndVAT record290 = (K290_01_TotalAmountsAndVAT)engine.FindRecordInstance(290, 1);
            if (record290 != null)
                calculation.GrandTotalAfterExcessAmt = record290.grandTotalWithVATAfterExcessDeduction;
        }

        /// <summary>
        /// Returns the amount of one labour class from record 240/0, or zero when the record is
        /// absent. Classes 1 to 3 map to block indexes 0 to 2, so class 2 reads
        /// LabourOutputBlock[1].
        /// </summary>
        private static Currency CalcTotalLabour(int labourClass, K240_00_LabourCalculation labourCalc)
        {
            var labourInt = labourClass - 1;

            Currency

            totalLabour = 0.0m;

            if (labourCalc != null)
                totalLabour =
                    totalLabour
                    + labourCalc.LabourOutputBlock[labourInt].Amount;

            return totalLabour;
        }

        /// <summary>
        /// Same as CalcTotalLabour but for record 240/4, whose blocks start at class 4. Class 4
        /// reads index 0 and class 5 reads index 1.
        /// </summary>
        private static Currency CalcTotalLabour2(int labourClass, K240_04_LabourCalculation2 labourCalc)
        {
            var labourInt = labourClass - 4;

            Currency

            totalLabour = 0.0m;

            if (labourCalc != null)
                totalLabour =
                    totalLabour
                    + labourCalc.LabourOutputBlock[labourInt].Amount;

            return totalLabour;
        }

        /// <summary>
        /// Work-unit counterpart of CalcTotalLabour, using the same class-to-index rule and
        /// returning zero for a null record.
        /// </summary>
        private static double CalcTotalLabourWU(int labourClass, K240_00_LabourCalculation labourCalc)
        {
            var labourInt = labourClass - 1;

            double

            totalLabourWU = 0.0;

            if (labourCalc != null)
                totalLabourWU =
                    totalLabourWU
                    + labourCalc.LabourOutputBlock[labourInt].WorkUnits;

            return totalLabourWU;
        }

        /// <summary>
        /// Work-unit counterpart of CalcTotalLabour2, where class 4 reads index 0 and class 5 reads
        /// index 1.
        /// </summary>
        private static double CalcTotalLabourWU2(int labourClass, K240_04_LabourCalculation2 labourCalc)
        {
            var labourInt = labourClass - 4;

            double

            totalLabourWU = 0.0;

            if (labourCalc != null)
                totalLabourWU =
                    totalLabourWU
                    + labourCalc.LabourOutputBlock[labourInt].WorkUnits;

            return totalLabourWU;
        }

        /// <summary>
        /// Sums, for one labour class at index class minus 1, the underbody sealant and hollow
        /// cavity amounts. The alignment amount is added only when AlignmentFlatRate is zero. Null
        /// records contribute nothing.
        /// </summary>
        private static Currency CalcAdditionalLabour(int labourClass,
            K250_01_AlignmentCosts alignmentCosts,
            K270_02_UnderbodySealant ubSealant,
            K270_03_HollowCavitySealant hcSealant)
        {
            Currency
            totalAddLabour = 0.0m;

            var labourInt = labourClass - 1;

            if (ubSealant != null)
                totalAddLabour += ubSealant.UnderbodySealant[labourInt].Amount;

            if (hcSealant != null)
                totalAddLabour += hcSealant.hollowCavity[labourInt].Amount;

            if (alignmentCosts != null)
                if (alignmentCosts.AlignmentFlatRate == 0.0m)
                    totalAddLabour += alignmentCosts.AlignmentOutputBlock[labourInt].AlignmentAmount;

            return totalAddLabour;
        }

        private static int CalcAdditionalLabourWU(int labourClass,
            K250_01_AlignmentCosts alignmentCosts,
            K270_02_UnderbodySealant ubSealant,
            K270_03_HollowCavitySealant hcSealant)
        {
            int
            totalAddLabour = 0;

            var labourInt = labourClass - 1;

            if (ubSealant != null)
                totalAddLabour += ubSealant.UnderbodySealant[labourInt].WorkUnits;

            if (hcSealant != null)
                totalAddLabour += hcSealant.hollowCavity[labourInt].WorkUnits;
            
            if (alignmentCosts != null)
                if (alignmentCosts.AlignmentFlatRate == 0.0m)
                        totalAddLabour += alignmentCosts.AlignmentOutputBlock[labourInt].AlignmentWU;

            return totalAddLabour;
        }

        /// <summary>
        /// Writes per-class labour amounts, work units and hours, corrosion protection and
        /// alignment figures, and the total and subtotal labour amounts into the first calculation.
        /// Optionally it then recomputes block code 29 against the fixed-amount labour items. It
        /// does nothing unless mapping into the document.
        /// </summary>
        private void Sup_MapLabourTotals(MapDirection direction, AssessmentDocument document, TransformEngine engine, double constantBRCWUDiscount, Currency constantBRCAmountDiscount)
        {
            #region Try
            try
            {
                if (direction == MapDirection.ToDocumentFromOutput90)
                {
                    #region Labour Totals
                    // Each lookup may return null, and the helper calculations below treat a null
                    // record as contributing zero.
                    var labourCalc =
                        (K240_00_LabourCalculation)
                        engine.FindRecordInstance(
                        240,
                        0);

                    var labourCalc2 =
                        (K240_04_LabourCalculation2)
                        engine.FindRecordInstance(
                        240,
                        4);

                    var alignmentCosts =
                        (K250_01_AlignmentCosts)
                        engine.FindRecordInstance(
                        250,
                        1);

                    var ubSealant =
                        (K270_02_UnderbodySealant)
                        engine.FindRecordInstance(
                        270,
                        2);
                    var hcSealant =
                        (K270_03_HollowCavitySealant) 
                        engine.FindRecordInstance(
                        270,
                        3);

                    K240_20_LabourMiscellaneous Miscellaneous =
                        (K240_20_LabourMiscellaneous)
                        engine.FindRecordInstance(
                        240,
                        20);

                    // The BRC amount discount is taken only from class 1, which can make that
                    // class negative when the discount exceeds it.
                    Currency
                    totalLabour07 = CalcTotalLabour(1, labourCalc);
                    totalLabour07 -= constantBRCAmountDiscount;  // se le disminuye al Brc
                    Currency
                    totalLabour08 = CalcTotalLabour(2, labourCalc);
                    Currency
                    totalLabour09 = CalcTotalLabour(3, labourCalc);

                    Currency
                    totalLabour10 = CalcTotalLabour2(4, labourCalc2);
                    Currency
                    totalLabour11 = CalcTotalLabour2(5, labourCalc2);

                    // Sealant and alignment amounts for classes 1 to 3 count toward total labour
                    // below, but not toward the subtotal.
                    Currency
                    totalLabour2007 = CalcAdditionalLabour(1, alignmentCosts, ubSealant, hcSealant);
                    Currency
                    totalLabour2008 = CalcAdditionalLabour(2, alignmentCosts, ubSealant, hcSealant);
                    Currency
                    totalLabour2009 = CalcAdditionalLabour(3, alignmentCosts, ubSealant, hcSealant);

                    Currency
                    totalLabour2010 = 0.0m;
                    Currency
                    totalLabour2011 = 0.0m;

                    Currency
                    urethaneFixedTotal;
                    int
                    urethaneWUTotal;
                    // These helpers sum all blocks of each record, regardless of labour class.
                    CalcExternalCorrosionProtection(ubSealant, out urethaneFixedTotal, out urethaneWUTotal);

                    Currency
                    protectantFixedTotal;
                    int
                    protectantWUTotal;
                    CalcInternalCorrosionProtection(hcSealant, out protectantFixedTotal, out protectantWUTotal);

                    Currency
                    alignFixedTotal;
                    int
                    alignWUTotal;
                    CalcAlignment(alignmentCosts, out alignFixedTotal, out alignWUTotal);

                    double
                    totalLabour07WU = CalcTotalLabourWU(1, labourCalc);
                    // The BRC work-unit discount likewise applies only to class 1.
                    totalLabour07WU -= constantBRCWUDiscount;  // se le disminuye al Brc
                    double
                    totalLabour08WU = CalcTotalLabourWU(2, labourCalc);
                    double
                    totalLabour09WU = CalcTotalLabourWU(3, labourCalc);

                    double
                    totalLabour10WU = CalcTotalLabourWU2(4, labourCalc2);
                    double
                    totalLabour11WU = CalcTotalLabourWU2(5, labourCalc2);

                    #endregion

                    Assessment doc = (Assessment)document.Root;
                    DamageEstimate damage = doc.DamageEstimate;
                    // The totals above are computed first, but nothing is written when the
                    // document has no damage estimate or no calculation.
                    if ((damage == null) || (damage.Calculation.Count < 1))
                        return;
                    Calculation calculation = damage.Calculation[0];

                    {

                    calculation.GeneralCosts.LabourPanelMechAmt = totalLabour07;
                    calculation.LabourClass1WU = totalLabour07WU;
                    calculation.GeneralCosts.LabourAmt2 = totalLabour08;
                    calculation.LabourClass2WU = totalLabour08WU;
                    calculation.GeneralCosts.LabourAmt3 = totalLabour09;
                    calculation.LabourClass3WU = totalLabour09WU;
                    calculation.GeneralCosts.LabourAmt4 = totalLabour10;
                    calculation.LabourClass4WU = totalLabour10WU;
                    calculation.GeneralCosts.LabourAmt5 = totalLabour11;
                    calculation.LabourClass5WU = totalLabour11WU;

                    // Hours are work units divided by NonPaintTimeBasis, rounded to two decimals
                    // with midpoint away from zero. A null or non-positive basis gives zero hours.
                    // For example, 125 WU with a basis of 10 gives 12.5 hours, and 12.345 rounds
                    // to 12.35.
                    double labourRatePercentage = doc.DamageEstimate.Calculation[0].IsNull.NonPaintTimeBasis ? 0 : doc.DamageEstimate.Calculation[0].NonPaintTimeBasis;

                    // Round the hours to two decimals, since large values coming through
                    // from QuickCalc caused errors otherwise.
                    calculation.LabourClass1WH = Math.Round(labourRatePercentage > 0 ? totalLabour07WU / labourRatePercentage : 0, 2, MidpointRounding.AwayFromZero);
                    calculation.LabourClass2WH = Math.Round(labourRatePercentage > 0 ? totalLabour08WU / labourRatePercentage : 0, 2, MidpointRounding.AwayFromZero);
                    calculation.LabourClass3WH = Math.Round(labourRatePercentage > 0 ? totalLabour09WU / labourRatePercentage : 0, 2, MidpointRounding.AwayFromZero);
                    calculation.LabourClass4WH = Math.Round(labourRatePercentage > 0 ? totalLabour10WU / labourRatePercentage : 0, 2, MidpointRounding.AwayFromZero);
                    calculation.LabourClass5WH = Math.Round(labourRatePercentage > 0 ? totalLabour11WU / labourRatePercentage : 0, 2, MidpointRounding.AwayFromZero);

                    // When record 240/20 exists, its values replace those set in MapFinalTotals
                    // before they are added into the totals below.
                    if (Miscellaneous != null)
                    {
                        calculation.GeneralCosts.FixedNonStdItemsAmt = Miscellaneous.fixedLabourTotal;
                        calculation.GeneralCosts.SupplementaryWorkAmt = Miscellaneous.specialLabour;
                    }
                    Currency BreakerDisplayAmt=0;
                    Currency BreakerCheckTestAmt=0;
                    // The amount of block code 30 is added to total labour whenever that block
                    // exists, whether or not it is active.
                    if (calculation.IDBlockCode.Exists(p => p.BlockCode == 30))
                    {
                        BreakerDisplayAmt = calculation.IDBlockCode.FindEntity("BlockCode", 30).Amount;
                    }

                    calculation.GeneralCosts.TotalLabourAmt =
                                                totalLabour07 + totalLabour08 + totalLabour09 +
                                                totalLabour10 + totalLabour11 +
                                                totalLabour2007 + totalLabour2008 + totalLabour2009 +
                                                totalLabour2010 + totalLabour2011 +
                                                calculation.GeneralCosts.FixedNonStdItemsAmt + calculation.GeneralCosts.SupplementaryWorkAmt +
                                                BreakerDisplayAmt +
                                                BreakerCheckTestAmt;
                        
                    //Verificamos que no haya vehiculos de prestastigio
                    K560_01_V_Position vPosition = engine.GetHandlerInstance<K560_01_V_Position>();

                    // A V position with zero net work units adds its labour price back into total
                    // labour.
                    if (vPosition != null)
                    {
                        if (vPosition.wuNet == 0) //El cliente lo quite y le retorne la mano de obra.
                            calculation.GeneralCosts.TotalLabourAmt += vPosition.labourPrice;
                    }
                    // Unlike code 30, the amount of block code 31 is added only when that block is
                    // active.
                    if (calculation.IDBlockCode.Exists((p) => p.BlockCode == 31 && p.IsActive))
                    {
                        calculation.GeneralCosts.TotalLabourAmt += calculation.IDBlockCode.FindEntity("BlockCode", 31).Amount;
                    }
                    // The subtotal holds the five labour classes, fixed non-standard and
                    // supplementary amounts, and all alignment amounts plus the fixed alignment
                    // labour. It leaves out the sealant amounts and block codes 30 and 31.
                    calculation.SubTotalLabourAmt = totalLabour07 + totalLabour08 + totalLabour09
                                                + totalLabour10 + totalLabour11
                                                + calculation.GeneralCosts.FixedNonStdItemsAmt + calculation.GeneralCosts.SupplementaryWorkAmt
                                                + alignFixedTotal
                                                + (alignmentCosts == null ? 0 : alignmentCosts.AlignmentFixedLabour);

                    calculation.GeneralCosts.CorrProtection01Amt = urethaneFixedTotal;
                    calculation.GeneralCosts.CorrProtection02Amt = protectantFixedTotal;
                    // Visual alignment is the sum over every alignment block plus the record's
                    // fixed alignment labour.
                    calculation.GeneralCosts.VisualAlignmentAmt = alignFixedTotal
                        + (alignmentCosts == null ? 0 : alignmentCosts.AlignmentFixedLabour);
                    calculation.CorrProtection01WU = urethaneWUTotal;
                    calculation.CorrProtection02WU = protectantWUTotal;
                    calculation.VisualAlignmentWU = alignWUTotal;
                    
                    }

                    // The block code 29 recalculation runs only when the configuration switch is
                    // true; it is false when the setting is absent.
                    if (ConfigManager.GetBoolean("RemoveFixedAmountFromIDBC29", false))
                    {
                        RemoveFixedAmountFromIDBC29(calculation, ((Assessment)(document.Root)).DamageEstimate);
                    }
                }
            }
            catch (Exception e)
            {
                #region Catch
                
                throw new Output90Exception("Exception mapping Supplementary Labour Totals", e);
                #endregion
            }
            #endregion
        }
        /// <summary>
        /// Calculates the alignment totals
        /// </summary>
        /// <param name="alignmentCosts"></param>
        /// <param name="amount">Alignment fixed amount</param>
        /// <param name="workUnits">Alignment WU total</param>
        private void CalcAlignment(K250_01_AlignmentCosts alignmentCosts, out Currency amount, out int workUnits)
        {
            // Both outputs start at zero, so a null record yields zero. Otherwise every block's
            // amount and work units are summed, regardless of AlignmentFlatRate, unlike the
            // per-class check in CalcAdditionalLabour.
            amount = 0;
            workUnits = 0;
            #region Alignment
            if (alignmentCosts != null)
            {
                foreach (K250_01_AlignmentCosts.AlignmentOutput aligntmentBlock in alignmentCosts.AlignmentOutputBlock)
                {
                    amount = amount + aligntmentBlock.AlignmentAmount;
                    workUnits = workUnits + aligntmentBlock.AlignmentWU;
                }
            }
            #endregion
        }
        /// <summary>
        /// Calculates the Internal Corrosion Protection Totals
        /// </summary>
        /// <param name="hcSealant"></param>
        /// <param name="amount">fixed amount for internal corrosion protection</param>
        /// <param name="workUnits">Total Work Units for internal corrosion protection</param>
        private void CalcInternalCorrosionProtection(K270_03_HollowCavitySealant hcSealant, out Currency amount, out int workUnits)
        {
            // Both outputs start at zero for a null record. Otherwise every hollow cavity block is
            // summed.
            amount = 0;
            workUnits = 0;
            // Calcula los Valores Totales de K270_03

            #region Hollow Cavity Sealant
            if (hcSealant != null)
            {
                foreach (K270_03_HollowCavitySealant.HollowCavityBlock hollowCavityBlock in hcSealant.hollowCavity)
                {
                    amount = amount + hollowCavityBlock.Amount;
                    workUnits = workUnits + hollowCavityBlock.WorkUnits;
                }
            }
            #endregion
        }

        /// <summary>
        /// Calculates the External Corrosion Protection Totals
        /// </summary>
        /// <param name="ubSealant"></param>
        /// <param name="amount">fixed amount for external corrosion protection</param>
        /// <param name="workUnits">Total Work Units for external corrosion protection</param>
        private void CalcExternalCorrosionProtection(K270_02_UnderbodySealant ubSealant, out Currency amount, out int workUnits)
        {
            // Both outputs start at zero for a null record. Otherwise every underbody sealant
            // block is summed.
            amount = 0;
            workUnits = 0;

            #region Underbody Sealant 210/10
            if (ubSealant != null)
            {
                foreach (K270_02_UnderbodySealant.UnderbodySealantBlock underbodySealantBlock in ubSealant.UnderbodySealant)
                {
                    amount = amount + underbodySealantBlock.Amount;
                    workUnits = workUnits + underbodySealantBlock.WorkUnits;
                }
            }
            #endregion
        }
        #endregion

        public void Write(AssessmentDocument document, Stream output90Stream)
        {
        }

        #region private method
        /// <summary>
        /// Aplica los valores pos-calculo ó sea NonAgreement, PreviousDamages
        /// </summary>
        /// <param name="calc"></param>
        /// <param name="assessment"></param>
        /// <returns></returns>
        private bool ApplyCalculationValues(Calculation calc, Assessment assessment)
        {
            // The three flags default to true, but each is overwritten by bool.TryParse once the
            // features are found. A CustomData value that does not parse as a boolean therefore
            // turns that flag off.
            bool blnReturn = false;
            bool blnUsar = true;
            bool blnSUMA = true;
            bool blnRESTA = true;
            FeaturesByCompanyResolver helper = null;
            FeaturesByCompany fByCompany = null;
            FeaturesByCompany fByCompany2 = null;
            FeaturesByCompany fByCompany3 = null;
            try
            {
                helper = new FeaturesByCompanyResolver();
                // Features are looked up by the owner when there is one. Otherwise they are looked
                // up by the work provider through GetFeature. With neither, nothing is applied.
                if (assessment.Owner != null)
                {
                    fByCompany = helper.GetFeatureByCompany(assessment.Owner.OBID, "UseTotalsWithVAT", true);
                    fByCompany2 = helper.GetFeatureByCompany(assessment.Owner.OBID, "ApplyNonAgreement", true);
                    fByCompany3 = helper.GetFeatureByCompany(assessment.Owner.OBID, "ApplyPreviousDamages", true);

                }
                else if (assessment.WorkProvider != null)
                {
                    fByCompany = helper.GetFeature(assessment.WorkProvider.OBID, "UseTotalsWithVAT", true);
                    fByCompany2 = helper.GetFeature(assessment.WorkProvider.OBID, "ApplyNonAgreement", true);
                    fByCompany3 = helper.GetFeature(assessment.WorkProvider.OBID, "ApplyPreviousDamages", true);
                }

                // All three features must be configured; if any is missing, the totals and the two
                // GeneralCosts fields are left unchanged.
                bool canContinue = fByCompany != null && fByCompany2 != null && fByCompany3 != null;
                if (canContinue)
                {
                    if (fByCompany != null)
                        bool.TryParse(fByCompany.CustomData, out blnUsar);
                    if (fByCompany2 != null)
                        bool.TryParse(fByCompany2.CustomData, out blnSUMA);
                    if (fByCompany3 != null)
                        bool.TryParse(fByCompany3.CustomData, out blnRESTA);

                    // UseTotalsWithVAT chooses which grand total receives the non-agreement and
                    // previous-damage values. Only that total changes; the other total and the VAT
                    // amount are not recomputed.
                    if (blnUsar)
                    {
                        if (blnSUMA)
                            calc.GrandTotalIncludingVAT = calc.GrandTotalIncludingVAT + assessment.Claim.NonAgreement;
                        if (blnRESTA)
                            calc.GrandTotalIncludingVAT = calc.GrandTotalIncludingVAT - assessment.Claim.PreviousDamages;
                    }
                    else
                    {
                        if (blnSUMA)
                            calc.GrandTotalExcludingVAT = calc.GrandTotalExcludingVAT + assessment.Claim.NonAgreement; ;
                        if (blnRESTA)
                            calc.GrandTotalExcludingVAT = calc.GrandTotalExcludingVAT - assessment.Claim.PreviousDamages;
                    }

                    // PartsSupplied and DamageNotCovered are zeroed only when all three features
                    // were found.
                    calc.GeneralCosts.PartsSupplied = 0;
                    calc.GeneralCosts.DamageNotCovered = 0;
                }
                // Returns true whenever no exception occurred, including when no feature applied.
                blnReturn = true;
            }
            catch (Exception e)
            {
                throw new Output90Exception("Exception when applying post-calculation values", e);
            }
            return blnReturn;
        }
        /// <summary>
        /// Applies the claim's two percentage discounts in sequence to the excluding-VAT total and
        /// recomputes VAT after each one. For example, 1000 at 21% VAT with 5% then 10% gives a
        /// first discount of 50, leaving 950, then 95 off 950, leaving 855, with VAT 179.55 and an
        /// including-VAT total of 1034.55. DiscountAmt becomes 145. Returns true only when both
        /// discounts were applied.
        /// </summary>
        private bool ApplysDiscountsToAssessment(Calculation calc, Assessment assessment)
        {
            Currency grandTotalExcludingVAT = 0.0M;
            Currency grandTotalIncludingVAT = 0.0M;
            Currency vatAmt = 0.0M;
            double vatPor = 0.0;
            double percent = 0.0;
            double DiscountAmount = 0.0;
            double totalDiscountAmount = 0.0;
            Boolean sentGroupDiscount = false;
            Boolean sentVATDiscount = false;

            if (calc != null)
            {
                grandTotalExcludingVAT = calc.GrandTotalExcludingVAT;
                grandTotalIncludingVAT = calc.GrandTotalIncludingVAT;
                vatPor = calc.VATPcnt;
                // The discount is skipped entirely when the percentage is null. A percentage of
                // zero still counts as sent and rewrites the totals.
                if (!assessment.Claim.IsNull.DiscountPPInPcnt)
                {
                    percent = assessment.Claim.IsNull.DiscountPPInPcnt ? 0d : assessment.Claim.DiscountPPInPcnt;
                    calc.GeneralCosts.DiscountSoonPaidPcnt = percent;
                    DiscountAmount = (double)(grandTotalExcludingVAT * (Currency)(percent / 100));
                    // Discount amounts are stored as negative values, while the running total is
                    // reduced by the positive amount.
                    calc.GeneralCosts.DiscountSoonPaidAmt = (Currency)(-DiscountAmount);
                    totalDiscountAmount += DiscountAmount;
                    grandTotalExcludingVAT -= (Currency)DiscountAmount;
                    vatAmt = grandTotalExcludingVAT * (Currency)(vatPor / 100);
                    grandTotalIncludingVAT = grandTotalExcludingVAT + vatAmt;
                    sentGroupDiscount = true;
                }

                // This second discount is applied to the total already reduced by the first one,
                // so the two percentages compound rather than add up.
                if (!assessment.Claim.IsNull.DiscountPAInPcnt)
                {
                    percent = assessment.Claim.IsNull.DiscountPAInPcnt ? 0d : assessment.Claim.DiscountPAInPcnt;
                    calc.GeneralCosts.DiscountPrePaidPcnt = percent;
                    DiscountAmount = (double)(grandTotalExcludingVAT * (Currency)(percent / 100));
                    calc.GeneralCosts.DiscountPrePaidAmt = (Currency)(-DiscountAmount);
                    totalDiscountAmount += DiscountAmount;
                    grandTotalExcludingVAT -= (Currency)DiscountAmount;
                    vatAmt = grandTotalExcludingVAT * (Currency)(vatPor / 100);
                    grandTotalIncludingVAT = grandTotalExcludingVAT + vatAmt;
                    sentVATDiscount = true;
                }

                //Se actualizan los valores del la calculo
                if (sentGroupDiscount || sentVATDiscount)
                {
                    // Totals and before-deduction fields are written back only when at least one
                    // discount was applied.
                    calc.GrandTotalExcludingVAT = grandTotalExcludingVAT;
                    calc.GrandTotalIncludingVAT = grandTotalIncludingVAT;
                    calc.VATAmt = vatAmt;
                    calc.GeneralCosts.RepairCostAmt = grandTotalExcludingVAT;
                    calc.GeneralCosts.VatAmtBefDed = vatAmt;
                    calc.GeneralCosts.RepairCostIncVatBefDed = grandTotalIncludingVAT;
                }
                else
                {
                    // With no discount, only the before-deduction including-VAT figure is
                    // refreshed from the current grand total.
                    calc.GeneralCosts.RepairCostIncVatBefDed = grandTotalIncludingVAT;
                }
                // Zero when no discount was applied.
                calc.GeneralCosts.DiscountAmt = (Currency)totalDiscountAmount;

            }
            return sentGroupDiscount & sentVATDiscount;
        }
        /// <summary>
        /// Recomputes block code 29 as a percentage of total labour minus the fixed-amount labour
        /// items, then corrects parts and grand totals. For example, with total labour 1000, fixed
        /// items of 200, a block value of 10 and a previous calculation amount of 100: the new
        /// block amount is 80, the fixed share is 20, the repair share is 100, and the correction
        /// is 20 - (100 - 100) = 20, which is taken off the grand totals.
        /// </summary>
        private void RemoveFixedAmountFromIDBC29(Calculation calc, DamageEstimate damage)
        {
            Currency

            repairTotal = 0;
            Currency
            subTotaldiscount = 0;
            Currency
            repairAmount = 0;
            if (calc.GeneralCosts != null)
                repairTotal = calc.GeneralCosts.TotalLabourAmt;

            subTotaldiscount = repairTotal;

            // Only the first rate block with code 29 is processed, because of the break at the end
            // of this branch.
            foreach (IDBlockCode idBlock in damage.Rate.IDBlockCode)
            {                
                if (idBlock.BlockCode == 29)
                {
                    foreach (CalculationItem item in damage.Calculation[0].CalculationItem)
                    {
                        if (item.GetType() == typeof(Labour))
                        {
                            // Fixed-amount labour items are those with zero work units and a
                            // positive amount; they are excluded from the base the percentage
                            // applies to.
                            if (((Labour)item).WUCount == 0 && ((Labour)item).Amount > 0)
                            {
                                subTotaldiscount -= ((Labour)item).Amount;
                                repairAmount += ((Labour)item).Amount;
                            }
                        }
                    }
                    // The percentage is applied three times: to the reduced base, to the fixed
                    // items and to the full labour total.
                    Currency discountAmount = (Currency)subTotaldiscount * (Currency)idBlock.Value / (Currency)100;
                    repairAmount = (Currency)repairAmount * (Currency)idBlock.Value / (Currency)100;
                    repairTotal = (Currency)repairTotal * (Currency)idBlock.Value / (Currency)100;
                    idBlock.Amount = discountAmount;
                    Currency previousIDAmountValue = 0;
                    // Only the first calculation block with code 29 is changed. Its old amount is
                    // taken out of sundry and total parts and replaced by the new amount.
                    if (calc.IDBlockCode.Exists((p)=>p.BlockCode==29))
                    {
                        foreach (IDBlockCode idBlockCalc in calc.IDBlockCode)
                        {
                            if (idBlockCalc.BlockCode == 29)
                            {
                                previousIDAmountValue = idBlockCalc.Amount;
                                calc.GeneralCosts.SundryPartsAmt -= idBlockCalc.Amount;
                                calc.GeneralCosts.TotalPartsAmt -= idBlockCalc.Amount;
                                idBlockCalc.Amount = discountAmount;
                                calc.GeneralCosts.SundryPartsAmt += discountAmount;
                                calc.GeneralCosts.TotalPartsAmt += discountAmount;
                                break;
                            }
                        }
                    }
                    // When the calculation has no code 29 block, the previous amount is zero, the
                    // correction comes out negative and the grand totals increase. For example, 20
                    // - 100 = -80 adds 80.
                    Currency fixAmount = repairTotal - previousIDAmountValue;
                    repairAmount = repairAmount - fixAmount;

                    // The new block amount is added on top of the total labour that was used as
                    // its base.
                    calc.GeneralCosts.TotalLabourAmt += discountAmount;
                    RecalculateFinalTotalForIDBC29(calc, repairAmount);
                    break;
                }
            }
        }

        /// <summary>
        /// Subtracts the correction from the repair cost and the excluding-VAT total, then derives
        /// VAT and the including-VAT totals from the new excluding total. Each field is touched
        /// only when it is not null, so a null VATPcnt is treated as a rate of zero.
        /// </summary>
        private void RecalculateFinalTotalForIDBC29(Calculation calc, Currency dicountImporteFijo)
        {
            double
            vatPcnt = 0;
            if (!calc.IsNull.VATPcnt)
                vatPcnt = calc.VATPcnt;
            if (!calc.GeneralCosts.IsNull.RepairCostAmt)
                calc.GeneralCosts.RepairCostAmt -= dicountImporteFijo;
            if (!calc.IsNull.GrandTotalExcludingVAT)
                calc.GrandTotalExcludingVAT-= dicountImporteFijo;
            if (!calc.IsNull.VATAmt)
                calc.VATAmt = calc.GrandTotalExcludingVAT * (Currency)(vatPcnt / 100);
            if (!calc.GeneralCosts.IsNull.VatAmtBefDed)
                calc.GeneralCosts.VatAmtBefDed = calc.GrandTotalExcludingVAT * (Currency)(vatPcnt / 100);
            if (!calc.GeneralCosts.IsNull.RepairCostIncVatBefDed)
                calc.GeneralCosts.RepairCostIncVatBefDed = calc.GrandTotalExcludingVAT + calc.GeneralCosts.VatAmtBefDed;
            if (!calc.IsNull.GrandTotalIncludingVAT)
                calc.GrandTotalIncludingVAT = calc.GrandTotalExcludingVAT + calc.GeneralCosts.VatAmtBefDed;
        }
        private void RecalculatePartsAjust(Calculation calc, double adjust)
        {
            double

            vatPcnt = 0;

            if (!calc.IsNull.VATPcnt)
                vatPcnt = calc.VATPcnt;

            if (!calc.IsNull.GrandTotalExcludingVAT)
                calc.GrandTotalExcludingVAT -= (decimal)adjust;
            
            if (!calc.IsNull.VATAmt)
                calc.VATAmt =  calc.GrandTotalExcludingVAT  * (Currency)(vatPcnt / 100);
            
            if (!calc.GeneralCosts.IsNull.VatAmtBefDed)
                calc.GeneralCosts.VatAmtBefDed = calc.GrandTotalExcludingVAT  * (Currency)(vatPcnt / 100);

            if (!calc.GeneralCosts.IsNull.RepairCostIncVatBefDed)
                calc.GeneralCosts.RepairCostIncVatBefDed = calc.GrandTotalExcludingVAT + calc.GeneralCosts.VatAmtBefDed;

            if (!calc.IsNull.GrandTotalIncludingVAT)
                calc.GrandTotalIncludingVAT = calc.GrandTotalExcludingVAT + calc.GeneralCosts.VatAmtBefDed;

        }
        #endregion
    }

    #endregion
}
