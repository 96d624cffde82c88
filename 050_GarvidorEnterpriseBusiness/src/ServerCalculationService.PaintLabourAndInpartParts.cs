/*
 * Recomputes labour and parts totals by hand from the first calculation of an assessment's damage
 * estimate. It also holds helpers that run external calculation engines and read their output,
 * resolve a cross-charge customer number, validate sessions, and carry pre-inpart prices onto
 * parts. The three paint methods share one pattern: take the paint rate from the estimate's rate,
 * add up WUCount of the Paint items a filter selects, divide by 10 and multiply by the rate. Their
 * filters rely on GetComplexMutationCompositeStringValue to turn a reference sequence code into a
 * composite string.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Text;
using Garvidor.Common;
using Garvidor.Common.Configuration;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Features;
using Garvidor.Enterprise.Mappers;
using Garvidor.Architectural.Services.Ticketing.TicketingProviders;
using Garvidor.CyriNia.Persistence;
using Garvidor.CyriNia.Entities;
using static CommonTools.Utils;
using System.Text.RegularExpressions;
using static Garvidor.Enterprise.Architectural.DocumentCommands;
using static Garvidor.Enterprise.Architectural.EventLogger;
using Garvidor.Persistence.OraclePersistence;
using Newtonsoft.Json;

namespace Garvidor.Enterprise.Business
{
    public partial class ServerCalculationService : CalculationService
	{
        /// <summary>
        /// Adds up Amount of every Extra item, including subclasses of Extra, and ignores all other
        /// item types. The result is zero when the assessment is null or its first calculation has
        /// no items.
        /// </summary>
        public Currency ManuallyCalculateExtraLabour(Assessment thisAssessment)
        {
            Currency retValue = 0;

            if (thisAssessment != null)
            {
                if (thisAssessment.DamageEstimate.Calculation != null && thisAssessment.DamageEstimate.Calculation.Count > 0)
                {
                    if (thisAssessment.DamageEstimate.Calculation[0].CalculationItem != null &&  thisAssessment.DamageEstimate.Calculation[0].CalculationItem.Count > 0)
                    {
                        // Only the first calculation is summed; any further calculations are
                        // ignored.
                        EntityList<CalculationItem> calcItems = thisAssessment.DamageEstimate.Calculation[0].CalculationItem;

                        foreach (CalculationItem c in calcItems)
                        {
                            if (c is Extra)
                            {
                                Extra extra = (c as Extra);

                                retValue = retValue + extra.Amount;

                            }
                        }
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Returns paint labour for the paint items whose mutation code resolves to splitMutCode.
        /// Example: two items with WUCount 25 and 15 that both resolve to 2, with splitMutCode 2
        /// and paint rate 30, give (25+15)/10 = 4 hours and 4 × 30 = 120.
        /// </summary>
        public Currency ManuallyCalculatePaintLabour(Assessment thisAssessment, int splitMutCode, bool isS1)
        {
            Currency retValue = Currency.Zero;

            Currency paintRate = 0;
            Currency paint2Rate = 0;
            double totalPaintHours = 0;
            double paintHours = 0;
            int roundToMins = 10;
            Currency pntRate = 0;
            Currency pnt2Rate = 0;
            Rate rate = null;
            Currency totalPaint = Currency.Zero;

            if (thisAssessment != null)
            {
                if (thisAssessment.DamageEstimate != null && thisAssessment.DamageEstimate.Rate != null)
                {
                    rate = thisAssessment.DamageEstimate.Rate;
                }
                if (rate != null)
                {
                    // A null rate field counts as zero, so a missing paint rate gives a zero
                    // result however many hours are found.
                    paintRate = rate.IsNull.PaintRate ? Currency.Zero : rate.PaintRate;
                    paint2Rate = rate.IsNull.PaintRate2 ? Currency.Zero : rate.PaintRate2;
                }
                    
                // With no calculation, or a first calculation without items, the result stays
                // zero.
                if (thisAssessment.DamageEstimate != null && thisAssessment.DamageEstimate.Calculation != null && thisAssessment.DamageEstimate.Calculation.Count > 0)
                {
                    if (thisAssessment.DamageEstimate.Calculation[0].CalculationItem != null && thisAssessment.DamageEstimate.Calculation[0].CalculationItem.Count > 0)
                    {
                        EntityList<CalculationItem> calcItems = thisAssessment.DamageEstimate.Calculation[0].CalculationItem;

                        foreach (CalculationItem c in calcItems)
                        {
                            if (c is Paint) // it is a paint job
                            {
                                Paint p = (c as Paint);

                                // An item with no reference sequence is treated as code 0, which
                                // is turned into 1 further down.
                                int mutCode = p.IsNull.ReferenceSequence ? 0 : c.ReferenceSequence;
                                int mutCodeChanged = 0;
                                string complexMutation = string.Empty;
                                switch (mutCode)
                                {
                                    // Codes 97, 98 and 99 are kept as they are and are not looked
                                    // up as composite codes. When isS1 is set, all three are
                                    // mapped to 1 instead.
                                    case 97:
                                    case 98:
                                    case 99:
                                        mutCodeChanged = mutCode;
                                        if (isS1)
                                        {
                                            mutCodeChanged = 1;
                                        }
                                        break;
                                    default:
                                        // we have a complex mutation
                                        complexMutation = GetComplexMutationCompositeStringValue(mutCode);
                                        // Any other code is looked up as a composite string, and
                                        // its first run of digits becomes the code, e.g. "2N"
                                        // gives 2. An empty result gives 0, while a non-empty
                                        // string without a digit makes Int32.Parse throw
                                        // FormatException.
                                        mutCodeChanged = string.IsNullOrEmpty(complexMutation) ? 0 : Int32.Parse(Regex.Match(complexMutation, @"\d+").Value);
                                        break;
                                }

                                // Both branches assign 1, so whatever isNSPPaint returns, a
                                // resolved code of 0 is counted under split code 1.
                                if (isNSPPaint(p) && mutCodeChanged == 0)
                                {
                                    mutCodeChanged = 1;
                                }
                                else if (!isNSPPaint(p) && mutCodeChanged == 0)
                                {
                                    mutCodeChanged = 1;
                                }

                                // Only items whose resolved code equals splitMutCode add their
                                // hours.
                                if (mutCodeChanged == splitMutCode)
                                {
                                    totalPaintHours += p.WUCount;
                                }                                
                            }
                        }

                        // roundToMins is fixed at 10, so this divides the summed WUCount by 10.
                        if (roundToMins > 0)
                        {
                            paintHours = totalPaintHours / roundToMins;
                        }


                        pntRate = (Currency)paintHours * paintRate;
                    }

                    retValue = pntRate;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Returns paint labour for paint items whose composite mutation string contains an
        /// upper-case N anywhere, without regard to any split code. Items with no reference
        /// sequence get an empty string and are skipped.
        /// </summary>
        public Currency ManuallyCalculateDNCPaintLabour(Assessment thisAssessment)
        {
            Currency retValue = Currency.Zero;

            Currency paintRate = 0;
            Currency paint2Rate = 0;
            double totalPaintHours = 0;
            double paintHours = 0;
            int roundToMins = 10;
            Currency pntRate = 0;
            Currency pnt2Rate = 0;
            Rate rate = null;
            Currency totalPaint = Currency.Zero;
            string complexMutation = string.Empty;

            if (thisAssessment != null)
            {
                if (thisAssessment.DamageEstimate != null && thisAssessment.DamageEstimate.Rate != null)
                {
                    rate = thisAssessment.DamageEstimate.Rate;
                }
                if (rate != null)
                {
                    paintRate = rate.IsNull.PaintRate ? Currency.Zero : rate.PaintRate;
                    paint2Rate = rate.IsNull.PaintRate2 ? Currency.Zero : rate.PaintRate2;
                }

                if (thisAssessment.DamageEstimate != null && thisAssessment.DamageEstimate.Calculation != null && thisAssessment.DamageEstimate.Calculation.Count > 0)
                {
                    if (thisAssessment.DamageEstimate.Calculation[0].CalculationItem != null && thisAssessment.DamageEstimate.Calculation[0].CalculationItem.Count > 0)
                    {
                        EntityList<CalculationItem> calcItems = thisAssessment.DamageEstimate.Calculation[0].CalculationItem;

                        foreach (CalculationItem c in calcItems)
                        {
                            if (c is Paint) // it is a paint job
                            {
                                Paint p = (c as Paint);

                                complexMutation = p.IsNull.ReferenceSequence ? string.Empty : GetComplexMutationCompositeStringValue(c.ReferenceSequence);

                                // Contains is an ordinal, case-sensitive test, so any composite
                                // holding N counts, for example both "2N" and "NC".
                                if (complexMutation.Contains("N")) // It is new paint job
                                {
                                    totalPaintHours += p.WUCount;
                                }
                            }
                        }

                        // Same arithmetic as ManuallyCalculatePaintLabour: 40 work units give 4
                        // hours, which are then priced at PaintRate.
                        if (roundToMins > 0)
                        {
                            paintHours = totalPaintHours / roundToMins;
                        }

                        pntRate = (Currency)paintHours * paintRate;
                    }

                    retValue = pntRate;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Returns paint labour for paint items whose composite mutation string equals one target
        /// exactly. Unlike ManuallyCalculateDNCPaintLabour, it counts the N items of a single split
        /// only.
        /// </summary>
        public Currency ManuallyCalculateSplitDNCPaintLabour(Assessment thisAssessment, int splitMutCode, bool isS1)
        {
            Currency retValue = Currency.Zero;

            Currency paintRate = 0;
            Currency paint2Rate = 0;
            double totalPaintHours = 0;
            double paintHours = 0;
            int roundToMins = 10;
            Currency pntRate = 0;
            Currency pnt2Rate = 0;
            Rate rate = null;
            Currency totalPaint = Currency.Zero;
            string complexMutation = string.Empty;
            //MOT 4634 . U1704 (DIY) - Splint paint N
            string newMuatationComplexCode = splitMutCode.ToString() + "N";

            // The target is splitMutCode followed by N, e.g. 3 gives "3N". When isS1 is set, the
            // target becomes "NC" and splitMutCode plays no part.
            if (isS1)
            {
                newMuatationComplexCode = "NC";
            }

            if (thisAssessment != null)
            {
                if (thisAssessment.DamageEstimate != null && thisAssessment.DamageEstimate.Rate != null)
                {
                    rate = thisAssessment.DamageEstimate.Rate;
                }
                if (rate != null)
                {
                    paintRate = rate.IsNull.PaintRate ? Currency.Zero : rate.PaintRate;
                    paint2Rate = rate.IsNull.PaintRate2 ? Currency.Zero : rate.PaintRate2;
                }

                if (thisAssessment.DamageEstimate != null && thisAssessment.DamageEstimate.Calculation != null && thisAssessment.DamageEstimate.Calculation.Count > 0)
                {
                    if (thisAssessment.DamageEstimate.Calculation[0].CalculationItem != null && thisAssessment.DamageEstimate.Calculation[0].CalculationItem.Count > 0)
                    {
                        EntityList<CalculationItem> calcItems = thisAssessment.DamageEstimate.Calculation[0].CalculationItem;

                        foreach (CalculationItem c in calcItems)
                        {
                            if (c is Paint) // it is a paint job
                            {
                                Paint p = (c as Paint);

                                complexMutation = p.IsNull.ReferenceSequence ? string.Empty : GetComplexMutationCompositeStringValue(c.ReferenceSequence);

                                // Equals is an exact, case-sensitive match: "3N" matches only
                                // "3N", not "13N" or "3NC".
                                if (complexMutation.Equals(newMuatationComplexCode))
                                {
                                    totalPaintHours += p.WUCount;
                                }
                            }
                        }


                        // The hours are the summed WUCount divided by 10, then priced at
                        // PaintRate.
                        if (roundToMins > 0)
                        {
                            paintHours = totalPaintHours / roundToMins;
                        }

                        pntRate = (Currency)paintHours * paintRate;
                    }

                    retValue = pntRate;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Totals spare-part amounts, net of betterment, for valid parts whose PosIdSGN carries
        /// splitMutCode as its first number.
        /// </summary>
        public Currency ManuallyCalculateSplitSparePartsTotal(Assessment thisAssessment, int splitMutCode)
        {
            Currency retValue = Currency.Zero;

            string posIdText = string.Empty;
            int posIdMutCode = 0;

            if (thisAssessment != null)
            {
                // Only the first calculation is read; when it has no parts, zero is returned.
                if (thisAssessment.DamageEstimate.Calculation != null && thisAssessment.DamageEstimate.Calculation.Count > 0
                    && thisAssessment.DamageEstimate.Calculation[0].Part != null && thisAssessment.DamageEstimate.Calculation[0].Part.Count > 0)
                {
                    posIdText = GetComplexMutationCompositeStringValue(splitMutCode);

                    foreach (Part p in thisAssessment.DamageEstimate.Calculation[0].Part)
                    {
                        // Only parts that are ValidPart or derive from it are considered, and
                        // those with a null PosIdSGN are skipped.
                        if (p is ValidPart)
                        {
                            ValidPart validPart = (ValidPart)p;
                            if (!validPart.IsNull.PosIdSGN)
                            {
                                // The first digit run of PosIdSGN is parsed. With no digits,
                                // TryParse fails and sets posIdMutCode to 0, so such a part counts
                                // only when splitMutCode is 0.
                                int.TryParse(Regex.Match(validPart.PosIdSGN, @"\d+").Value, out posIdMutCode);
                                if (posIdMutCode == splitMutCode)
                                {
                                    Currency bettermentAmount = 0;
                                    // Without a betterment percentage the full amount counts.
                                    // Example: Amount 200 with 25 percent gives a deduction of 50
                                    // and adds 150.
                                    if(!validPart.IsNull.BettermentDeductionPcnt)
                                    {
                                        bettermentAmount = validPart.Amount * (Currency)(validPart.BettermentDeductionPcnt / 100.0);
                                    }
                                    retValue += (validPart.Amount - bettermentAmount);
                                }
                            }
                        }
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Runs the LanteTroEngine on inputdata encoded as UTF-8. When the engine returns OK with
        /// output, it collects the part number of each K420 record into partnumbers joined by "|",
        /// e.g. records A, B and C give "A|B|C". The engine's result is returned as is, and on any
        /// other outcome partnumbers stays empty.
        /// </summary>
        public CalculationResult GetPartsFromDamageCapture(CalculationType calcType, string inputdata, out string partnumbers)
        {
            CalculationResult calcResult = new CalculationResult();
            // This default is replaced by the engine's result on the Calculate call below.
            calcResult.CalculationReturn = CalculationReturn.AuthorisationFailed;
            string fileToTransfer = string.Empty;
            partnumbers = string.Empty;

            LanteTroEngine CalculationEngine = new LanteTroEngine();

            byte[] headerValues = System.Text.Encoding.UTF8.GetBytes(inputdata);

            MemoryStream inStream = new MemoryStream(headerValues);
            MemoryStream outStream = new MemoryStream();

            // The input stream is rewound so the engine reads the encoded data from its first
            // byte.
            inStream.Seek(0, SeekOrigin.Begin);
            calcResult = CalculationEngine.Calculate(inStream, outStream);

            if (calcResult.CalculationReturn == CalculationReturn.OK)
            {
                if (outStream.Length > 0)
                {
                    // Position is reset to 0 so ReadToEnd starts at the first byte written, rather
                    // than wherever the engine left the stream.
                    outStream.Position = 0;
                    StreamReader reader = new StreamReader(outStream);
                    fileToTransfer = reader.ReadToEnd();
                    if (!string.IsNullOrEmpty(fileToTransfer))
                    {
                        List<K420Record> k420Records = new List<K420Record>();
                        k420Records = GetK420SingleRecords(fileToTransfer);

                        foreach (K420Record rec in k420Records)
                        {
                            // The first part number is taken as is; each later one is appended
                            // after a "|" separator.
                            if (partnumbers.Equals(string.Empty))
                            {
                                partnumbers = rec.r420PartNumber;
                            }
                            else
                            {
                                partnumbers = partnumbers + "|" + rec.r420PartNumber;
                            }
                        }
                    }                    
                }
            }

            return calcResult;

        }

        /// <summary>
        /// Maps engine output data back into the assessment document through Output90Mapper. The
        /// map flags come from configuration, and the deductible rule comes from the calculation
        /// configuration, with company features merged in when the assessment has an owner.
        /// </summary>
        private static void ReadOutput90(AssessmentDocument document, MemoryStream output90Data, EntityList<ValidBlockCode> validBlockCodes, List<ValidPart> inpartParts, IFeaturesByCompanyResolver featuresByCompanyResolver)
        {
            Output90Mapper mapper = new Output90Mapper();
            string mapType = null;
            Output90Mapper.MapFlags output90Type = Output90Mapper.MapFlags.SupplementUK;
            // Without the Output90MapperType setting, SupplementUK is used. The values Full and
            // SupplementUK select those flags, and any other value gives Uninitialised.
            if (ConfigManager.TryGet<string>("Output90MapperType", out mapType))
            {
                switch (mapType)
                {
                    case "Full": output90Type = Output90Mapper.MapFlags.Full; break;
                    case "SupplementUK": output90Type = Output90Mapper.MapFlags.SupplementUK; break;
                    default: output90Type = Output90Mapper.MapFlags.Uninitialised; break;
                }
            }

            mapper.ValidBlockCodes = validBlockCodes;
            mapper.ValidPartsInpart = inpartParts;
            Output90Mapper.ValueToUseForDeductibles useForDeductibles1 = default(Output90Mapper.ValueToUseForDeductibles);
            Dictionary<string, object> calcConfigValues = CalculationConfigurationResolver.GetCalculationConfig();

            if (document.Root != null && ((Assessment)document.Root).Owner != null)
            {
                // The owner's OBID selects company features, which are added into calcConfigValues
                // before the deductible key is checked.
                CalculationConfigurationResolver.GetCalculationFeatures(((Assessment)document.Root).Owner.OBID, calcConfigValues);
            }

            if (calcConfigValues.ContainsKey("GcValueToUseForDeductibles"))
            {
                // If the value names no ValueToUseForDeductibles member, TryParse leaves the
                // default, which is also what is used when the key is absent.
                Enum.TryParse<Output90Mapper.ValueToUseForDeductibles>((string)calcConfigValues["GcValueToUseForDeductibles"], out useForDeductibles1);
            }


            mapper.Read(document, output90Data, output90Type, useForDeductibles1);

        }

        /// <summary>
        /// Looks up the cross-charge customer number for the assessment's customer number and work
        /// provider code. It returns an empty string when no station code or cross-charge detail is
        /// found.
        /// </summary>
        private string GetXChargeCustomerNumber(AssessmentDocument document)
        {
            string xprCustomerNumber = "";
            using (AEPersistence aePersistence = new AEPersistence())
            {
                string assCustomerNumber = ((Assessment)document.Root).CustomerNumber.ToString().Trim();
                int wpCode = ((Assessment)document.Root).WorkProvider.Code;
                // Station codes are found through the customer number, and only the first match is
                // used. The associations load the business role and its company, which the queries
                // below navigate.
                EntityQuery qStationCode = new EntityQuery(typeof(Masterlist_StationCode), "StationCode_fk IN (SELECT obid FROM MasterList_CustomerNumber WHERE CustomerNumber=:vCode)", new string[] { "vCode" },
                    new object[] { assCustomerNumber });
                qStationCode.AddAssociation(new QueryAssociation(typeof(Masterlist_StationCode), null, "AeeBusRole", "BR"));
                qStationCode.AddAssociation(new QueryAssociation(typeof(AeeBusRole), "BR", "Company", "CO"));
                EntityList stationCodes = aePersistence.ExecuteQuery(qStationCode);
                if (stationCodes.Count > 0)
                {
                    var stationCode = (Masterlist_StationCode)stationCodes[0];
                    // The first attempt matches cross-charge details on the station code's own
                    // business role. The VirtualCode association supplies the customer number that
                    // is returned.
                    EntityQuery qCrossCharge = new EntityQuery(typeof(CrossChargeDetail), "aeebusrole_fk=:obid AND workprovider_fk IN (SELECT workprovider.obid FROM workprovider WHERE Code=:wpCode)", new string[] { "obid", "wpCode" },
                        new object[] { stationCode.AeeBusRole.OBID.ToByteArray(), wpCode });
                    qCrossCharge.AddAssociation(new QueryAssociation(typeof(CrossChargeDetail), null, "VirtualCode", "VC"));
                    EntityList crossChargeDetails = aePersistence.ExecuteQuery(qCrossCharge);
                    CrossChargeDetail customerNumber = null;
                    if (crossChargeDetails.Count > 0)
                    {
                        customerNumber = (CrossChargeDetail)crossChargeDetails[0];
                        xprCustomerNumber = customerNumber.VirtualCode.CustomerNumber;
                    }
                    else
                    {
                        // When the business role has no detail, the same query is repeated with
                        // the OBID of the role's company, so a company-level entry serves as
                        // fallback.
                        EntityQuery qCrossCharge1 = new EntityQuery(typeof(CrossChargeDetail), "aeebusrole_fk=:obid AND workprovider_fk IN (SELECT workprovider.obid FROM workprovider WHERE Code=:wpCode)", new string[] { "obid", "wpCode" },
                                    new object[] { stationCode.AeeBusRole.Company.OBID.ToByteArray(), wpCode });
                        qCrossCharge1.AddAssociation(new QueryAssociation(typeof(CrossChargeDetail), null, "VirtualCode", "VC"));
                        EntityList crossChargeDetails1 = aePersistence.ExecuteQuery(qCrossCharge1);
                        CrossChargeDetail customerNumber1 = null;
                        if (crossChargeDetails1.Count > 0)
                        {
                            customerNumber1 = (CrossChargeDetail)crossChargeDetails1[0];
                            xprCustomerNumber = customerNumber1.VirtualCode.CustomerNumber;
                        }
                    }
                }
            }
            return xprCustomerNumber;
        }

        /// <summary>
        /// Deletes, from every calculation, the parts whose RepairMethod is galvanized repair,
        /// film-protected part repair or galvanized part text.
        /// </summary>
        private void RemoveNewRepairMethods(AssessmentDocument assDoc)
        {
            var estimate = assDoc.Root as Assessment;
            if (estimate != null && estimate.DamageEstimate != null)
            {
                foreach (var calculation in estimate.DamageEstimate.Calculation)
                {
                    // Deletion iterates this separate list rather than calculation.Part, which
                    // changes as parts are removed from it.
                    EntityList<Part> partstobedeleted = new EntityList<Part>(0);
                    EntityList<Part> gpparts = new EntityList<Part>(0);
                    EntityList<Part> fppparts = new EntityList<Part>(0);
                    EntityList<Part> gpspparts = new EntityList<Part>(0);

                    gpparts = calculation.Part.FindEntities("RepairMethod", RepairMethodEnum.GalvanizedRepair);
                    fppparts = calculation.Part.FindEntities("RepairMethod", RepairMethodEnum.FilmProtectedPartRepair);
                    gpspparts = calculation.Part.FindEntities("RepairMethod", RepairMethodEnum.GalvanizedPartText);

                    if (gpparts != null) partstobedeleted.AddEntities(gpparts);
                    if (fppparts != null) partstobedeleted.AddEntities(fppparts);
                    if (gpspparts != null) partstobedeleted.AddEntities(gpspparts);

                    foreach (Part p in partstobedeleted)
                    {
                        p.PersistenceHelper.RestoreState(default(Entity.EntityState));
                        calculation.Part.Delete(p);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the CyriTor engine on the document, using vehicle data from the configured path,
        /// and returns its result. The new input, output and billing streams are stored in base
        /// class fields, so they remain available after the persistence used by the engine is
        /// disposed.
        /// </summary>
        protected CalculationResult DoCyriTorCalculation(AssessmentDocument document)
        {
            CalculationResult calcResult = new CalculationResult();
            calcResult.CalculationReturn = CalculationReturn.OK;
            CyriTorCalculationEngine CalculationEngine = new CyriTorCalculationEngine();

            using (AEPersistence persistence = new AEPersistence())
            {
                CalculationEngine.Persistence = persistence;
                CalculationEngine.VehicleDataDir = EnterpriseConfig.GetStringValue(ConfigurationValue.CyriTorDataPath, false);

                base.m_InputStream = new MemoryStream();
                base.m_OutputStream = new MemoryStream();
                base.m_BillingStream = new MemoryStream();

                calcResult = CalculationEngine.Calculate(document, base.m_InputStream, base.m_OutputStream, base.m_BillingStream, null);
            }
            return calcResult;
        }

        /// <summary>
        /// Checks a session through UserServices and sets busRole through that call. Any failure is
        /// wrapped in a CalculationException that carries the original message and exception.
        /// </summary>
        protected bool IsSessionValid(Guid sessionID, out AeeBusRole busRole, OraclePersistence persistence)
        {
            AxTrace.TraceEnter();
            bool retValue = true;
            try
            {
                retValue = UserServices.IsSessionIdValid(sessionID, out busRole, persistence);
            }
            catch (Exception e)
            {
                throw new CalculationException("Failed to validate session id: " + e.Message, e);
            }
            // The trace exit records the outcome as text, True or False.
            AxTrace.TraceExit(retValue.ToString());
            return retValue;
        }

        /// <summary>
        /// Gets inpart values for the original parts and passes them through GetSendParts.
        /// GetInpartPartsInitial does the same using GetInpartValuesInitial.
        /// </summary>
        private List<ValidPart> GetInpartParts(AssessmentDocument document, string wan, List<ValidPart> originalParts, AuthorisationStatusEnum authorisationStatus, AEPersistence persist)
        {
            List<ValidPart> returnParts = GetInpartValues(document, wan, originalParts, authorisationStatus, persist);
            returnParts = GetSendParts(returnParts);
            return returnParts;
        }

        private List<ValidPart> GetInpartPartsInitial(AssessmentDocument document, string wan, List<ValidPart> originalParts, AuthorisationStatusEnum authorisationStatus, AEPersistence persist)
        {
            List<ValidPart> returnParts = GetInpartValuesInitial(document, wan, originalParts, authorisationStatus, persist);
            returnParts = GetSendParts(returnParts);
            return returnParts;
        }

        /// <summary>
        /// For each inpart row, finds the first valid part in the first calculation with the same
        /// guide number and trimmed part number. It stores ACTUALPRICE as AmountBINP and derives
        /// the inpart discount percentage from it.
        /// </summary>
        private void CopyOrigalValueB4Inpart(DataTable inpartParts, Assessment assessment)
        {
            foreach (DataRow row in inpartParts.Rows)
            {
                foreach (Part p in assessment.DamageEstimate.Calculation[0].Part)
                {
                    // The exact type test skips classes derived from ValidPart.
                    if (p.GetType() == typeof(ValidPart))
                    {
                        if (p.GuideNumber == Convert.ToInt32(row["GUIDENUMBER"]) && ((ValidPart)p).PartNumber.Trim() == row["PARTNUMBER"].ToString().Trim())
                        {
                            ((ValidPart)p).AmountBINP = Convert.ToDecimal(row["ACTUALPRICE"]);
                            // A zero price gives a discount of 0 instead of dividing by zero.
                            // Example: Amount 80 against AmountBINP 100 gives 100 − 8000/100 = 20.
                            if (((ValidPart)p).AmountBINP == 0.00m)
                                ((ValidPart)p).InpartDiscount = 0;
                            else
                                ((ValidPart)p).InpartDiscount = 100 - (((ValidPart)p).Amount * 100) / ((ValidPart)p).AmountBINP;
                            // Only the first matching part is updated per row; later duplicates
                            // keep their values.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same matching as the DataTable overload, but the price and its indicator come
        /// from the inpart ValidPart list.
        /// </summary>
        private void CopyOrigalValueB4Inpart(List<ValidPart> inpartParts, Assessment assessment)
        {
            foreach (ValidPart inValPart in inpartParts)
            {                
                foreach (Part p in assessment.DamageEstimate.Calculation[0].Part)
                {
                    if (p.GetType() == typeof(ValidPart))
                    {
                        // Null guide and part numbers become 0 and the empty string so the
                        // comparison can proceed.
                        int guideNumber = inValPart.IsNull.GuideNumber ? 0 : inValPart.GuideNumber;
                        string partNumber = inValPart.IsNull.PartNumber ? string.Empty : inValPart.PartNumber;
                        if (p.GuideNumber == guideNumber && ((ValidPart)p).PartNumber.Trim() == partNumber.Trim())
                        {
                            // An inpart part with no AmountBINP leaves the matching part unchanged
                            // and ends the search for that inpart part.
                            if (inValPart.IsNull.AmountBINP)
                                break;

                            ((ValidPart)p).AmountBINP = inValPart.AmountBINP;
                            // A zero or null price gives a discount of 0. Otherwise discount = 100
                            // − Amount × 100 / AmountBINP, so 90 against 120 gives 25.
                            if (((ValidPart)p).AmountBINP == 0.00m)
                                ((ValidPart)p).InpartDiscount = 0;
                            else if (((ValidPart)p).IsNull.AmountBINP)
                                ((ValidPart)p).InpartDiscount = 0;
                            else
                                ((ValidPart)p).InpartDiscount = 100 - (((ValidPart)p).Amount * 100) / ((ValidPart)p).AmountBINP;

                            ((ValidPart)p).AmtIndicatorBINP = inValPart.AmtIndicatorBINP;

                            // Stops at the first match, as in the DataTable overload.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Creates a list of valid parts from the complete part list
        /// </summary>
        /// <param name="originalParts">original list of parts as got from Audadata</param>
        /// <returns></returns>
        private List<ValidPart> GetOriginalParts(EntityList<Part> originalParts)
        {
            // Selection compares type names, so only objects whose runtime type is named ValidPart
            // are kept, and subclasses with other names are left out. A null PartNumber is set to
            // the empty string on the original part itself, so later Trim calls on it succeed.
            List<ValidPart> oriParts = new List<ValidPart>();
            var validParts = originalParts.AsQueryable()
                                                .Where(p => p.GetType().Name == typeof(ValidPart).Name);
            if (validParts != null)
            {
                foreach (ValidPart part in validParts)
                {
                    if (part.IsNull.PartNumber)
                    {
                        part.PartNumber = string.Empty;
                    }
                    oriParts.Add(part);
                }
            }

            return oriParts;
        }
    }
}
