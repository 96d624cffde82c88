/*
 * Prepares an assessment document for the LanteTro engine, runs the engine, and folds its output
 * back into the same document. Before the run it sorts damage-estimate parts by their repairs and
 * checks removed parts against Inpart. It also adjusts repair lines: BRC work units, corrosion
 * protection, K310 exchange records, and the Inpart part set. The document is written as
 * windows-1252 X records into m_InputStream, and the engine fills m_OutputStream and
 * m_BillingStream. Optional Estimorph, salvage and price-list substitutions then edit the output
 * before it is read back and post-processed. Instance fields such as the pns flags, inpartParts,
 * k310RecordsEliminated and the Estimorph failure counter carry state between these steps and
 * across calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Features;
using Garvidor.Enterprise.Mappers;

namespace Garvidor.Enterprise.Business
{
    public partial class ServerCalculationService : CalculationService
    {
        /// <summary>Procesa la calculadora con Audadirekt.</summary>
        /// <param name="document">AssessmentDocument.</param>
        /// <param name="additionalData">varialbles adicionales que necesita enviar a la calculadora.</param>
        /// <returns>resultado.</returns>
        protected CalculationResult DoLanteTroCalculation(
            CalculationType calcType,
            AssessmentDocument document,
            string[] additionalData)
        {
            // Block codes are captured here and only used near the end, when the additional output
            // 90 is read. nBRC counts repairs with mutation code RM, so a single BRC repair line
            // can be added after the repair pass.
            var validBlockCodes = this.ValidBlockCodes;
            var nBRC = 0;

            Garvidor.Common.AxTrace.TraceEnter();

            // The result is set to OK and never changed below. Failures reach the caller only as
            // exceptions, so a returned result always reports OK.
            var calculationResult = new CalculationResult();
            calculationResult.CalculationReturn = CalculationReturn.OK;

            var hasDamageList = false;
            List<ValidPart> oldPartList;
            List<ValidPart> newPartList = null;
            var repairListNotRepeated = new EntityList<RelatedValidPart>(0);
            var validParts = new List<ValidPart>();

            var packagedPartsAmountIndicators = new List<K420Record>();
            var packagedPartsAmountIndicatorsInpart = new List<K420Record>();
            var alternativePartList = new List<AlternativePriceList>();
            // Runs before any of the non-standard position tests below, which compare guide
            // numbers with NonStandarPositionInitialNumber and NonStandarPositionFinalNumber.
            this.GetConfigPNSNumber(document);

            var assessment = ((Assessment)document.Root);

            if (assessment.DamageEstimate.Calculation.Count() > 0)
            {
                hasDamageList = true;
                // Parts come from the first calculation only. The spare part list is used by
                // ExistSpare to treat a repair that already has a spare part like an OEM repair.
                oldPartList = GetOriginalParts(assessment.DamageEstimate.Calculation[0].Part);

                var sparePartList = GetAllSpareParts(assessment.DamageEstimate);

                foreach (var part in oldPartList)
                {
                    // For each original part, the first repair that matches it decides the outcome
                    // and the loop breaks. A non-OEM repair without a spare makes the part valid,
                    // while an OEM-type repair or an existing spare marks hasOEMRepair.
                    var hasOEMRepair = false;
                    foreach (var rep in assessment.DamageEstimate.Repair)
                    {
                        // The pns flags are instance fields and are overwritten for every repair
                        // visited. pns100 is a range test, pns an equality test with the initial
                        // number, and pnsFinal is their OR.
                        this.pns100 = false;
                        this.pns = false;
                        this.pnsFinal = false;
                        this.pns100 = part.GuideNumber >= this.NonStandarPositionInitialNumber && part.GuideNumber <= this.NonStandarPositionFinalNumber;
                        this.pns = part.GuideNumber == this.NonStandarPositionInitialNumber;
                        this.pnsFinal = this.pns || this.pns100;

                        if (this.pnsFinal)
                        {
                            // A part at a non-standard position has no distinct guide number to
                            // match on, so it must also match by trimmed work text against part
                            // number and by trimmed description. A standard part matches on guide
                            // number alone.
                            if (!String.IsNullOrEmpty(rep.WorkText) && !String.IsNullOrEmpty(part.PartNumber) && rep.WorkText.Trim() == part.PartNumber.Trim())
                            {
                                if (rep.GuideNumber == part.GuideNumber && rep.Description.Trim() == part.DescriptionText.Trim())
                                {
                                    if (rep.RepairMethod != RepairMethodEnum.OEM
                                    && rep.RepairMethod != RepairMethodEnum.OEMReplaceable
                                    && rep.RepairMethod != RepairMethodEnum.OEMThirdPlace
                                    && !ExistSpare(rep, sparePartList))
                                    {
                                        validParts.Add(part);
                                    }
                                    else
                                    {
                                        hasOEMRepair = true;
                                    }

                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (rep.GuideNumber == part.GuideNumber)
                            {
                                if (rep.RepairMethod != RepairMethodEnum.OEM
                                    && rep.RepairMethod != RepairMethodEnum.OEMReplaceable
                                    && rep.RepairMethod != RepairMethodEnum.OEMThirdPlace
                                    && !ExistSpare(rep, sparePartList))
                                {
                                    validParts.Add(part);
                                }
                                else
                                {
                                    hasOEMRepair = true;
                                }

                                break;
                            }
                        }
                    }

                    // A part with no matching repair at all is also kept as valid. Only parts tied
                    // to an OEM repair or an existing spare stay out of validParts.
                    if (!hasOEMRepair && !validParts.Contains(part))
                    {
                        validParts.Add(part);
                    }
                }

                // Removing the valid parts leaves oldPartList with only the parts that had an
                // OEM-type repair or a spare, and later steps receive this reduced list.
                foreach (var validPart in validParts)
                {
                    oldPartList.Remove(validPart);
                }

                #region Validation Removed Parts in Inpart
                bool validationDeleteXInpartPart = true;

                // The customer is the owner if present, otherwise the work provider. If both are
                // null, customerID stays Guid.Empty and the whole removed-parts check is skipped.
                Guid? customerID = Guid.Empty;
                if (assessment.Owner != null)
                    customerID = assessment.Owner.OBID;
                else if (assessment.WorkProvider != null)
                    customerID = assessment.WorkProvider.OBID;

                if (customerID != Guid.Empty)
                {
                    // The RemovedPartsInpart feature defaults to true. Its CustomData, when
                    // present, goes through Boolean.Parse, which accepts only true or false in any
                    // letter case and throws a FormatException for anything else.
                    var config = new FeaturesByCompanyResolver().GetFeatureByCompany(customerID.GetValueOrDefault(), "RemovedPartsInpart", true);
                    if (config != null)
                        if (!String.IsNullOrEmpty(config.CustomData))
                            validationDeleteXInpartPart = Boolean.Parse(config.CustomData);

                    if (validationDeleteXInpartPart)
                    {
                        using (AEPersistence persistence = new AEPersistence())
                        {
                            // Only valid parts whose company type is set and equals
                            // LocalOperationDistributor are checked against Inpart for this WAN.
                            validParts = validParts != null ? validParts.Where(x => (!x.IsNull.CompanyType) && x.CompanyType == CompanyTypeEnum.LocalOperationDistributor).ToList() : null;

                            if (validParts.Any())
                            {
                                var removedPartOnInpartMessages = ValidRemovedPartsOnInpart(((Assessment)document.Root).WAN,
                                                                                            validParts, persistence);

                                if (removedPartOnInpartMessages != null)
                                {
                                    // Each non-empty message is a reason a removed part is
                                    // rejected. All messages are joined with a vertical bar and
                                    // thrown with ParamName 912. This throw comes before the
                                    // engine's try block, so it reaches the caller unwrapped.
                                    if (removedPartOnInpartMessages.Any(x => !String.IsNullOrEmpty(x)))
                                    {
                                        string message = String.Join("|", removedPartOnInpartMessages);
                                        throw new ArgumentException(message, "912");
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                // With no live calculation, the parts of the first deleted calculation still count
                // as a damage list. With none of either, an empty list is used and hasDamageList
                // stays false.
                if (assessment.DamageEstimate.Calculation.DeletedCount > 0)
                {
                    hasDamageList = true;
                    oldPartList = GetOriginalParts(assessment.DamageEstimate.Calculation.DeletedEntities[0].Part.DeletedEntities);
                }
                else
                {
                    oldPartList = new List<ValidPart>();
                }
            }//end if

            // Both variables refer to the same list object, so any later change to oldPartList is
            // also seen through newPartList in the removed-parts validation at the end.
            newPartList = oldPartList;
            var repairList = assessment.DamageEstimate.Repair;
            var sevenHundredCompList = new EntityList<ValidPart>(0);

            GetCalculationFeatures(assessment);

            if (repairList != null)
            {
                foreach (var r in repairList)
                {
                    this.pns100 = false;
                    this.pns = false;
                    this.pnsFinal = false;
                    this.pns100 = r.GuideNumber >= this.NonStandarPositionInitialNumber && r.GuideNumber <= this.NonStandarPositionFinalNumber;
                    this.pns = r.GuideNumber == this.NonStandarPositionInitialNumber;
                    this.pnsFinal = this.pns || this.pns100;

                    // Operator precedence makes this (non-standard position and HCOF) or HCTD, so
                    // HCTD repairs qualify at any guide number. A qualifying repair whose price
                    // equals the rate's corrosion protection amount sets that rate to zero.
                    if ((pnsFinal && r.RepairMethod == RepairMethodEnum.HCOF) || r.RepairMethod == RepairMethodEnum.HCTD)
                    {
                        if (assessment.DamageEstimate.Rate != null)
                        {
                            if (assessment.DamageEstimate.Rate.CorrosionProtection != null && r.PriceAmt == assessment.DamageEstimate.Rate.CorrosionProtection)
                            {
                                assessment.DamageEstimate.Rate.CorrosionProtection = 0;
                            }
                        }
                    }

                    if (r.MutationCode != null && r.MutationCode.Trim() == "RM")
                    {
                        var homologadoMasUno = string.Empty;
                        nBRC++;
                        // Each RM repair gives up 15 work units, which come back once as the BRC
                        // line added below. With rounding enabled, 45 units become 30, and then 30
                        // divided by 10 gives 3. Math.Round on a decimal rounds half to even, so
                        // 25 would give 2.
                        r.WorkUnits = r.WorkUnits - 15;
                        bool adjustBRCToZeroDecimals = _calculationSettings.ContainsKey("AdjustLanritiaBRCToZeroDecimals") ? (bool)_calculationSettings["AdjustLanritiaBRCToZeroDecimals"] : false;
                        if (adjustBRCToZeroDecimals)
                        {
                            homologadoMasUno = r.WorkUnits.ToString();
                            decimal h = Convert.ToDecimal(homologadoMasUno);
                            r.WorkUnits = Convert.ToInt32(Math.Round(h / 10));
                        }
                        //BrcItems
                        BrcItems.Add(new BrcItem(r.GuideNumber, r.MutationCode.Trim()));
                    }
                }

                #region Add BRC
                // Only one BRC repair is added, however many RM repairs there were. It sits at the
                // initial non-standard position as a hand repair with 15 work units.
                if (nBRC > 0)
                {
                    Repair rp = new Repair();
                    rp.Description = "TIEMPO PREP.REPARACION";
                    rp.GuideNumber = NonStandarPositionInitialNumber;
                    rp.OperationType = 72;
                    rp.WorkUnits = 15;
                    rp.WorkText = "CESVIMAP";
                    rp.MutationCode = "RM";
                    rp.RepairMethod = RepairMethodEnum.Hand;
                    repairList.Add(rp);
                }
                #endregion

                #region Validation Add Repair method generate autm by validation of LanritiaLine null
                foreach (var item in repairList)
                {
                    // Repair lines whose work text contains LANRITIA REPAIR SYSTEM are dropped
                    // before the mutations are rearranged. ReArrangeRepairMutations takes the list
                    // by ref, so it may replace the local repairList that the K310 step below
                    // iterates.
                    if (!item.IsNull.WorkText && item.WorkText.Contains("LANRITIA REPAIR SYSTEM"))
                    {
                        repairList.Remove(item);
                    }
                }

                ReArrangeRepairMutations(ref repairList);
                #endregion
            }//end if

            #region Xcharge

            var customerNumber = GetXChargeCustomerNumber(document);

            // The X-charge customer number replaces the assessment's customer number only when one
            // is found. Otherwise the existing value stays.
            if (!string.IsNullOrEmpty(customerNumber))
            {
                assessment.CustomerNumber = customerNumber;
            }

            #endregion Xcharge

            // Cleared so that Inpart parts from an earlier call on this instance are not reused.
            // The field is assigned again only when the Inpart calculation is on.
            inpartParts = null;

            // Unboxing a null attribute value to bool would throw. So a missing InpartCalc value
            // is set to false through the property before the cast on the next line reads it.
            if (((Assessment)document.Root).DamageEstimate.Attributes["InpartCalc"].Value == null)
                assessment.DamageEstimate.InpartCalc = false;

            var BERcalculation = (bool)((Assessment)document.Root).DamageEstimate.Attributes["InpartCalc"].Value;

            // Salvage repairs are fixed before the K310 and Inpart steps, and again after them.
            FixSalvageRepairs(document);

            using (AEPersistence persistence = new AEPersistence())
            {
                EntityList<ValidPart> alternativePartListPrices = null;

                // The pre-run output 90 drives the exchange adjustments. Records with status EL
                // are kept in k310RecordsEliminated for later steps, and the rest are matched to
                // repairs by guide number as text.
                string out90 = GetPreOutPut90(persistence, document);

                if (!string.IsNullOrEmpty(out90))
                {
                    List<K420Record> eliminatedInpartPartA64 = new List<K420Record>();
                    var k310Records = GetK310Records(out90);
                    k310RecordsEliminated = GetK310Records(out90, "EL");

                    if (k310Records != null && k310Records.Count > 0)
                    {
                        foreach (var repairPart in repairList)
                        {
                            string mutationCodeADBReference = string.Format("{0} {1}", repairPart.MutationCode, repairPart.ADBReference);

                            #region EXCHG

                            // An exchange repair with an LI1/WL record becomes a SubLab repair and
                            // gets its ADB reference changed. An LI/WS record changes only the ADB
                            // reference. A repair already switched to SubLab no longer passes the
                            // Exchange test of the second check.
                            if (k310Records.FirstOrDefault(s => s.r310GuideNumber.Equals(repairPart.GuideNumber.ToString())
                                                                && repairPart.RepairMethod == RepairMethodEnum.Exchange
                                                                && s.r310MutationCode == "LI1"
                                                                && s.r310StatusCode == "WL") != null)
                            {
                                repairPart.RepairMethod = RepairMethodEnum.SubLab;
                                ChangeADBReference(mutationCodeADBReference, repairPart);
                            }

                            #endregion

                            #region LI

                            if (k310Records.FirstOrDefault(s => s.r310GuideNumber.Equals(repairPart.GuideNumber.ToString())
                                                                && repairPart.RepairMethod == RepairMethodEnum.Exchange
                                                                && s.r310MutationCode == "LI"
                                                                && s.r310StatusCode == "WS") != null)
                            {
                                ChangeADBReference(mutationCodeADBReference, repairPart);
                            }

                            #endregion
                        }
                    }
                }
            }

            #region Inpart

            if (BERcalculation)
            {
                using (AEPersistence persistence = new AEPersistence())
                {
                    // The initial Inpart part set is validated for non-standard positions and then
                    // replaced by the full set, which is validated again. Both calls use the
                    // reduced oldPartList and the authorisation status.
                    inpartParts = GetInpartPartsInitial(document, assessment.WAN, oldPartList, assessment.Authorisation.AuthorisationStatus, persistence);

                    ValidateInpartCalculationPNS(assessment, inpartParts);

                    inpartParts = GetInpartParts(document, assessment.WAN, oldPartList, assessment.Authorisation.AuthorisationStatus, persistence);
                    ValidateInpartCalculationPNS(assessment, inpartParts);
                }
            }

            #endregion

            FixSalvageRepairs(document);

            using (AEPersistence persistence = new AEPersistence())
            {
                EntityList<ValidPart> partPriceList = null;

                // Individual labour items are computed before the engine run and used afterwards
                // for the labour and paint plus-or-minus marks.
                EntityList<SingleLabourItem> individualLabourItems = this.CalculateIndividualLabourUTs(persistence, document);
                if ((bool)_calculationSettings["DoOemCalculation"])
                {
                    // OEM part prices are fetched before the run only when DoOemCalculation is
                    // set, and they are applied to the document after the run under the same
                    // setting.
                    partPriceList = GetOemPartPriceList(persistence, document);
                }

                var mapper = new XRecordMapper(persistence);

                // PreCalculate runs before the document is mapped. AdditionalOutput90 asks the
                // mapper for the extra output 90 records, which are split off again after the run.
                calcWrapper.PreCalculate(document, mapper);

                mapper.AdditionalOutput90 = true;

                this.m_InputStream = new MemoryStream();
                var streamWriter = new StreamWriter(m_InputStream, System.Text.Encoding.GetEncoding("windows-1252"));

                #region Map DBStructure TO XStructure

                // Mapping failures become a CalculationException. This sits outside the engine's
                // try block, so it reaches the caller as it is.
                try
                {
                    mapper.Write(document, streamWriter, 0);
                }
                catch (Exception ex)
                {
                    throw new CalculationException("Could not map document to xrecords", ex);
                }

                this.m_OutputStream = new MemoryStream();
                this.m_BillingStream = new MemoryStream();

                #endregion

                try
                {
                    #region Call Engine

                    // The input stream is rewound because the mapper left its position at the end
                    // of the written records.
                    m_InputStream.Seek(0, SeekOrigin.Begin);

                    var lanteTro = new LanteTroEngine();

                    // The engine reads the X records and writes the main output and billing data
                    // into the two new streams.
                    lanteTro.Calculate(document,
                        m_InputStream,
                        m_OutputStream,
                        m_BillingStream,
                        additionalData);

                    #endregion

                    // calls all components
                    #region WML Estimorph hook

                    var zendarexSourceManager = new ZendarexSourceManager();

                    // The Estimorph call runs only when the source filter returns Substitute or
                    // ExportOnly.
                    ZendarexSourceFilterResultEnum m_enumResultFilter = zendarexSourceManager.IsZendarexSourceApplicable(
                        m_sessionID, document);

                    if (m_enumResultFilter == ZendarexSourceFilterResultEnum.Substitute
                        || m_enumResultFilter == ZendarexSourceFilterResultEnum.ExportOnly)
                    {
                        try
                        {
                            // The timeout limit defaults to 10 when the setting is missing or not
                            // a number.
                            int failsafe = 10;
                            string fString;
                            try
                            {
                                fString = EnterpriseConfig.GetStringValue(ConfigurationValue.ZendarexSourceMaxTimeouts, false);
                                failsafe = Int32.Parse(fString);
                            }
                            catch
                            {
                                //allow default
                            }
                            // CompareExchange with 0 and 0 reads the shared failure counter
                            // atomically without changing any nonzero value.
                            int estCount = Interlocked.CompareExchange(ref m_estimorphFailureCount, 0, 0);
                            if (estCount < failsafe)
                            {
                                EstimorphCallWrapper estiCalWrapper = new EstimorphCallWrapper(zendarexSourceManager
                                    , m_sessionID, m_snapshotID
                                    , m_enumResultFilter
                                    , document
                                    , this.m_OutputStream as MemoryStream
                                    , lanteTro);

                                var estimorphThread = new Thread(new ThreadStart(estiCalWrapper.RunThread));
                                estimorphThread.Start();

                                // The wrapper runs on its own thread with a 10-second wait. A
                                // timeout atomically increments the counter shared across calls
                                // and throws, while a completed call resets it to zero. With a
                                // limit of 10, the tenth consecutive timeout makes later calls
                                // take the failsafe branch.
                                if (!estimorphThread.Join(10000))
                                {
                                    estCount = Interlocked.Increment(ref m_estimorphFailureCount);
                                    throw new Exception("Estimorph Timeout (" + estCount + "): Failed to create Estimoph Com Object");
                                }
                                else
                                {
                                    Interlocked.Exchange(ref m_estimorphFailureCount, 0);
                                }
                            }
                            else
                            {
                                // Once tripped, the failsafe writes one error to the Application
                                // event log under source GoldServer, creating the source if
                                // needed. m_estimorphFailLogged stops repeats, so later calls in
                                // this state neither log nor throw.
                                if (!m_estimorphFailLogged)
                                {
                                    //log to event log
                                    EventLog myLog = new EventLog();
                                    string errString = "Estimoph Failsafe Tripped (" + estCount + ")- No Estimorph Service Present - Please Reset the Web Service";
                                    try
                                    {
                                        string sSource = "GoldServer";
                                        string sLog = "Application";
                                        if (!EventLog.SourceExists(sSource))
                                            EventLog.CreateEventSource(sSource, sLog);

                                        myLog.Source = sSource;
                                        myLog.WriteEntry(errString, EventLogEntryType.Error, ServerErrorEventID);

                                    }
                                    catch (Exception eleExp)
                                    {
                                        throw new Exception("Error writing to windows event log: " + eleExp.Message + "\r\n ...Error: " + errString);
                                    }
                                    finally
                                    {
                                        myLog.Close();
                                    }
                                    m_estimorphFailLogged = true;
                                    throw new Exception("Estimoph Failsafe Tripped (" + estCount + ")- No Estimorph Service Present - Please Reset the Web Service");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Every exception from the Estimorph step, including the timeout and
                            // failsafe ones, is traced and swallowed, so the calculation carries
                            // on without it.
                            Garvidor.Common.AxTrace.TraceException(ex);
                        }
                    }

                    #endregion

                    #region W-I-N-Salvage

                    // Salvage substitution edits the engine output in place. Its errors are traced
                    // and do not stop the calculation.
                    var zendarexSalvageManager = new ZendarexSalvageManager();
                    if (zendarexSalvageManager.IsSubstitutionApplicable(m_sessionID, document))
                    {
                        try
                        {
                            zendarexSalvageManager.PerformSubstitution(
                                m_sessionID,
                                document,
                                this.m_OutputStream as MemoryStream,
                                lanteTro,
                                persistence);
                        }
                        catch (Exception ex)
                        {
                            Garvidor.Common.AxTrace.TraceException(ex);
                        }
                    }

                    #endregion

                    #region partprice

                    var alternativePartListManager = new AlternativePriceListManager();
                    bool useAlternativePartListManager = alternativePartListManager.IsSubstitutionApplicable(
                        m_sessionID, document);

                    // Both indicator lists start empty. If a substitution below throws, they stay
                    // empty, and alternativePartList keeps its initial empty list.
                    packagedPartsAmountIndicators = new List<K420Record>();
                    packagedPartsAmountIndicatorsInpart = new List<K420Record>();

                    // With a damage list, the substitution always runs and is told through
                    // UseAlternativePriceList whether the alternative list applies. Without one,
                    // it runs only when the alternative list applies.
                    if (hasDamageList)
                    {
                        try
                        {
                            alternativePartListManager.OriginalPartList = oldPartList;
                            alternativePartListManager.UseAlternativePriceList = useAlternativePartListManager;
                            alternativePartListManager.PerformSubstitution(
                                m_sessionID,
                                document,
                                this.m_OutputStream as MemoryStream,
                                lanteTro,
                                persistence);

                            alternativePartList = alternativePartListManager.NewPartList;
                            packagedPartsAmountIndicators = alternativePartListManager.PackagedPartsAmountIndicators;

                        }
                        catch (Exception ex)
                        {
                            Garvidor.Common.AxTrace.TraceException(ex);
                        }
                    }
                    else
                    {
                        if (useAlternativePartListManager)
                        {
                            try
                            {
                                alternativePartListManager.OriginalPartList = oldPartList;
                                alternativePartListManager.PerformSubstitution(
                                m_sessionID,
                                document,
                                this.m_OutputStream as MemoryStream,
                                lanteTro,
                                persistence);

                                alternativePartList = alternativePartListManager.NewPartList;
                                packagedPartsAmountIndicators = alternativePartListManager.PackagedPartsAmountIndicators;
                            }
                            catch (Exception ex)
                            {
                                Garvidor.Common.AxTrace.TraceException(ex);
                            }
                        }
                    }

                    if (BERcalculation)
                    {
                        try
                        {
                            // The Inpart substitution uses the inpartParts built before the run
                            // and fills a separate indicator list, which is merged with the main
                            // one for multipart updates.
                            alternativePartListManager.PerformSubstitutionInpart(
                                m_sessionID,
                                document,
                                this.m_OutputStream as MemoryStream,
                                lanteTro,
                                persistence,
                                inpartParts);

                            packagedPartsAmountIndicatorsInpart = alternativePartListManager.PackagedPartsAmountIndicatorsInpart;
                        }
                        catch (Exception ex)
                        {
                            Garvidor.Common.AxTrace.TraceException(ex);
                        }
                    }
                    #endregion

                    #region Read
                    XRecordMapper reader = new XRecordMapper(persistence);

                    // The output is rewound and split. The main records go to memOut for the
                    // reader, and the additional output 90 records go to memOut9103, which is read
                    // only when EnableOutput90Mapper is set.
                    m_OutputStream.Seek(0, SeekOrigin.Begin);

                    var memOut = new MemoryStream();
                    var memOut9103 = new MemoryStream();
                    LanteTroEngine.RemoveAdditionalOutput90(document, m_OutputStream, memOut, memOut9103);

                    reader.Read(document, memOut);
                    memOut.Close();

                    if ((bool)_calculationSettings["EnableOutput90Mapper"])
                    {
                        ReadOutput90(document, memOut9103, validBlockCodes, inpartParts, FeaturesByCompanyResolver);
                    }

                    // Alternative price-list prices are applied after the main output has been
                    // read into the document.
                    GetAlternativePLPrices(((EntityDocument)document).Root as Assessment, oldPartList);

                    #endregion

                    #region AfterMarket VAT Rates

                    string sheetNumber = assessment.DamageEstimate.Model.ManufDatCode;

                    if ((bool)_calculationSettings["UseAfterMarketVATRates"])
                    {
                        string sql = String.Format("SELECT * FROM AfterMarketParts WHERE sheetnumber = {0}", sheetNumber);

                        // After-market parts are searched by the model's sheet number as a bind
                        // parameter, which requires the persistence to be an OraclePersistence.
                        // The result is stored in a process-wide singleton.
                        var aftermarketPartsList = (EntityList<AfterMarketPart>)((OraclePersistence)persistence).Search("SheetNumber = :SN", null, typeof(AfterMarketPart), new string[] { "SN" }, new object[] { sheetNumber }, 0);
                        AfterMarketPartsList.Instance.AfterMarketParts = aftermarketPartsList;
                    }
                    else
                    {
                        // The singleton is cleared when the setting is off, so a list loaded by an
                        // earlier calculation is not used for this one.
                        AfterMarketPartsList.Instance.AfterMarketParts = null;
                    }

                    // PostCalculate runs after the after-market list is set, which matches
                    // PreCalculate before mapping.
                    calcWrapper.PostCalculate(document);

                    #endregion

                    RemoveNewRepairMethods(document);

                    #region OEM Prices Update

                    if ((bool)_calculationSettings["DoOemCalculation"])
                    {
                        // Applies the OEM prices fetched before the run. partPriceList is null
                        // here only when the setting is off, and then this call is skipped.
                        UpdateOEMPrices(document, partPriceList);
                    }

                    #endregion

                    // updates BRC values stored in DB to the ones calculated by LANRITIA
                    AdjustBRCValues(document, hasDamageList);

                    #region AmountIndicators

                    // A price list with a non-blank indicator uses AlternativePricePartList. A
                    // blank indicator uses this class's own substitution. With no price list,
                    // neither runs.
                    if (assessment.PriceList != null)
                    {
                        if (assessment.PriceList.Indicator != null && assessment.PriceList.Indicator.Trim() != String.Empty)
                        {
                            AlternativePricePartList apl = new AlternativePricePartList(persistence);
                            apl.OriginalPartList = oldPartList;
                            apl.sustituteAmountIdicator(document);
                        }
                        else
                        {
                            SustituteAmountIdicator(document, oldPartList);
                        }
                    }
                    #endregion

                    //ADDITIONAL VALIDATIONS
                    #region Update ValidParts
                    if (hasDamageList)
                        UpdateValidPartAdditionalInfo(document, oldPartList);
                    #endregion

                    #region enviar valores en anterior a estimacion beneficio de Seguro

                    #region Engage Inpart - Send Old Values
                    // For Inpart calculations, the amount indicators are substituted from the
                    // Inpart parts and the original values are copied onto the assessment.
                    if (BERcalculation)
                    {
                        InpartPricePartList ERPpricePartList = new InpartPricePartList(persistence);
                        ERPpricePartList.sustituteAmountIdicator(document, inpartParts, oldPartList);
                        CopyOrigalValueB4Inpart(inpartParts, assessment);
                    }
                    #endregion

                    #region Revalidate Mutation Indicator
                    ReValidateMutationIndicator(assessment);
                    #endregion

                    #endregion

                    #region Update AmountIndicators Multiparts
                    // Merges the main and Inpart packaged-part indicators into the document's
                    // multipart amount indicators.
                    UpdateAmountIndicatorsForMultiparts(packagedPartsAmountIndicators, packagedPartsAmountIndicatorsInpart, document);
                    #endregion
                    // updates new part numbers set in GOLD
                    FillReference(
                        document,
                        hasDamageList,
                        useAlternativePartListManager,
                        oldPartList,
                        alternativePartList);

                    ValidateOT_AL(assessment);

                    #region PlusOrMinusMark
                    // The plus-or-minus marks cover valid parts and the labour and paint
                    // operations, using the labour items computed before the engine run.
                    GeneratePlusOrMinusMarkInValidParts(assessment);

                    GeneratePlusOrMinusMarkLabourOperations(assessment, individualLabourItems);

                    GeneratePlusOrMinusMarkPaintOperations(assessment, individualLabourItems);
                    #endregion

                    #region Exchange Rate Valid elements
                    UpdateValidPartExchangeRate(assessment, oldPartList);
                    #endregion

                    #region Evaluate DamageType
                    EvaluateDamageType(assessment, persistence);
                    #endregion

                    #region Sustitute Original AmountIndicator
                    SustituteOriginalAmountIdicator(assessment, persistence);
                    #endregion

                    #region Validacion de repuestos a ser devueltos al cliente
                    // Validates removed parts against newPartList, which is the same list object
                    // as oldPartList.
                    if (InpValidationDeletePartsEnable(document))
                        ValidateRemovePartsSending(document, newPartList, persistence);
                    #endregion

                    // The output stream is rewound so whoever reads m_OutputStream next starts at
                    // the beginning.
                    m_OutputStream.Seek(0, SeekOrigin.Begin);
                }
                catch (ArgumentException argEx)
                {
                    // ArgumentExceptions with a ParamName, such as the code 912 rejection, are
                    // rethrown as they are. Those without one are wrapped in a plain Exception.
                    if (!String.IsNullOrEmpty(argEx.ParamName))
                        throw argEx;
                    else
                        throw new Exception("Does not contain ParamName ArgumentException", argEx);
                }
                catch (LateBoundException lateBoundEx)
                {
                    // Late-bound errors are wrapped in a new LateBoundException. Calculation
                    // errors become a new CalculationException carrying only the prefixed message.
                    throw new LateBoundException(lateBoundEx);
                }
                catch (CalculationException ex) { throw new CalculationException("Could not calculate assessment " + ex.Message); }
                catch (Exception ex)
                {
                    // Any other error is traced with its full text and wrapped in a
                    // CalculationException with the original as inner exception.
                    Garvidor.Common.AxTrace.TraceException("Error executing calculation " + ex.ToString());
                    throw new CalculationException("Could not calculate assessment", ex);
                }
            }

            // Exit is traced only on success. Every exception path leaves the method before this
            // line.
            Garvidor.Common.AxTrace.TraceExit();

            return calculationResult;
        }
    }
}
