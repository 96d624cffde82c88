using System;
using System.Data;
using System.Reflection;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using Garvidor.Enterprise;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.BackOffice;
using Garvidor.Enterprise.DataServices;
using Garvidor.Enterprise.Common.ModuleLogging;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Architectural;
using Garvidor.Common;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.MessageQueue;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.LorbeRex.Mappers;

namespace Garvidor.Enterprise.LorbeRex.Importers
{
    /// <summary>
    /// Provides an abstract base class for all importer to derive from.
    /// </summary>
    /// <typeparam name="T">The type of mapper this importer expects.</typeparam>
    public abstract class AssessmentImporterBase<T> : MessageImporterBase where T : XmlToAssessmentMapperBase
    {
        #region Private Constants
        private const string CONFIG_HUB_COMMUNICATION = "EnableHubCommunications";

        #endregion

        #region Protected Fields
        protected Type m_mapperType; 
        #endregion

        #region Abstract Properties 
        /// <summary>
        /// Gets the name of the importer interface from which this importer was invoked.
        /// Used to set the "ModuleOriginator" property on the assessment. Allows the garvidor
        /// workflow to determine or track where the mail originated.
        /// </summary>
        protected abstract string ImporterName { get; }
        #endregion

        #region Constructors
        public AssessmentImporterBase()
            : base()
        {
            m_mapperType = typeof(T);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Checks to see if a currency for the assessment has been defined either through the xml or
        /// if not set it to the default (in order to prevent a save exception).
        /// </summary>
        /// <param name="ps">Persistence Store</param>
        /// <param name="assessmentDoc">Mapped assessment document.</param>
        protected void EnsureDefaultCurrency(OraclePersistence ps, EntityDocument assessmentDoc)
        {
            if (assessmentDoc.Root != null)
            {
                if (((Assessment)assessmentDoc.Root).CurrencyDefinition == null)
                {
                    // get connected to the ae data store
                    // pull the default currency from the company options using the current user to pull company.

                    EntityList<CurrencyDefinition> currency = (EntityList<CurrencyDefinition>)ps.Search("obid in (select defaultCurrency_fk from aeecompanyoptions where company_fk in (select company_fk from aeebusrole where obid = hextoraw(:sessionowner)))", null, typeof(CurrencyDefinition), new string[] { "sessionowner" }, new object[] { SessionOwner.OID.OBID }, 1);
                    if (currency.Count == 1)
                        assessmentDoc.Root.AddAssociated("CurrencyDefinition", currency[0]);
                }
            }
        }

        /// <summary>
        /// Checks to see if the destination is located in the hub or AMI
        /// using the REQUESTNETWORKDESTINATION table in the Garvidor Network database.
        /// </summary>
        /// <param name="assessmentDoc">The mapped assesment.</param>
        protected void ValidateNetworkDestinations(EntityDocument assessmentDoc)
        {
            if (assessmentDoc == null)
            {
                throw new ArgumentNullException("assessmentDoc");
            }

            EntityList networkDestinationList = null;
            bool hasErrors = false;
            string errorMessage = "Unknown terminalid in NetworkDestination list: {0}.";

            // find the network destination list
            networkDestinationList = (EntityList)((Assessment)assessmentDoc.Root).NetworkDestination;

            // if there are any ND's
            if (networkDestinationList != null)
            {
                int nCount = 0;
                foreach (NetworkDestination nd in networkDestinationList)
                {
                    nCount = GetTerminalIDCount(nd.ToLocation.ToLower());
                    if (nCount <= 0)
                    {
                        nCount = GetTerminalIDCount(nd.ToLocation.ToUpper());
                        if (nCount <= 0)
                        {

                            errorMessage = string.Format(errorMessage, nd.ToLocation);
                            hasErrors = true;
                            break;

                        }
                        else
                        {
                            // UPPER case it
                            nd.ToLocation = nd.ToLocation.ToUpper();
                        }
                    }
                    else
                    {
                        // lower case
                        nd.ToLocation = nd.ToLocation.ToLower();
                    }
                }
            }

            if (hasErrors)
            {
                throw new BODataImporterException(errorMessage);
            }
        }

        /// <summary>
        /// This method will check to see if this mail document is going to be processed by the MUShortCut or not.
        /// </summary>
        /// <param name="assessmentDoc">Mapped assessment document.</param>
        /// <param name="persistence">AE persistence object.</param>
        /// <returns>CompanyId of the assignTo but 0 if no short cut for this case</returns>
        protected Guid IsValidLocalAssignCase(EntityDocument assessmentDoc, OraclePersistence persistence)
        {
            Garvidor.Common.AxTrace.TraceEnter();

            if (assessmentDoc == null)
            {
                throw new ArgumentNullException("mailDoc");
            }

            if (persistence == null)
            {
                throw new ArgumentNullException("persistence");
            }

            EntityList networkDestinationList = null;

            AxTrace.TraceVerbose("MUShortCut - Getting NetworkDestination list.");

            // find the network destination list
            networkDestinationList = (EntityList)((Assessment)assessmentDoc.Root).NetworkDestination;

            Guid companyId = Guid.Empty;
            Guid assignTo = Guid.Empty;

            // if the user has not specified any netwrok destinations, do nothing mu short cut does not apply.
            if (networkDestinationList != null)
            {

                string terminalid = null;

                // however if the user has specified network destinations the MU has to see if are all destined for the same comapny
                // or some are destined for an MU and some are destined for other companies.

                foreach (NetworkDestination networkDestination in networkDestinationList)
                {
                    // get the company id for this network destination
                    companyId = UserServices.GetCompanyIdForTerminalId(terminalid = networkDestination.ToLocation.ToLower());
                    if (companyId == Guid.Empty)
                    {
                        companyId = UserServices.GetCompanyIdForTerminalId(terminalid = networkDestination.ToLocation.ToUpper());
                    }

                    AxTrace.TraceVerbose(string.Format("MUShortCut - comnpanyId: {0}.", companyId));
                    if (companyId == Guid.Empty)
                    {
                        continue;
                    }
                    else
                    {
                        AxTrace.TraceVerbose(string.Format("MUShortCut - companyId: {0}.", companyId.ToString()));
                        break;
                    }
                }

                if (companyId != Guid.Empty &&
                    m_sessionOwner.AeeBusRoleType == AeeBusRoleTypeEnum.Company)
                {
                    AxTrace.TraceVerbose(string.Format("MUShortCut - companyId != null && m_sessionOwner.AeeBusRoleType == AeeBusRoleTypeEnum.Company."));
                    // One sanity check is we must be running under the userid of the company to do a shortcut
                    // otherwise we could potentially break the security model
                    if (companyId == m_sessionOwner.OID.OBID)
                    {
                        // Great its ok to short cut
                        assignTo = CheckForMUShortcut(terminalid);
                    }
                }
                else
                {
                    AxTrace.TraceVerbose(string.Format("MUShortCut - companyId == null || m_sessionOwner.AeeBusRoleType == {0}.", m_sessionOwner.AeeBusRoleType.ToString()));
                }
            }

            AxTrace.TraceVerbose(string.Format("MUShortCut - assignTo: {0}.", assignTo));
            Garvidor.Common.AxTrace.TraceExit();
            return assignTo;
        }

        /// <summary>
        /// Maps the xml string to an <see cref="AssessmentDocument"/>.
        /// </summary>
        /// <remarks>Creates a new AssessentDocument to map to.</remarks>
        /// <param name="persistence">Persistence Layer for evaluating references.</param>
        /// <returns>AssessmentDocument with mapped data.</returns>
        protected AssessmentDocument MapXmlToAssessmentDocument(OraclePersistence persistence)
        {
            System.Diagnostics.Debug.Assert(this.m_body != null, "m_body is null");
            Type mapper = this.m_mapperType;

            AssessmentDocument assDoc = null;

            if (mapper != null)
            {
                assDoc = new AssessmentDocument();
                ConstructorInfo constructor = mapper.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(AssessmentDocument), typeof(string) }, null);
                XmlToAssessmentMapperBase mapperInstance = (XmlToAssessmentMapperBase)constructor.Invoke(new object[] { assDoc, m_body.BodyXml });
                assDoc = mapperInstance.Process(persistence);
                EnsureDefaultCurrency(persistence, assDoc);
            }
            else
            {
                throw new BODataImporterException("No mapperType defined, use the \"XmlToMailMapperDefault\" type if no processing is required.");
            }

