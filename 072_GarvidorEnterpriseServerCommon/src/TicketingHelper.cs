/*
 * Builds audit and billing tickets for user actions on assessments and writes them. Most public
 * entry points collect action-specific name/value pairs and pass them to the LogAssessmentAction
 * overload that takes a NameValueCollection. That overload resolves company and user values
 * through GetUserValues and flattens assessment fields plus the extras into a TicketData XML
 * string. WriteTicket then turns that string into a Ticket entity with raw and typed detail and
 * inserts it. LogActionGeneric instead sends a TicketHeader through the ITicketingProvider. A
 * failed write in either path is traced and written to the application event log instead of being
 * thrown.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.EnumFiltering;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Architectural.Services.Ticketing;
using System.Diagnostics;
using Garvidor.Common;
using System.Xml;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System;
using System.Collections.Specialized;
using Garvidor.Enterprise.Persistence.ManagerFactory;

namespace Garvidor.Enterprise.Server.Common
{
    //BOC VSTS 19322 
    public class TicketingHelper
    {
        /// <summary>
        /// Used as the application name on every ticket and header, and as the source argument when
        /// a failed write is recorded in the event log.
        /// </summary>
        private const string ApplicationName = "Motor";
        /// <summary>
        /// Event id passed with each error entry that this class writes when a ticket write does
        /// not succeed.
        /// </summary>
        private const int ErrorEventLogId = 2055;        

        //EOC VSTS 19322

        public static void LogCalculationHistory(OraclePersistence op, CalculationHistory calcHistory, EntityDocument document, ITicketingProvider ticketProvider)
        {
            AeeBusRole bususerrole;

            // The role is taken from the session, not from the caller. If the session id does not
            // resolve, nothing is logged and no error is raised.
            if (UserServices.IsSessionIdValid(op.SessionID, out bususerrole, op))
            {
                // For calculation types the switch in GetActionName does not handle, such as USER,
                // the action name is an empty string and the ticket is still written under that
                // name.
                string ActionName = GetActionName(calcHistory);
                LogAssessmentAction(op, ticketProvider, ActionName, bususerrole, document, null);
            }
        }

        /// <summary>
        /// Maps the stored integer calculation type to a ticket action name. Only three enum
        /// members are handled, and any other value falls through to "".
        /// </summary>
        private static string GetActionName(CalculationHistory calcHistory)
        {
            string ActionName = "";

            switch ((CalculationTypeEnum)calcHistory.CalculationType)
            {
                case CalculationTypeEnum.MANUFACTURERPRICES: ActionName = "ManufacturersCalculation";
                    break;
                case CalculationTypeEnum.TABLETSELECTIONPRICES: ActionName = "TTSCalculation";
                    break;
                case CalculationTypeEnum.MANUALCALCULATION:
                    // The manual calculation action depends on the process-wide country code. SMA
                    // gives "ManualCalculation", and every other country gives "MaceCalculation".
                    if (CountryCodeResolver.DefaultResolver.GetCountryCode() == CountryCodeEnum.SMA) //BOC VSTS 19325
                    {
                        ActionName = "ManualCalculation"; 
                    }
                    else
                    {
                        ActionName = "MaceCalculation";
                    }                    
                    break;
            }

            return ActionName;
        }

        /// <summary>
        /// Uses a fixed action name. The match type enum is written with ToString, and the
        /// looked-up VIN goes in as an extra named "VIN".
        /// </summary>
        public static void LogZendarexVinLookup(OraclePersistence persistence, AeeBusRole userBusRole, ITicketingProvider ticketProvider,
                                            EntityDocument assessmentDocument, MatchTypeEnum matchType, string vinNumber)
        {
            LogAssessmentAction(persistence, ticketProvider, "ZendarexVinLookup", userBusRole, assessmentDocument,
                                                           new string[2] { "MatchType", "VIN" },
                                                           new string[2] { matchType.ToString(), vinNumber });
        }
        /// <summary>
        /// The caller supplies the action name as searchType. When that name is "LanritiaVinLookUp"
        /// or "AudavinLookUp", LogAssessmentAction skips the vehicle VIN, so the VIN element holds
        /// only the looked-up value.
        /// </summary>
        public static void LogZendarexVinLookup(OraclePersistence persistence, AeeBusRole userBusRole, ITicketingProvider ticketProvider,
                                          EntityDocument assessmentDocument, string matchType, string vinNumber, string searchType)
        {
            LogAssessmentAction(persistence, ticketProvider, searchType, userBusRole, assessmentDocument,
                                                            new string[2] { "MatchType", "VIN" },
                                                            new string[2] { matchType, vinNumber });
        }

        public static void LogActionGeneric(OraclePersistence ps, AeeBusRole userBusRole, ITicketingProvider ticketProvider, string actionName, string[] extraNames, string[] extraValues)
        {
            // Both arrays null is allowed and means no extras. One null and the other not, or
            // unequal lengths, throws before anything is logged. For example, two names with one
            // value throws a CommonException.
            if ((extraNames == null && extraValues != null) || (extraNames != null && extraValues == null) || (extraNames != null && extraNames.Length != extraValues.Length))
                throw new CommonException("Name and Value Arrays must be the same length");

            NameValueCollection extraParams = new NameValueCollection();

            // Pairs are added by index. A repeated name is merged by NameValueCollection into a
            // single comma-joined value.
            if (extraNames != null)
                for (int i = 0; i < extraNames.Length; i++)
                    extraParams.Add(extraNames[i], extraValues[i]);

            string acctCode, companyId, companyDescription, userId, userDesc, siteId;
            // The six-output GetUserValues throws a CommonException when the user's company has no
            // company options, so no ticket is sent in that case.
            GetUserValues(userBusRole, ps,
                out acctCode, out companyId, out companyDescription,
                out userId, out userDesc, out siteId);
            // The country code comes from the default resolver at call time and is sent as its
            // enum name.
            TicketHeader header = new TicketHeader(ApplicationName, actionName,
                                                   acctCode, companyId, companyDescription, userId, userDesc, siteId, CountryCodeResolver.DefaultResolver.GetCountryCode().ToString());

            TicketProviderReturn result = ticketProvider.LogTicket(header, extraParams);

            // A failed provider result does not throw. The code emits a trace line and an event
            // log error carrying the provider's return message.
            if (result.ReturnCode != TicketProviderResult.Success)
            {
                AxTrace.Trace(string.Format("Unable to write a billing ticket. ReturnCode = {0}, ReturnMessage = {1}.",
                   result.ReturnCode, result.ReturnMessage));

                EventLogWriter.WriteToApplicationLog(ps.SessionID, ApplicationName, result.ReturnMessage, EventLogEntryType.Error, ErrorEventLogId);
            }
        }

        public static void LogSalvageReverseQuote(OraclePersistence persistence, AeeBusRole userBusRole,
                                                  ITicketingProvider ticketProvider, EntityDocument assessmentDocument)
        {
            NameValueCollection extraParameters = new NameValueCollection(2);
            // Expects the document root to be an Assessment. The USER calculation is looked up on
            // its damage estimate.
            Assessment assessment = assessmentDocument.Root as Assessment;

            Calculation calc = assessment.DamageEstimate.Calculation.FindEntity("CalculationType", CalculationTypeEnum.USER) as Calculation;
            int totalNumberOfParts = 0;
            Currency totalPartsValue = (Currency)0;

            if (calc != null)
            {
                // Only ValidPart instances are counted and summed. For example, three parts of
                // which two are ValidPart with amounts 10 and 15 give TOTNumberOfParts "2" and a
                // TOTValueOfParts of 25 formatted by Currency.ToString.
                foreach (Part p in calc.Part)
                {
                    ValidPart vp = p as ValidPart;
                    if (vp != null)
                    {
                        totalNumberOfParts++;
                        totalPartsValue += vp.Amount;
                    }
                }

                extraParameters.Add("TOTNumberOfParts", totalNumberOfParts.ToString());
                extraParameters.Add("TOTValueOfParts", totalPartsValue.ToString());
            }
            else
            {
                // Without a USER calculation, the collection is replaced and carries only the
                // NoCalc marker, with no part totals.
                extraParameters = new NameValueCollection(1);
                extraParameters.Add("NoCalc", "NoCalc");
            }
            LogAssessmentAction(persistence, ticketProvider, "SlvgReverseQuote", userBusRole, assessmentDocument, extraParameters);
        }

        public static void LogSalvagePartsAvailabilityRequest(OraclePersistence persistence, AeeBusRole userBusRole, ITicketingProvider ticketProvider,
                                                              EntityDocument assessmentDocument, EntityList<SEGSalvagePart> parts)
        {
            NameValueCollection extraParameters = new NameValueCollection(3);
            Assessment assessment = assessmentDocument.Root as Assessment;
            Currency totalPartsValue = (Currency)0;
            // If neither the USER calculation nor the history supplies a date, MinValue is sent
            // and formats with "s" as 0001-01-01T00:00:00.
            DateTime calculationDate = DateTime.MinValue;

            Calculation calc = assessment.DamageEstimate.Calculation.FindEntity("CalculationType", CalculationTypeEnum.USER) as Calculation;
            if (calc != null)
            {
                calculationDate = calc.CalculationDate;
            }

            // History rows are sorted ascending, so index 0 is the earliest calculation. When any
            // history exists, its date overrides the USER calculation date taken above.
            EntityList<CalculationHistory> calculations = (EntityList<CalculationHistory>)persistence.Search(
                "ASSESSMENTNUMBER = :ASSNUM AND ORIGINATOR = :ORIG", "DateOfCalculation ASC",
                typeof(CalculationHistory), new string[2] { "ASSNUM", "ORIG" },
                new object[2] { assessment.AssessmentNumber, assessment.Originator }, 0);
            if (calculations != null && calculations.Count > 0)
            {
                calculationDate = calculations[0].DateOfCalculation;
            }

            // "s" is the culture-independent sortable pattern, so the date has the same text
            // whatever the server culture is.
            extraParameters.Add("InitialCalculationDate", calculationDate.ToString("s"));
            // The count and total come from the parts list passed in by the caller, not from the
            // assessment.
            extraParameters.Add("TOTNumberOfParts", parts.Count.ToString());
            foreach (SEGSalvagePart p in parts)
            {
                totalPartsValue += p.Amount;
            }
            extraParameters.Add("TOTValueOfParts", totalPartsValue.ToString());
            LogAssessmentAction(persistence, ticketProvider, "SlvgPrtsAvailableReq", userBusRole, assessmentDocument, extraParameters);
        }

        public static void LogSalvagePartsReservationRequest(OraclePersistence persistence, AeeBusRole userBusRole, ITicketingProvider ticketProvider,
                                                              EntityDocument assessmentDocument)
        {
            NameValueCollection extraParameters = new NameValueCollection(3);
            Assessment assessment = assessmentDocument.Root as Assessment;
            DateTime calculationDate = DateTime.MinValue;

            // History rows are sorted descending, so index 0 is the latest calculation. Unlike the
            // availability request, the USER calculation read next overrides this date whenever it
            // exists.
            EntityList<CalculationHistory> calcHistoryList = (EntityList<CalculationHistory>)persistence.Search(
                "ASSESSMENTNUMBER = :ASSNUM AND ORIGINATOR = :ORIG", "DateOfCalculation DESC", typeof(CalculationHistory),
                new string[2] { "ASSNUM", "ORIG" }, new object[2] { assessment.AssessmentNumber, assessment.Originator }, 0);

            if (calcHistoryList != null && calcHistoryList.Count > 0)
            {
                calculationDate = calcHistoryList[0].DateOfCalculation;
            }

            Calculation calc = assessment.DamageEstimate.Calculation.FindEntity("CalculationType", CalculationTypeEnum.USER) as Calculation;
            if (calc != null)
            {
                calculationDate = calc.CalculationDate;
            }

            extraParameters.Add("CalculationDate", calculationDate.ToString("s"));
            // The count is taken from the assessment's SalvageParts, and the value from
            // CalculateSalvagePartsAmount with false.
            extraParameters.Add("TOTNumberOfParts", assessment.SalvageParts.Count.ToString());
            extraParameters.Add("TOTValueOfParts", assessment.CalculateSalvagePartsAmount(false).ToString());
            LogAssessmentAction(persistence, ticketProvider, "SlvgPrtsReserveReq", userBusRole, assessmentDocument, extraParameters);
        }

        public static void LogReceiptOfSalvageConfirmationMsg(OraclePersistence persistence, AeeBusRole userBusRole, ITicketingProvider ticketProvider,
                                                              EntityDocument assessmentDocument)
        {
            NameValueCollection extraParameters = new NameValueCollection(3);
            Assessment assessment = assessmentDocument.Root as Assessment;

            DateTime calculationDate = DateTime.MinValue;
            // Uses the same date rule as the reservation request: the newest history date,
            // replaced by the USER calculation date when one exists.
            EntityList<CalculationHistory> calcHistoryList = (EntityList<CalculationHistory>)persistence.Search(
                "ASSESSMENTNUMBER = :ASSNUM AND ORIGINATOR = :ORIG", "DateOfCalculation DESC", typeof(CalculationHistory),
                new string[2] { "ASSNUM", "ORIG" }, new object[2] { assessment.AssessmentNumber, assessment.Originator }, 0);

            if (calcHistoryList != null && calcHistoryList.Count > 0)
            {
                calculationDate = calcHistoryList[0].DateOfCalculation;
            }

            Calculation calc = assessment.DamageEstimate.Calculation.FindEntity("CalculationType", CalculationTypeEnum.USER) as Calculation;
            if (calc != null)
            {
                calculationDate = calc.CalculationDate;
            }

            extraParameters.Add("CalculationDate", calculationDate.ToString("s"));
            // Differs from the reservation request only in counting ConfirmedSalvageParts, passing
            // true to CalculateSalvagePartsAmount, and using its own action name.
            extraParameters.Add("TOTNumberOfParts", assessment.ConfirmedSalvageParts.Count.ToString());
            extraParameters.Add("TOTValueOfParts", assessment.CalculateSalvagePartsAmount(true).ToString());
            LogAssessmentAction(persistence, ticketProvider, "SlvgPrtsConfirmReq", userBusRole, assessmentDocument, extraParameters);
        }

        public static void LogAssessmentAction(OraclePersistence persistence, ITicketingProvider ticketProvider, string actioName,
                                               AeeBusRole userBusRole, EntityDocument assessmentDocument)
        {
            // With six arguments, null binds to the NameValueCollection overload, which then adds
            // no extras.
            LogAssessmentAction(persistence, ticketProvider, actioName, userBusRole, assessmentDocument, null);
        }

        public static void LogAssessmentAction(OraclePersistence persistence, ITicketingProvider ticketProvider, string actioName,
                                               AeeBusRole userBusRole, EntityDocument assessmentDocument, string[] extraValueNames, string[] extraValues)
        {
            // Applies the same paired-array rule as LogActionGeneric before the pairs are copied
            // into a collection.
            if ((extraValueNames == null && extraValues != null) || (extraValueNames != null && extraValues == null) || (extraValueNames != null && extraValueNames.Length != extraValues.Length))
                throw new CommonException("Name and Value Arrays must be the same length");

            NameValueCollection extraParameters = new NameValueCollection();
            if (extraValueNames != null)
                for (int i = 0; i < extraValueNames.Length; i++)
                    extraParameters.Add(extraValueNames[i], extraValues[i]);

            LogAssessmentAction(persistence, ticketProvider, actioName, userBusRole, assessmentDocument, extraParameters);
        }

        public static void LogAssessmentAction(OraclePersistence persistence, ITicketingProvider ticketProvider, string actionName,
                                               AeeBusRole userBusRole, EntityDocument assessmentDocument, NameValueCollection extraParameters)
        {

            // Read once here and sent as the ticket's country code string.
            CountryCodeEnum countryCode = CountryCodeResolver.DefaultResolver.GetCountryCode();
            //BOC AMSS8570 -SF 131 tickets
            string acctId, customerNo, companyDescription, userId, userDescription, userSiteId, externalCode, companyCode;

            // Runs before any assessment data is read. If the company has no options, the
            // CommonException ends the call and no ticket is written.
            GetUserValues(userBusRole, persistence,
                out acctId, out customerNo, out companyDescription,
                out userId, out userDescription, out userSiteId, out externalCode, out companyCode);

            NameValueCollection eventData = new NameValueCollection();
            eventData.Clear();
            // A direct cast, so a root that is not an Assessment throws InvalidCastException.
            Assessment assessment = (Assessment)assessmentDocument.Root;
            // The order of these Add calls is the order of the child elements in the XML, because
            // the writer below walks the keys in insertion order.
            eventData.Add("AssessmentNumber", assessment.AssessmentNumber);
            eventData.Add("ClaimReferenceNumber", assessment.Claim.ClaimReferenceNumber);
            // These dates are written with the current culture's default format. WriteTicket
            // parses them back against a fixed format list, and a mismatch leaves
            // DateTime.MinValue in the typed detail.
            eventData.Add("AssessmentCreationDate", assessment.CreationDate.ToString());
            eventData.Add("AssessmentLastUpdatedDate", assessment.LastUpdatedDate.ToString());
            // Null values become "Unknown" so that an element is still written.
            eventData.Add("WAN", assessment.WAN == null ? "Unknown" : assessment.WAN);
            eventData.Add("Originator", assessment.Originator);
            eventData.Add("CreatorSiteId", assessment.CreatorSiteId);
            eventData.Add("CustomerNumber", assessment.CustomerNumber);
            // WriteTicket parses this text as an int for the work provider code, so "Unknown" ends
            // up as 0.
            eventData.Add("WorkProvider", assessment.WorkProvider == null ? "Unknown" : assessment.WorkProvider.Code.ToString());
            eventData.Add("WorkProviderDescription", assessment.WorkProvider == null || string.IsNullOrEmpty(assessment.WorkProvider.Description) ? "Unknown" : assessment.WorkProvider.Description);
            eventData.Add("CompanyCode", companyCode);
            eventData.Add("ExternalCode", externalCode);
            eventData.Add("VehicleRegistration", assessment.Vehicle == null ? "Unknown" : assessment.Vehicle.Registration);
	    // For these two action names the vehicle VIN is skipped. For other names, an extra named
	    // VIN is joined to the vehicle VIN by NameValueCollection as "vehicleVin,extraVin" in one
	    // element.
	    if (actionName.ToString() != "LanritiaVinLookUp" && actionName.ToString() != "AudavinLookUp") 
            eventData.Add("VIN", assessment.Vehicle == null ? "Unknown" : assessment.Vehicle.VIN);

            // These defaults stand unless a damage estimate with a model exists.
            string manufName = "Unknown";
            string modelName = "Unknown";
            string origManufName = "Unknown";
            string origModelName = "Unknown";
            string assessType = "Unknown";
            if (assessment.DamageEstimate != null)
            {
                DamageEstimate damageEstimate = assessment.DamageEstimate;
                if (damageEstimate.Model != null)
                {
                    manufName = damageEstimate.Model.ManufacturerName;
                    modelName = damageEstimate.Model.ModelName;
                    // Empty original names become "Unknown", while the current manufacturer and
                    // model names are copied exactly as they are.
                    origManufName = string.IsNullOrEmpty(damageEstimate.Model.OriginalManufacturerName) ? "Unknown" : damageEstimate.Model.OriginalManufacturerName;
                    origModelName = string.IsNullOrEmpty(damageEstimate.Model.OriginalModelName) ? "Unknown" : damageEstimate.Model.OriginalModelName;
                    // A set VehicleType attribute selects the model-code branch. Without it, only
                    // a manual vehicle adds fields.
                    if (damageEstimate.Model.Attributes["VehicleType"].Value != null)
                    {
                        assessType = damageEstimate.Model.VehicleType.ToString();

                        if (damageEstimate.Model is FullModel)
                        {
                            string manufCode = ((FullModel)damageEstimate.Model).ManufDatCode;
                            // WriteTicket copies this element into the detail's ATXCode, so only
                            // FullModel assessments supply it.
                            eventData.Add("ManufacturerCode", manufCode);
                            // ModelCode is the last two characters of ManufDatCode. For example,
                            // "123456" gives "56". A code shorter than two characters makes
                            // Substring throw.
                            eventData.Add("ModelCode", manufCode.Substring(manufCode.Length - 2));
                            eventData.Add("SubmodelCode", ((FullModel)damageEstimate.Model).SModelCode);
                            eventData.Add("DateCode", ((FullModel)damageEstimate.Model).DateCode);
                            eventData.Add("DoorsCode", ((FullModel)damageEstimate.Model).DoorsCode);
                            eventData.Add("EngineCode", ((FullModel)damageEstimate.Model).EngineCode);
                        }
                        else if (damageEstimate.Model is ATModel)
                        {
                            eventData.Add("TTSProjectReference", ((ATModel)damageEstimate.Model).ProjectReference);
                        }
                    }
                    else if (assessment.IsManualVehicle())
                    {
                        // Both conditions must hold: the configured manual calculation type is
                        // MACE and the model really is a MACEModel.
                        if (ConfigHelper.GetManualCalculationType() == ManualCalculationType.MACE && damageEstimate.Model is MACEModel)
                        {
                            MACEModel maceModel = (MACEModel)damageEstimate.Model;
                            eventData.Add("ManualVehicleType", maceModel.ManualVehicleType.ToString());
                            eventData.Add("ManualVehicleSubType", maceModel.ManualVehicleSubType.ToString());
                        }
                    }
                }
            }
            // These are added after the model-specific codes, so they follow those codes in the
            // XML.
            eventData.Add("Manufacturer", manufName);
            eventData.Add("Model", modelName);
            eventData.Add("OriginalManufacturerName", origManufName);
            eventData.Add("OriginalModelName", origModelName);
            eventData.Add("AssessmentType", assessType);
            eventData.Add("NetworkFrom", assessment.NetworkOrigin == null ? "Unknown" : assessment.NetworkOrigin.FromLocation);
            string delim = null;
            StringBuilder sb = new StringBuilder();
            //BOC VSTS 13007
            foreach (NetworkDestination location in assessment.NetworkDestination)
            {
                // Joins the destinations with commas and no spaces. For example, destinations A
                // and B give "A,B", and no destinations give "Unknown".
                if (sb.Length != 0) sb.Append(",");
                sb.Append(location.ToLocation);
            }
            delim = sb.ToString();
            eventData.Add("NetworkTo", delim == "" ? "Unknown" : delim);
            //EOC AMSS8570 -SF 131 tickets

            string grandTotalExcludingVAT = "0";
            // Totals come from the first calculation in the list, whatever its type. A null total
            // is sent as "0".
            string grandTotalIncludingVAT = "0";

            // Requires a damage estimate with at least one calculation. Otherwise both totals stay
            // "0".
            if (assessment.DamageEstimate != null && assessment.DamageEstimate.Calculation.Count > 0)
            {
                grandTotalExcludingVAT = assessment.DamageEstimate.Calculation[0].GrandTotalExcludingVAT == null ? "0" : assessment.DamageEstimate.Calculation[0].GrandTotalExcludingVAT.ToString();
                grandTotalIncludingVAT = assessment.DamageEstimate.Calculation[0].GrandTotalIncludingVAT == null ? "0" : assessment.DamageEstimate.Calculation[0].GrandTotalIncludingVAT.ToString();
            }

            eventData.Add("GrandTotalExcludingVAT", grandTotalExcludingVAT);
            eventData.Add("GrandTotalIncludingVAT", grandTotalIncludingVAT);

            // Extras are appended last. A key that matches a standard key merges into that element
            // as a comma-joined value instead of adding a second element.
            if (extraParameters != null)
            {
                foreach (string key in extraParameters.AllKeys)
                {
                    eventData.Add(key, extraParameters[key]);
                }
            }

            // Each key becomes an element name under a TicketData root, so a key that is not a
            // valid XML name makes the writer throw.
            XmlDocument xmlAuditRecord = new XmlDocument();
            xmlAuditRecord.RemoveAll();

            // Disposing the navigator's writer is what commits the written nodes into the
            // document.
            using (XmlWriter writer = xmlAuditRecord.CreateNavigator().AppendChild())
            {
                //BOC VSTS 19322
                writer.WriteStartElement("TicketData");
                foreach (string key in eventData.Keys)
                {
                    string value = eventData[key];
                    writer.WriteElementString(key, value);
                }
                writer.WriteEndElement();
                writer.Flush();
            }

            // The document has no XML declaration, so the string starts directly with
            // <TicketData>, which is the exact text that WriteTicket replaces.
            StringWriter writerStr = new StringWriter();
            XmlTextWriter xWriter = new XmlTextWriter(writerStr);
            xmlAuditRecord.WriteTo(xWriter);
            // Arguments reach WriteTicket by position: customerNo, which is the company OBID
            // string, becomes the company id; the account code stays the account code; the user
            // site id becomes the group id; and no ticket date is passed.
            string txtRecord = writerStr.ToString();

            //EOC VSTS 19322
            TicketServiceReturn result = WriteTicket(customerNo,
                                                    companyDescription,
                                                    userId,
                                                    userDescription,
                                                    acctId,
                                                    userSiteId,
                                                    ApplicationName,
                                                    actionName,
                                                    countryCode.ToString(),
                                                    txtRecord,
                                                    null);

            // Mirrors the provider path. A failure is traced and written to the event log with the
            // return message, which can be a full exception text, and the caller sees no error.
            if (result.ReturnCode != TicketServiceResult.Success)
            {
                AxTrace.Trace(string.Format("Unable to write a billing ticket. ReturnCode = {0}, ReturnMessage = {1}.",
                    result.ReturnCode, result.ReturnMessage));

                EventLogWriter.WriteToApplicationLog(persistence.SessionID, ApplicationName, result.ReturnMessage, EventLogEntryType.Error, ErrorEventLogId);
            }

        }
        //BOC VSTS 19322
        private static TicketServiceReturn WriteTicket(string companyId,
                                    string companyDescription,
                                    string userId,
                                    string userDescription,
                                    string accountCode,
                                    string groupId,
                                    string applicationName,
                                    string systemAction,
                                    string countryCode,
                                    string ticketData,
                                    DateTime? ticketDate)
        {
            // The result is preset to Success, but it is replaced by TicketInsert's result or by
            // UnknownError from the catch block.
            TicketServiceReturn ticketReturn = new TicketServiceReturn();
            //us   MM/dd/yyyy
            //int   dd/MM/yyyy hh:mm:ss tt
            //   dd.MM.yyyy hh:mm:ss tt
            string[] strLocalFormats = new string[] { "dd/MM/yyyy hh:mm:ss tt", "dd.MM.yyyy hh:mm:ss tt", "dd/MM/yy hh:mm:ss tt", "dd.MM.yy hh:mm:ss tt",
                    "MM/dd/yyyy hh:mm:ss tt", "MM.dd.yyyy hh:mm:ss tt", "MM/dd/yy hh:mm:ss tt", "MM.dd.yy hh:mm:ss tt"};

            ticketReturn.ReturnCode = TicketServiceResult.Success;
            //BOC VSTS 20248

            DateTime AssmntCreationDate = DateTime.MaxValue;
            // TryParseExact always overwrites its output, with DateTime.MinValue on failure, so
            // these initial values never reach the detail record.
            DateTime AssmntLastUpdatedDate = DateTime.MaxValue;
            double GrandTotalExcludingVAT = 0;
            double GrandTotalIncludingVAT = 0;
            //EOC VSTS 20248

            try
            {
                Ticket aeeTicket = new Ticket();
                aeeTicket.CompanyId = companyId;
                aeeTicket.GroupID = groupId;
                aeeTicket.CompanyDescription = companyDescription;
                aeeTicket.UserId = userId;
                aeeTicket.UserDescription = userDescription;
                aeeTicket.Application = applicationName;
                aeeTicket.AccountCode = accountCode;
                aeeTicket.Action = systemAction;
                aeeTicket.CountryCode = countryCode;
                // LogAssessmentAction passes null, so LocalTicketDate stays unset for its tickets.
                if (ticketDate.HasValue)
                    aeeTicket.LocalTicketDate = ticketDate.Value;
                // With no data, the ticket is inserted with only its header fields and no
                // associated data or detail.
                if (!string.IsNullOrEmpty(ticketData))
                {
                    //BOC VSTS 22045
                    TicketData td = (TicketData)aeeTicket.AddAssociated("TicketData");
                    // The raw XML is stored before its root is renamed, so the stored data keeps
                    // the TicketData root.
                    td.Data = ticketData;
                    // Renames the root so that it matches the TicketDataDDetail type for
                    // XmlSerializer. This works only because the root is written as a bare tag
                    // with no attributes.
                    ticketData = ticketData.Replace("<TicketData>", "<TicketDataDDetail>");
                    ticketData = ticketData.Replace("</TicketData>", "</TicketDataDDetail>");

                    StringReader stringReader = new StringReader(ticketData);
                    XmlSerializer serializer = new XmlSerializer(typeof(TicketDataDDetail));
                    // Child elements with no matching property, such as TOTNumberOfParts, are
                    // ignored by the serializer. Malformed XML throws, and the catch turns that
                    // into UnknownError.
                    TicketDataDDetail ticketDataDDetail = (TicketDataDDetail)serializer.Deserialize(stringReader); //BOC VSTS 19322

                    TicketDataDetail td2 = (TicketDataDetail)aeeTicket.AddAssociated("TicketDataDetail");
                    td2.AssessmentNumber = ticketDataDDetail.AssessmentNumber;
                    // The formats cover day-first and month-first order, slash and dot separators,
                    // four- and two-digit years, and 12-hour time with a designator. The first
                    // format that matches wins, so a value whose day and month are both 12 or less
                    // is read day-first.
                    DateTime.TryParseExact(ticketDataDDetail.AssessmentCreationDate, strLocalFormats, null, System.Globalization.DateTimeStyles.None, out AssmntCreationDate);
                    td2.AssmntCreationDate = AssmntCreationDate;
                    DateTime.TryParseExact(ticketDataDDetail.AssessmentLastUpdatedDate, strLocalFormats, null, System.Globalization.DateTimeStyles.None, out AssmntLastUpdatedDate);
                    td2.AssmntLastUpdatedDate = AssmntLastUpdatedDate;
                    td2.ATXCode = ticketDataDDetail.ManufacturerCode;  
                    td2.ClaimReferenceNumber = ticketDataDDetail.ClaimReferenceNumber;
                    td2.CompanyCode = ticketDataDDetail.CompanyCode;   
                    // NumberStyles.Any with a null provider uses the current culture's separators.
                    // Text that does not parse, such as a currency string it cannot read, gives 0.
                    double.TryParse(ticketDataDDetail.GrandTotalExcludingVAT, System.Globalization.NumberStyles.Any, null, out GrandTotalExcludingVAT);
                    td2.GrandTotalExcludingVAT = GrandTotalExcludingVAT;
                    double.TryParse(ticketDataDDetail.GrandTotalIncludingVAT, System.Globalization.NumberStyles.Any, null, out GrandTotalIncludingVAT);
                    td2.GrandTotalIncludingVAT = GrandTotalIncludingVAT;    
                    td2.ManufacturerName = ticketDataDDetail.Manufacturer;  
                    td2.ModelName = ticketDataDDetail.Model;  
                    td2.MxOracleCode = ticketDataDDetail.ExternalCode;  
                    td2.OGManufacturerName = ticketDataDDetail.OriginalManufacturerName;   
                    td2.OGModelName = ticketDataDDetail.OriginalModelName; 
                    td2.Registration = ticketDataDDetail.VehicleRegistration; 
                    td2.VehicleType = ticketDataDDetail.AssessmentType;     
                    td2.VIN = ticketDataDDetail.VIN; 
                    td2.WAN = ticketDataDDetail.WAN;
                    td2.MatchType = ticketDataDDetail.MatchType;
                    int workProviderCode = 0;
                    // A non-numeric work provider, including "Unknown", leaves workProviderCode at
                    // 0.
                    int.TryParse(ticketDataDDetail.WorkProvider, System.Globalization.NumberStyles.Any, null, out workProviderCode);
                    td2.WorkProviderCode = workProviderCode;
                    td2.WorkProviderDesc = ticketDataDDetail.WorkProviderDescription;

                    
                }


                // The insert's own return value becomes the result, including any failure code it
                // reports.
                ticketReturn = TicketInsert.WriteTicket(aeeTicket);


            }
            catch (Exception ex)
            {
                // Any exception from building, deserializing or inserting is turned into
                // UnknownError, with the full exception text as the message.
                ticketReturn.ReturnCode = TicketServiceResult.UnknownError;
                ticketReturn.ReturnMessage = ex.ToString();
            }
            return ticketReturn;
        }
        //EOC VSTS 19322
        private static void GetUserValues(AeeBusRole userBusRole, OraclePersistence persistence,
                                          out string companyAccountCode, out string companyId, out string companyDescription,
                                          out string userId, out string userName, out string userSiteId)
        {
            // Both the company and the terminal are read from the role's associations by key.
            Guid companyOBID = userBusRole.Associated["Company"].AssociationKey.OBID;
            Guid terminalId = userBusRole.Associated["TerminalId"].AssociationKey.OBID;

            // The company id reported here is the company OBID in text form, not a company code.
            companyId = companyOBID.ToString();
            companyAccountCode = "UNKNOWN";
            companyDescription = "UNKNOWN";
            userSiteId = "UNKNOWN";
            //BOC AMSS8687 Not use Collections, better use Queries. Also have the right namespace.
            EntityList companyOptionsList = persistence.Search("AeeCompanyOptions.Company_FK = :companyId", null, typeof(AeeCompanyOptions),
                                                               new string[1] { "Company" }, new string[1] { "companyId" }, new object[] { companyOBID }, 0);

            // Only the first options row is used. No rows at all raises a CommonException, which
            // the logging callers do not catch.
            if (companyOptionsList == null || companyOptionsList.Count < 1)
                throw new CommonException(string.Format("Company {0} Has No Company Options", companyOBID.ToString()));

            AeeCompanyOptions aeeCompanyOptions = (AeeCompanyOptions)companyOptionsList[0];
            // The account code is ExternalCode unless it is null or whitespace, in which case
            // CompanyCode is used. For example, an ExternalCode of "  " gives the CompanyCode.
            companyAccountCode = (aeeCompanyOptions.ExternalCode != null && aeeCompanyOptions.ExternalCode.Trim() != "") ?
                                  aeeCompanyOptions.ExternalCode : aeeCompanyOptions.CompanyCode;

            companyDescription = aeeCompanyOptions.Company.Description;

            // Joins the terminal to its master terminal and that entry's site to find the site id.
            // The id stays "UNKNOWN" when no terminal row is found.
            EntityQuery query = new EntityQuery(typeof(TerminalId), "TerminalId.OBID = :TheOBID", new string[] { "TheOBID" }, new object[] { terminalId });
            query.AddAssociation(new QueryAssociation(typeof(TerminalId), null, "MasterTerminalId", "ML"));
            query.AddAssociation(new QueryAssociation(typeof(MasterList_TerminalId), "ML", "SiteId", "MSL"));
            companyOptionsList = persistence.ExecuteQuery(query);
            if (companyOptionsList != null && companyOptionsList.Count > 0)
            {
                userSiteId = ((TerminalId)companyOptionsList[0]).MasterTerminalId.SiteId.SiteId;
            }
            userId = userBusRole.OBID.ToString();
            // The user name is the first and last name joined by a single space.
            userName = string.Format("{0} {1}", userBusRole.Firstname, userBusRole.Lastname);
        }


        //BOC VSTS 19322
        private static void GetUserValues(AeeBusRole userBusRole, OraclePersistence persistence,
                                          out string companyAccountCode, out string companyId, out string companyDescription,
                                          out string userId, out string userName, out string userSiteId,out string externalCode,
                                          out string companyCode)
        {
            // Works like the six-output version and also returns the external and company codes
            // separately.
            Guid companyOBID = userBusRole.Associated["Company"].AssociationKey.OBID;
            Guid terminalId = userBusRole.Associated["TerminalId"].AssociationKey.OBID;

            companyId = companyOBID.ToString();
            companyAccountCode = "UNKNOWN";
            companyDescription = "UNKNOWN";
            userSiteId = "UNKNOWN";
            companyCode = "UNKNOWN";
            externalCode = "UNKNOWN";
            EntityList companyOptionsList = persistence.Search("AeeCompanyOptions.Company_FK = :companyId", null, typeof(AeeCompanyOptions),
                                                               new string[1] { "Company" }, new string[1] { "companyId" }, new object[] { companyOBID }, 0);

            if (companyOptionsList == null || companyOptionsList.Count < 1)
                throw new CommonException(string.Format("Company {0} Has No Company Options", companyOBID.ToString()));

            AeeCompanyOptions aeeCompanyOptions = (AeeCompanyOptions)companyOptionsList[0];
            companyAccountCode = (aeeCompanyOptions.ExternalCode != null && aeeCompanyOptions.ExternalCode.Trim() != "") ?
                                  aeeCompanyOptions.ExternalCode : aeeCompanyOptions.CompanyCode;
            // This check uses IsNullOrEmpty, unlike the account-code check above. For example, an
            // ExternalCode of "  " is still reported here while the account code falls back to
            // CompanyCode.
            externalCode = string.IsNullOrEmpty(aeeCompanyOptions.ExternalCode) ? "Unknown" : aeeCompanyOptions.ExternalCode;
            // Missing codes become "Unknown" in mixed case, replacing the upper-case initial
            // values set above.
            companyCode = string.IsNullOrEmpty(aeeCompanyOptions.CompanyCode) ? "Unknown" : aeeCompanyOptions.CompanyCode;
            companyDescription = aeeCompanyOptions.Company.Description;

            EntityQuery query = new EntityQuery(typeof(TerminalId), "TerminalId.OBID = :TheOBID", new string[] { "TheOBID" }, new object[] { terminalId });
            query.AddAssociation(new QueryAssociation(typeof(TerminalId), null, "MasterTerminalId", "ML"));
            query.AddAssociation(new QueryAssociation(typeof(MasterList_TerminalId), "ML", "SiteId", "MSL"));
            companyOptionsList = persistence.ExecuteQuery(query);
            if (companyOptionsList != null && companyOptionsList.Count > 0)
            {
                userSiteId = ((TerminalId)companyOptionsList[0]).MasterTerminalId.SiteId.SiteId;
            }
            userId = userBusRole.OBID.ToString();
            userName = string.Format("{0} {1}", userBusRole.Firstname, userBusRole.Lastname);
        }


        
        //EOC VSTS 19322
        //EOC AMSS8687

        public static void LogSiteSearchLookUp(OraclePersistence persistence, ITicketingProvider ticketProvider,
                                               AeeBusRole userBusRole, EntityDocument assessmentDocument)
        {
            // Logs the standard assessment fields with no extras.
            LogAssessmentAction(persistence, ticketProvider, "SiteSearchLookUp", userBusRole, assessmentDocument);
        }

        public static void LogExportAssessment(OraclePersistence persistence, ITicketingProvider ticketProvider,
                                               EntityDocument assessmentDocument, string exportFormat)
        {
            AeeBusRole bususerrole;

            // As in LogCalculationHistory, the role comes from the session, and an invalid session
            // logs nothing. The action name is "Export" followed by the format, so format X gives
            // "ExportX".
            if (UserServices.IsSessionIdValid(persistence.SessionID, out bususerrole, persistence))
            {
                LogAssessmentAction(persistence, ticketProvider, "Export" + exportFormat, bususerrole, assessmentDocument);
            }
        }



    }
}
