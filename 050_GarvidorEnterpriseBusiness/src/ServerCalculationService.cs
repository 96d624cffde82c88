/*
 * Runs server-side assessment calculations and stores their history through a per-session
 * AEPersistence. DoCalculation picks a path by calculation type and vehicle. It records the
 * wrapper it is given in calcWrapper and can then run split, post-calculation and separate-repair
 * steps that are switched on by configuration. SaveCalculationHistory and
 * SaveSplitCalculationHistory write records unless configuration sets their disable value to "1".
 * Two static lookups convert complex mutation composites between their string code and their
 * integer value.
 */
namespace Garvidor.Enterprise.Business
{
    using System;
    using System.Collections.Generic;
    using Garvidor.Common;
    using CommonTools;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.Configuration;
    using Garvidor.Common.Persistence;
    using Garvidor.Enterprise.Architectural;
    using Garvidor.Enterprise.Entities;
    using Garvidor.Enterprise.Persistence;
    using Garvidor.Common.RulesEngine;
    using System.Text;
    using static Garvidor.Enterprise.Mappers.Output90Mapper;
    using Database;
    using static Garvidor.Enterprise.Mappers.XRecordMapper;
    using Common;
    using Features;
    using Garvidor.Architectural.Services.Ticketing;
    using CommonTools;
    using System.IO;

    public partial class ServerCalculationService : CalculationService
    {
        public IFeaturesByCompanyResolver FeaturesByCompanyResolver { get; set; }

        public ITicketingProvider TicketingProvider
        {
            get
            {
                // The provider is created lazily on the first read. Setting the property to null
                // makes the next read create a new WebServiceTicketProvider.
                if (m_TicketingProvider == null)
                    m_TicketingProvider = new WebServiceTicketProvider();
                return m_TicketingProvider;
            }
            set
            {
                m_TicketingProvider = value;
            }
        }

        #region Constructors

        public ServerCalculationService()
        {
            // Field initializers run before this body, so this call replaces the empty dictionary
            // set on the field declaration.
            _calculationSettings = CommonTools.Utils.CalculationConfigurationResolver.GetCalculationConfig(); 
        }

        #endregion

        #region Eliminar

        private const int ServerErrorEventID  = 3012;
        public const int MAX_SPLIT_ROUNDS = 2;
        public const int MAX_CMPLX_MUT_VAL = 873;
        public const int MIN_CMPLX_MUT_VAL = 97;
        private int NonStandarPositionInitialNumber = 1000;
        private int NonStandarPositionFinalNumber = 200;
        private List<K310Record> k310RecordsEliminated;
        private List<ValidPart> inpartParts;
        private bool pns100 = false;
        private bool pns = false;
        private bool pnsFinal = false;
        /// <summary>
        /// This is read from configuration once per instance, when the object is built, and is
        /// false when the key is absent.
        /// </summary>
        private bool keepHistoricNSP = ConfigManager.GetBoolean("KeepHistoricPriceForNsp", false);
        #endregion

        #region Public Methods

        /// <summary>
        /// DoCalculation overwrites this on every call, so it holds the wrapper from the most
        /// recent calculation.
        /// </summary>
        private ICalculationWrapper calcWrapper = null;

        private ITicketingProvider m_TicketingProvider = null;

        /// <summary>
        /// When true, the Manufacturer and Mace LanteTro path calls DoPostCalculationChangeMotive
        /// after the main calculation.
        /// </summary>
        public bool UseInpRuleQuoteFOFinalized = false;

        private Dictionary<string, object> _calculationSettings = new Dictionary<string, object>();

        public List<BrcItem> BrcItems = new List<BrcItem>();

        /// <summary>
        /// Scans complexMutationsComposites in order with ordinal string equality and returns the
        /// value of the first matching code, or -1 when no entry matches.
        /// </summary>
        public static int GetComplexMutationCompositeIntValue(string mutCompositeCode)
        {
            for (int i = 0;i<complexMutationsComposites.Length;i++)
            {
                if (complexMutationsComposites[i].mutCompositeCode == mutCompositeCode)
                {
                    return complexMutationsComposites[i].mutCompositeValue;
                }
            }
            return -1;
        }