            return assDoc;
        }

        /// <summary>
        /// Maps the xml string to an <see cref="AssessmentDocument"/>.
        /// </summary>
        /// <remarks>Uses the supplied AssessmentDocument instead of creating a new one.</remarks>
        /// <param name="persistence">Persistence Layer for evaluating references.</param>
        /// <param name="assessmentdocument">Supplied document to map to.</param>
        protected void MapXmlToAssessmentDocument(OraclePersistence persistence, AssessmentDocument assessmentdocument)
        {
            System.Diagnostics.Debug.Assert(this.m_body != null, "m_body is null");
            Type mapper = this.m_mapperType;

            if (mapper != null)
            {
                ConstructorInfo constructor = mapper.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(AssessmentDocument), typeof(string) }, null);
                XmlToAssessmentMapperBase mapperInstance = (XmlToAssessmentMapperBase)constructor.Invoke(new object[] { assessmentdocument, m_body.BodyXml });
                assessmentdocument = mapperInstance.Process(persistence);
                EnsureDefaultCurrency(persistence, assessmentdocument);
            }
            else
            {
                throw new BODataImporterException("No mapperType defined, use the \"XmlToMailMapperDefault\" type if no processing is required.");
            }
        }

        /// <summary>
        /// Ensures a valid work provider is associated. If converter
        /// does not supply a valid work provider, the default (configured
        /// in ZendarexConfig.xml) is used.
        /// </summary>
        /// <param name="assessmentDoc">Assessment document containing work provider.</param>
        /// <param name="persistence">Persistence Layer to search for the work provider.</param>
        protected void AttachWorkProvider(EntityDocument assessmentDoc, OraclePersistence persistence)
        {
            int wpCode = ((Assessment)(assessmentDoc.Root)).WorkProvider.Code;
            Garvidor.Common.AxTrace.TraceVerbose(string.Format("Retrieving work provider for code {0} and associating it with the mail document.", wpCode));

            EntityQuery query =
                new EntityQuery(typeof(WorkProvider), "Code = :Code", new string[] { "Code" }, new object[] { wpCode.ToString() });

            EntityList wpList = query.Execute(persistence);

            if (wpList.Count > 0)
            {
                ((Assessment)assessmentDoc.Root).WorkProvider = (WorkProvider)wpList[0];
            }
            else
            {
                throw new BODataImporterException(string.Format("No work provider found for code {0}.", wpCode));
            }
        }

        /// <summary>
        /// Register the send request in the send queue for further transport to addressee
        /// </summary>
        /// <param name="assessmentDoc">Mapped assessment document</param>
        /// <param name="snapshotId">Snapshot of the new data</param>
        /// <param name="newAssOBID">Id of the new assessment</param>
        /// <param name="persistence">Persistence Engine</param>
        protected void QueueSendRequest(EntityDocument assessmentDoc, Guid snapshotId, Guid newAssOBID, OraclePersistence persistence)
        {
            // Get reference to mail document
            Assessment ass = (Assessment)assessmentDoc.Root;

            // Get reference to Network Destination list
            EntityList networkDestinationList = (EntityList)ass.NetworkDestination;    
            
            //AUD-7242 Log send to LorbeRex logs
            LogMailSend(ass, networkDestinationList, persistence);

            // If there is a network destination on the list
            if (networkDestinationList != null)
            {                
                if (ConfigManager.GetBoolean(CONFIG_HUB_COMMUNICATION, true))
                {
                    foreach (NetworkDestination nd in networkDestinationList)
                    {
                        DataRepository.Send_QueueSendRequest(SendTransport.NetworkDestination,
                            Guid.Empty,
                            System.Environment.MachineName,
                            ImporterName,
                            m_sessionId,
                            SendDataType.Latest,
                            snapshotId,
                            newAssOBID,
                            nd.ToLocation,
                            persistence);
                    }
                }
                else
                {
                    Guid snapshotIdOrig = DocumentCommands.GetSnapshotIdForAssessment(ass.AssessmentNumber, ass.Originator, persistence);
                    DataRepository.EnqueueSendRequest(
                        ass.AssessmentNumber,
                        ass.Originator,
                        Guid.Empty,
                        m_sessionId,
                        SendRequestDataType.Original,
                        snapshotIdOrig,
                        (EntityList<NetworkDestination>)networkDestinationList,
                        persistence);

                    if (ass.MailHeader != null && !ass.MailHeader.IsNull.MessageType)
                    {
                        DataRepository.EnqueueSendRequest(
                            ass.AssessmentNumber,
                            ass.Originator,
                            Guid.Empty,
                            m_sessionId,
                            SendRequestDataType.New,
                            snapshotId,
                            (EntityList<NetworkDestination>)networkDestinationList,
                            persistence);
                    }
                }
            }
        }

        /// <summary>
        /// Records the send of the assessment and each network destination in the LorbeRex log.
        /// </summary>
        /// <param name="ass">The assessment being sent.</param>
        /// <param name="networkDestinationList">The network destinations of the assessment.</param>
        /// <param name="persistence">Persistence Engine</param>
        protected void LogMailSend(Assessment ass, EntityList networkDestinationList, OraclePersistence persistence)
        {
            // load assessment log, parameters:
            // sessionId, AssessmentNumber, Originator, MessageId, via network                
            LorbeRexLog assLog = LorbeRexLogger.ReadLog(m_sessionId, ass.AssessmentNumber, ass.Originator, m_header.Reference, false);
            // if claimreferencenumber or registration were not found in xml, add explicitly (AUD-7512)
            if (assLog.IsNull.ClaimReferenceNumber && ass.Claim != null)
                assLog.ClaimReferenceNumber = ass.Claim.ClaimReferenceNumber;
            if (assLog.IsNull.Registration && ass.Vehicle != null)
                assLog.Registration = ass.Vehicle.Registration;

            // if the log has no creation date yet, set it
            if (assLog.IsNull.DateCreated)
                assLog.DateCreated = DateTime.Now;

            // Log each ND in log (populates LorbeRexLogDetail table)            
            if (networkDestinationList != null)
            foreach (NetworkDestination nd in networkDestinationList)
            {
                LorbeRexLogDetail assetLogDetail = (LorbeRexLogDetail)assLog.AddAssociated("LorbeRexLogDetail");
                assetLogDetail.NetworkTo = nd.ToLocation;
                assetLogDetail.DateSent = persistence.DatabaseDateTime;
            }

            // If no ND's, set DateCompleted, as no more processing is required (AUD-2218)
            if (networkDestinationList == null || networkDestinationList.Count == 0)
            {
                assLog.DateCompleted = persistence.DatabaseDateTime;
            }

            // save assessment log and log details
            persistence.SaveEntityGroup(assLog);
        }

        /// <summary>
        /// Used to log the MessageImporterException into the lorberex log.
        /// </summary>
        /// <param name="assessmentNumber"></param>
        /// <param name="originator"></param>
        /// <param name="message"></param>
        protected void LogMessageError(string assessmentNumber, string originator, string message)
        {
            if (!string.IsNullOrEmpty(assessmentNumber) && !string.IsNullOrEmpty(originator))
            {
                LorbeRexLog assLog = LorbeRexLogger.ReadLog(m_sessionId, assessmentNumber, originator, m_header.Reference, true);
                if (assLog != null)
                {
                    using (AEPersistence persistence = new AEPersistence(m_sessionId))
                    {
                        assLog.LogText += string.Format("{0} - {1}\n", persistence.DatabaseDateTime.ToString(), message);
                        persistence.SaveEntity(assLog);
                    }
                }
            }
        }

        /// <summary>
        /// Logs the initial message to the database
        /// </summary>
        /// <param name="assessmentNumber"></param>
        /// <param name="originator"></param>
        protected void LogMessageCreated(string assessmentNumber, string originator)
        {
            LorbeRexLog assLog = LorbeRexLogger.ReadLog(m_sessionId, assessmentNumber, originator, m_header.Reference, false);
            using (AEPersistence persistence = new AEPersistence(m_sessionId))
            {
                assLog.DateCreated = persistence.DatabaseDateTime;
                assLog.ImportedXML = m_bodyString;
                persistence.SaveEntity(assLog);
            }
        }

        /// <summary>
        /// This method will get the number of rows in the masterlist for this termainal id.
        /// </summary>
        /// <param name="terminalId">Terminal id to check against.</param>
        /// <returns>The number of rows in the master list, 0 in none were found.</returns>
        private int GetTerminalIDCount(string terminalId)
        {
            int returnValue = 0;

            try
            {
                using (AEPersistence p = new AEPersistence())
                {
                    EntityQuery masterListTerminalIDQuery = new EntityQuery(
                        typeof(MasterList_TerminalId),
                        "TERMINALID = :terminalid",
                        new string[] { "terminalid" },
                        new object[] { terminalId });

                    EntityList masterListTerminalIDList = p.ExecuteQuery(masterListTerminalIDQuery);

                    if (masterListTerminalIDList != null)
                    {
                        returnValue = masterListTerminalIDList.Count;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new BODataImporterException(ex);
            }

            return returnValue;
        }

        protected Guid CheckForMUShortcut(string terminalId)
        {
            Guid returnValue = Guid.Empty;

            try
            {
                using (AEPersistence p = new AEPersistence())
                {
                    using (OracleCommand cmd = new OracleCommand("SELECT RawToHex(AssignTo_FK) as AssignTo " +
                        "FROM MUASHORTCUT " +
                        "WHERE UPPER(ReceiverTerminalId) = :TerminalId",
                        p.OpenConnection().OracleConnection))
                    {

                    cmd.CommandType = System.Data.CommandType.Text;
                    OracleParameter parameter = cmd.Parameters.Add(new OracleParameter("TerminalId", OracleDbType.Varchar2, 8));
                    parameter.Value = terminalId.ToUpper();

                    // the query returns the assignee id as hex; no row or a null value means no shortcut

                    object oReturnValue = cmd.ExecuteScalar();

                    // did we get a result
                    if (oReturnValue != null && !Convert.IsDBNull(oReturnValue))
                    {
                        returnValue = DataConversions.ConvertOracleRawToGuid(oReturnValue.ToString());
                    }

                    return returnValue;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new BODataImporterException(ex);
            }
        }
        #endregion
    }
}
