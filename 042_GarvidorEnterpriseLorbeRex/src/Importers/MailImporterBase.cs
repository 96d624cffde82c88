/*
 * Shared flow for importing mail messages, with the XML mapper type fixed by the generic argument
 * T. MapXmlToMailDocument builds T through reflection, runs its Process, and fills in a default
 * currency when none was mapped. ValidateNetworkDestinations rewrites each destination's terminal
 * id to the case found in the terminal master list, and must run before QueueSendRequest, which
 * logs the send and then queues it through the hub or as base and new snapshot requests. The
 * methods rely on the message fields m_body, m_header, m_sessionId and m_sessionOwner, and the
 * LorbeRexLog methods read or create the log row for the session, assessment, originator and
 * header reference.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.Persistence;
using System.Reflection;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.BackOffice;
using System.Diagnostics;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.LorbeRex.Mappers;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Database;
using Oracle.DataAccess.Client;
using System.Data;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.LorbeRex.Importers
{
   public abstract partial class MailImporterBase<T> : MessageImporterBase where T : XmlToMailMapperBase
   {
      #region configuration keys

      /// <summary>
      /// Read in QueueSendRequest with a default of true, so hub sending applies unless the setting
      /// is false.
      /// </summary>
      private const string CONFIG_HUB_COMMUNICATION = "EnableHubCommunications";

      #endregion

      /// <summary>
      /// Always typeof(T) after construction; MapXmlToMailDocument throws if it is null.
      /// </summary>
      protected Type m_mapperType = null;
      protected abstract string ImporterName { get; }

      public MailImporterBase()
      {
         m_mapperType = typeof(T);
      }

      /// <summary>
      /// Does nothing when the root is null or already has a currency. Otherwise the query goes
      /// from the session owner's business role to its company, and from there to that company's
      /// default currency option.
      /// </summary>
      protected void EnsureDefaultCurrency(OraclePersistence ps, EntityDocument mailDoc)
      {
         if (mailDoc.Root != null)
         {
            if (((Entities.Assessment)mailDoc.Root).CurrencyDefinition == null)
            {
               EntityList<CurrencyDefinition> ecd = (EntityList<CurrencyDefinition>)ps.Search("obid in (select defaultCurrency_fk from aeecompanyoptions where company_fk in (select company_fk from aeebusrole where obid = hextoraw(:sessionowner)))", null, typeof(CurrencyDefinition), new String[] { "sessionowner" }, new object[] { SessionOwner.OID.OBID }, 1);
               // The search asks for at most one row, and the currency is attached only when
               // exactly one is found.
               if (ecd.Count == 1)
                  mailDoc.Root.AddAssociated("CurrencyDefinition", ecd[0]);
            }
         }
      }

      /// <summary>
      /// Validates all NetworkDestinations in a MailDocument have destinations (ToLocation property) that are valid ie have a matching 
      /// Master_List_terminalid
      /// </summary>
      /// <param name="mailDoc"></param>
      protected void ValidateNetworkDestinations(EntityDocument mailDoc)
      {
         // *** MUST BE RAN BEFORE QueueSendRequest

         if (mailDoc == null)
         {
            throw new ArgumentNullException("mailDoc");
         }

         EntityList networkDestinationList = null;
         // Set to true once a destination matches in neither case; the loop then stops and the
         // throw below reports that terminal id.
         bool validnd = false;
         string invalidNDExtraInfo = "Unknown terminalid in NetworkDestination list: {0}.";

         networkDestinationList = (mailDoc.Root as Assessment).NetworkDestination;
         if (networkDestinationList != null)
         {
            int numberOfRecordsFound = 0;
            foreach (NetworkDestination nd in networkDestinationList)
            {
               // Lower case is tried first, then upper case. For example, "Ab12" is looked up as
               // "ab12"; if only "AB12" exists, ToLocation becomes "AB12". A master-list entry
               // stored in mixed case never matches. Destinations checked before a failing one
               // keep their rewritten values.
               numberOfRecordsFound = GetTerminalIDCount(nd.ToLocation.ToLower());
               if (numberOfRecordsFound <= 0)
               {
                  numberOfRecordsFound = GetTerminalIDCount(nd.ToLocation.ToUpper());
                  if (numberOfRecordsFound <= 0)
                  {
                     // The message gets the destination's value as it was before any case change,
                     // because failed entries are not rewritten.
                     invalidNDExtraInfo = string.Format(invalidNDExtraInfo, nd.ToLocation);
                     validnd = true;
                     break;
                  }
                  else
                  {
                     nd.ToLocation = nd.ToLocation.ToUpper();
                  }
               }
               else
               {
                  nd.ToLocation = nd.ToLocation.ToLower();
               }
            }
         }

         if (validnd)
         {
            throw new BODataImporterException(invalidNDExtraInfo);
         }
      }

      /// <summary>
      /// Checks whether the assessment being imported and the current members imported assessment
      /// relationship table (MUShortcuts) satisfy the criteria for an assignment and check in/out at the same time.
      /// </summary>
      /// <param name="mailDoc"></param>
      /// <param name="persistence"></param>
      protected Guid IsValidLocalAssignCase(EntityDocument mailDoc, OraclePersistence persistence)
      {
         // Returns the MUASHORTCUT assignee only when the first destination that maps to a company
         // belongs to the session owner, and that owner is itself a Company role; in every other
         // case it returns Guid.Empty.
         AxTrace.TraceEnter();
         if (mailDoc == null)
         {
            throw new ArgumentNullException("mailDoc");
         }

         if (persistence == null)
         {
            throw new ArgumentNullException("persistence");
         }

         EntityList networkDestinationList = null;
         AxTrace.TraceVerbose("MUShortCut - Getting NetworkDestination list.");
         networkDestinationList = (mailDoc.Root as Assessment).NetworkDestination;
         Guid companyId = Guid.Empty;
         Guid assignTo = Guid.Empty;
         String validTerminalId = null;

         if (networkDestinationList != null)
         {
            foreach (NetworkDestination nd in networkDestinationList)
            {
               // validTerminalId holds the last case form tried. For example, if "x9" has no
               // company but "X9" has one, the loop stops with validTerminalId "X9".
               // CheckForMUShortcut uppercases it anyway.
               companyId = UserServices.GetCompanyIdForTerminalId(validTerminalId = nd.ToLocation.ToLower());

               if (companyId == Guid.Empty)
               {
                  companyId = UserServices.GetCompanyIdForTerminalId(validTerminalId = nd.ToLocation.ToUpper());
               }

               AxTrace.TraceVerbose(String.Format("MUShortCut - comnpanyId: {0}.", companyId));
               if (companyId == Guid.Empty)
               { // Look further
               }
               else
               { // Found
                  AxTrace.TraceVerbose(String.Format("MUShortCut - companyId: {0}.", companyId.ToString()));
                  break;
               }
            }

            // If no destination maps to a company, companyId is still Guid.Empty after the loop
            // and no shortcut lookup is made.
            if (companyId != Guid.Empty && m_sessionOwner.AeeBusRoleType == AeeBusRoleTypeEnum.Company)
            {
               AxTrace.TraceVerbose(String.Format("MUShortCut - companyId != null && m_sessionOwner.AeeBusRoleType == AeeBusRoleTypeEnum.Company."));
               // The company id is compared directly with the session owner's own OBID.
               if (companyId == m_sessionOwner.OID.OBID)
               {
                  assignTo = CheckForMUShortcut(validTerminalId);
               }
            }
            else
            {
               AxTrace.TraceVerbose(String.Format("MUShortCut - companyId == null || m_sessionOwner.AeeBusRoleType == {0}.", m_sessionOwner.AeeBusRoleType.ToString()));
            }
         }

         AxTrace.TraceVerbose(String.Format("MUShortCut - assignTo: {0}.", assignTo.ToString()));
         AxTrace.TraceExit();

         return assignTo;
      }

      protected MailDocument MapXmlToMailDocument(OraclePersistence persistence)
      {
          // Debug.Assert only acts in debug builds; in a release build a null m_body fails at the
          // constructor call instead.
          Debug.Assert(m_body != null, "m_body is null");

         Type mType = this.m_mapperType;
         MailDocument mailDoc = null;

         if (mType != null)
         {
            // T must declare a public constructor taking (MailDocument, string); otherwise
            // GetConstructor returns null and the Invoke call fails. The document returned by
            // Process replaces the empty one handed to the mapper.
            mailDoc = new MailDocument();

            // look for the MailDocument based ctor
            ConstructorInfo ctor = mType.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(MailDocument), typeof(string) }, null);

            // create the mapper
            XmlToMailMapperBase mapper = (XmlToMailMapperBase)ctor.Invoke(new object[] { mailDoc, m_body.BodyXml });

            // get the mapped object from the processor.
            mailDoc = mapper.Process(persistence);
            // Runs after mapping, so a currency supplied by the XML is kept.
            EnsureDefaultCurrency(persistence, mailDoc);
         }
         else
         {
            throw new BODataImporterException("No mapperType defined, use the \"XmlToMailMapperDefault\" type if no processing is required.");
         }
         return mailDoc;
      }

      /// <summary>
      /// Same as the overload above, but the mapper is built around a document supplied by the
      /// caller instead of a new one.
      /// </summary>
      protected void MapXmlToMailDocument(OraclePersistence persistence, MailDocument mdocument)
      {
         Debug.Assert(m_body != null, "m_body is null");

         Type mType = this.m_mapperType;

         if (mType != null)
         {
            // look for the MailDocument based ctor
            ConstructorInfo ctor = mType.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(MailDocument), typeof(string) }, null);

            // create the mapper
            XmlToMailMapperBase mapper = (XmlToMailMapperBase)ctor.Invoke(new object[] { mdocument, m_body.BodyXml });

            // get the mapped object from the processor.
            mdocument = mapper.Process(persistence);
            EnsureDefaultCurrency(persistence, mdocument);
         }
         else
         {
            throw new BODataImporterException("No mapperType defined, use the \"XmlToMailMapperDefault\" type if no processing is required.");
         }
      }

      protected void AttachWorkProvider(EntityDocument mailDoc, OraclePersistence persistence)
      {
         // The work provider code comes from the mapped assessment, so WorkProvider must already
         // be set; this method only swaps it for the stored entity with that code.
         int workProviderCode = (mailDoc.Root as Assessment).WorkProvider.Code;

         AxTrace.TraceVerbose(String.Format("Retrieving work provider for code {0} and associating it with the mail document.",
            workProviderCode.ToString()));

         EntityQuery query = new EntityQuery(
            typeof(WorkProvider),
            "Code = :Code",
            new String[] { "Code" },
            new Object[] { workProviderCode.ToString() });

         EntityList lst = query.Execute(persistence);

         // When several providers share the code, the first one returned is used; when none does,
         // the import fails.
         if (lst.Count > 0)
         {
            (mailDoc.Root as Assessment).WorkProvider = (WorkProvider)lst[0];
         }
         else
         {
            throw new BODataImporterException(String.Format("No work provider found for code {0}.",
               workProviderCode.ToString()));
         }
      }

      /// <summary>
      /// The log entry is written before anything is queued, and when the destination list is null,
      /// logging is the only thing that happens.
      /// </summary>
      protected void QueueSendRequest(EntityDocument mailDoc, Guid snapshotId, Guid newAssOBID, OraclePersistence persistence)
      {
         Assessment ass = (Assessment)mailDoc.Root;
         EntityList networkDestinationList = ass.NetworkDestination;

         // record the send request
         LogMailSend(ass, networkDestinationList, persistence);

         // check for destinations to send the mail to
         if (networkDestinationList != null)
         {
            // need to set a server value to use for LorbeRex.
            // by default use the current server name
            if (ConfigManager.GetBoolean(CONFIG_HUB_COMMUNICATION, true))
            {
               // With hub sending on, one request is queued per destination, addressed to this
               // machine's name and carrying the new snapshot id and the assessment OBID.
               foreach (NetworkDestination nd in networkDestinationList)
               {
                  DataRepository.Send_QueueSendRequest(SendTransport.ExplicitServers, Guid.Empty, Environment.MachineName,
                     ImporterName, m_sessionId, SendDataType.SnapshotID, snapshotId, newAssOBID, nd.ToLocation, persistence);
               }
            }
            else
            {
               // send base snapshot
               Guid baseSnapshotId = DocumentCommands.GetSnapshotIdForAssessment(ass.AssessmentNumber, ass.Originator, persistence);
               // special case to send the base snapshot for every send
               DataRepository.EnqueueSendRequest(ass.AssessmentNumber, ass.Originator, Guid.Empty, m_sessionId,
                  SendRequestDataType.BaseSnapshotId, baseSnapshotId, (EntityList<NetworkDestination>)networkDestinationList, persistence);

               // The new snapshot is also queued only when the mail header exists and has a
               // message type.
               if (ass.MailHeader != null && !ass.MailHeader.IsNull.MessageType)
               {
                  DataRepository.EnqueueSendRequest(ass.AssessmentNumber, ass.Originator, Guid.Empty, m_sessionId,
                     SendRequestDataType.SnapshotId, snapshotId, (EntityList<NetworkDestination>)networkDestinationList, persistence);
               }
            }
         }
      }

      protected void LogMailSend(Entities.Assessment ass, EntityList networkDestinationList, OraclePersistence persistence)
      {
         // Claim reference, registration and creation date are filled only where the log does not
         // already have them, so an existing log keeps its original values.
         LorbeRexLog log = LorbeRexLogger.ReadLog(m_sessionId, ass.AssessmentNumber, ass.Originator, m_header.Reference, false);

         if (log.IsNull.ClaimReferenceNumber && ass.Claim != null)
            log.ClaimReferenceNumber = ass.Claim.ClaimReferenceNumber;
         if (log.IsNull.Registration && ass.Vehicle != null)
            log.Registration = ass.Vehicle.Registration;
         if (log.IsNull.DateCreated)
            log.DateCreated = DateTime.Now;

         // One detail row per destination, stamped with the database time rather than the local
         // clock.
         if (networkDestinationList != null)
         foreach (NetworkDestination nd in networkDestinationList)
         {
            LorbeRexLogDetail detail = (LorbeRexLogDetail)log.AddAssociated("LorbeRexLogDetail");
            detail.NetworkTo = nd.ToLocation;
            detail.DateSent = persistence.DatabaseDateTime;
         }
         // With no destinations there is nothing to send, so the log is marked completed at once.
         if (networkDestinationList == null || networkDestinationList.Count == 0)
         {
            log.DateCompleted = persistence.DatabaseDateTime;
         }

         // Saved as a group so that the new detail rows are stored together with the log.
         persistence.SaveEntityGroup(log);
      }

      protected void LogMessageError(String assessmentNumber, String originator, String message)
      {
         // Errors are logged only when both the assessment number and the originator are present;
         // otherwise the message is dropped.
         if (!String.IsNullOrEmpty(assessmentNumber) && !String.IsNullOrEmpty(originator))
         {
            LorbeRexLog log = LorbeRexLogger.ReadLog(m_sessionId, assessmentNumber, originator, m_header.Reference, true);
            if (log != null)
            {
               using (AEPersistence persistence = new AEPersistence(m_sessionId))
               {
                  // Each message is appended as a new line stamped with the database time, so
                  // earlier text in LogText is kept.
                  log.LogText += String.Format("{0} - {1}\n", persistence.DatabaseDateTime.ToString(), message);
                  persistence.SaveEntity(log);
               }
            }
         }
      }

      /// <summary>
      /// Unlike LogMailSend, this always overwrites DateCreated, and it also stores the raw message
      /// body as the imported XML.
      /// </summary>
      protected void LogMessageCreated(String assessmentNumber, String originator)
      {
         LorbeRexLog log = LorbeRexLogger.ReadLog(m_sessionId, assessmentNumber, originator, m_header.Reference, false);

         using (AEPersistence persistence = new AEPersistence(m_sessionId))
         {
            log.DateCreated = persistence.DatabaseDateTime;
            log.ImportedXML = m_bodyString;
            persistence.SaveEntity(log);
         }
      }
   }
}