        /// <summary>
        /// This is the reverse of the lookup above and returns the first code that carries the
        /// value, or an empty string. The two lookups round-trip only when codes and values are
        /// each unique in the array.
        /// </summary>
        public static string GetComplexMutationCompositeStringValue(int mutCompositevalue)
        {
            for (int i = 0; i < complexMutationsComposites.Length; i++)
            {
                if (complexMutationsComposites[i].mutCompositeValue == mutCompositevalue)
                {
                    return complexMutationsComposites[i].mutCompositeCode;
                }
            }
            return string.Empty;
        }

        #endregion

        #region Protected Methods

        protected override void SaveCalculationHistory(CalculationHistory calcHistory)
        {
            AxTrace.TraceEnter();
            string swOptimisticConcurrencyApplied = EnterpriseConfig.GetStringValue(ConfigurationValue.DisableCalcHistory, false);
            // Only the exact string "1" disables saving; null, "0" or any other value lets the
            // history be written.
            if (swOptimisticConcurrencyApplied == null || swOptimisticConcurrencyApplied != "1")
            {
                using (AEPersistence aPersistence = new AEPersistence(m_sessionID))
                {
                    try
                    {
                        // Setting the date using the server's time zone settings as defined in the database.
                        calcHistory.DateOfCalculation = aPersistence.DatabaseDateTime;

                        aPersistence.SaveEntity(calcHistory);
                    }
                    catch (Exception e)
                    {
                        // The original exception is kept as the inner exception. The using block
                        // still disposes the persistence, but TraceExit is skipped on this path.
                        throw new CalculationException("Failed to save Calculation History: " + e.Message, e);
                    }
                }
            }
            AxTrace.TraceExit();
        }

        public void SaveSplitCalculationHistory(string inputString, string outputstring, string calcSplitCode, int sequence, AssessmentDocument document)
        {
            AxTrace.TraceEnter();
            // A null document saves nothing and only traces entry and exit.
            if (document != null)
            {
                string swOptimisticConcurrencyApplied = EnterpriseConfig.GetStringValue(ConfigurationValue.DisableSplitCalcHistory, false);
                if (swOptimisticConcurrencyApplied == null || swOptimisticConcurrencyApplied != "1")
                {
                    using (AEPersistence aPersistence = new AEPersistence(m_sessionID))
                    {

                        try
                        {
                            SplitCalculationHistory calcHistory = new SplitCalculationHistory();

                            Assessment ass = document.Root as Assessment;
                            byte[] iOne = new byte[1] { 0 };
                            // The input and output strings are UTF-8 encoded and copied into new
                            // arrays of the same length. A null string throws inside the try, so
                            // it surfaces as a CalculationException.
                            byte[] iInput = Encoding.UTF8.GetBytes(inputString);
                            MemoryStream msInput = new MemoryStream(iInput);
                            calcHistory.InputData = new byte[msInput.Length];
                            msInput.Read(calcHistory.InputData, 0, Convert.ToInt32(msInput.Length));

                            byte[] iOutput = Encoding.UTF8.GetBytes(outputstring);
                            MemoryStream msOutput = new MemoryStream(iOutput);
                            calcHistory.Output90Data = new byte[msOutput.Length];
                            msOutput.Read(calcHistory.Output90Data, 0, Convert.ToInt32(msOutput.Length));

                            // The current UTC time is stored but marked as Local kind, unlike
                            // SaveCalculationHistory, which uses database time.
                            calcHistory.DateOfCalculation = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local);
                            // When the root is not an Assessment, the record is still saved, with
                            // only the data, date, sequence and split code filled in.
                            if (ass != null)
                            {
                                calcHistory.AssessmentNumber = ass.AssessmentNumber;
                                calcHistory.DocumentId = ass.OBID;
                                calcHistory.Originator = ass.Originator; 
                                calcHistory.SessionId = m_sessionID;
                                // The snapshot is looked up through the same persistence instance,
                                // keyed by assessment number and originator.
                                calcHistory.SnapshotId = Architectural.DocumentCommands.GetLastAssmntVerSnapshot(aPersistence, ass.AssessmentNumber, ass.Originator);
                            }
                            calcHistory.Sequence = sequence;
                            calcHistory.CalcSplitCode = calcSplitCode;

                            aPersistence.SaveEntity(calcHistory);
                        }
                        catch (Exception e)
                        {
                            throw new CalculationException("Failed to save Calculation History: " + e.Message, e);
                        }
                    }
                }
            }
            AxTrace.TraceExit();
        }

