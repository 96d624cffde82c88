/*
 * Compares two assessment snapshots, each an EntityDocument whose Root is an Assessment, and
 * renders their differences as XML, which can then be turned into HTML with an XSL template and an
 * optional CSS block. The summary path flattens each snapshot into a 37-attribute string entity
 * and diffs the two flat entities with XMLEntityCompare. The full path walks block codes,
 * calculations, calculation items split into Labour, Paint and Extra, ValidPart parts, the
 * associated cost and rate entities, and finally the assessment with its policy, diffing each pair
 * inside its own element. An integer selector, shared by both paths, decides whether each side
 * reads its Normal or its Optimised calculation. Most methods catch any exception and rethrow it
 * wrapped in VersionCompareCommonException, so a deep failure arrives wrapped once for each such
 * method it passes through; the pound sign in the finished output is then swapped for the first
 * snapshot's currency symbol.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Garvidor.Enterprise.Business.VersionCompareCommon
{
    using Garvidor.Common;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.XmlHelper;
    using Entities;

    /// <summary>
    /// Its public methods are ExtractReportTemplates, which fetches a body template and stylesheet,
    /// and three Build methods that produce the summary HTML, the full HTML or the full raw XML
    /// from the same pair of snapshots.
    /// </summary>
    public class VersionCompareCommon
    {
        /// <summary>
        /// Report code strings that can be passed as ReportCode to ExtractReportTemplates, which
        /// looks them up against each ReportDefinition's "ReportCode" attribute.
        /// </summary>
        public const string VC_SUMMARY_REPORTCODE = "VCOMPARESUMMARY";
        public const string VC_FULL_REPORTCODE = "VCOMPAREFULL";
        public const string VC_ADDITIONAL_REPORTCODE = "ADDITIONALPARTS";

        public List<ValidBlockCode> ValidBlockCodes { get; set; }


        /// <summary>
        /// Creates an empty, schema-only DocumentEntity in Browse state that declares 37 string
        /// attributes of length 255. It gives both snapshots one identical shape, so
        /// XMLEntityCompare can diff them attribute by attribute. A new summary field has to be
        /// declared here before GetSnapshotSummaryInformation can assign it.
        /// </summary>
        private Garvidor.Common.BaseEntities.DocumentEntity BuildCustomEntity()
        {
            Garvidor.Common.BaseEntities.DocumentEntity oEntity = new Garvidor.Common.BaseEntities.DocumentEntity();

            oEntity.PersistenceHelper.RestoreState(Entity.EntityState.Browse);

            oEntity.AddAttributeInfo("outassnumber", 255, typeof(String));
            oEntity.AddAttributeInfo("outworkstationversion", 255, typeof(String));
            oEntity.AddAttributeInfo("outdvc", 255, typeof(String));
            oEntity.AddAttributeInfo("outasstype", 255, typeof(String));
            oEntity.AddAttributeInfo("outman", 255, typeof(String));
            oEntity.AddAttributeInfo("outmodel", 255, typeof(String));
            oEntity.AddAttributeInfo("outvin", 255, typeof(String));
            oEntity.AddAttributeInfo("outmsheet", 255, typeof(String));
            oEntity.AddAttributeInfo("outmechrate", 255, typeof(String));
            oEntity.AddAttributeInfo("outpaintrate", 255, typeof(String));
            oEntity.AddAttributeInfo("outpearlrate", 255, typeof(String));
            oEntity.AddAttributeInfo("outfppaintmat", 255, typeof(String));
            oEntity.AddAttributeInfo("outcorrprotect", 255, typeof(String));
            oEntity.AddAttributeInfo("outsundrypartsfixed", 255, typeof(String));
            oEntity.AddAttributeInfo("outsundrypartspcnt", 255, typeof(String));
            oEntity.AddAttributeInfo("outpaintidxpcnt", 255, typeof(String));
            oEntity.AddAttributeInfo("outpartsdiscpcnt", 255, typeof(String));
            oEntity.AddAttributeInfo("outoveralldiscpcnt", 255, typeof(String));
            oEntity.AddAttributeInfo("outlabtotpanmech", 255, typeof(String));
            oEntity.AddAttributeInfo("outlabtotpaint", 255, typeof(String));
            oEntity.AddAttributeInfo("outtotpaintmat", 255, typeof(String));
            oEntity.AddAttributeInfo("outparts", 255, typeof(String));
            oEntity.AddAttributeInfo("outpartsdisc", 255, typeof(String));
            oEntity.AddAttributeInfo("outtotparts", 255, typeof(String));
            oEntity.AddAttributeInfo("outtotadditional", 255, typeof(String));
            oEntity.AddAttributeInfo("outoveralldisc", 255, typeof(String));
            oEntity.AddAttributeInfo("outgtexcvat", 255, typeof(String));
            oEntity.AddAttributeInfo("outvat", 255, typeof(String));
            oEntity.AddAttributeInfo("outgtinclvat", 255, typeof(String));
            oEntity.AddAttributeInfo("outauthstatus", 255, typeof(String));
            oEntity.AddAttributeInfo("outnetcopycode1", 255, typeof(String));
            oEntity.AddAttributeInfo("outnetcopycode2", 255, typeof(String));
            oEntity.AddAttributeInfo("outcalcdate", 255, typeof(String));
            oEntity.AddAttributeInfo("outpartspricedate", 255, typeof(String));
            oEntity.AddAttributeInfo("outnuminputs", 255, typeof(String));
            oEntity.AddAttributeInfo("outregistration", 255, typeof(String));
            oEntity.AddAttributeInfo("outotherreference", 255, typeof(String));


            return oEntity;
        }

        /// <summary>
        /// Copies header, vehicle, rate, calculation, cost and model values from one snapshot into
        /// a fresh summary entity, leaving unset any field whose source object is missing.
        /// UseOptimisedCalculation picks which calculation is read: true reads Optimised and false
        /// reads Normal.
        /// </summary>
        private Garvidor.Common.BaseEntities.DocumentEntity GetSnapshotSummaryInformation(EntityDocument Snapshot, bool UseOptimisedCalculation)
        {
            Garvidor.Common.BaseEntities.DocumentEntity oEntity = BuildCustomEntity();

            try
            {
                // When the root is not an Assessment, the cast yields null, and the first property
                // read throws; the catch below then wraps that error.
                Assessment oAssessment = Snapshot.Root as Assessment;

                oEntity.Attributes["outassnumber"].Value = oAssessment.AssessmentNumber;
                oEntity.Attributes["outworkstationversion"].Value = oAssessment.WorkstationVersion;

                // The authorisation status is filled only when an Authorisation exists; otherwise
                // the field keeps the value BuildCustomEntity gave it.
                if(oAssessment.Authorisation != null)
                    oEntity.Attributes["outAuthStatus"].Value = oAssessment.Authorisation.AuthorisationStatus.ToString();

                // Only the first two network destinations are reported. With one destination only
                // outnetcopycode1 is set, with none both stay unset, and any destinations after
                // the second are ignored.
                EntityList oNetworkDestination = (EntityList)oAssessment.NetworkDestination;
                if(oNetworkDestination.Count > 0)
                    oEntity.Attributes["outnetcopycode1"].Value = (oNetworkDestination[0] as NetworkDestination).ToLocation;

                if(oNetworkDestination.Count > 1)
                    oEntity.Attributes["outnetcopycode2"].Value = (oNetworkDestination[1] as NetworkDestination).ToLocation;

                // A missing Vehicle or Claim sets the related fields to null explicitly, rather
                // than throwing.
                Vehicle oVehicle = oAssessment.Vehicle;
                oEntity.Attributes["outVin"].Value = (oVehicle == null ? null : oVehicle.VIN);
                oEntity.Attributes["outRegistration"].Value = (oVehicle == null ? null : oVehicle.Registration);
                
                Claim oClaim = oAssessment.Claim;
                oEntity.Attributes["outOtherReference"].Value = (oClaim == null ? null : oClaim.OtherReference);  
                
                DamageEstimate oDamageEstimate = oAssessment.DamageEstimate;

                // Without a damage estimate, every rate, calculation, cost, model and input-count
                // field below stays unset.
                if(oDamageEstimate != null)
                {
                    Rate oRate = oDamageEstimate.Rate;

                    // A missing Rate gives null, but a Rate whose attribute value is null gives an
                    // empty string, because Convert.ToString on a null object returns
                    // String.Empty. The two cases can therefore show up differently in the
                    // comparison.
                    oEntity.Attributes["outcorrprotect"].Value = (oRate == null ? null : Convert.ToString(oRate.Attributes["CorrosionProtection"].Value));
                    oEntity.Attributes["outFPPaintMat"].Value = (oRate == null ? null : Convert.ToString(oRate.Attributes["FixedPricePaintAndMaterials"].Value));
                    oEntity.Attributes["outMechRate"].Value = (oRate == null ? null : Convert.ToString(oRate.Attributes["LabourRate"].Value));
                    oEntity.Attributes["outPaintRate"].Value = (oRate == null ? null : Convert.ToString(oRate.Attributes["PaintRate"].Value));
                    oEntity.Attributes["outPearlRate"].Value = (oRate == null ? null : Convert.ToString(oRate.Attributes["PearlescentUpliftPcnt"].Value));
                    oEntity.Attributes["outSundryPartsFixed"].Value = (oRate == null ? null : Convert.ToString(oRate.Attributes["FixedSundryParts"].Value));
                    oEntity.Attributes["outSundryPartsPcnt"].Value = (oRate == null ? null : Convert.ToString(oRate.Attributes["SundryPartsPcnt"].Value));
                    oEntity.Attributes["outPaintIdxPcnt"].Value = (oRate == null ? null : Convert.ToString(oRate.Attributes["PaintIndex"].Value));
                    oEntity.Attributes["outPartsDiscPcnt"].Value = (oRate == null ? null : Convert.ToString(oRate.Attributes["PartsDiscountPcnt"].Value));
                    oEntity.Attributes["outOverallDiscPcnt"].Value = (oRate == null ? null : Convert.ToString(oRate.Attributes["OverallDiscountPcnt"].Value));

                    // Picks one calculation from the estimate's list by its CalculationType. If
                    // none of that type exists, oCalc is null and every calculation and cost field
                    // becomes null or stays unset.
                    Calculation oCalc = oDamageEstimate.Calculation.FindEntity("CalculationType", (UseOptimisedCalculation ? CalculationTypeEnum.Optimised : CalculationTypeEnum.Normal));
                    oEntity.Attributes["outCalcDate"].Value = (oCalc == null ? null : Convert.ToString(oCalc.Attributes["CalculationDate"].Value));
                    oEntity.Attributes["outPartsPriceDate"].Value = (oCalc == null ? null : Convert.ToString(oCalc.Attributes["PartPriceDate"].Value));
                    oEntity.Attributes["outGTExcVat"].Value = (oCalc == null ? null : Convert.ToString(oCalc.Attributes["GrandTotalExcludingVAT"].Value));
                    oEntity.Attributes["outVat"].Value = (oCalc == null ? null : Convert.ToString(oCalc.Attributes["VATAmt"].Value));
                    oEntity.Attributes["outGTInclVat"].Value = (oCalc == null ? null : Convert.ToString(oCalc.Attributes["GrandTotalIncludingVAT"].Value));


                    // General costs are read only when the chosen calculation exists; a
                    // calculation without GeneralCosts sets these seven fields to null.
                    if(oCalc != null)
                    {
                        GeneralCosts oGenCosts = oCalc.GeneralCosts;

                        oEntity.Attributes["outTotPaintMat"].Value = (oGenCosts == null ? null : Convert.ToString(oGenCosts.Attributes["TotalPaintMaterialAmt"].Value));
                        oEntity.Attributes["outParts"].Value = (oGenCosts == null ? null : Convert.ToString(oGenCosts.Attributes["PartsAmt"].Value));
                        oEntity.Attributes["outPartsDisc"].Value = (oGenCosts == null ? null : Convert.ToString(oGenCosts.Attributes["DeductionAdditionalAmt"].Value));
                        oEntity.Attributes["outTotParts"].Value = (oGenCosts == null ? null : Convert.ToString(oGenCosts.Attributes["TotalPartsAmt"].Value));
                        oEntity.Attributes["outTotAdditional"].Value = (oGenCosts == null ? null : Convert.ToString(oGenCosts.Attributes["TotalAdditionalAmt"].Value));
                        oEntity.Attributes["outOverallDisc"].Value = (oGenCosts == null ? null : Convert.ToString(oGenCosts.Attributes["OverAllDiscountAmt"].Value));
                        oEntity.Attributes["outLabTotPanMech"].Value = (oGenCosts == null ? null : Convert.ToString(oGenCosts.Attributes["LabourPanelMechAmt"].Value));
                    }

                    // Paint labour comes from the calculation's PaintCosts entity and follows the
                    // same null handling as the general costs above.
                    if(oCalc != null)
                    {
                        PaintCosts oPaintCosts = oCalc.PaintCosts;
                        oEntity.Attributes["outlabtotpaint"].Value = (oPaintCosts == null ? null : Convert.ToString(oPaintCosts.Attributes["TotalLabourPaintAmt"].Value));
                    }

                    // outnuminputs holds the number of Repair entries as text, so an empty repair
                    // list gives "0".
                    EntityList oItems = (EntityList)oDamageEstimate.Repair;
                    oEntity.Attributes["outnuminputs"].Value = oItems.Count.ToString();

                    Model oModel = oDamageEstimate.Model;
                    oEntity.Attributes["outasstype"].Value = (oModel == null ? null : oModel.VehicleType.ToString());
                    oEntity.Attributes["outman"].Value = (oModel == null ? null : oModel.ManufacturerName);
                    oEntity.Attributes["outmodel"].Value = (oModel == null ? null : oModel.ModelName);
                    // The model sheet exists only on FullModel, so any other Model subtype reports
                    // null here.
                    oEntity.Attributes["outmsheet"].Value = (oModel == null || !(oModel is FullModel) ? null : (oModel as FullModel).VersionModelSheet);
                    
                }
            }
            catch(Exception ex)
            {
                // Every failure in the extraction surfaces as VersionCompareCommonException, with
                // the original exception as its inner cause.
                throw new VersionCompareCommonException(ex);
            }

            return oEntity;
        }

        /// <summary>
        /// Builds the opening of the summary XML: the report element, a fixed heading, the report
        /// date and an opened &lt;data&gt; element. BuildVersionCompareInformationXML must append
        /// the comparison and then close both &lt;/data&gt; and &lt;/report&gt;.
        /// </summary>
        private string BuildSummaryReportHeader()
        {
            StringBuilder oReport = new StringBuilder();

            try
            {
                oReport.Append("<report><header><heading>Comparison Information</heading></header>");
                // The report date uses DateTime.Now with the default ToString, so it is local time
                // in the current culture's format and is not XML-encoded.
                oReport.Append(String.Format("<ReportDate>{0}</ReportDate><data>",DateTime.Now.ToString()));
            }
            catch(Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return oReport.ToString();
        }

        /// <summary>
        /// Builds the opening of the full report XML, with the model, manufacturer, registration
        /// and claim other-reference all taken from Snapshot1 only. Snapshot2 is not read here.
        /// </summary>
        private string BuildFullReportHeader(EntityDocument Snapshot1, EntityDocument Snapshot2)
        {
            StringBuilder oReport = new StringBuilder();

            try
            {
                Assessment oAssessment1 = Snapshot1.Root as Assessment;
                Assessment oAssessment2 = Snapshot2.Root as Assessment;

                // Each guard checks the raw attribute Value for null before reading the typed
                // property, so an unset field leaves the local as null rather than reading the
                // property.
                string sClaimRef = null;
                if(oAssessment1.Claim != null && oAssessment1.Claim.Attributes["OtherReference"].Value != null)
                    sClaimRef = oAssessment1.Claim.OtherReference;

                string sRegNo = null;
                Vehicle oVehicle = oAssessment1.Vehicle;
                if(oVehicle != null && oVehicle.Attributes["Registration"].Value != null)
                    sRegNo = oVehicle.Registration;

                string sModelName = null;
                string sManName = null;
                DamageEstimate oDamageEstimate = oAssessment1.DamageEstimate;

                if(oDamageEstimate != null)
                {
                    Model oModel = oDamageEstimate.Model;

                    if(oModel != null && oModel.Attributes["ModelName"].Value != null)
                        sModelName = oModel.ModelName;

                    if(oModel != null && oModel.Attributes["ManufacturerName"].Value != null)
                        sManName = oModel.ManufacturerName;
                }
                
                // Each value goes through DataConversions.EncodeStringForXML before being placed
                // between tags; a null value is passed to it as null.
                oReport.Append("<report><header><heading>Labour, Paints and Parts Difference Report</heading>");

                oReport.Append(String.Format("<model>{0}</model>", DataConversions.EncodeStringForXML(sModelName)));
                oReport.Append(String.Format("<manufacturer>{0}</manufacturer>", DataConversions.EncodeStringForXML(sManName)));
                oReport.Append(String.Format("<registration>{0}</registration>", DataConversions.EncodeStringForXML(sRegNo)));
                oReport.Append(String.Format("<otherreference>{0}</otherreference>", DataConversions.EncodeStringForXML(sClaimRef)));

                oReport.Append("</header>");
                // The date comes after </header> and no <data> is opened here, so
                // BuildVersionCompareReportXML adds <data> itself.
                oReport.Append(String.Format("<ReportDate>{0}</ReportDate>", DateTime.Now.ToString()));
            }
            catch(Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return oReport.ToString();
        }

        /// <summary>
        /// Diffs two single entities with XMLEntityCompare and returns its result cast to string.
        /// The cast uses "as", so a non-string result becomes null, and StringBuilder.Append of
        /// null adds nothing.
        /// </summary>
        private string CompareEntity(DocumentEntity Entity1, DocumentEntity Entity2)
        {
            string sResult = null;

            try
            {
                EntityCompare oEnityCompare = new XMLEntityCompare(Entity1, Entity2);
                sResult = oEnityCompare.Compare() as string;
            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }
            
            return sResult;
        }

        /// <summary>
        /// Diffs two entity lists with XMLEntityCompare, matching items by Key1 and, when given, by
        /// Key2 as well. Callers pass pairs such as DescriptionText plus CodeText, or GuideNumber
        /// plus DescriptionText.
        /// </summary>
        private string CompareList(EntityList List1, EntityList List2,string Key1,string Key2)
        {
            string sResult = null;

            try
            {
                EntityCompare oEnityCompare = new XMLEntityCompare(List1, List2);

                oEnityCompare.AddKeyField(Key1);

                // A null or empty Key2 registers just one key field, which is how GetExtrasDiffXML
                // asks for a comparison by DescriptionText alone.
                if(Key2 != null && Key2 != String.Empty)
                    oEnityCompare.AddKeyField(Key2);

                sResult = oEnityCompare.Compare() as string;

            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }
            
            return sResult;
        }

        /// <summary>
        /// Returns a new EntityList holding only the entries of InputList whose runtime type is
        /// exactly TypeToFilter. A null InputList gives an empty list instead of null, so the later
        /// compare and sum steps always receive a list.
        /// </summary>
        private EntityList FilterList(EntityList InputList,Type TypeToFilter)
        {
            EntityList oNewList = new EntityList(0,TypeToFilter,null);

            try
            {
                if(InputList != null)
                {
                    foreach(DocumentEntity Entity in InputList)
                    {
                        // This is an exact type check, not "is": an instance of a subclass of
                        // TypeToFilter is left out of the result.
                        if(Entity.GetType() == TypeToFilter)
                        {   
                            oNewList.Add(Entity);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return oNewList;
        }

        /// <summary>
        /// Sums an attribute across a list as Int32, treating a null list, a null entry or a null
        /// value as contributing nothing. For example, WUCount values 3, null and 5 give 8.
        /// </summary>
        private int GetIntegerTotal(EntityList List,string AttributeToSum)
        {
            int iCount = 0;

            try
            {
                if(List != null)
                {
                    foreach(DocumentEntity Entity in List)
                    {
                        // Convert.ToInt32 throws on a value it cannot convert, such as a
                        // non-numeric string, and the catch below wraps that error.
                        if(Entity != null && Entity.Attributes[AttributeToSum].Value != null)
                            iCount += Convert.ToInt32(Entity.Attributes[AttributeToSum].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return iCount;
        }

        /// <summary>
        /// Emits both lists' integer totals side by side in one &lt;totals&gt; element under the
        /// two caller-chosen tags. For example, labour sums of 8 and 5 produce
        /// &lt;totals&gt;&lt;WU_A&gt;8&lt;/WU_A&gt;&lt;WU_B&gt;5&lt;/WU_B&gt;&lt;/totals&gt;.
        /// </summary>
        private string GetListSumXML(EntityList List1, EntityList List2,string AttributeToSum, string XMLTag1, string XMLTag2)
        {
            StringBuilder oSb = new StringBuilder();

            try
            {
                int iTotal1 = GetIntegerTotal(List1, AttributeToSum);
                int iTotal2 = GetIntegerTotal(List2, AttributeToSum);

                oSb.Append("<totals>");
                oSb.Append(String.Format("<{0}>{1}</{0}>",XMLTag1, iTotal1));
                oSb.Append(String.Format("<{0}>{1}</{0}>",XMLTag2, iTotal2));
                oSb.Append("</totals>");
            }

            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }
            
            return oSb.ToString();
        }

        /// <summary>
        /// Keeps only the Labour entries of each calculation-item list, diffs them by description
        /// and code, and appends the WUCount totals for side A and side B inside a &lt;labour&gt;
        /// element.
        /// </summary>
        private string GetLabourDifferenceXML(EntityList CalcItems1, EntityList CalcItems2)
        {
            StringBuilder oXMLLabour = new StringBuilder();
            try
            {
                EntityList oLabourItems1 = FilterList(CalcItems1, typeof(Labour));
                EntityList oLabourItems2 = FilterList(CalcItems2, typeof(Labour));

                oXMLLabour.Append("<labour>");
                oXMLLabour.Append(CompareList(oLabourItems1, oLabourItems2, "DescriptionText", "CodeText"));
                oXMLLabour.Append(GetListSumXML(oLabourItems1, oLabourItems2, "WUCount", "WU_A", "WU_B"));
                oXMLLabour.Append("</labour>");
            }

            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return oXMLLabour.ToString();
        }

        /// <summary>
        /// Applies the same filter, diff and WUCount totals as the labour section, but to Paint
        /// entries, inside a &lt;paintwork&gt; element.
        /// </summary>
        private string GetPaintWorkDiffXML(EntityList CalcItems1, EntityList CalcItems2)
        {
            StringBuilder oXMLPaintWork = new StringBuilder();

            try
            {
                EntityList oPaintItems1 = FilterList(CalcItems1, typeof(Paint));
                EntityList oPaintItems2 = FilterList(CalcItems2, typeof(Paint));

                oXMLPaintWork.Append("<paintwork>");
                oXMLPaintWork.Append(CompareList(oPaintItems1, oPaintItems2, "DescriptionText", "CodeText"));
                oXMLPaintWork.Append(GetListSumXML(oPaintItems1, oPaintItems2, "WUCount", "WU_A", "WU_B"));
                oXMLPaintWork.Append("</paintwork>");
            }

            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return oXMLPaintWork.ToString();
        }

        /// <summary>
        /// Extras are diffed by DescriptionText alone, because the empty second key is skipped in
        /// CompareList, and no totals are appended.
        /// </summary>
        private string GetExtrasDiffXML(EntityList CalcItems1, EntityList CalcItems2)
        {
            StringBuilder oXMLExtras = new StringBuilder();

            try
            {
                EntityList oExtraItems1 = FilterList(CalcItems1, typeof(Extra));
                EntityList oExtraItems2 = FilterList(CalcItems2, typeof(Extra));

                oXMLExtras.Append("<extras>");
                oXMLExtras.Append(CompareList(oExtraItems1, oExtraItems2, "DescriptionText", ""));
                oXMLExtras.Append("</extras>");
            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return oXMLExtras.ToString();
        }

        /// <summary>
        /// Appends the field-level diff of the two calculations in &lt;calculation&gt;, followed by
        /// the labour, paintwork and extras sections built from each calculation's items. The
        /// sections keep this order in the output.
        /// </summary>
        private string GetCalculationItemsDifferenceXML(Calculation Calc1, Calculation Calc2)
        {
            StringBuilder oXMLCalcItems = new StringBuilder();

            try
            {
                // A missing calculation becomes a null item list, which FilterList turns into an
                // empty list. A missing calculation on one side therefore still produces all three
                // sections.
                EntityList oCalcItems1 = (EntityList)(Calc1 == null ? null : Calc1.CalculationItem);
                EntityList oCalcItems2 = (EntityList)(Calc2 == null ? null : Calc2.CalculationItem);

                oXMLCalcItems.Append("<calculation>");
                oXMLCalcItems.Append(CompareEntity(Calc1, Calc2));
                oXMLCalcItems.Append("</calculation>");

                oXMLCalcItems.Append(GetLabourDifferenceXML(oCalcItems1, oCalcItems2));
                oXMLCalcItems.Append(GetPaintWorkDiffXML(oCalcItems1, oCalcItems2));
                oXMLCalcItems.Append(GetExtrasDiffXML(oCalcItems1, oCalcItems2));
            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return oXMLCalcItems.ToString();
        }

        /// <summary>
        /// Diffs only the ValidPart entries of each calculation's Part list, matched by GuideNumber
        /// and DescriptionText, inside a &lt;parts&gt; element.
        /// </summary>
        private string GetPartsDifferenceXML(Calculation Calc1, Calculation Calc2)
        {
            StringBuilder oXMLParts = new StringBuilder();

            try
            {

                EntityList oParts1 = (Calc1 == null ? null : FilterList((EntityList)Calc1.Part, typeof(ValidPart)));
                EntityList oParts2 = (Calc2 == null ? null : FilterList((EntityList)Calc2.Part, typeof(ValidPart)));

                oXMLParts.Append("<parts>");

                oXMLParts.Append(CompareList(oParts1, oParts2,"GuideNumber","DescriptionText"));

                oXMLParts.Append("</parts>");
            }

            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }
            
            return oXMLParts.ToString();
        }


        /// <summary>
        /// Chooses one calculation on each side, then appends the calculation and item sections,
        /// the parts, and the general_costs and paint_costs sections, in that order.
        /// UseOptimisedCalc selects the calculation types: 0 gives Normal vs Normal, 1 gives
        /// Optimised vs Normal, 2 gives Normal vs Optimised, and any other value gives Optimised vs
        /// Optimised.
        /// </summary>
        private string GetCalculationDifferenceXML(DamageEstimate Damage1, DamageEstimate Damage2,int UseOptimisedCalc)
        {
            StringBuilder oXMLCalc = new StringBuilder();

            try
            {
                Calculation oCalc1 = null;
                Calculation oCalc2 = null;

                // The same mapping is used by BuildVersionCompareInformationXML, so a change to
                // the meaning of the selector has to be made in both switches.
                switch(UseOptimisedCalc)
                {
                    case 0:
                        oCalc1 = (Damage1 == null ? null : Damage1.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Normal));
                        oCalc2 = (Damage2 == null ? null : Damage2.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Normal));
                        break;
                    case 1:
                        oCalc1 = (Damage1 == null ? null : Damage1.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Optimised));
                        oCalc2 = (Damage2 == null ? null : Damage2.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Normal));
                        break;
                    case 2:
                        oCalc1 = (Damage1 == null ? null : Damage1.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Normal));
                        oCalc2 = (Damage2 == null ? null : Damage2.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Optimised));
                        break;

                    default:
                        oCalc1 = (Damage1 == null ? null : Damage1.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Optimised));
                        oCalc2 = (Damage2 == null ? null : Damage2.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Optimised));
                        break;
                }

                oXMLCalc.Append(GetCalculationItemsDifferenceXML(oCalc1, oCalc2));
                oXMLCalc.Append(GetPartsDifferenceXML(oCalc1, oCalc2));

                // Costs are reached through each calculation's named associations; a null
                // calculation is passed on as null.
                oXMLCalc.Append(GetAssociatedDifferenceXML(oCalc1, oCalc2, "GeneralCosts","general_costs"));
                oXMLCalc.Append(GetAssociatedDifferenceXML(oCalc1, oCalc2, "PaintCosts", "paint_costs"));

            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return oXMLCalc.ToString();
        }

        /// <summary>
        /// Produces the calculation sections followed by the &lt;rates&gt; diff of each damage
        /// estimate's Rate association. Either estimate may be null, and a null estimate reaches
        /// the calculation and rate code as null.
        /// </summary>
        private string GetDamageEsimtateDifferenceXML(EntityDocument Snapshot1, EntityDocument Snapshot2,int UseOptimisedCalc)
        {
            StringBuilder oXMLDamageEstimate = new StringBuilder();

            try
            {
                // The "as" cast means a root that is not an Assessment fails here with a null
                // dereference, which the catch then wraps.
                DamageEstimate oDamageEstimate1 = (Snapshot1.Root as Assessment).DamageEstimate;
                DamageEstimate oDamageEstimate2 = (Snapshot2.Root as Assessment).DamageEstimate;

                oXMLDamageEstimate.Append(GetCalculationDifferenceXML(oDamageEstimate1, oDamageEstimate2, UseOptimisedCalc));
                oXMLDamageEstimate.Append(GetAssociatedDifferenceXML(oDamageEstimate1, oDamageEstimate2, "Rate","rates"));
            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return oXMLDamageEstimate.ToString();
        }

        /// <summary>
        /// Converts each snapshot's rate block codes into IDBlockCodeTemp rows that carry the
        /// description and value type looked up from validBlockCodes. It then diffs the two row
        /// lists, matched by BlockCode and Value, inside &lt;idBlockCode&gt;.
        /// </summary>
        private string GetBlockCodeIdDifferenceXML(EntityDocument Snapshot1, EntityDocument Snapshot2, int UseOptimisedCalc, EntityList<ValidBlockCode> validBlockCodes)
        {
            StringBuilder oBlockCodeXml = new StringBuilder();

            try
            {
                DamageEstimate oDamageEstimate1 = (Snapshot1.Root as Assessment).DamageEstimate;
                DamageEstimate oDamageEstimate2 = (Snapshot2.Root as Assessment).DamageEstimate;
                // A missing estimate or Rate becomes an empty list, so the comparison still runs
                // against whatever the other side holds.
                EntityList<IDBlockCodeTemp> oBlockCodeIDRates1 = (oDamageEstimate1 == null || oDamageEstimate1.Rate == null) ? new EntityList<IDBlockCodeTemp>(0) : TransformIdBlockCodeToIdBlockCodeTemp(oDamageEstimate1.Rate.IDBlockCode, validBlockCodes);
                EntityList<IDBlockCodeTemp> oBlockCodeIDRates2 = (oDamageEstimate2 == null || oDamageEstimate2.Rate == null) ? new EntityList<IDBlockCodeTemp>(0) : TransformIdBlockCodeToIdBlockCodeTemp(oDamageEstimate2.Rate.IDBlockCode, validBlockCodes);

                oBlockCodeXml.Append("<idBlockCode>");
                oBlockCodeXml.Append(CompareList((EntityList)oBlockCodeIDRates1, (EntityList)oBlockCodeIDRates2, "BlockCode", "Value"));
                oBlockCodeXml.Append("</idBlockCode>");
            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return oBlockCodeXml.ToString();
        }

        /// <summary>
        /// Builds one IDBlockCodeTemp per IDBlockCode, copying BlockCode and Value. When a valid
        /// block code with the same BlockCode exists, its Description is also copied. Codes with no
        /// match keep whatever defaults IDBlockCodeTemp has for those fields.
        /// </summary>
        private EntityList<IDBlockCodeTemp> TransformIdBlockCodeToIdBlockCodeTemp(EntityList<IDBlockCode> list, EntityList<ValidBlockCode> validBlockCodes)
        {
            EntityList<IDBlockCodeTemp> oBlockCodeIDRates = new EntityList<IDBlockCodeTemp>(list.Count);

            foreach (IDBlockCode eachElement in list)
            {
                IDBlockCodeTemp newIdBlockCode = new IDBlockCodeTemp();
                newIdBlockCode.BlockCode = eachElement.BlockCode;
                newIdBlockCode.Value = eachElement.Value;

                ValidBlockCode validBlockCode = GetValidBlockCode(eachElement.BlockCode, validBlockCodes);
                if (validBlockCode != null)
                {
                    newIdBlockCode.Description = validBlockCode.Description;
                    // ValueType is overwritten only when the valid block code supplies one, so a
                    // null there keeps the new row's default.
                    if(validBlockCode.ValueType != null)
                        newIdBlockCode.ValueType = validBlockCode.ValueType;
                }
                oBlockCodeIDRates.Add(newIdBlockCode);
            }

            return oBlockCodeIDRates;
        }

        /// <summary>
        /// Looks up the named association on each entity and wraps the diff of the two associated
        /// entities in an element named XMLTagName. For example, "Rate" with "rates" gives
        /// &lt;rates&gt;...&lt;/rates&gt;.
        /// </summary>
        private string GetAssociatedDifferenceXML(DocumentEntity Entity1, DocumentEntity Entity2, string AssociationName, string XMLTagName)
        {
            StringBuilder oXMLDifference = new StringBuilder();

            try
            {
                // A null parent, or an association whose object is not a DocumentEntity, yields
                // null for that side; the element is still written with whatever CompareEntity
                // returns.
                DocumentEntity oSubEntity1 = (Entity1 == null ? null : Entity1.Associated[AssociationName].AsObject as DocumentEntity);
                DocumentEntity oSubEntity2 = (Entity2 == null ? null : Entity2.Associated[AssociationName].AsObject as DocumentEntity);

                oXMLDifference.Append(String.Format("<{0}>", XMLTagName));
                oXMLDifference.Append(CompareEntity(oSubEntity1, oSubEntity2));
                oXMLDifference.Append(String.Format("</{0}>", XMLTagName));
            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return oXMLDifference.ToString();
        }

        /// <summary>
        /// Difference report for assessment entity
        /// </summary>
        /// <param name="Assessment1"></param>
        /// <param name="Assessment2"></param>
        /// <param name="UseOptimisedCalculation"></param>
        /// <returns></returns>
        private string GetAssessmentDifferenceXML(Assessment Assessment1, Assessment Assessment2, int UseOptimisedCalculation)
        {
            StringBuilder oXML = new StringBuilder();

            try
            {
                // Diffs the assessments' own attributes first and then appends their Policy
                // association as a <policy> section.
                oXML.Append("<assessment>");
                oXML.Append(CompareEntity(Assessment1, Assessment2));
                oXML.Append("</assessment>");

                oXML.Append(GetAssociatedDifferenceXML(Assessment1, Assessment2, "Policy", "policy"));
            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return oXML.ToString();
        }

        /// <summary>
        /// Build a snapshot difference xml report (Summary)
        /// </summary>
        /// <param name="Snapshot1"></param>
        /// <param name="Snapshot2"></param>
        /// <param name="UseOptimisedCalculation"></param>
        /// <returns></returns>
        private string BuildVersionCompareInformationXML(EntityDocument Snapshot1, EntityDocument Snapshot2, int UseOptimisedCalculation)     {
            StringBuilder oXML = new StringBuilder();

            try
            {
                // The header leaves <data> open; it is closed by the final append after the
                // comparison.
                oXML.Append(BuildSummaryReportHeader());

                DocumentEntity oSummary1 = null;
                DocumentEntity oSummary2 = null;

                // Uses the same selector mapping as GetCalculationDifferenceXML: 0 gives
                // Normal/Normal, 1 gives Optimised/Normal, 2 gives Normal/Optimised, and anything
                // else gives Optimised/Optimised. For example, 2 makes the first summary read its
                // Normal calculation and the second its Optimised one.
                switch(UseOptimisedCalculation)
                {
                    case 0:
                        oSummary1 = GetSnapshotSummaryInformation(Snapshot1, false);
                        oSummary2 = GetSnapshotSummaryInformation(Snapshot2, false);
                        break;
                    case 1:
                        oSummary1 = GetSnapshotSummaryInformation(Snapshot1, true);
                        oSummary2 = GetSnapshotSummaryInformation(Snapshot2, false);
                        break;
                    case 2:
                        oSummary1 = GetSnapshotSummaryInformation(Snapshot1, false);
                        oSummary2 = GetSnapshotSummaryInformation(Snapshot2, true);
                        break;

                    default:
                        oSummary1 = GetSnapshotSummaryInformation(Snapshot1, true);
                        oSummary2 = GetSnapshotSummaryInformation(Snapshot2, true);
                        break;
                }

                // The two flat summary entities have identical attribute sets from
                // BuildCustomEntity, so the comparison lines up each field across the two
                // snapshots.
                EntityCompare eComp = new XMLEntityCompare(oSummary1, oSummary2);

                oXML.Append(eComp.Compare() as string);
                oXML.Append("</data></report>");
            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return oXML.ToString();
        }

        /// <summary>
        /// Build a snapshot difference xml report (Full Report)
        /// </summary>
        /// <param name="Snapshot1"></param>
        /// <param name="Snapshot2"></param>
        /// <param name="UseOptimisedCalculation"></param>
        /// <returns></returns>
        private string BuildVersionCompareReportXML(EntityDocument Snapshot1, EntityDocument Snapshot2, int UseOptimisedCalculation, EntityList<ValidBlockCode> validBlockCodes)
        {
            StringBuilder oXML = new StringBuilder();

            try
            {
                // The header fields are read from the first snapshot only.
                oXML.Append(BuildFullReportHeader(Snapshot1, Snapshot1));
                oXML.Append("<data>");
                
                // Sections are appended in a fixed order: block codes, then the damage-estimate
                // sections (calculation, items, parts, costs, rates), then assessment and policy.
                oXML.Append(GetBlockCodeIdDifferenceXML(Snapshot1, Snapshot2, UseOptimisedCalculation, validBlockCodes));
                oXML.Append(GetDamageEsimtateDifferenceXML(Snapshot1, Snapshot2, UseOptimisedCalculation));
                oXML.Append(GetAssessmentDifferenceXML(Snapshot1.Root as Assessment, Snapshot2.Root as Assessment, UseOptimisedCalculation));
                
                oXML.Append("</data></report>");
            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return oXML.ToString();
        }        

        /// <summary>
        /// Finds the ReportDefinition whose ReportCode matches and returns the BodyTemplate of its
        /// first ReportElement's SystemReport, plus its stylesheet text when one exists. Both
        /// outputs are set to null first and then assigned on success.
        /// </summary>
        public void ExtractReportTemplates(EntityList ReportTemplates, string ReportCode, out string Template, out string CSS)
        {
            Template = null;
            CSS = null;

            try
            {

                // The messages thrown in this try block are caught by the catch below and rethrown
                // wrapped in another VersionCompareCommonException, with the message-bearing
                // exception as the inner one.
                if(ReportTemplates == null || ReportTemplates.Count < 1)
                    throw new VersionCompareCommonException("Unable to load Version Compare Report Template : ReportCode = " + ReportCode);

                // FindEntity returns the first entry whose ReportCode attribute matches, cast with
                // "as" to ReportDefinition.
                ReportDefinition oReportDef = ReportTemplates.FindEntity("ReportCode", ReportCode) as ReportDefinition;

                if(oReportDef.ReportElement == null || oReportDef.ReportElement.Count == 0)
                    throw new VersionCompareCommonException("Unable to load Version Compare Report Template Element : ReportCode = " + ReportCode);

                // Only the first report element is used; any further elements of the definition
                // are ignored.
                SystemReport oSysReport = oReportDef.ReportElement[0].SystemReport;

                if(oSysReport == null)
                    throw new VersionCompareCommonException("Unable to load Version Compare Report Template Element (SystemReport) : ReportCode = " + ReportCode);


                // CSS is null when the definition has no ReportStyleSheet, and callers skip the
                // style block in that case.
                Template = oReportDef.ReportElement[0].SystemReport.BodyTemplate;
                CSS = (oReportDef.ReportStyleSheet == null ? null : oReportDef.ReportStyleSheet.StyleSheet);
                
            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }
        }

        /// <summary>
        /// Build a html report for the snapshot difference (summary)
        /// </summary>
        /// <param name="Snapshot1"></param>
        /// <param name="Snapshot2"></param>
        /// <param name="UseOptimisedCalculation"></param>
        /// <param name="ReportXSD"></param>
        /// <param name="ReportCSS"></param>
        /// <returns></returns>
        public string BuildVersionCompareInformationReport(EntityDocument Snapshot1, EntityDocument Snapshot2, int UseOptimisedCalculation, string ReportXSD, string ReportCSS)
        {
            string sReport = null;

            try
            {
                // Builds the summary comparison XML and runs it through the XSL passed as
                // ReportXSD, with null as the second ApplyXslTemplate argument.
                string sXML = BuildVersionCompareInformationXML(Snapshot1, Snapshot2, UseOptimisedCalculation);
                AxXmlHelper oAxXmlHelper = new AxXmlHelper();

                sReport = oAxXmlHelper.ApplyXslTemplate(sXML, null, ReportXSD);

                // A null, empty or whitespace-only CSS string adds no style block; otherwise a
                // <style> element is placed in front of the transformed output.
                if(ReportCSS != null && ReportCSS.Trim() != string.Empty)
                {
                    StringBuilder oReport = new StringBuilder();

                    oReport.Append("<style type=\"text/css\">");
                    oReport.Append(ReportCSS);
                    oReport.Append("</style>");
                    oReport.Append(sReport);

                    sReport = oReport.ToString();
                }

                // Currency replacement runs after the CSS is prepended, so a pound sign inside the
                // stylesheet text is replaced as well.
                sReport = ReplaceCurrencySymbols(Snapshot1, sReport);

            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return sReport;
        }

        /// <summary>
        /// Build a html report for the snapshot difference (full report)
        /// </summary>
        /// <param name="Snapshot1"></param>
        /// <param name="Snapshot2"></param>
        /// <param name="UseOptimisedCalculation"></param>
        /// <param name="ReportXSD"></param>
        /// <param name="ReportCSS"></param>
        /// <param name="validBlockCodes"></param>
        /// <returns></returns>
        public string BuildVersionCompareFullReport(EntityDocument Snapshot1, EntityDocument Snapshot2, int UseOptimisedCalculation, string ReportXSD, string ReportCSS, EntityList<ValidBlockCode> validBlockCodes)
        {
            string sReport = null;

            try
            {
                // Builds the full difference XML, including block codes, then applies the supplied
                // XSL in the same way as the summary report.
                string sXML = BuildVersionCompareReportXML(Snapshot1, Snapshot2, UseOptimisedCalculation, validBlockCodes);
                AxXmlHelper oAxXmlHelper = new AxXmlHelper();

                sReport = oAxXmlHelper.ApplyXslTemplate(sXML, null, ReportXSD);
                
                // The stylesheet handling matches BuildVersionCompareInformationReport: blank CSS
                // is skipped, and otherwise a style block goes in front of the HTML.
                if(ReportCSS != null && ReportCSS.Trim() != string.Empty)
                {
                    StringBuilder oReport = new StringBuilder();

                    oReport.Append("<style type=\"text/css\">");
                    oReport.Append(ReportCSS);
                    oReport.Append("</style>");
                    oReport.Append(sReport);

                    sReport = oReport.ToString();
                }

                // The currency symbol always comes from the first snapshot's assessment.
                sReport = ReplaceCurrencySymbols(Snapshot1, sReport);
            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return sReport;
        }

        /// <summary>
        /// Build a Xml report for the snapshot difference (full report)
        /// </summary>
        /// <param name="Snapshot1"></param>
        /// <param name="Snapshot2"></param>
        /// <param name="UseOptimisedCalculation"></param>
        /// <returns></returns>
        public string BuildVersionCompareXmlReport(EntityDocument Snapshot1, EntityDocument Snapshot2, int UseOptimisedCalculation, EntityList<Garvidor.Enterprise.Entities.ValidBlockCode> validBlockCodes)
        {
            string builtReport = string.Empty;

            try
            {
                // Returns the same full difference XML used by the HTML report, without any XSL or
                // CSS.
                string sXML = BuildVersionCompareReportXML(Snapshot1, Snapshot2, UseOptimisedCalculation, validBlockCodes);

                // A null or empty XML string returns String.Empty, and only non-empty XML gets the
                // currency symbol replaced.
                if (!string.IsNullOrEmpty(sXML))
                {
                    builtReport = ReplaceCurrencySymbols(Snapshot1, sXML);
                }
            }
            catch (Exception ex)
            {
                throw new VersionCompareCommonException(ex);
            }

            return builtReport;
        }

        /// <summary>
        /// Replaces every "£" in the text with the first snapshot's currency symbol. For example,
        /// with a symbol of "€", "£120.00" becomes "€120.00". The direct cast throws
        /// InvalidCastException when the root is not an Assessment, unlike the "as" casts used
        /// elsewhere.
        /// </summary>
        private static string ReplaceCurrencySymbols(EntityDocument snapshot1, string builtReport)
        {
            Assessment assessment = (Assessment) snapshot1.Root;
            // Nothing changes when there is no currency definition or its symbol is already "£". A
            // null Symbol passes this test, and String.Replace with a null new value removes every
            // "£".
            if (assessment.CurrencyDefinition != null && assessment.CurrencyDefinition.Symbol != "£")
                builtReport = builtReport.Replace("£", assessment.CurrencyDefinition.Symbol);
            return builtReport;
        }

        /// <summary>
        /// Returns the first entry in validBlockCodes whose BlockCode equals code, or null when
        /// none match. With duplicate codes, only the earliest one is used. The list must not be
        /// null when there is any block code to look up, since foreach over null throws.
        /// </summary>
        private static ValidBlockCode GetValidBlockCode(int code, EntityList<ValidBlockCode> validBlockCodes)
        {
            ValidBlockCode validBlockCodeFound = null;
            foreach (ValidBlockCode eachValidBlockCode in validBlockCodes)
            {
                if (eachValidBlockCode.BlockCode == code)
                {
                    validBlockCodeFound = eachValidBlockCode;
                    break;
                }
            }
            return validBlockCodeFound;
        }
    }
}
