/*
 * Prepares a new assessment document before the base create flow saves it. BeforeCreateAssessment
 * first fetches numbering, default assignees, workflow and rate data through
 * DocumentCommands.CreateAssessmentInfo and keeps the results in private fields. The Fill methods
 * then read those fields, so the fetch must run before the fills. The fills write the assessment
 * number and originator, the workflow definition, a WAN with mod 97 check digits, the initial
 * status, a create event, a repairer contact built from the chosen body shop's admin data, and the
 * conversion factor. Last, the estimate's calculation and repair lists are emptied.
 */
using System;
using System.Data;
using Garvidor.Architectural.WFAssignedTo.Core;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Features;
using Garvidor.Enterprise.Common.WFNotifications;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Create
{
    /// <summary>
    /// Callers may set WAN and NewBodyShop before creation; CustomerNumber is always replaced by
    /// the lookup.
    /// </summary>
    public class CreateClone : CreateAssessmentBase
    {
        /// <summary>
        /// The fields below are written through the out parameters of CreateAssessmentInfo and read
        /// later by the Fill methods.
        /// </summary>
        private string new_Originator;
        private string newAssessmentNumber;

        /// <summary>
        /// Sequence number from the lookup; FillWan pads it to eight digits to build the WAN.
        /// </summary>
        private int newSequence;
        private string internalReference;
        private int insuranceWPCode;
        private bool sendToPool = false;

        /// <summary>
        /// Rate table returned by the lookup.
        /// </summary>
        private DataTable dtRate;

        /// <summary>
        /// Workflow definition id from the lookup. If no entity matches it, FillWFDefinition leaves
        /// the document's definition as it was.
        /// </summary>
        private Guid wfDefinitionGuid = Guid.Empty;
        private string currentWorkerTI = string.Empty;
        private string insurerTI = string.Empty;

        private string currentWorkerSiteId = string.Empty;
        private string insurerSiteId = string.Empty;
        private string statusDescription = string.Empty;
        private DataTable dtNewRate;
        
        /// <summary>
        /// Both information steps set this from the lookup's customer number, so any value a caller
        /// sets beforehand is replaced.
        /// </summary>
        public string CustomerNumber { get; set; }

        /// <summary>
        /// A WAN supplied by a caller is used as given. When it is null or empty, FillWan generates
        /// one and writes it back here.
        /// </summary>
        public string WAN { get; set; }

        /// <summary>
        /// Body shop id passed to GetCurrentWorkerAdminInfo; its admin company data decides whether
        /// a repairer contact is added.
        /// </summary>
        public Guid NewBodyShop {get ; set ;}

        public override void BeforeCreateAssessment(OraclePersistence inPersistence)
        {
            // The lookups must come first, because FillAdittionalInformation reads newSequence,
            // wfDefinitionGuid, InitialStatus and the other fields they set.
            GetAssessmentInformation(inPersistence);
            // Runs the same lookup again; its out values replace those stored by the call above.
            GetAssessmentInformationNew(inPersistence);
            FillAdittionalInformation(inPersistence);
            // Empties the estimate's calculation and repair entries, so the new assessment starts
            // with no estimate lines whatever the document held on entry.
            if (((Assessment)NewAssessmentDocument.Root).DamageEstimate.Calculation.Count > 0) ((Assessment)NewAssessmentDocument.Root).DamageEstimate.Calculation.Clear();
            if (((Assessment)NewAssessmentDocument.Root).DamageEstimate.Repair.Count > 0) ((Assessment)NewAssessmentDocument.Root).DamageEstimate.Repair.Clear();
        }

        /// <summary>
        /// Calls CreateAssessmentInfo with the user, the user's company, three configuration
        /// settings and the requested company, user and pool. Numbering, default assignees, rates
        /// and workflow data come back through out parameters.
        /// </summary>
        private void GetAssessmentInformation(OraclePersistence inPersistence)
        {
            sendToPool = false;
            Guid defaultUserGuid = Guid.Empty;
            Guid defaultCompanyGuid = Guid.Empty;
            Guid defaultAssessmentStatus = Guid.Empty;
            Guid defaultPoolGuid = Guid.Empty;
            string customerNumber;
            DocumentCommands.CreateAssessmentInfo(BridgeUser.OBID, BridgeUser.Company.OBID,
                ConfigManager.GetBoolean("ValidateDuplicatedClaimReferenceNumber", false),
                ConfigManager.GetBoolean("UseAssessmentPrefixesPerWorkProvider", false), ConfigManager.Get<string>("CountryCodeForWAN"),
                CompanyCodeAssigned,UserAssigned,PoolAssigned, inPersistence, out new_Originator,
                out newAssessmentNumber, out newSequence, out internalReference, out insuranceWPCode, out defaultUserGuid, out defaultCompanyGuid,
                out dtRate, out defaultPoolGuid, out defaultAssessmentStatus, out customerNumber, out currentWorkerTI, out insurerTI,
                out currentWorkerSiteId, out insurerSiteId, out wfDefinitionGuid, out statusDescription);

            CustomerNumber = customerNumber;
            AssignedCompanyId = defaultCompanyGuid;
            InitialStatus = defaultAssessmentStatus;
            // An assignee already set by the caller is kept. Otherwise the default user is used,
            // and the default pool when there is no default user. For example, an empty default
            // user and pool P give AssignedUserId = P. If both are empty it stays Guid.Empty.
            if(AssignedUserId == Guid.Empty)
            {
                if (defaultUserGuid == Guid.Empty)
                    AssignedUserId = defaultPoolGuid;
                else
                    AssignedUserId = defaultUserGuid;
            }
        }

        /// <summary>
        /// Uses the same call and assignment rules as GetAssessmentInformation. AssignedUserId was
        /// already filled there unless both defaults were empty, so the fallback here acts only in
        /// that case.
        /// </summary>
        private void GetAssessmentInformationNew(OraclePersistence inPersistence)
        {
            sendToPool = false;
            Guid defaultUserGuid = Guid.Empty;
            Guid defaultCompanyGuid = Guid.Empty;
            Guid defaultAssessmentStatus = Guid.Empty;
            Guid defaultPoolGuid = Guid.Empty;
            string customerNumber;
            DocumentCommands.CreateAssessmentInfo(BridgeUser.OBID, BridgeUser.Company.OBID,
                ConfigManager.GetBoolean("ValidateDuplicatedClaimReferenceNumber", false),
                ConfigManager.GetBoolean("UseAssessmentPrefixesPerWorkProvider", false), ConfigManager.Get<string>("CountryCodeForWAN"),
                CompanyCodeAssigned,UserAssigned,PoolAssigned, inPersistence, out new_Originator,
                out newAssessmentNumber, out newSequence, out internalReference, out insuranceWPCode, out defaultUserGuid, out defaultCompanyGuid,
                out dtRate, out defaultPoolGuid, out defaultAssessmentStatus, out customerNumber, out currentWorkerTI, out insurerTI,
                out currentWorkerSiteId, out insurerSiteId, out wfDefinitionGuid, out statusDescription);

            CustomerNumber = customerNumber;
            AssignedCompanyId = defaultCompanyGuid;
            InitialStatus = defaultAssessmentStatus;
            if (AssignedUserId == Guid.Empty)
            {
                if (defaultUserGuid == Guid.Empty)
                    AssignedUserId = defaultPoolGuid;
                else
                    AssignedUserId = defaultUserGuid;
            }
        }
        /// <summary>
        /// Completes the information that will be used during the save operation of this command.
        /// </summary>
        private void FillAdittionalInformation(OraclePersistence inPersistence)
        {
            // FillWan depends on newSequence and FillStatus on InitialStatus, both set by the
            // information step. FillRepairerContact may also set the claim's inspection site and
            // city through FillEstateAndCity.
            FillAssessmentNumberAndOriginator();
            FillWFDefinition(inPersistence);
            FillWan();
            FillStatus(inPersistence);
            FillEvent(inPersistence);
            FillRepairerContact(inPersistence);
            FillExchangeRate(inPersistence);
           
        }
        private void FillAssessmentNumberAndOriginator()
        {
            ((Assessment)NewAssessmentDocument.Root).AssessmentNumber = newAssessmentNumber;
            ((Assessment)NewAssessmentDocument.Root).Originator = new_Originator;
        }
        /// <summary>
        /// Fills the workflow definition related with this assessment.
        /// </summary>
        private void FillWFDefinition(OraclePersistence inPersistence)
        {
            // Looks up the definition by its OBID. When nothing matches, the document keeps its
            // existing WFDefinition, but the site, TI and status fields below are copied in every
            // case.
            EntityList<WFDefinition> list = (EntityList<WFDefinition>)inPersistence.Search("OBID = :id", string.Empty, typeof(WFDefinition),
                new string[] { "id" }, new object[] { wfDefinitionGuid }, 0);

            if (list.Count > 0)
                ((Assessment)NewAssessmentDocument.Root).WFDefinition = list[0];

            ((Assessment)NewAssessmentDocument.Root).CurrentWorkerSiteId = currentWorkerSiteId;
            ((Assessment)NewAssessmentDocument.Root).CurrentWorkerTI = currentWorkerTI;
            ((Assessment)NewAssessmentDocument.Root).InsurerSiteId = insurerSiteId;
            ((Assessment)NewAssessmentDocument.Root).InsurerTI = insurerTI;
            ((Assessment)NewAssessmentDocument.Root).StatusDescription = statusDescription;

           
        }
        /// <summary>
        /// Fills the wan.
        /// </summary>
        private void FillWan()
        {
            // A supplied WAN is stored unchanged; only a null or empty one triggers generation.
            if (string.IsNullOrEmpty(WAN))
            {
                // Calculate modulo 97 of SEQUENCE + COUNTRY CODE + "00"
                const string wanIdentifier = "1";
                // PadLeft adds zeros but never truncates: 42 becomes 00000042, while a sequence
                // above 99999999 keeps all its digits.
                string seqNoPadded = newSequence.ToString().PadLeft(8, '0');
                string countryCode = ConfigManager.Get<string>("CountryCodeForWAN");

                string numberToCalculate = wanIdentifier + seqNoPadded;
                // The first two letters of the country code are each parsed as a CharacterCodes
                // name, and each numeric value is appended as decimal digits. A code shorter than
                // two characters, or a letter that is not a member, makes Substring or Enum.Parse
                // throw.
                numberToCalculate += ((int)Enum.Parse(typeof(CharacterCodes), countryCode.Substring(0, 1))).ToString() +
                                            ((int)Enum.Parse(typeof(CharacterCodes), countryCode.Substring(1, 1))).ToString() +
                                            "00"; //"00" is always appended
                // The digit string is 1, then the eight-digit sequence, then the enum digits, then
                // 00; long.Parse throws if it passes the range of a long.
                long number = long.Parse(numberToCalculate);
                // Subtracting the remainder from 97 gives a value from 1 to 97. For example, a
                // remainder of 90 gives 7, and a remainder of 0 gives 97.
                long result = 97 - (number % 97);

                // Pads single digits so the check part is always two characters: 7 becomes 07.
                string checkDigits = result < 10 ? "0" + result : result.ToString();
                // The final layout is WAN_ID, the full country code, the two check digits, the
                // identifier 1 and the padded sequence.
                string wan = WAN_ID + countryCode + checkDigits + wanIdentifier + seqNoPadded;
                // Written back to the property so later readers of WAN see the generated value.
                WAN = wan;
                ((Assessment)NewAssessmentDocument.Root).WAN = wan;
            }
            else
                ((Assessment)NewAssessmentDocument.Root).WAN = WAN;
        }

        /// <summary>
        /// Looks up contact details for NewBodyShop and attaches them to the document's repairer
        /// contact. It creates that contact when none exists and replaces its detail when one does.
        /// </summary>
        private void FillAAddress(OraclePersistence inPersistence)
        {
            POC myPOC = null;            
            string insurer = string.Empty;

           
                // Returns null when the site lookup finds nothing, and then the document is left
                // unchanged.
                myPOC = GetContactDetailsByCompany(inPersistence, insuranceWPCode.ToString(), NewBodyShop);

            if (myPOC != null)
            {
                RepairerContact repairerPOC = ((Assessment)NewAssessmentDocument.Root).POC.FindEntity("ContactType", ContactTypeEnum.Repairer) as RepairerContact;
                if (repairerPOC == null)
                {
                    ContactDetail newContactDetail = new ContactDetail();
                    // The detail attached is the one from the looked-up POC; the instance created
                    // on the line above is replaced.
                    newContactDetail = myPOC.ContactDetail;
                    RepairerContact newPOC = new RepairerContact();
                    newPOC.AddAssociated("ContactDetail", newContactDetail);
                    newPOC.ContactType = ContactTypeEnum.Repairer;
                    ((Assessment)NewAssessmentDocument.Root).AddAssociated("POC", newPOC);
                }
                else
                {
                    ContactDetail newContactDetail = new ContactDetail();
                    newContactDetail = myPOC.ContactDetail;
                    if (repairerPOC.ContactDetail != null)
                    {
                        // An existing detail is deleted before the looked-up one is associated.
                        repairerPOC.ContactDetail.Delete();
                        repairerPOC.AddAssociated("ContactDetail", newContactDetail);
                    }
                    else
                    {
                        repairerPOC.AddAssociated("ContactDetail", newContactDetail);
                    }                    
                }
            }
        }

        /// <summary>
        /// Builds an unsaved POC from the site-id master data for repairerID, or returns null if
        /// GetSiteIdContactDetails finds none.
        /// </summary>
        private POC GetContactDetailsByCompany(OraclePersistence Persistence, string WorkProviderCode, Guid repairerID)
        {
            MasterList_SiteId newSiteId = null;
            POC newPOC = null;
            newSiteId = DocumentCommands.GetSiteIdContactDetails(repairerID, Persistence);
            if (newSiteId != null)
            {
                newPOC = new POC();
                ContactDetail cdInfo = new ContactDetail();
                // After trimming, code 30 yields a Repairer contact type and every other code
                // yields BodyShop.
                if (WorkProviderCode.Trim() == "30")//repairer
                    newPOC.ContactType = ContactTypeEnum.Repairer;
                else
                    newPOC.ContactType = ContactTypeEnum.BodyShop;
                // Each contact and address field is copied when non-empty and otherwise set to an
                // empty string, so null never reaches the ContactDetail.
                if (!String.IsNullOrEmpty(newSiteId.Contact.EmailAddress)) cdInfo.EMailAddress = newSiteId.Contact.EmailAddress; else cdInfo.EMailAddress = string.Empty;
                if (!String.IsNullOrEmpty(newSiteId.Contact.TelBusiness)) cdInfo.TelBusiness = newSiteId.Contact.TelBusiness; else cdInfo.TelBusiness = string.Empty;
                if (!String.IsNullOrEmpty(newSiteId.Contact.TelFax)) cdInfo.TelFax = newSiteId.Contact.TelFax; else cdInfo.TelFax = string.Empty;
                if (!String.IsNullOrEmpty(newSiteId.Contact.TelHome)) cdInfo.TelHome = newSiteId.Contact.TelHome; else cdInfo.TelHome = string.Empty;
                if (!String.IsNullOrEmpty(newSiteId.Contact.TelMobile)) cdInfo.TelMobile = newSiteId.Contact.TelMobile; else cdInfo.TelMobile = string.Empty;
                if (!String.IsNullOrEmpty(newSiteId.Contact.TelOther)) cdInfo.TelOther = newSiteId.Contact.TelOther; else cdInfo.TelOther = string.Empty;
                if (!String.IsNullOrEmpty(newSiteId.Contact.Surname)) cdInfo.Surname = newSiteId.Contact.Surname; else cdInfo.Surname = string.Empty;
                if (!String.IsNullOrEmpty(newSiteId.Contact.FirstName)) cdInfo.Name = newSiteId.Contact.FirstName; else cdInfo.Name = string.Empty;
                if (!String.IsNullOrEmpty(newSiteId.Contact.Title)) cdInfo.Title = newSiteId.Contact.Title; else cdInfo.Title = string.Empty;
                if (!String.IsNullOrEmpty(newSiteId.Address.AddressLine1)) cdInfo.Line01 = newSiteId.Address.AddressLine1; else cdInfo.Line01 = string.Empty;
                if (!String.IsNullOrEmpty(newSiteId.Address.AddressLine2)) cdInfo.Line02 = newSiteId.Address.AddressLine2; else cdInfo.Line02 = string.Empty;
                if (!String.IsNullOrEmpty(newSiteId.Address.AddressLine3)) cdInfo.Line03 = newSiteId.Address.AddressLine3; else cdInfo.Line03 = string.Empty;
                if (!String.IsNullOrEmpty(newSiteId.Address.AddressLine4)) cdInfo.Line04 = newSiteId.Address.AddressLine4; else cdInfo.Line04 = string.Empty;
                if (!String.IsNullOrEmpty(newSiteId.Address.AddressLine5)) cdInfo.Line05 = newSiteId.Address.AddressLine5; else cdInfo.Line05 = string.Empty;
                if (!String.IsNullOrEmpty(newSiteId.Address.PostCode)) cdInfo.PostCode = newSiteId.Address.PostCode; else cdInfo.PostCode = string.Empty;
                // This detail is tagged 000, whereas FillRepairerContact tags its detail 001.
                cdInfo.IDNumber = "000";
                ((DocumentEntity)newPOC).AddAssociated("ContactDetail", cdInfo);
            }

            return newPOC;
        }


        /// <summary>
        /// A non-empty ForcedStatus overrides the default status from the lookup.
        /// </summary>
        private void FillStatus(OraclePersistence inPersistence)
        {
            if (ForcedStatus != Guid.Empty)
                InitialStatus = ForcedStatus;

            if (InitialStatus != Guid.Empty)
            {
                // The OBID is bound as the Guid's byte array. If no WFStatus matches, the
                // authorisation status is left as it was.
                EntityList<WFStatus> TargetStatus = (EntityList<WFStatus>)inPersistence.LoadEntity("OBID =: initialStatus", string.Empty, typeof(WFStatus),
                 new string[] { "initialStatus" }, new Object[] { InitialStatus.ToByteArray() });
                if (TargetStatus.Count > 0)
                    ((Assessment)NewAssessmentDocument.Root).Authorisation.WFStatus = TargetStatus[0];
            }
        }

        private void FillEvent(OraclePersistence inPersistence)
        {
            // Nothing is recorded when CreateEvent is null or empty.
            if (!String.IsNullOrEmpty(CreateEvent))
            {

                Garvidor.Enterprise.Entities.Events tmpEvent = new Garvidor.Enterprise.Entities.Events();
                EventType eType = null;
                // The event type is looked up by code. If none matches, eType stays null and is
                // still associated below.
                EntityList<EventType> evtList = (EntityList<EventType>)inPersistence.LoadEntity("CODE =: evtCode", "", typeof(EventType), new string[] { "evtCode" }, new object[] { CreateEvent });
                if (evtList.Count > 0)
                    eType = evtList[0];

                // The event is attributed to EventUser when one is set, otherwise to the user
                // running the command; RequestedBy takes that user's login name.
                if (EventUser != null)
                {
                    tmpEvent.AddAssociated("AeeBusRole", EventUser);
                    tmpEvent.RequestedBy = EventUser.Login_Name;
                }
                else
                {
                    tmpEvent.AddAssociated("AeeBusRole", BridgeUser);
                    tmpEvent.RequestedBy = BridgeUser.Login_Name;
                }

                tmpEvent.AddAssociated("EventType", eType);

                tmpEvent.RequestedDate = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local);

                // If the document already has an Events entity, its role and type associations are
                // deleted and the new ones are attached to that same entity. Otherwise tmpEvent
                // itself becomes the document's Events, so the lines below reassign its own
                // values.
                if (((Assessment)NewAssessmentDocument.Root).Events != null)
                {

                    ((Assessment)NewAssessmentDocument.Root).Events.AeeBusRole.Delete();
                    ((Assessment)NewAssessmentDocument.Root).Events.EventType.Delete();
                }
                else
                {
                    NewAssessmentDocument.Root.AddAssociated("Events", tmpEvent);
                }

                ((Assessment)NewAssessmentDocument.Root).Events.AddAssociated("AeeBusRole", tmpEvent.AeeBusRole);
                ((Assessment)NewAssessmentDocument.Root).Events.AddAssociated("EventType", tmpEvent.EventType);
                ((Assessment)NewAssessmentDocument.Root).Events.RequestedBy = tmpEvent.RequestedBy;
                ((Assessment)NewAssessmentDocument.Root).Events.RequestedDate = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local);

            }


        }

        /// <summary>
        /// Adds a repairer contact only when three things hold: the body shop's admin company
        /// differs from the user's own company, admin rows exist, and the first row is a damage
        /// repairer. Otherwise the document is untouched.
        /// </summary>
        private void FillRepairerContact(OraclePersistence inPersistence)
        {
            Guid currentCompanyId;
            DataTable admPartner;
            DocumentCommands.GetCurrentWorkerAdminInfo(NewBodyShop, out currentCompanyId, out admPartner, inPersistence);
            if (currentCompanyId != BridgeUser.Company.OBID)
            {
                if (admPartner != null)
                {
                    if (admPartner.Rows.Count > 0)
                    {
                        DataRow admDataRow = admPartner.Rows[0];
                        // A DBNull company type becomes an empty string, which Convert.ToInt32
                        // rejects with a FormatException.
                        int companyType = Convert.ToInt32(admDataRow["COMPANYTYPE_FK"].ToString());
                        if (companyType == (int)CompanyTypeEnum.DamageRepairer)
                        {
                            Assessment assessment = ((Assessment)NewAssessmentDocument.Root);
                            RepairerContact repairerContact = new RepairerContact();
                            repairerContact.ContactType = ContactTypeEnum.Repairer;
                            ContactDetail contactDetail = new ContactDetail();
                            // Every column maps DBNull to an empty string and trims other values;
                            // TITLE is stored in LegalCertificate.
                            contactDetail.EMailAddress = (DBNull.Value == admDataRow["EMAILADDRESS"]) ? string.Empty : admDataRow["EMAILADDRESS"].ToString().Trim();
                            contactDetail.ExternalType = (DBNull.Value == admDataRow["EXTERNALTYPE"]) ? string.Empty : admDataRow["EXTERNALTYPE"].ToString().Trim();
                            contactDetail.LegalCertificate = (DBNull.Value == admDataRow["TITLE"]) ? string.Empty : admDataRow["TITLE"].ToString().Trim();
                            contactDetail.Line01 = (DBNull.Value == admDataRow["ADDRESSLINE1"]) ? string.Empty : admDataRow["ADDRESSLINE1"].ToString().Trim();
                            contactDetail.Line02 = (DBNull.Value == admDataRow["ADDRESSLINE2"]) ? string.Empty : admDataRow["ADDRESSLINE2"].ToString().Trim();
                            contactDetail.Line03 = (DBNull.Value == admDataRow["ADDRESSLINE3"]) ? string.Empty : admDataRow["ADDRESSLINE3"].ToString().Trim();
                            contactDetail.Line04 = (DBNull.Value == admDataRow["ADDRESSLINE4"]) ? string.Empty : admDataRow["ADDRESSLINE4"].ToString().Trim();
                            contactDetail.Line05 = (DBNull.Value == admDataRow["ADDRESSLINE5"]) ? string.Empty : admDataRow["ADDRESSLINE5"].ToString().Trim();
                            contactDetail.Name = (DBNull.Value == admDataRow["FIRSTNAME"]) ? string.Empty : admDataRow["FIRSTNAME"].ToString().Trim();
                            contactDetail.PostCode = (DBNull.Value == admDataRow["POSTCODE"]) ? string.Empty : admDataRow["POSTCODE"].ToString().Trim();
                            contactDetail.Surname = (DBNull.Value == admDataRow["SURNAME"]) ? string.Empty : admDataRow["SURNAME"].ToString().Trim();
                            contactDetail.TelBusiness = (DBNull.Value == admDataRow["TELBUSINESS"]) ? string.Empty : admDataRow["TELBUSINESS"].ToString().Trim();
                            contactDetail.TelFax = (DBNull.Value == admDataRow["TELFAX"]) ? string.Empty : admDataRow["TELFAX"].ToString().Trim();
                            contactDetail.TelHome = (DBNull.Value == admDataRow["TELHOME"]) ? string.Empty : admDataRow["TELHOME"].ToString().Trim();
                            contactDetail.TelMobile = (DBNull.Value == admDataRow["TELMOBILE"]) ? string.Empty : admDataRow["TELMOBILE"].ToString().Trim();
                            contactDetail.TelOther = (DBNull.Value == admDataRow["TELOTHER"]) ? string.Empty : admDataRow["TELOTHER"].ToString().Trim();
                            // Detail id 001 is fixed for contacts built here.
                            contactDetail.IDNumber = "001";
                            repairerContact.AddAssociated("ContactDetail", contactDetail);
                            // The contact is added alongside any POC entries already in the
                            // document.
                            assessment.POC.Add(repairerContact);                            
                            // COMPANYID is cast directly to a byte array, so a DBNull value there
                            // throws InvalidCastException.
                            byte[] thirdEnvolvedComp = (byte[])admDataRow["COMPANYID"];
                            AeeBusRole thirdEnvolved = GetThirdEnvolved(thirdEnvolvedComp, inPersistence);
                            // ThirdEnvolved is replaced only when exactly one matching role was
                            // found.
                            if (thirdEnvolved != null)
                                assessment.ThirdEnvolved = thirdEnvolved;
                            // The inspection site and city are derived only when the copied
                            // postcode is non-empty.
                            if (!String.IsNullOrEmpty(contactDetail.PostCode))
                                FillEstateAndCity(inPersistence, contactDetail);
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The user's company feature RoValueUseForConvFactor supplies the conversion factor. With
        /// no feature or empty data the factor defaults to 1.
        /// </summary>
        private void FillExchangeRate(OraclePersistence inPersistence)
        {
            FeaturesByCompanyResolver tmpFeaturesByCompanyResolver = new FeaturesByCompanyResolver();
            FeaturesByCompany featureByCompany = tmpFeaturesByCompanyResolver.GetFeatureByCompany(BridgeUser.Company.OBID, "RoValueUseForConvFactor", true);
            double exchangeRate = 1;
            if (featureByCompany != null && !String.IsNullOrEmpty(featureByCompany.CustomData))
              exchangeRate = double.Parse(featureByCompany.CustomData);

            ((Assessment)NewAssessmentDocument.Root).DamageEstimate.ConvFac = exchangeRate;
            
        }

        /// <summary>
        /// Returns null unless the OBID search returns exactly one row; zero matches and several
        /// matches both give null.
        /// </summary>
        private AeeBusRole GetThirdEnvolved(byte[] companyid, OraclePersistence inPersistence)
        {
            AeeBusRole aeeBusRole = null;

            EntityList<AeeBusRole> list = (EntityList<AeeBusRole>)inPersistence.Search("OBID = :companyid", null, typeof(AeeBusRole), new string[] { "companyid" },
            new object[] { companyid }, 0);

            if (list.Count == 1)
            {
                aeeBusRole = (AeeBusRole)list[0];
            }

            return aeeBusRole;
        }

        /// <summary>
        /// A company feature chooses between a configured default inspection site and a lookup of
        /// state and city by postcode.
        /// </summary>
        private void FillEstateAndCity(OraclePersistence inPersistence, ContactDetail cDetail)
        {
            bool inspectionUseDefault = false;
            FeaturesByCompanyResolver foundFBCMgr = new FeaturesByCompanyResolver();
            FeaturesByCompany foundFBC = foundFBCMgr.GetFeatureByCompany(BridgeUser.Company.OBID, "AnInspectionSiteUseDefaultVal", true);
            // Convert.ToBoolean accepts True or False in any letter case. Any other text is caught
            // here and means false, so the postcode lookup runs.
            try
            {
                if (foundFBC != null && !String.IsNullOrEmpty(foundFBC.CustomData))
                {
                    inspectionUseDefault = Convert.ToBoolean(foundFBC.CustomData);
                }
            }
            catch
            {
                inspectionUseDefault = false;
            }

            if (inspectionUseDefault)
            {
                // The default is applied only when the claim has no inspection site yet. An
                // existing value is kept, and this branch never sets a city code.
                if ((((Assessment)NewAssessmentDocument.Root).Claim.IsNull.InspectionSite))
                {
                    string inspectionSite = string.Empty;
                    try
                    {
                        // If the default-value feature is missing, empty or fails to load, the
                        // site is set to an empty string rather than left null.
                        FeaturesByCompany foundFBC2 = foundFBCMgr.GetFeatureByCompany(BridgeUser.Company.OBID, "AnInspectionSiteDefaultVal", true);
                        if (foundFBC2 != null && !String.IsNullOrEmpty(foundFBC2.CustomData))
                        {
                            inspectionSite = foundFBC2.CustomData.Trim();
                        }
                    }
                    catch
                    {
                    }
                    ((Assessment)NewAssessmentDocument.Root).Claim.InspectionSite = inspectionSite;

                }
            }
            else
            {
                DataTable measurementsDT;
                //get dataTable with the City and Estate
                string sqlMeasurementBP = "SELECT STE.NAME NAMECOUNTRYSTATE,CTY.OBID OBIDCITYCODE " +
                                          "FROM COUNTRYSTATE STE INNER JOIN STATECITY STCIT ON STE.OBID = STCIT.COUNTRYSTATE_FK " +
                                          "INNER JOIN CITYCODE CTY ON STCIT.CITYCODE_FK = CTY.OBID " +
                                          "WHERE CTY.POSTCODE = :postCode";

                measurementsDT = inPersistence.ExecuteQuery(sqlMeasurementBP, new string[] { "postCode" }, new object[] { cDetail.PostCode }, 0);
                // With no match nothing changes. With several matches the first row is used, and
                // the query does not fix the row order.
                if (measurementsDT.Rows.Count > 0)
                {
                    ((Assessment)NewAssessmentDocument.Root).Claim.InspectionSite = measurementsDT.Rows[0]["NAMECOUNTRYSTATE"].ToString();
                    // The city code OBID from the same row loads the CityCode entity. The
                    // inspection site has already been set to the state name, even if this load
                    // finds nothing.
                    EntityQuery ccByOBIDQuery = new EntityQuery(typeof(CityCode), "OBID = :key", new String[] { "key" }, new Object[] { measurementsDT.Rows[0]["OBIDCITYCODE"] });
                    EntityList<CityCode> listCityCode = (EntityList<CityCode>)inPersistence.ExecuteQuery(ccByOBIDQuery);
                    if (listCityCode != null && listCityCode.Count > 0)
                        ((Assessment)NewAssessmentDocument.Root).Claim.CityCode = listCityCode[0];
                }
            }

        }
        
    }
}