        protected override CalculationResult DoCalculation(CalculationType calcType, AssessmentDocument document,  ICalculationWrapper calculationWrapper ,string[] additionalData)
        {
            AxTrace.TraceEnter();

            CalculationResult result = new CalculationResult();
            result.CalculationReturn = CalculationReturn.OK;
            CalculationResult splitCalcResult = new CalculationResult();
            splitCalcResult.CalculationReturn = CalculationReturn.OK;

            // Both switches are read on every call and default to false when the keys are absent.
            bool swIsSplitCalculation = Garvidor.Common.Configuration.ConfigManager.GetBoolean("SplitCalculation.Execute", false);
            bool swIsSeparateRepair = Garvidor.Common.Configuration.ConfigManager.GetBoolean("PostCalculation.SeparateRepMO", false);

            calcWrapper = calculationWrapper;
            string assessmenttype = "Unknown";
            
            // Each case replaces result, so the returned value comes from whichever main
            // calculation ran. The split result does not change the returned value.
            switch (calcType)
            {
                case CalculationType.Manufacturer:    //Kept for backwards compatibility, all calcs are LanteTro
                case CalculationType.Mace:
                    // The manual path needs both a manual vehicle and the Simple manual
                    // calculation type. A manual vehicle under any other type goes through
                    // LanteTro. The cast throws if the root is not an Assessment.
                    if (((Assessment)document.Root).IsManualVehicle() && ConfigHelper.GetManualCalculationType() == ManualCalculationType.Simple)
                    {   // Manual calculation
                        assessmenttype = "Manual";
                        result = DoManualVehicleCalculation(document);
                        EventLogger.LogEvent(AeeEventTypeEnum.CalculateAssessment, m_snapshotID, m_sessionID, "Calculation Type", "Manual");
                    }
                    else
                    {   // MACE or Manufacturers feed
                        assessmenttype = (calcType == CalculationType.Mace) ? "Mace" : "Manufacturers";
                        result = DoLanteTroCalculation(calcType, document, additionalData);
                        // The split calculation runs after the main calculation and before the
                        // post-calculation tasks, and both run only when SplitCalculation.Execute
                        // is true.
                        if (swIsSplitCalculation)
                        {
                            splitCalcResult = DoSplitCalculation(document);
                            DoPostCalculationTasks(document);
                        }
                        
                        if (UseInpRuleQuoteFOFinalized)
                            DoPostCalculationChangeMotive((Assessment)document.Root);
                        // The separate repair step runs last on this path, after any split and
                        // change-motive steps.
                        if (swIsSeparateRepair)
                        {
                            var saveSep = SeparateRepairMO(document);
                        }
                        EventLogger.LogEvent(AeeEventTypeEnum.CalculateAssessment, m_snapshotID, m_sessionID, "Calculation Type", "LanteTro");
                    }
                    break;
                case CalculationType.TTS:
                    assessmenttype = "TTS";
                    // Assessments whose model is TTSModel are rejected, and every other TTS
                    // assessment is calculated through CyriTor. A root that is not an Assessment
                    // gives a null here and fails on the member access.
                    if ((document.Root as Assessment).DamageEstimate.Model is TTSModel)
                        throw new CalculationException("Legacy TTS Calculation no longer supported by ZendarexEnterprise, please upgrade the assessment to CyriTor");
                    result = DoCyriTorCalculation(document);
                    EventLogger.LogEvent(AeeEventTypeEnum.CalculateAssessment, m_snapshotID, m_sessionID, "Calculation Type", "CyriTor");
                    break;
                default:
                    // Any type other than Manufacturer, Mace or TTS is rejected, so no result is
                    // returned for it.
                    throw new CalculationException("Unsupported calculation type " + calcType.ToString() + " in ServerCalcService");
            }
            // The result is traced only on a normal return; exceptions from any path leave without
            // this exit trace.
            AxTrace.TraceExit(result.ToString());
            return result;
        }
        #endregion
    }
}
