/*
 * Builds a new assessment from an XML mail message. Creation data such as originator, sequence,
 * assignment ids, rate tables and workflow ids is first pulled from DocumentCommands into private
 * fields. The message is then unwrapped and patched, mapped into a MailDocument, and enriched one
 * step at a time. BeforeCreateAssessment is the entry point and fixes the order: the loaders must
 * fill the shared fields before ValidateXMLMessage and the Fill methods read them. The Fill
 * methods edit newmailDoc's root Assessment, adding or replacing associated entities from
 * configuration, per-company features and database queries. The finished mail document is
 * deep-copied into NewAssessmentDocument, and its calculation results and model are removed from
 * the copy.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Data;
using Garvidor.Common;
using Garvidor.Enterprise.LorbeRex;
using Garvidor.Enterprise.LorbeRex.Mappers;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Architectural.Output90Mapper;
using Garvidor.Enterprise.Business.AssessmentService;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Features;
using Garvidor.Common.Configuration;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.DataServices.DataImporters;
using Garvidor.Architectural.WFAssignedTo.Core;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Create
{
    /// <summary>
    /// Class to create an assessment from a Xml (in Nexus90 format).
    /// </summary>
    public class CreateFromXml : CreateAssessmentBase
    {
        /// <summary>
        /// XML assessment in string format.
        /// </summary>
        /// 
        public string XmlAssessment { get; set; }
        /// <summary>
        /// Set from the customer number returned by the DocumentCommands loaders. Both loaders run,
        /// so the value from the second one is the one kept.
        /// </summary>
        public string CustomerNumber { get; set; }
        /// <summary>
        /// Optional preset WAN. When it is null or empty, FillWan generates one and writes it back
        /// here as well as into the assessment.
        /// </summary>
        public string WAN { get; set; }
        /// <summary>
        /// These fields are filled through out parameters of the DocumentCommands loaders and read
        /// later by the Fill methods. GetAssessmentInformationNew writes the same fields after
        /// GetAssessmentInformation, so the values in use are those of the second call, except that
        /// each call has its own rate table.
        /// </summary>
        private string new_Originator;
        private string newAssessmentNumber;
        private int newSequence;
        private string internalReference;
        /// <summary>
        /// Written into a WorkProvider Code element when the message lacks one. As text, it also
        /// selects the contact type in GetContactDetailsByCompany, where code 30 gives BoardAgent.
        /// </summary>
        private int insuranceWPCode;
        /// <summary>
        /// The mapped document that every Fill method edits. It is only created inside
        /// BeforeCreateAssessment, so the Fill methods cannot run before the mapper has produced
        /// it.
        /// </summary>
        private MailDocument newmailDoc;
        private bool sendToPool;
        /// <summary>
        /// Rate row from GetAssessmentInformation. FillRateValuesInAssessment reads the preset and
        /// AF rate ids and the rate columns from its first row.
        /// </summary>
        private DataTable dtRate;
        /// <summary>
        /// Workflow definition id that FillWFDefinition searches for; like the TI and site id
        /// fields below, it is copied into the assessment there.
        /// </summary>
        private Guid wfDefinitionGuid;
        private string currentWorkerTI;
        private string insurerTI;
        private string currentWorkerSiteId;
        private string insurerSiteId;
        private string statusDescription;
        


        /// <summary>
        /// Rate row from GetAssessmentInformationNew, read by FillNewRatesValuesInAssessment. When
        /// it has no rows, a default Rate with labour 1 and paint 1 is built instead.
        /// </summary>
        private DataTable dtNewRate;

        /// <summary>
        /// Constructore.
        /// </summary>
        /// <param name="claimReferenceNumber"></param>
        /// <param name="assessmentNumber"></param>
        public CreateFromXml(string assessmentNumber, string claimReferenceNumber, string companyCodeInsurer, string companyCodeAssigned, string userAssigned, string poolAssigned)
            : base()
        {
            // Stored in base-class properties. CompanyCodeAssigned, UserAssigned and PoolAssigned
            // feed both DocumentCommands loaders, and ClaimReferenceNumber is upper-cased into the
            // claim by FillUpperClaimReferenceNumber.
            this.AssessmentNumber = assessmentNumber;
            this.ClaimReferenceNumber = claimReferenceNumber;
            this.CompanyCodeInsurer = companyCodeInsurer;
            this.CompanyCodeAssigned = companyCodeAssigned;
            this.UserAssigned = userAssigned;
            this.PoolAssigned = poolAssigned;

        }
        /// <summary>
        /// Actions to execute before the assessment is created.
        /// </summary>
        /// <param name="inPersistence"></param>
        public override void BeforeCreateAssessment(OraclePersistence inPersistence)
        {
            // The loaders must run first. ValidateXMLMessage needs insuranceWPCode, and the Fill
            // methods need the originator, sequence, assignment ids, rate tables and workflow
            // fields these calls return.
            GetAssessmentInformation(inPersistence);

            // Writes the same fields again, so its values replace those of the previous call. Only
            // the rate table differs: it goes into dtNewRate instead of dtRate.
            GetAssessmentInformationNew(inPersistence);

            // Replaces XmlAssessment with the unwrapped body, so the mapper below receives the
            // Assessment XML rather than the MsgData envelope. A second call would throw, because
            // the envelope is no longer there.
            ValidateXMLMessage();

            newmailDoc = new MailDocument();

            XmlToInstructionMailMapper mapper = new XmlToInstructionMailMapper(newmailDoc, this.XmlAssessment);

            // The mapper's return value replaces newmailDoc, so the instance created just above
            // only serves as the mapper's starting document.
            newmailDoc = mapper.Process(inPersistence);

            // Runs on the mapped mail document before the copy below, so all enrichment is part of
            // what NewAssessmentDocument receives.
            this.FillAdittionalInformation(inPersistence);

            this.NewAssessmentDocument = new AssessmentDocument();

            // Copies the enriched mail document into NewAssessmentDocument using the Root flag.
            // The calculation and model cleanup that follows is applied to this copy through
            // NewAssessmentDocument.Root.
            this.NewAssessmentDocument.DeepCopyFrom(newmailDoc, DeepCopyFlags.Root);

            // Remove the calculation results and the model, they are not moved across.
            if (((this.NewAssessmentDocument.Root as Assessment).DamageEstimate.Calculation).Count > 0)
                (this.NewAssessmentDocument.Root as Assessment).DamageEstimate.Calculation.Clear();

            (this.NewAssessmentDocument.Root as Assessment).DamageEstimate.Model?.Delete();
        }

        /// <summary>
        /// Method to get needed data for the assessment creation.
        /// </summary>
        /// <param name="inPersistence"></param>
        private void GetAssessmentInformation(OraclePersistence inPersistence)
        {
            sendToPool = false;
            Guid UserAssignedId = Guid.Empty;
            Guid CompanyAssignedId = Guid.Empty;
            Guid InitialStage = Guid.Empty;
            Guid insurerId = Guid.Empty;
            string customerNumber;
            // A single call returns the originator, assessment number, sequence, internal
            // reference, work provider code, assigned user and company ids, rate table, insurer
            // id, initial stage, customer number, worker and insurer TI and site ids, workflow
            // definition id and status description. The call is driven by two boolean settings,
            // the WAN country code and the assigned company, user and pool codes.
            DocumentCommands.CreateAssessmentInfo(BridgeUser.OBID, BridgeUser.Company.OBID, ConfigManager.GetBoolean("ValidateDuplicatedClaimReferenceNumber", false),
                ConfigManager.GetBoolean("UseAssessmentPrefixesPerWorkProvider", false), ConfigManager.Get<string>("CountryCodeForWAN"), CompanyCodeAssigned, UserAssigned, PoolAssigned,
                inPersistence, out new_Originator, out newAssessmentNumber, out newSequence, out internalReference, out insuranceWPCode, out UserAssignedId, out CompanyAssignedId,
                out dtRate, out insurerId, out InitialStage, out customerNumber, out currentWorkerTI, out insurerTI, out currentWorkerSiteId, out insurerSiteId, out wfDefinitionGuid, out statusDescription);
            
            this.CustomerNumber = customerNumber;
            this.AssignedCompanyId = CompanyAssignedId;
            this.InitialStatus = InitialStage;

            //if IMail User is not empty,assign the assessment to this user.
            if (this.AssignedUserId == Guid.Empty)
            {
                // Assignment precedence: an AssignedUserId already set is kept. Otherwise the
                // looked-up user id is used, and if that is empty the insurer id. For example, an
                // empty preset and an empty looked-up user give the insurer id.
                if (UserAssignedId == Guid.Empty)
                    this.AssignedUserId = insurerId;
                else
                    this.AssignedUserId = UserAssignedId;
            }
        }

        /// <summary>
        /// Method to validate the xml mail message.
        /// </summary>
        private void ValidateXMLMessage()
        {
            //Load XML
            XmlDocument xDoc = new XmlDocument();
            // LoadXml throws XmlException on malformed text, which stops the whole creation before
            // any mapping happens.
            xDoc.LoadXml(this.XmlAssessment);


            //Gets the message body
            string strbody = string.Empty;

            XmlNode body;
            // Expects a Body element under a MsgData element somewhere in the document. Without
            // one, an exception is thrown and nothing further is processed.
            if ((body = xDoc.SelectSingleNode("//MsgData/Body")) != null)
            {
                XmlNode Assesment;
                // The path starts with //, so it searches the whole document rather than only
                // Body, and takes the first Assessment element found. If there is none, an
                // exception is thrown.
                if ((Assesment = body.SelectSingleNode("//Assessment")) != null)
                {
                    XmlNode NetworkOriginNode;
                    // This path is relative, so only a NetworkOrigin directly under Assessment
                    // counts. A missing one is added empty, so the message handed to the mapper
                    // always carries that element.
                    if ((NetworkOriginNode = Assesment.SelectSingleNode("NetworkOrigin")) == null)
                    {
                        NetworkOriginNode = xDoc.CreateElement("NetworkOrigin");
                        Assesment.AppendChild(NetworkOriginNode);
                    }


                    XmlNode WorkProviderValue;
                    // A missing WorkProvider is added with a Code child holding insuranceWPCode;
                    // for example, code 30 gives a Code of "30". An existing WorkProvider is left
                    // as it is, even if it has no Code.
                    if ((WorkProviderValue = Assesment.SelectSingleNode("WorkProvider")) == null)
                    {
                        WorkProviderValue = xDoc.CreateElement("WorkProvider");
                        XmlNode code = xDoc.CreateElement("Code");
                        code.InnerText = this.insuranceWPCode.ToString();
                        WorkProviderValue.AppendChild(code);
                        Assesment.AppendChild(WorkProviderValue);
                    }

                    // InnerXml is read after the additions, so elements appended to an Assessment
                    // inside Body become part of the new XmlAssessment.
                    strbody = body.InnerXml;

                    XmlAssessment = strbody;
                }
                else
                {
                    throw new System.Exception("Assessment node not exist");
                }
            }
            else
            {
                throw new System.Exception("MsgData Body not exist");
            }
        }

        /// <summary>
        /// Method to fill the aditional information in the assessment.
        /// </summary>
        private void FillAdittionalInformation(OraclePersistence inPersistence)
        {
            // Order matters. Claim and number fields come first. FillAAddress and
            // FillRepairerContact depend on the AssignedCompanyId and AssignedUserId set by the
            // loaders. FillRates replaces the Rate. FillAssessmentType reads the WorkProvider that
            // was mapped from the message.
            this.FillUpperClaimReferenceNumber();
            this.FillAssessmentNumberAndOriginator();
            this.FillWFDefinition(inPersistence);
            this.FillWan();
            this.FillAAddress(inPersistence);
            this.FillRates(inPersistence);
            this.FillInternalSequenceNumber();
            this.FillStatus(inPersistence);
            this.FillCurrency(inPersistence);
            this.FillText();
            this.FillEvent(inPersistence);
            this.FillRepairerContact(inPersistence);
            this.FillExchangeRate(inPersistence);
            this.FillAssessmentType(inPersistence);
        }

        /// <summary>
        /// Method to fill Exhange rate.
        /// </summary>
        /// <param name="inPersistence"></param>
        private void FillExchangeRate(OraclePersistence inPersistence)
        {
            // Name of the per-company feature whose CustomData holds the conversion factor as
            // text.
            string paramname = "RoValueUseForConvFactor";
            FeaturesByCompanyResolver featureResolver = new FeaturesByCompanyResolver();
            FeaturesByCompany featureByCompany = featureResolver.GetFeatureByCompany(this.BridgeUser.Company.OBID, paramname, true);

            // Defaults to 1.0 when the feature is absent or its data is empty. double.Parse uses
            // the current culture, so "1.25" reads as 1.25 only where the dot is the decimal
            // separator, and unparsable text throws.
            double convFact = 1.0;
            if (featureByCompany != null && !string.IsNullOrEmpty(featureByCompany.CustomData))
                convFact = double.Parse(featureByCompany.CustomData);

            (newmailDoc.Root as Assessment).DamageEstimate.ConvFac = convFact;
        }


        /// <summary>
        /// Method to fill the originator and AssessmentNumberNew in the new assessment.
        /// </summary>
        private void FillAssessmentNumberAndOriginator()
        {
            (newmailDoc.Root as Assessment).Originator = new_Originator;
            (newmailDoc.Root as Assessment).NetworkOrigin.FromLocation = new_Originator;
        }

        /// <summary>
        /// Method to fill the Wan field in the assessment.
        /// </summary>
        private void FillWan()
        {
            // Generation only runs when no WAN was supplied; a supplied WAN is copied to the
            // assessment unchanged.
            if (string.IsNullOrEmpty(this.WAN))
            {
                // WAN is USERSEQ+COUNTRYCODE+CHECKSUM
                string digitsTotal;
                string USERSEQ = newSequence.ToString();
                string countryCode = ConfigManager.Get<string>("CountryCodeForWAN");
                // A leading "1" followed by the sequence padded to eight digits: sequence 42 gives
                // "100000042". PadLeft never truncates, so a longer sequence keeps all its digits.
                digitsTotal = "1" + USERSEQ.PadLeft(8, '0');

                // The check input is digitsTotal, then the integer values of the first two
                // country-code characters taken from CharacterCodes, then "00". The configured
                // code needs at least two characters, each a CharacterCodes member name, or
                // Substring or Enum.Parse throws.
                string WAN_TOEVAL_CHECKSUM = digitsTotal +
                            ((int)Enum.Parse(typeof(CharacterCodes), countryCode.Substring(0, 1))) +
                            ((int)Enum.Parse(typeof(CharacterCodes), countryCode.Substring(1, 1))) +
                            "00";
                // long.Parse throws OverflowException if the assembled digit string exceeds the
                // range of long.
                long divCHECKSUM = long.Parse(WAN_TOEVAL_CHECKSUM);

                // The check digits are 97 minus the remainder mod 97, so they fall in 1 to 97. A
                // remainder of 95 gives 2, written as "02"; a remainder of 0 gives 97.
                long divResidue = 97 - (divCHECKSUM % 97);
                string checksum = (divResidue < 10 ? "0" + divResidue.ToString() : divResidue.ToString());

                //WAN IS FINALLY ->                                     
                string fianllyWAN = WAN_ID + countryCode + checksum + digitsTotal;

                // The final WAN is WAN_ID, then the country code, the two check digits and
                // digitsTotal. It is also stored in the WAN property, so later reads see the
                // generated value.
                WAN = fianllyWAN;
                (newmailDoc.Root as Assessment).WAN = fianllyWAN;
            }
            else
            {
                (newmailDoc.Root as Assessment).WAN = this.WAN;
            }
        }

        /// <summary>
        /// Method to fill the address in the assessment.
        /// </summary>
        /// <param name="inPersistence"></param>
        private void FillAAddress(OraclePersistence inPersistence)
        {
            // Acts only when the EnableRepairerAddress setting exists and is true. A missing or
            // false setting leaves the POC list as mapped.
            bool enableRepairerAddress = false;

            POC contactdetails = null;

            if (ConfigManager.TryGet("EnableRepairerAddress", out enableRepairerAddress))
            {
                if (enableRepairerAddress)
                {
                    // Contact built from the site record of the assigned company, or null when
                    // there is no such record.
                    contactdetails = this.GetContactDetailsByCompany(inPersistence, this.insuranceWPCode.ToString(), this.AssignedCompanyId);
                    if (contactdetails != null)
                    {
                        // For a BoardAgent contact, an existing BoardAgent RepairerContact from
                        // the message gets the site's detail; without one, a new RepairerContact
                        // carrying that detail is added. Any other contact type is appended to POC
                        // as returned.
                        if (contactdetails.ContactType == ContactTypeEnum.BoardAgent)
                        {
                            // The result is cast with as, so a matching POC that is not a
                            // RepairerContact also yields null, and a new RepairerContact is
                            // added.
                            RepairerContact b = (newmailDoc.Root as Assessment).POC.FindEntity("ContactType", ContactTypeEnum.BoardAgent) as RepairerContact;
                            if (b == null)
                            {
                                ContactDetail cDetail = new ContactDetail();
                                cDetail = contactdetails.ContactDetail;

                                RepairerContact POC_NC = new RepairerContact();
                                POC_NC.AddAssociated("ContactDetail", cDetail);
                                POC_NC.ContactType = ContactTypeEnum.BoardAgent;
                                (newmailDoc.Root as Assessment).AddAssociated("POC", POC_NC);
                            }
                            else
                            {
                                ContactDetail cDetail = new ContactDetail();
                                cDetail = contactdetails.ContactDetail;
                                // An existing detail is deleted before the site's detail is
                                // associated; without one, the site's detail is simply associated.
                                if (b.ContactDetail != null)
                                {
                                    b.ContactDetail.Delete();
                                    b.AddAssociated("ContactDetail", cDetail);
                                }
                                else
                                {
                                    b.AddAssociated("ContactDetail", cDetail);
                                }

                            }


                        }
                        else
                        {
                            (newmailDoc.Root as Assessment).POC.Add(contactdetails);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as GetAssessmentInformation, but through CreateAssessmentInfoNew. It
        /// overwrites the same fields and applies the same assignment precedence, while its rate
        /// table goes into dtNewRate.
        /// </summary>
        private void GetAssessmentInformationNew(OraclePersistence inPersistence)
        {
            sendToPool = false;
            Guid UserAssignedId = Guid.Empty;
            Guid CompanyAssignedId = Guid.Empty;
            Guid InitialStage = Guid.Empty;
            Guid insurerId = Guid.Empty;
            string customerNumber;


            DocumentCommands.CreateAssessmentInfoNew(BridgeUser.OBID, BridgeUser.Company.OBID, ConfigManager.GetBoolean("ValidateDuplicatedClaimReferenceNumber", false),
                ConfigManager.GetBoolean("UseAssessmentPrefixesPerWorkProvider", false), ConfigManager.Get<string>("CountryCodeForWAN"),
                CompanyCodeAssigned, UserAssigned, PoolAssigned, inPersistence, out new_Originator, out newAssessmentNumber, out newSequence, out internalReference, out insuranceWPCode, out UserAssignedId,
                out CompanyAssignedId, out dtNewRate, out insurerId, out InitialStage, out customerNumber, out currentWorkerTI, out insurerTI, out currentWorkerSiteId, out insurerSiteId, out wfDefinitionGuid, out statusDescription);


            this.CustomerNumber = customerNumber;
            this.AssignedCompanyId = CompanyAssignedId;
            this.InitialStatus = InitialStage;

            //if IMail User is not empty,assign the assessment to this user.
            if (this.AssignedUserId == Guid.Empty)
            {
                if (UserAssignedId == Guid.Empty)
                    this.AssignedUserId = insurerId;
                else
                    this.AssignedUserId = UserAssignedId;
            }
        }



        /// <summary>
        /// Method to fill the rate values in the assessment.
        /// </summary>
        private void FillNewRatesValuesInAssessment(OraclePersistence inPersistence)
        {
            // Plug IDBlockCode associated to Rate Entity.
            EntityList<RateBlockCodes> DGRateBlockCodes = new EntityList<RateBlockCodes>(0);
            // Plug Rate Detail Entity.
            Guid rateDetailsID = Guid.Empty;

            // With rows, the Rate is built from the first row of dtNewRate and its block codes.
            // Without rows, the fallback branch builds a fixed default Rate.
            if (dtNewRate.Rows.Count > 0)
            {
                //Delete the previous rate

                if ((newmailDoc.Root as Assessment).DamageEstimate == null)
                {
                    (newmailDoc.Root as Assessment).AddAssociated("DamageEstimate");
                }
                // Any existing Rate is deleted and a new Rate is associated, so values from the
                // message or from an earlier helper are not merged into it.
                if ((newmailDoc.Root as Assessment).DamageEstimate.Rate != null)
                {
                    (newmailDoc.Root as Assessment).DamageEstimate.Rate.Delete();
                }

                Rate rate = (newmailDoc.Root as Assessment).DamageEstimate.AddAssociated("Rate") as Rate;

                // OBID is a raw byte column turned into the Guid that keys the block-code query
                // below. A DBNull cell gives Guid.Empty.
                rateDetailsID = (DBNull.Value == dtNewRate.Rows[0]["OBID"]) ? Guid.Empty : new Guid((byte[])dtNewRate.Rows[0]["OBID"]);

                //First we set the data for rate, not taking into account block codes
                rate.LabourRate = (DBNull.Value == dtNewRate.Rows[0]["LABOURRATE"]) ? (Currency)0 : (Currency)(double)dtNewRate.Rows[0]["LABOURRATE"];
                // Column suffixes run one below the property suffixes: LABOURRATE1 feeds
                // LabourRate2, up to LABOURRATE5 feeding LabourRate6, and PAINTRATE1 feeds
                // PaintRate2. Each non-null cell must hold a boxed double, because unboxing any
                // other type throws.
                rate.LabourRate2 = (DBNull.Value == dtNewRate.Rows[0]["LABOURRATE1"]) ? (Currency)0 : (Currency)(double)dtNewRate.Rows[0]["LABOURRATE1"];
                rate.LabourRate3 = (DBNull.Value == dtNewRate.Rows[0]["LABOURRATE2"]) ? (Currency)0 : (Currency)(double)dtNewRate.Rows[0]["LABOURRATE2"];
                rate.LabourRate4 = (DBNull.Value == dtNewRate.Rows[0]["LABOURRATE3"]) ? (Currency)0 : (Currency)(double)dtNewRate.Rows[0]["LABOURRATE3"];
                rate.LabourRate5 = (DBNull.Value == dtNewRate.Rows[0]["LABOURRATE4"]) ? (Currency)0 : (Currency)(double)dtNewRate.Rows[0]["LABOURRATE4"];
                rate.LabourRate6 = (DBNull.Value == dtNewRate.Rows[0]["LABOURRATE5"]) ? (Currency)0 : (Currency)(double)dtNewRate.Rows[0]["LABOURRATE5"];
                rate.PaintRate = (DBNull.Value == dtNewRate.Rows[0]["PAINTRATE"]) ? (Currency)0 : (Currency)(double)dtNewRate.Rows[0]["PAINTRATE"];
                rate.PaintRate2 = (DBNull.Value == dtNewRate.Rows[0]["PAINTRATE1"]) ? (Currency)0 : (Currency)(double)dtNewRate.Rows[0]["PAINTRATE1"];

                // Block Codes are copied separately

                EntityQuery blockCodesQuery = new EntityQuery(typeof(RateBlockCodes), "RATEDETAILS_FK = :rateDetailsID",
                          new string[] { "rateDetailsID" }, new object[] { rateDetailsID.ToByteArray() });

                // The association loads each row's ValidBlockCode, whose BlockCode is copied into
                // the assessment below.
                blockCodesQuery.AddAssociation(new QueryAssociation(typeof(RateBlockCodes), null, "ValidBlockCode", "VB"));
                DGRateBlockCodes = (EntityList<RateBlockCodes>)inPersistence.ExecuteQuery(blockCodesQuery);

                // Each RateBlockCodes row becomes one IDBlockCode, with the valid block code and
                // the row's value, appended to the new Rate.
                if (DGRateBlockCodes != null && DGRateBlockCodes.Count > 0)
                {
                    foreach (RateBlockCodes RBC in DGRateBlockCodes)
                    {
                        // We plug one DGRBC to assessment IDBlockCode.
                        IDBlockCode AssessmentIDRBC = new IDBlockCode();
                        AssessmentIDRBC.BlockCode = RBC.ValidBlockCode.BlockCode;
                        AssessmentIDRBC.Value = RBC.BlockCodeValue;
                        rate.IDBlockCode.Add(AssessmentIDRBC);
                    }
                }
            }
            else
            {
                //This could happen if the rate table is not populated yet.
                if ((newmailDoc.Root as Assessment).DamageEstimate == null)
                {
                    (newmailDoc.Root as Assessment).AddAssociated("DamageEstimate");
                }
                if ((newmailDoc.Root as Assessment).DamageEstimate.Rate != null)
                {
                    (newmailDoc.Root as Assessment).DamageEstimate.Rate.Delete();
                }
                Rate rate = (newmailDoc.Root as Assessment).DamageEstimate.AddAssociated("Rate") as Rate;

                // Fallback when the rate table has no rows: labour and paint rates are 1, the
                // listed secondary rates are 0, and no block codes are added.
                rate.LabourRate = (Currency)1;
                rate.LabourRate2 = (Currency)0;
                rate.LabourRate3 = (Currency)0;
                rate.LabourRate4 = (Currency)0;
                rate.LabourRate5 = (Currency)0;
                rate.PaintRate = (Currency)1;
                rate.PaintRate2 = (Currency)0;
            }
        }


        /// <summary>
        /// Builds a POC from the site record of repairerID, or returns null when none is found. The
        /// trimmed work provider code selects the contact type.
        /// </summary>
        private POC GetContactDetailsByCompany(OraclePersistence Persistence, string WorkProviderCode, Guid repairerID)
        {
            MasterList_SiteId m_siteID = null;

            POC poc = null;

            m_siteID = DocumentCommands.GetSiteIdContactDetails(repairerID, Persistence);

            if (m_siteID != null)
            {
                poc = new POC();
                ContactDetail cDetail = new ContactDetail();

                if (WorkProviderCode.Trim() == "30") // WorkProviderCode == <30 - LoanCar> for BoardAgent
                    poc.ContactType = ContactTypeEnum.BoardAgent;
                else
                    poc.ContactType = ContactTypeEnum.RepReception;

                // Each contact and address field is copied when non-empty and set to string.Empty
                // otherwise, so these fields never hold null. Contact and Address on the site
                // record must not be null.
                if (!string.IsNullOrEmpty(m_siteID.Contact.EmailAddress))
                    cDetail.EMailAddress = m_siteID.Contact.EmailAddress;
                else
                    cDetail.EMailAddress = string.Empty;

                if (!string.IsNullOrEmpty(m_siteID.Contact.TelBusiness))
                    cDetail.TelBusiness = m_siteID.Contact.TelBusiness;
                else
                    cDetail.TelBusiness = string.Empty;

                if (!string.IsNullOrEmpty(m_siteID.Contact.TelFax))
                    cDetail.TelFax = m_siteID.Contact.TelFax;
                else
                    cDetail.TelFax = string.Empty;

                if (!string.IsNullOrEmpty(m_siteID.Contact.TelHome))
                    cDetail.TelHome = m_siteID.Contact.TelHome;
                else
                    cDetail.TelHome = string.Empty;

                if (!string.IsNullOrEmpty(m_siteID.Contact.TelMobile))
                    cDetail.TelMobile = m_siteID.Contact.TelMobile;
                else
                    cDetail.TelMobile = string.Empty;

                if (!string.IsNullOrEmpty(m_siteID.Contact.TelOther))
                    cDetail.TelOther = m_siteID.Contact.TelOther;
                else
                    cDetail.TelOther = string.Empty;

                if (!string.IsNullOrEmpty(m_siteID.Contact.Surname))
                    cDetail.Surname = m_siteID.Contact.Surname;
                else
                    cDetail.Surname = string.Empty;

                if (!string.IsNullOrEmpty(m_siteID.Contact.FirstName))
                    cDetail.Name = m_siteID.Contact.FirstName;
                else
                    cDetail.Name = string.Empty;

                if (!string.IsNullOrEmpty(m_siteID.Contact.Title))
                    cDetail.Title = m_siteID.Contact.Title;
                else
                    cDetail.Title = string.Empty;

                if (!string.IsNullOrEmpty(m_siteID.Address.AddressLine1))
                    cDetail.Line01 = m_siteID.Address.AddressLine1;
                else
                    cDetail.Line01 = string.Empty;

                if (!string.IsNullOrEmpty(m_siteID.Address.AddressLine2))
                    cDetail.Line02 = m_siteID.Address.AddressLine2;
                else
                    cDetail.Line02 = string.Empty;

                if (!string.IsNullOrEmpty(m_siteID.Address.AddressLine3))
                    cDetail.Line03 = m_siteID.Address.AddressLine3;
                else
                    cDetail.Line03 = string.Empty;

                if (!string.IsNullOrEmpty(m_siteID.Address.AddressLine4))
                    cDetail.Line04 = m_siteID.Address.AddressLine4;
                else
                    cDetail.Line04 = string.Empty;

                if (!string.IsNullOrEmpty(m_siteID.Address.AddressLine5))
                    cDetail.Line05 = m_siteID.Address.AddressLine5;
                else
                    cDetail.Line05 = string.Empty;

                if (!string.IsNullOrEmpty(m_siteID.Address.PostCode))
                    cDetail.PostCode = m_siteID.Address.PostCode;
                else
                    cDetail.PostCode = string.Empty;


                // Details built here carry IDNumber "000", while those built in
                // FillRepairerContact carry "001".
                cDetail.IDNumber = "000";

                poc.AddAssociated("ContactDetail", cDetail);
            }
            return poc;
        }


        /// <summary>
        /// Method to fill the rates in the assessment.
        /// </summary>
        private void FillRates(OraclePersistence inPersistence)
        {
            // Runs only when FixedRates is true; otherwise the Rate mapped from the message stays
            // as it is.
            if (ConfigManager.GetBoolean("FixedRates", false))
            {
                try
                {
                    AxTrace.TraceVerbose("Populating Preset Rates");
                    // Saves the message's own labour rate, paint rate, TaxRate2 and block codes
                    // before the helpers rebuild the Rate, so that message values take precedence
                    // over table values.
                    bool bHasLabRate = false;
                    bool bHasPaintRate = false;
                    bool bHasVATRate = false;
                    Currency rateLab = (Currency)0;
                    Currency ratePaint = (Currency)0;
                    Currency rateVAT = (Currency)0;
                    List<IDBlockCode> rateBlockCode = new List<IDBlockCode>();

                    if ((newmailDoc.Root as Assessment).DamageEstimate != null)
                        if ((newmailDoc.Root as Assessment).DamageEstimate.Rate != null)
                        {
                            // IsNull tells whether the message set the field. Only set fields are
                            // saved and restored, so an explicit zero labour rate in the message
                            // still overrides the table value.
                            if (!(newmailDoc.Root as Assessment).DamageEstimate.Rate.IsNull.LabourRate)
                            {
                                bHasLabRate = true;
                                rateLab = (newmailDoc.Root as Assessment).DamageEstimate.Rate.LabourRate;
                            }

                            if (!(newmailDoc.Root as Assessment).DamageEstimate.Rate.IsNull.TaxRate2)
                            {
                                bHasVATRate = true;
                                rateVAT = (Currency)(newmailDoc.Root as Assessment).DamageEstimate.Rate.TaxRate2;
                            }

                            if (!(newmailDoc.Root as Assessment).DamageEstimate.Rate.IsNull.PaintRate)
                            {
                                bHasPaintRate = true;
                                ratePaint = (newmailDoc.Root as Assessment).DamageEstimate.Rate.PaintRate;
                            }

                            if ((newmailDoc.Root as Assessment).DamageEstimate.Rate.IDBlockCode != null)
                                if ((newmailDoc.Root as Assessment).DamageEstimate.Rate.IDBlockCode.Count > 0)
                                {
                                    foreach (IDBlockCode bc in (newmailDoc.Root as Assessment).DamageEstimate.Rate.IDBlockCode)
                                    {
                                        rateBlockCode.Add(bc);
                                    }
                                }
                        }

                    // Run in this order: each helper deletes the existing Rate and associates a
                    // new one, and FillNewRatesValuesInAssessment runs last.
                    FillRateValuesInAssessment(inPersistence); //PresetRates method

                    FillNewRatesValuesInAssessment(inPersistence);

                    // Restores the saved values over the table values. A message labour rate of 45
                    // and a table value of 38 end as 45, while a field the message left null keeps
                    // the table value.
                    if (bHasLabRate)
                        (newmailDoc.Root as Assessment).DamageEstimate.Rate.LabourRate = rateLab;

                    if (bHasPaintRate)
                        (newmailDoc.Root as Assessment).DamageEstimate.Rate.PaintRate = ratePaint;

                    if (bHasVATRate)
                        (newmailDoc.Root as Assessment).DamageEstimate.Rate.TaxRate2 = (double)rateVAT;

                    // Block codes from the message replace all block codes from the table rather
                    // than being merged with them.
                    if (rateBlockCode.Count > 0)
                    {
                        (newmailDoc.Root as Assessment).DamageEstimate.Rate.IDBlockCode.Clear();

                        foreach (IDBlockCode bc in rateBlockCode)
                        {
                            (newmailDoc.Root as Assessment).DamageEstimate.Rate.IDBlockCode.Add(bc);
                        }
                    }

                }
                catch (Exception e)
                {
                    // Any failure is rethrown as a plain Exception whose message embeds the full
                    // text of the original, so callers do not receive the original exception type.
                    throw new Exception(string.Format("Exception Populating Rates - {0}", e));
                }
            }
        }

        /// <summary>
        /// Method to fill the rate values in the assessment.
        /// </summary>
        private void FillRateValuesInAssessment(OraclePersistence inPersistence)
        {
            // Skipped entirely when dtRate is empty, so the Rate stays as mapped or as left by
            // earlier steps.
            if (dtRate.Rows.Count > 0)
            {
                //Get presetrate and AFRate (with the AFBlockCode) for the companies
                Guid presetRateId = DataConversions.ConvertOracleRawToGuid(dtRate.Rows[0]["PRESETRATEOBID"].ToString());
                // The raw id columns are read as text and converted to Guids, which then key the
                // PresetRate and AFRate lookups.
                Guid afrateId = DataConversions.ConvertOracleRawToGuid(dtRate.Rows[0]["AFRATEOBID"].ToString());


                EntityList presetRates = inPersistence.LoadEntity("OBID =: presetRateId",
                                                                                            string.Empty, typeof(PresetRate),
                                                                                            new string[] { "presetRateId" },
                                                                                            new object[] { presetRateId.ToByteArray() });

                // The AFBlockCode association is loaded with the AFRate, so afrate.AFBlockCode is
                // available to the loop at the end.
                EntityList afrates = inPersistence.Search(@"AFRate.OBID =: afrateId",
                                                                            string.Empty, typeof(AFRate),
                                                                             new string[] { "AFBlockCode" },
                                                                             new string[] { "afrateId" },
                                                                             new object[] { afrateId.ToByteArray() }, 0);

                // Index zero is taken without a count check, so each lookup must return at least
                // one entity.
                PresetRate presetRate = (PresetRate)presetRates[0];
                AFRate afrate = (AFRate)afrates[0];


                if ((newmailDoc.Root as Assessment).DamageEstimate == null)
                {
                    (newmailDoc.Root as Assessment).AddAssociated("DamageEstimate");
                }
                if ((newmailDoc.Root as Assessment).DamageEstimate.Rate != null)
                {
                    (newmailDoc.Root as Assessment).DamageEstimate.Rate.Delete();
                }
                Rate rate = (newmailDoc.Root as Assessment).DamageEstimate.AddAssociated("Rate") as Rate;

                //First we set the data for rate, not taking into account block codes
                rate.CorrosionProtection = (DBNull.Value == dtRate.Rows[0]["CORROSIONPROTECTION"]) ? (Currency)0 : (Currency)(double)dtRate.Rows[0]["CORROSIONPROTECTION"];
                // Money fields default to 0 when the cell is DBNull. Here column and property
                // suffixes match, unlike in FillNewRatesValuesInAssessment.
                rate.FixedPricePaintAndMaterials = (DBNull.Value == dtRate.Rows[0]["FIXEDPRICEPAINTANDMATERIALS"]) ? (Currency)0 : (Currency)(double)dtRate.Rows[0]["FIXEDPRICEPAINTANDMATERIALS"];
                rate.FixedSundryParts = (DBNull.Value == dtRate.Rows[0]["FIXEDSUNDRYPARTS"]) ? (Currency)0 : (Currency)(double)dtRate.Rows[0]["FIXEDSUNDRYPARTS"];
                rate.LabourRate = (DBNull.Value == dtRate.Rows[0]["LABOURRATE"]) ? (Currency)0 : (Currency)(double)dtRate.Rows[0]["LABOURRATE"];
                rate.LabourRate2 = (DBNull.Value == dtRate.Rows[0]["LABOURRATE2"]) ? (Currency)0 : (Currency)(double)dtRate.Rows[0]["LABOURRATE2"];
                rate.LabourRate3 = (DBNull.Value == dtRate.Rows[0]["LABOURRATE3"]) ? (Currency)0 : (Currency)(double)dtRate.Rows[0]["LABOURRATE3"];
                rate.LabourRate4 = (DBNull.Value == dtRate.Rows[0]["LABOURRATE4"]) ? (Currency)0 : (Currency)(double)dtRate.Rows[0]["LABOURRATE4"];
                rate.LabourRate5 = (DBNull.Value == dtRate.Rows[0]["LABOURRATE5"]) ? (Currency)0 : (Currency)(double)dtRate.Rows[0]["LABOURRATE5"];
                rate.PaintRate = (DBNull.Value == dtRate.Rows[0]["PAINTRATE"]) ? (Currency)0 : (Currency)(double)dtRate.Rows[0]["PAINTRATE"];
                rate.PaintRate2 = (DBNull.Value == dtRate.Rows[0]["PAINTRATE2"]) ? (Currency)0 : (Currency)(double)dtRate.Rows[0]["PAINTRATE2"];

                // Links the loaded PresetRate entity to the newly created Rate.
                rate.AddAssociated("PresetRate", presetRate);

                // Percentage, discount and VAT fields are assigned only when the cell has a value;
                // otherwise they keep the new Rate's defaults.
                if (!(DBNull.Value == dtRate.Rows[0]["LABOURVATRATE"])) rate.LabourVATRate = (Double)dtRate.Rows[0]["LABOURVATRATE"];
                if (!(DBNull.Value == dtRate.Rows[0]["MATERIALVATRATE"])) rate.MaterialVATRate = (Double)dtRate.Rows[0]["MATERIALVATRATE"];
                if (!(DBNull.Value == dtRate.Rows[0]["OVERALLDISCOUNTPCNT"])) rate.OverallDiscountPcnt = (Double)dtRate.Rows[0]["OVERALLDISCOUNTPCNT"];
                if (!(DBNull.Value == dtRate.Rows[0]["PAINTDISCOUNT"])) rate.PaintDiscount = (Double)dtRate.Rows[0]["PAINTDISCOUNT"];
                if (!(DBNull.Value == dtRate.Rows[0]["PAINTINDEX"])) rate.PaintIndex = (Double)dtRate.Rows[0]["PAINTINDEX"];
                if (!(DBNull.Value == dtRate.Rows[0]["PAINTMATVATRATE"])) rate.PaintMatVATRate = (Double)dtRate.Rows[0]["PAINTMATVATRATE"];
                if (!(DBNull.Value == dtRate.Rows[0]["PANMECHLABOURDISCNT"])) rate.PanMechLabourDiscnt = (Double)dtRate.Rows[0]["PANMECHLABOURDISCNT"];
                if (!(DBNull.Value == dtRate.Rows[0]["PARTSDISCOUNTPCNT"])) rate.PartsDiscountPcnt = (Double)dtRate.Rows[0]["PARTSDISCOUNTPCNT"];
                if (!(DBNull.Value == dtRate.Rows[0]["PEARLESCENTUPLIFTPCNT"])) rate.PearlescentUpliftPcnt = (Double)dtRate.Rows[0]["PEARLESCENTUPLIFTPCNT"];
                if (!(DBNull.Value == dtRate.Rows[0]["SUNDRYPARTSPCNT"])) rate.SundryPartsPcnt = (Double)dtRate.Rows[0]["SUNDRYPARTSPCNT"];
                if (!(DBNull.Value == dtRate.Rows[0]["TAXRATE1"])) rate.TaxRate1 = (Double)dtRate.Rows[0]["TAXRATE1"];
                if (!(DBNull.Value == dtRate.Rows[0]["TAXRATE2"])) rate.TaxRate2 = (Double)dtRate.Rows[0]["TAXRATE2"];

                // Each AF block code is appended to the Rate as a new IDBlockCode with its code
                // and value.
                foreach (AFBlockCode AFRBC in afrate.AFBlockCode)
                {
                    rate.IDBlockCode.Add(
                        new IDBlockCode()
                        {
                            BlockCode = AFRBC.BlockCode,
                            Value = AFRBC.BlockValue
                        });

                }

            }
        }

        /// <summary>
        /// Method to fill internal sequence number.
        /// </summary>
        private void FillInternalSequenceNumber()
        {
            // The internal reference returned by the loaders is applied only when
            // GenerateInternalSequenceNumberOnCreateCase is true.
            if (ConfigManager.GetBoolean("GenerateInternalSequenceNumberOnCreateCase", false))
            {
                (newmailDoc.Root as Assessment).Claim.InternalReference = internalReference;
            }
        }

        
        /// <summary>
        /// Method to fill claim reference number in upper case in the new assessment.
        /// </summary>
        private void FillUpperClaimReferenceNumber()
        {
            // Upper-casing uses the current culture: "ab-123x" becomes "AB-123X". An empty
            // constructor value leaves the mapped claim reference unchanged.
            if (!string.IsNullOrEmpty(ClaimReferenceNumber))
                (newmailDoc.Root as Assessment).Claim.ClaimReferenceNumber = ClaimReferenceNumber.ToUpper();

            // The registration is upper-cased only when a vehicle was mapped and has a non-empty
            // registration.
            if ((newmailDoc.Root as Assessment).Vehicle != null && !string.IsNullOrEmpty((newmailDoc.Root as Assessment).Vehicle.Registration))
                (newmailDoc.Root as Assessment).Vehicle.Registration = (newmailDoc.Root as Assessment).Vehicle.Registration.ToUpper();
        }

        /// <summary>
        /// Method to fill the stauts in the assessment.
        /// </summary>
        private void FillStatus(OraclePersistence inPersistence)
        {
            // A non-empty ForcedStatus overrides the initial stage returned by the loaders.
            if (this.ForcedStatus != Guid.Empty)
                InitialStatus = ForcedStatus;

            // Nothing is associated when both ids are empty or when no WFStatus row matches;
            // otherwise the first match goes on the Authorisation.
            if (InitialStatus != Guid.Empty)
            {

                //Load the initial status entity from database.

                EntityList<WFStatus> status = (EntityList<WFStatus>)inPersistence.LoadEntity("OBID =: initialStatus",
                                                                                             string.Empty, typeof(WFStatus),
                                                                                             new string[] { "initialStatus" },
                                                                                             new object[] { InitialStatus.ToByteArray() });



                //Associate the status
                if (status.Count > 0)
                    (newmailDoc.Root as Assessment).Authorisation.AddAssociated("WFStatus", status[0]);
            }
        }

        /// <summary>
        /// Method to fill the desile workflow definition.
        /// </summary>
        private void FillWFDefinition(OraclePersistence inPersistence)
        {
            //Get the WF definition entity from the database.
            EntityList<WFDefinition> wfDefinitions = (EntityList<WFDefinition>)inPersistence.Search("OBID = :id",string.Empty, typeof(WFDefinition),
                new string[] { "id" }, new object[] { this.wfDefinitionGuid }, 0);

            //Add the WF definition to the assessment.
            if (wfDefinitions.Count > 0)
                (newmailDoc.Root as Assessment).AddAssociated("WFDefinition", wfDefinitions[0]);


            (newmailDoc.Root as Assessment).CurrentWorkerSiteId = this.currentWorkerSiteId;
            (newmailDoc.Root as Assessment).CurrentWorkerTI = this.currentWorkerTI;
            (newmailDoc.Root as Assessment).InsurerSiteId = this.insurerSiteId;
            (newmailDoc.Root as Assessment).InsurerTI = this.insurerTI;
            (newmailDoc.Root as Assessment).StatusDescription = this.statusDescription;


        }

        /// <summary>
        /// Method to fill the currency in the assessment.
        /// </summary>
        private void FillCurrency(OraclePersistence inPersistence)
        {
            //Get the default company currency.
            AeeCompanyOptions AeeCompanyOptionsEntity = UserServices.GetCompanyOptions(this.BridgeUser, inPersistence);

            // When the company options or their default currency are missing, no currency is
            // associated.
            CurrencyDefinition currency = AeeCompanyOptionsEntity == null ? null : AeeCompanyOptionsEntity.DefaultCurrency;

            //Add the currency in the assessment.
            if (currency != null)
            {
                newmailDoc.Root.AddAssociated("CurrencyDefinition", currency);
            }
        }

        /// <summary>
        /// Method to fill the text in the assessment.
        /// </summary>
        private void FillText()
        {
            Assessment asessment = (Assessment)newmailDoc.Root;

            if (asessment.Text.Count > 0)
            {

                // Text entries with null or empty text are removed. Stepping i back after Delete
                // relies on the deleted entry leaving the list, so the entry that moves into
                // position i is checked next.
                for (int i = 0; i < asessment.Text.Count; i++)
                {
                    if (string.IsNullOrEmpty(asessment.Text[i]._Text))
                    {
                        asessment.Text[i].Delete();
                        i--;
                    }
                }

            }
        }

        /// <summary>
        /// Method to fill the event in the assessment.
        /// </summary>
        private void FillEvent(OraclePersistence inPersistence)
        {
            // An event is added only when CreateEvent holds an event type code.
            if (!string.IsNullOrEmpty(CreateEvent))
            {
                Garvidor.Enterprise.Entities.Events eventEntity = new Garvidor.Enterprise.Entities.Events();
                EventType evntType = null;

                // The event type is looked up by code, and the first match is used; with no match,
                // evntType stays null.
                EntityList<EventType> listEvtType = (EntityList<EventType>)inPersistence.LoadEntity("CODE =: evtCode", "", typeof(Enterprise.Entities.EventType), new string[] { "evtCode" }, new object[] { CreateEvent });

                if (listEvtType.Count > 0)
                    evntType = listEvtType[0];

                //Setting the event.
                if (this.EventUser != null)
                {
                    // When set, EventUser becomes the event's business role and requester;
                    // otherwise BridgeUser is used.
                    eventEntity.AddAssociated("AeeBusRole", EventUser);
                    eventEntity.RequestedBy = this.EventUser.Login_Name;
                }
                else
                {
                    eventEntity.AddAssociated("AeeBusRole", BridgeUser);
                    eventEntity.RequestedBy = this.BridgeUser.Login_Name;
                }

                eventEntity.AddAssociated("EventType", evntType);
                // SpecifyKind changes only the Kind flag, so the stored time is the UTC clock
                // value labelled as local time.
                eventEntity.RequestedDate = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local);
                (newmailDoc.Root as Assessment).AddAssociated("Events", eventEntity);
            }
        }

        /// <summary>
        /// Method to Fill repairer Contact depending of <PostCode>
        /// </summary>
        private void FillRepairerContact(OraclePersistence inPersistence)
        {
            Guid CompanyID;
            DataTable dtContact;
            // Looks up the company id and contact row for the assigned user chosen by the loaders.
            DocumentCommands.GetCurrentWorkerAdminInfo(this.AssignedUserId, out CompanyID, out dtContact, inPersistence);

            // no worker
            if (CompanyID != this.BridgeUser.Company.OBID) // BridgeComp == Current Company in the database.
            {
                // exist user
                if (dtContact != null)
                {
                    // Only the first row is used.
                    if (dtContact.Rows.Count > 0)
                    {
                        DataRow dr = dtContact.Rows[0];
                        // The company type is converted from its text, so a DBNull cell, whose
                        // text is empty, throws FormatException.
                        int i_comptype = Convert.ToInt32(dr["COMPANYTYPE_FK"].ToString());

                        // Only a DamageRepairer company outside the bridge user's company gets a
                        // RepairerAdmin contact built from its row.
                        if (i_comptype == (int)CompanyTypeEnum.DamageRepairer) // Is Repairer.
                        {
                            Assessment A = newmailDoc.Root as Assessment;

                            RepairerContact POC_NC = new RepairerContact();
                            POC_NC.ContactType = ContactTypeEnum.RepairerAdmin;

                            ContactDetail cDetail = new ContactDetail();
                            // DBNull cells become empty strings and other values are trimmed. The
                            // TITLE column is stored as LegalCertificate.
                            cDetail.EMailAddress = (DBNull.Value == dr["EMAILADDRESS"]) ? string.Empty : dr["EMAILADDRESS"].ToString().Trim();
                            cDetail.ExternalType = (DBNull.Value == dr["EXTERNALTYPE"]) ? string.Empty : dr["EXTERNALTYPE"].ToString().Trim();
                            cDetail.LegalCertificate = (DBNull.Value == dr["TITLE"]) ? string.Empty : dr["TITLE"].ToString().Trim();
                            cDetail.Line01 = (DBNull.Value == dr["ADDRESSLINE1"]) ? string.Empty : dr["ADDRESSLINE1"].ToString().Trim();
                            cDetail.Line02 = (DBNull.Value == dr["ADDRESSLINE2"]) ? string.Empty : dr["ADDRESSLINE2"].ToString().Trim();
                            cDetail.Line03 = (DBNull.Value == dr["ADDRESSLINE3"]) ? string.Empty : dr["ADDRESSLINE3"].ToString().Trim();
                            cDetail.Line04 = (DBNull.Value == dr["ADDRESSLINE4"]) ? string.Empty : dr["ADDRESSLINE4"].ToString().Trim();
                            cDetail.Line05 = (DBNull.Value == dr["ADDRESSLINE5"]) ? string.Empty : dr["ADDRESSLINE5"].ToString().Trim();
                            cDetail.Name = (DBNull.Value == dr["FIRSTNAME"]) ? string.Empty : dr["FIRSTNAME"].ToString().Trim();
                            cDetail.PostCode = (DBNull.Value == dr["POSTCODE"]) ? string.Empty : dr["POSTCODE"].ToString().Trim();
                            cDetail.Surname = (DBNull.Value == dr["SURNAME"]) ? string.Empty : dr["SURNAME"].ToString().Trim();
                            cDetail.TelBusiness = (DBNull.Value == dr["TELBUSINESS"]) ? string.Empty : dr["TELBUSINESS"].ToString().Trim();
                            cDetail.TelFax = (DBNull.Value == dr["TELFAX"]) ? string.Empty : dr["TELFAX"].ToString().Trim();
                            cDetail.TelHome = (DBNull.Value == dr["TELHOME"]) ? string.Empty : dr["TELHOME"].ToString().Trim();
                            cDetail.TelMobile = (DBNull.Value == dr["TELMOBILE"]) ? string.Empty : dr["TELMOBILE"].ToString().Trim();
                            cDetail.TelOther = (DBNull.Value == dr["TELOTHER"]) ? string.Empty : dr["TELOTHER"].ToString().Trim();

                            // Details built here carry IDNumber "001", unlike the "000" used in
                            // GetContactDetailsByCompany.
                            cDetail.IDNumber = "001";

                            POC_NC.AddAssociated("ContactDetail", cDetail);
                            A.POC.Add(POC_NC);

                            // COMPANYID must be a raw byte column, and its bytes key the
                            // business-role search.
                            byte[] companyid = (byte[])dr["COMPANYID"];
                            AeeBusRole ThirdEnvolved = GetThirdEnvolved(companyid, inPersistence);

                            // ThirdEnvolved is overwritten only when GetThirdEnvolved finds
                            // exactly one match.
                            if (ThirdEnvolved != null)
                                A.ThirdEnvolved = ThirdEnvolved;


                            // The inspection site and city are derived from the repairer's
                            // postcode, and only when it is non-empty.
                            if (!string.IsNullOrEmpty(cDetail.PostCode))
                                FillEstateAndCity(inPersistence, cDetail);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method fills the state (based in the postcode) in the assessments.
        /// </summary>
        private void FillEstateAndCity(OraclePersistence inPersistence, ContactDetail cDetail)
        {
            bool inspectionSiteEnabled = false;
            FeaturesByCompanyResolver featureResolver = new FeaturesByCompanyResolver();
            FeaturesByCompany featureByCompany = featureResolver.GetFeatureByCompany(this.BridgeUser.Company.OBID, "AnInspectionSiteUseDefaultVal", true);
            try
            {

                if (featureByCompany != null && !string.IsNullOrEmpty(featureByCompany.CustomData))
                {

                    // Convert.ToBoolean accepts "True" or "False" in any letter case. Other text
                    // throws, and the catch turns that into false.
                    inspectionSiteEnabled = Convert.ToBoolean(featureByCompany.CustomData);
                }

            }
            catch
            {
                inspectionSiteEnabled = false;
            }

            // When enabled, the postcode is not used; a default inspection site is applied only if
            // the claim has none yet.
            if (inspectionSiteEnabled)
            {
                if ((newmailDoc.Root as Assessment).Claim.IsNull.InspectionSite)
                {
                    string insValue = string.Empty;
                    try
                    {
                        // A missing feature, empty data or a failure leaves insValue empty, so
                        // InspectionSite becomes an empty string rather than staying unset.
                        FeaturesByCompany featureByCompany1 = featureResolver.GetFeatureByCompany(this.BridgeUser.Company.OBID, "AnInspectionSiteDefaultVal", true);
                        if (featureByCompany1 != null && !string.IsNullOrEmpty(featureByCompany1.CustomData))
                        {
                            insValue = featureByCompany1.CustomData.Trim();
                        }
                    }
                    catch
                    {

                    }
                    (newmailDoc.Root as Assessment).Claim.InspectionSite = insValue;
                }
            }
            else
            {
                DataTable dtbl;
                // Retrieve the state and city reference
                string FindStateCitySQL = "SELECT STE.NAME NAMECOUNTRYSTATE,CTY.OBID OBIDCITYCODE FROM COUNTRYSTATE STE INNER JOIN STATECITY STCIT ON STE.OBID = STCIT.COUNTRYSTATE_FK INNER JOIN CITYCODE CTY ON STCIT.CITYCODE_FK = CTY.OBID " +
                                          "WHERE CTY.POSTCODE = :postCode";

                // Otherwise the postcode is matched through the state, state-city and city tables.
                // Only the first row is used, and no row leaves the claim unchanged.
                dtbl = inPersistence.ExecuteQuery(FindStateCitySQL, new string[] { "postCode" }, new object[] { cDetail.PostCode }, 0);

                if (dtbl.Rows.Count > 0)
                {
                    (newmailDoc.Root as Assessment).Claim.InspectionSite = dtbl.Rows[0]["NAMECOUNTRYSTATE"].ToString();

                    //Get the Guid of city corresponding to the row depending on LANGUAGECODE_FK
                    EntityQuery cityQuery = new EntityQuery(typeof(CityCode), "OBID = :key", new string[] { "key" }, new object[] { dtbl.Rows[0]["OBIDCITYCODE"] });
                    // Loads the CityCode entity by the OBID from that row and sets it on the claim
                    // when it is found.
                    EntityList<CityCode> cities = (EntityList<CityCode>)inPersistence.ExecuteQuery(cityQuery);

                    if (cities != null && cities.Count > 0) (newmailDoc.Root as Assessment).Claim.CityCode = cities[0];
                }
            }
        }

        /// <summary>
        /// Method to get the assessment type from AssessmentTypeEnum.
        /// </summary>
        /// <param name="inPersistence"></param>
        private void FillAssessmentType(OraclePersistence inPersistence)
        {
            // Any error is traced and swallowed, so the assessment type stays as mapped.
            try
            {
                string assessmentType = GetAssessmentTypeDefault();

                // GetAssessmentTypeDefault returns string.Empty rather than null, so Trim never
                // meets null.
                if (!string.IsNullOrEmpty(assessmentType.Trim()))
                {
                    List<AssessmentTypeEnum> ListAssTypes = GetWorkProviderAssessmentType(inPersistence);

                    if (ListAssTypes.Count > 0)
                    {
                        // The feature text must be an integer. The enum cast accepts any int, so
                        // the Contains check is what limits the result. "3" with a matching active
                        // type sets it; "abc" throws FormatException, which is traced.
                        int iAssType = Convert.ToInt32(assessmentType);
                        AssessmentTypeEnum assType = (AssessmentTypeEnum)iAssType;

                        if (ListAssTypes.Contains(assType))
                        {
                            ((Assessment)newmailDoc.Root).AssessmentType = assType;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AxTrace.TraceException(e);
            }
        }

        /// <summary>
        /// Method to get default assessmenttype before setting it to assessment type enum.
        /// </summary>
        /// <returns></returns>
        private string GetAssessmentTypeDefault()
        {
            // Name of the per-company feature whose CustomData holds the default assessment type
            // as an integer string.
            var paramName = "CRTAssessmentTYpe";
            FeaturesByCompanyResolver featureResolver = new FeaturesByCompanyResolver();
            string assessmentType = string.Empty;
            FeaturesByCompany featureByCompany = featureResolver.GetFeatureByCompany(this.BridgeUser.Company.OBID, paramName, true);

            if (featureByCompany != null && !string.IsNullOrEmpty(featureByCompany.CustomData))
            {
                assessmentType = featureByCompany.CustomData;
            }

            return assessmentType;
        }

        /// <summary>
        /// Get the assessment type assigned for a workprovider.
        /// </summary>
        /// <returns></returns>
        private List<AssessmentTypeEnum> GetWorkProviderAssessmentType(OraclePersistence inPersistence)
        {
            List<AssessmentTypeEnum> ListAssessmentTypes = null;

            // The mapped assessment must have a WorkProvider, whose id keys the search below.
            Guid wpGUID = ((Assessment)newmailDoc.Root).WorkProvider.OBID;
            // NVL treats a null ACTIVE as 0, so only rows with a non-zero ACTIVE are returned.
            string query = "WORKPROVIDER_FK = :wop AND NVL(ACTIVE,0) <> 0";

            var result = (EntityList<WorkProviderAssessmentType>)inPersistence.Search(query, null, typeof(WorkProviderAssessmentType), new string[] { "wop" }, new object[] { wpGUID.ToByteArray() }, 0);

            // An empty result gives an empty list, and FillAssessmentType then leaves the type
            // untouched.
            ListAssessmentTypes = new List<AssessmentTypeEnum>();

            foreach (var item in result)
            {
                ListAssessmentTypes.Add(item.AssessmentType);
            }

            return ListAssessmentTypes;
        }

        /// <summary>
        /// Get third envolved.
        /// </summary>
        /// <param name="companyid"></param>
        /// <param name="inPersistence"></param>
        /// <returns></returns>
        private AeeBusRole GetThirdEnvolved(byte[] companyid, OraclePersistence inPersistence)
        {
            AeeBusRole thirdenvolved = null;

            // Searches business roles by the raw company id bytes taken from the contact row.
            EntityList<AeeBusRole> listat = (EntityList<AeeBusRole>)inPersistence.Search("OBID = :companyid", null, typeof(AeeBusRole), new string[] { "companyid" }, new object[] { companyid }, 0);


            // Returns null when there is no match or more than one match.
            if (listat.Count == 1)
            {
                thirdenvolved = listat[0];
            }

            return thirdenvolved;
        }
    }
}
