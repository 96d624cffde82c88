using System;
using System.Xml;
using System.Data;
using System.Text;
using System.IO;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using Garvidor.Common;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.BackOffice;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.DataServices;
using Garvidor.Enterprise.LorbeRex.Mappers;

namespace Garvidor.Enterprise.LorbeRex.Importers
	{
	/// <summary>
	/// The InstuctionMailImporter acts as a BO importer for any incoming BOI PV instruction mail and is activated
	/// by the LorbeRex application once a BOI PVTP instruction mail file is received.
	/// </summary>
	public sealed class InstructionMailImporter : MailImporterBase<XmlToInstructionMailMapper>
		{
		private string wan;
		/// <summary>
		/// Imports an incoming mail file from which a new case is generated.
		/// </summary>
		/// <param name="sessionId">BO session Id into which this file should be imported, can be NULL for anonymous login.</param>
		/// <param name="terminalId">Terminal ID of the BO user.</param>
		/// <param name="dataToImport">Data stream containing LorbeRexERWindows rule specific XML.</param>
		/// <param name="dataSource">Mail incoming files source.</param>
		/// <param name="snapshotId">Snapshot Id of assessment generated from incoming file, or NULL if an error occured.</param>
		/// <param name="errors">Error string.</param>
		/// <returns>ImportResultEnum specifying success or failure of function.</returns>
		public ImportResultEnum ImportDataReturnWAN(Guid sessionId,
                        string terminalId,
						Stream dataToImport,
						ImportSourceEnum dataSource,
						out Guid snapshotId,
						out string errors,out string wan)
			{
            ImportResultEnum ret = base.ImportData(sessionId,terminalId, dataToImport, dataSource, out snapshotId, out errors);
			wan = this.wan;
			return ret;
			}
		/// <summary>
		/// Generates a new case and import data into it
		/// </summary>
		/// <param name="persistence">Persistence instance</param>
		/// <param name="snapshotId">out parameter: snapshot Id of the assesment generated from incoming file, or <see cref="Guid.Empty"/> if an error occured</param>
		/// <param name="errors">out parameter: Error message, or "OK" if all is ok</param>
		/// <returns></returns>
		protected override ImportResultEnum DoImport(OraclePersistence persistence,
			out Guid snapshotId,
			out string errors)
			{
            errors = "OK";
			snapshotId = Guid.Empty;
			Guid companyId = Guid.Empty;
			wan = null;
			POC poc = null;
			ImportResultEnum importResult = ImportResultEnum.Completed;
			int errorCode = 0;
			string newAssessmentNumber = null;
			string newOriginator = null;
			OID newAssessmentOID = null;
			MailDocument mailDocument = null;
			bool exportMailConfirmationMessage = true;
            int workProviderCodeCompany = 0;
            int workProviderCodeUser = 0;
            
			WorkProvider wpCompany = null;

			AxTrace.TraceEnter();
			// Check to see if the message will generate a new date of decision
			Boolean hasDateOfDecision = false;
			DateTime decisionDate = DateTime.Now;
			try
				{
				AxTrace.TraceVerbose("Validating message xml content.");
				ValidateMessage();
				AxTrace.TraceVerbose("Validating BOIRefence string for invalid characters.");
				ValidateBOIReference(m_header.Reference);
				}
			catch (Exception ex)
				{
				errorCode = Convert.ToInt32(OperationErrorCodeEnum.MailDataException);
				errors = String.Format("Exception parsing input XML data - {0}", ex.ToString());
				importResult = ImportResultEnum.Error;
				}
			Debug.Assert(m_sessionOwner != null, "m_sessionOwner is null");
			// get next assessment number and originator for session
			if (importResult == ImportResultEnum.Completed)
				{
				try
					{
					AxTrace.TraceVerbose("Retrieving next assessment number and originator from DB.");
                    if (ConfigManager.GetBoolean("DoNotInferAssessmentNumberOnLorberexImport"))
                    {
                        TerminalId terminalIDEntity = DocumentCommands.GetTerminalIdForSessionId(m_sessionId, persistence);
                        if (terminalIDEntity != null)
                        {
                            newOriginator = terminalIDEntity.MasterTerminalId.TerminalId.ToUpper();
                        }
                    }
                    else if (ConfigManager.GetBoolean("UseAssessmentPrefixesPerWorkProvider"))
                        {
                            WorkProvider wpuser = InferWorkProviderFromCompany(persistence, m_sessionOwner.Associated["Company"].AssociationKey.OBID);
                            workProviderCodeCompany = wpuser.Code;
                            wpCompany = (WorkProvider)wpuser.CreateDeepCopy(DeepCopyFlags.CheckoutChildren);

                            DocumentCommands.GetInitialAssessmentDetails(m_sessionOwner.OID.OBID,
                                wpuser.Code,
                                out newOriginator,
                                out newAssessmentNumber,
                                persistence);
                        }
                        else
                        {
                            DocumentCommands.GetInitialAssessmentDetails(m_sessionOwner.OID.OBID,
                                out newOriginator,
                                out newAssessmentNumber,
                                persistence);
                        }
					if (String.IsNullOrEmpty(newOriginator))
						throw new BODataImporterException(String.Format("New originator ({0}) is null or an empty string.", newOriginator));
                    if (String.IsNullOrEmpty(newAssessmentNumber) && (!ConfigManager.GetBoolean("DoNotInferAssessmentNumberOnLorberexImport")))
						throw new BODataImporterException(String.Format("New assessment number ({0}) is null or an empty string.", newAssessmentNumber));
					AxTrace.TraceVerbose(String.Format("Assessment number: {0}, originator: {1}.", newAssessmentNumber, newOriginator));

					LogMessageCreated(newAssessmentNumber, newOriginator);

					}
				catch (Exception ex)
					{
					// inhibit sending of mail confirmation db operation failed
					exportMailConfirmationMessage = false;
					errorCode = -1;
					errors = String.Format("Exception attempting to get next assessment number - {0}", ex.ToString());
					importResult = ImportResultEnum.Error;
					AxTrace.TraceException(ex);
					}
				}

			// Validate fields (like LDCode and NetworkList) that must be reconstructed
			if (importResult == ImportResultEnum.Completed)
				{
				try
					{
					ValidateReconstructableFields(persistence, newOriginator);
					}
				catch (Exception ex)
					{
					errorCode = Convert.ToInt32(OperationErrorCodeEnum.MailDataException);
					// Both the assessment number and originator could not be determined so set to N/A. 
                    newAssessmentNumber = "N/A";
					errors = String.Format("Exception mapping input XML to Entity - {0}", ex.ToString());
					importResult = ImportResultEnum.Error;
					}
				}

            if (importResult == ImportResultEnum.Completed)
                {
				try
					{
                    // populate the mail document
                    AxTrace.TraceVerbose(String.Format("Mapping xml string to MailDocument using {0} mapper type.", this.m_mapperType.ToString()));
					 mailDocument = MapXmlToMailDocument(persistence);
					// validate the mail document
					AxTrace.TraceVerbose("Validating network destinations.");
					ValidateNetworkDestinations(mailDocument);
					// set the assessment number and originator
					AxTrace.TraceVerbose("Setting document root's assessment number and originator.");
                    if (!ConfigManager.GetBoolean("DoNotInferAssessmentNumberOnLorberexImport"))
                    {
					    ((mailDocument.Root as Assessment).AssessmentNumber) = newAssessmentNumber;
                    }
					((mailDocument.Root as Assessment).Originator) = newOriginator;

					string countryCode;
					if (ConfigManager.TryGet("CountryCodeForWAN", out countryCode))
						{
						wan = DocumentCommands.GetWANForNewCase(persistence, countryCode);

						(mailDocument.Root as Assessment).WAN = wan;
						}

                    // Get the work provider
                    // Use the assign to user first
                    AeeBusRole user = UserServices.GetAeeBusRole(persistence, m_header.AssignToCompany, m_header.AssignToUser, AeeBusRoleTypeEnum.BusinessManager);
                    WorkProvider workProvider = null;

                    try
                    {
                         workProvider = DocumentCommands.GetWorkProviderFromUser( user, persistence );
                         workProviderCodeUser = workProvider.Code;
                    }
                    catch{}

                    Assessment assessment = (mailDocument.Root as Assessment);

					if (assessment.Claim.Attributes[ "DateOfIncident" ].Value != null)
					{
						hasDateOfDecision = true;
						decisionDate = assessment.Claim.DateOfIncident;
					}

				//				add this line for old external gateway message.
                        //The old message doesn't have any information for workprovider code.So we add this query for old message
                        if (workProvider == null)
                        {
                        EntityList<AeeCompanyOptions> companyOptions = (EntityList<AeeCompanyOptions>)persistence.Search(
                                                "CompanyCode=:companyCode", string.Empty, typeof(AeeCompanyOptions),
                                                new string[] { "companyCode" },
                                                new object[] { m_header.AssignToCompany }, 0);

                        if (companyOptions.Count > 0)
                        {
                            if (companyOptions[0].CompanyType == CompanyTypeEnum.Insurer)
                                hasDateOfDecision = true;
                            else
                                hasDateOfDecision = false;
                        }

						workProviderCodeUser = assessment.WorkProvider.Code;
                        }
                        else
                        {
                            hasDateOfDecision = false;
                        }

					bool blnrepairerContactEnable = false;
					if (ConfigManager.TryGet("EnableRepairerAddress", out blnrepairerContactEnable))
						{
						if (blnrepairerContactEnable)
							{
                            string WorkProviderCode=string.Empty;
							/* Get Company ID from UserServices if user was assigned. If not get Company OID from Session ID */
							if (user != null)
							{
							  companyId = user.Associated["Company"].AssociationKey.OBID;

							}
                            if (workProvider != null)
                                WorkProviderCode = workProvider.Code.ToString();
                            else
                                WorkProviderCode = assessment.WorkProvider.Code.ToString();

							poc = GetContactDetailsByCompany(persistence, WorkProviderCode, companyId);
							if (poc != null)
								{
                                // Update address of an existing repairer POC
                                if (poc.ContactType == ContactTypeEnum.Repairer)
                                {
                                    RepairerContact Repairer = (assessment.POC.FindEntity("ContactType", ContactTypeEnum.Repairer) as RepairerContact);
                                    // Just firstly create a new repairer contact
                                    if (null == Repairer)
                                    {
                                        /* Create a new contact detail
						                    We don't want to assign the existing one */
                                        ContactDetail cd = new ContactDetail();
                                        cd = poc.ContactDetail;

                                        RepairerContact rc = new RepairerContact();
                                        rc.AddAssociated("ContactDetail", cd);
                                        rc.ContactType = ContactTypeEnum.Repairer;
                                        assessment.AddAssociated("POC", rc);
                                    }
                                    else
                                    {
                                        /* Create a new contact detail
						                    We don't want to assign the existing one */
                                        ContactDetail cd = new ContactDetail();
                                        cd = poc.ContactDetail;

                                        if (Repairer.ContactDetail != null)
                                        {
                                            // delete old one
                                            ((Entity)Repairer.ContactDetail).Delete();
                                            // add new one
                                            Repairer.AddAssociated("ContactDetail", cd);
                                        }
                                        else
                                        {
                                            Repairer.AddAssociated("ContactDetail", cd);
                                        }
                                    }
                                }
                                else
                                {
								assessment.POC.Add(poc);
							}
						}
						}
					}
					}
				catch (Exception ex)
					{
					errorCode = Convert.ToInt32(OperationErrorCodeEnum.MailDataException); 
					// Both the assessment number and originator could not be determined so set to N/A. 
                    newAssessmentNumber = "N/A"; 
					errors = String.Format("Exception mapping input XML to Entity - {0}", ex.ToString());
					importResult = ImportResultEnum.Error;
					}
				}

            #region Populating Preset Rates in Base Rate and Assessment

            // If base rate setting in Preset rate is selected to fixed, 
                // Populate base/preset rate recird with the values in preset rate repository 
                // as well as Assessment, Since Hx only supports assessment rates (not base/preset rate).
                // Assessment rates are used for calculation and base/preset rates are only used for 
                // displaying purpose.
                // Repairer remap should also be updated when repairer is changed so that the 
                // preset rates reflects in Assessment.
            if (importResult == ImportResultEnum.Completed)
            {
                try
                {
                    if (ConfigManager.GetBoolean("FixedRates"))
                    {
                        AxTrace.TraceVerbose("Populating Preset Rates");

                        // retrieve the work provider's details so we can add the prefix to the internal reference
                        WorkProvider wpuser = InferWorkProviderFromCompany(persistence, m_sessionOwner.Associated["Company"].AssociationKey.OBID);

                        workProviderCodeCompany = wpuser.Code;
                        wpCompany = (WorkProvider)wpuser.CreateDeepCopy(DeepCopyFlags.CheckoutChildren);

                        // Bug 56894->start
                        // Saving Override value if present and passing to populate preset
                        Boolean isLabourRateSet = false;
                        Boolean isPaintRateSet = false;
                        Currency labourRate = new Currency();
                        Currency paintRate = new Currency();
                        if (((mailDocument.Root as Assessment).DamageEstimate != null))
                        {
                            if (((mailDocument.Root as Assessment).DamageEstimate.Rate != null))
                            {
                            if (!(mailDocument.Root as Assessment).DamageEstimate.Rate.IsNull.LabourRate)
                            {
                                isLabourRateSet = true;
                                labourRate = (mailDocument.Root as Assessment).DamageEstimate.Rate.LabourRate;
                            }
                            if (!(mailDocument.Root as Assessment).DamageEstimate.Rate.IsNull.PaintRate)
                            {
                                isPaintRateSet = true;
                                paintRate = (mailDocument.Root as Assessment).DamageEstimate.Rate.PaintRate;
                            }
                        }
                        }
                        PopulatePresetRates(mailDocument.Root as Assessment, wpuser.Code, m_header.AssignToCompany, persistence);

                        if (isLabourRateSet)
                            (mailDocument.Root as Assessment).DamageEstimate.Rate.LabourRate = labourRate;
                        if (isPaintRateSet)
                            (mailDocument.Root as Assessment).DamageEstimate.Rate.PaintRate = paintRate;

                        // Bug 56894->end
                    }
                }
                catch (Exception ex)
                {
                    errors = String.Format("Exception Populating Rates - {0}", ex.ToString());
                }
            }
            #endregion 

			if (importResult == ImportResultEnum.Completed && ConfigManager.GetBoolean("GenerateInternalSequenceNumberOnCreateCase"))
				{
					string internalSequence = string.Empty;

					// Get the next number
					try
					{
						if (!String.IsNullOrEmpty(m_header.AssignToUser))
						{
		
							AeeBusRole user = UserServices.GetAeeBusRole( persistence,
								m_header.AssignToCompany,
								m_header.AssignToUser,
								AeeBusRoleTypeEnum.BusinessManager);
							
							DocumentCommands.GetNextWorkproviderReferenceNumber( user.OID.OBID,
																					(mailDocument.Root as Assessment).WorkProvider.OID.OBID,
																					out internalSequence,
																					 persistence );

							string bsprefix = GetBodyShopPrefix(workProviderCodeUser, workProviderCodeCompany, wpCompany, persistence);
                            (mailDocument.Root as Assessment).Claim.InternalReference = bsprefix + internalSequence;
						}
					}
					catch (Exception ex)
					{
						errors = String.Format("Exception getting Internal Reference Number - {0}", ex.ToString());
					}
				}

			if (mailDocument != null)
				{
					if (hasDateOfDecision)
					{
						((mailDocument.Root as Assessment).Claim.DateOfDecision) = decisionDate;
					}
					else
					{
						(mailDocument.Root as Assessment).Claim.Attributes ["DateOfDecision"].Value = null;
					}
				}
			
			// import the new document
			// Import the imported XML into a case
			if (importResult == ImportResultEnum.Completed)
				{
				try
					{
                    AxTrace.TraceVerbose("Getting impoter from factory.");
                    IDataImporter importer = DataImporterFactory.GetDataImporterInstance(ImporterDataType.MailDocument);
                    AxTrace.TraceVerbose(String.Format("Importer returned from factory is of type {0}, using it to import data.", importer.GetType().ToString()));
                    object storedDataKey = null;
                    object storedData = null;

                    importer.ImportData(null, persistence, mailDocument, DocumentSaverSources.LorbeRex, "External Receive", Guid.Empty, Guid.Empty, out storedDataKey, out storedData);
                    snapshotId = (System.Guid)storedDataKey;
					}
				catch (Exception ex)
					{
					errorCode = Convert.ToInt32(OperationErrorCodeEnum.MailDataException);
					errors = String.Format("Exception importing XML - {0}", ex.ToString());
					importResult = ImportResultEnum.Error;
					AxTrace.TraceException(ex);
					}
				}

			// Get the assessments snapshot OID
			if (importResult == ImportResultEnum.Completed)
				{
				try
					{
					AxTrace.TraceVerbose(String.Format("Getting the assessments composite key for snapshot Id {0}.", snapshotId));
					newAssessmentOID = DocumentCommands.GetCompositeKeyForSnapshotId(snapshotId, persistence);
					}
				catch (Exception ex)
					{
					exportMailConfirmationMessage = false;
					errorCode = -1;
					errors = String.Format("Exception retrieving new assessments OID - {0}", ex.ToString());
					importResult = ImportResultEnum.Error;
					AxTrace.TraceException(ex);
					}
				}

			// set the BOIReference in the assessment summary if required
			if (importResult == ImportResultEnum.Completed && !string.IsNullOrEmpty(m_header.Reference))
				{
				try
					{
					AxTrace.TraceVerbose(String.Format("Updating BOIReference assessment snapshot attribute to {0}.", m_header.Reference));
					DocumentCommands.UpdateAssessmentSummaryAttribute(newAssessmentOID.OBID,
																		"BOIReference",
																		m_header.Reference,
																		persistence);
					}
				catch (Exception ex)
					{
					errors = String.Format("Exception calling UpdateAssessmentSummaryField - {0}", ex.ToString());
					}
				}

			// check if locally assigned case, if so then put it in invoice required state and assign it before setting the assigned to field
			if (importResult == ImportResultEnum.Completed)
				{
				Guid userIDLocalAssign = IsValidLocalAssignCase(mailDocument, persistence);
				if (userIDLocalAssign != Guid.Empty)
					{
					// assigned user is a contains the AeeBusRoles OID of the local user that should be assigned the case
					try
						{
						AxTrace.TraceVerbose(String.Format("Updating ASSIGNEDTO_FK assessment summary attribute to {0}.", userIDLocalAssign.ToString()));
						DocumentCommands.UpdateAssessmentSummaryAssociated(newAssessmentOID.OBID, "AssignedTo", userIDLocalAssign, persistence);
						EntityList userList = persistence.Search("OBID = :OBID", null, typeof(AeeBusRole), null, new string[] { "OBID" }, new object[] { userIDLocalAssign.ToByteArray() }, 0);
						EventLogger.LogEvent( AeeEventTypeEnum.Assigned,
							snapshotId,
							m_sessionId,
							"Assigned To",
							((AeeBusRole)userList[0]).Description );

						}
					catch (Exception ex)
						{
						errorCode = Convert.ToInt32(OperationErrorCodeEnum.MailDataException);
						errors = String.Format("Exception assigning assessment - {0}", ex.ToString());
						importResult = ImportResultEnum.Error;
						AxTrace.TraceException(ex);
						}
					}
				else
					{
					// if we still have to do a send request or add an assessment to BOBridge
					// saving pending BO transaction object.
					try
						{
						AxTrace.TraceVerbose(String.Format("Doing the data repository send request, sessionId {0}, snapshotId {1}, newAssessmentOID.OBID {2}.", m_sessionId.ToString(), snapshotId, newAssessmentOID.OBID.ToString()));
						QueueSendRequest(mailDocument, snapshotId, newAssessmentOID.OBID, persistence);
						}
					catch (Exception ex)
						{
						errorCode = Convert.ToInt32(OperationErrorCodeEnum.Exception);
						errors = String.Format("Exception sending mail instruction to recipient - {0}", ex.ToString());
						importResult = ImportResultEnum.Error;
						}
					}
				}

			// Set the export confirmation message
			if (exportMailConfirmationMessage)
				{
				try
					{
					AxTrace.TraceVerbose("Using the XMLDataExporter to export the mail confirmation message.");
					XMLDataExporter exporter = new XMLDataExporter();
					exporter.ExportMailConfirmation( m_sessionId,
						newAssessmentNumber,
						newOriginator == null ? null : newOriginator.ToUpper(),
						m_header == null? null : m_header.Reference,
						errorCode,
						errors,
						persistence );
					}
				catch (Exception ex)
					{
					errors = String.Format("Exception exporting mail confirmation - {0}", ex.ToString());
					importResult = ImportResultEnum.Error;
					}
				}
			AxTrace.TraceExit();
			return importResult;
			}	// Import



		#region Private Methods

		private POC GetContactDetailsByCompany(OraclePersistence Persistence, string WorkProviderCode, Guid repairerID)
		{
			MasterList_SiteId siteid = null; 
			POC poc = null;
			if (repairerID != Guid.Empty)
				siteid = DocumentCommands.GetSiteIdContactDetails(repairerID, Persistence);
			else
			{
				// fail over for instruction mail from BOI teamplan
				// something wrong with BOI DATA repository.
				// BO user waits long time and do external assign manually in AU.
				// in this clause, we need to find out site Id from work provider.
				Guid companyOId = DocumentCommands.GetCompanyIDFromSessionID(m_sessionId,Persistence);
				siteid = DocumentCommands.GetSiteIdContactDetails(companyOId, Persistence);
			}

			if (siteid != null)
			{
				poc = new POC();
				ContactDetail cd = new ContactDetail();
				if (WorkProviderCode.Trim() == "30")
					poc.ContactType = ContactTypeEnum.Repairer;
				else
					poc.ContactType = ContactTypeEnum.Authorised;

				if (!string.IsNullOrEmpty(siteid.Contact.EmailAddress))
					cd.EMailAddress = siteid.Contact.EmailAddress;
				else
					cd.EMailAddress = string.Empty;

				if (!string.IsNullOrEmpty(siteid.Contact.TelBusiness))
					cd.TelBusiness = siteid.Contact.TelBusiness;
				else
					cd.TelBusiness = string.Empty;

				if (!string.IsNullOrEmpty(siteid.Contact.TelFax))
					cd.TelFax = siteid.Contact.TelFax;
				else
					cd.TelFax = string.Empty;

				if (!string.IsNullOrEmpty(siteid.Contact.TelHome))
					cd.TelHome = siteid.Contact.TelHome;
				else
					cd.TelHome = string.Empty;

				if (!string.IsNullOrEmpty(siteid.Contact.TelMobile))
					cd.TelMobile = siteid.Contact.TelMobile;
				else
					cd.TelMobile = string.Empty;

				if (!string.IsNullOrEmpty(siteid.Contact.TelOther))
					cd.TelOther = siteid.Contact.TelOther;
				else
					cd.TelOther = string.Empty;

				if (!string.IsNullOrEmpty(siteid.Contact.Surname))
					cd.Surname = siteid.Contact.Surname;
				else
					cd.Surname = string.Empty;

				if (!string.IsNullOrEmpty(siteid.Contact.FirstName))
					cd.Name = siteid.Contact.FirstName;
				else
					cd.Name = string.Empty;

				if (!string.IsNullOrEmpty(siteid.Contact.Title))
					cd.Title = siteid.Contact.Title;
				else
					cd.Title = string.Empty;
                if (!string.IsNullOrEmpty(siteid.Address.AddressLine1))
					cd.Line01 = siteid.Address.AddressLine1;
				else
					cd.Line01 = string.Empty;

				if (!string.IsNullOrEmpty(siteid.Address.AddressLine2))
					cd.Line02 = siteid.Address.AddressLine2;
				else
					cd.Line02 = string.Empty;

				if (!string.IsNullOrEmpty(siteid.Address.AddressLine3))
					cd.Line03 = siteid.Address.AddressLine3;
				else
					cd.Line03 = string.Empty;

				if (!string.IsNullOrEmpty(siteid.Address.AddressLine4))
					cd.Line04 = siteid.Address.AddressLine4;
				else
					cd.Line04 = string.Empty;

				if (!string.IsNullOrEmpty(siteid.Address.AddressLine5))
					cd.Line05 = siteid.Address.AddressLine5;
				else
					cd.Line05 = string.Empty;

				if (!string.IsNullOrEmpty(siteid.Address.PostCode))
					cd.PostCode = siteid.Address.PostCode;
				else
					cd.PostCode = string.Empty;

				cd.IDNumber = "000";

				poc.AddAssociated("ContactDetail", cd);
			}
			
			return poc;

		}





		/// <summary>
		/// Validates all fields that needs to be reconstructed and are not validated anywhere else.
		/// </summary>
		/// <param name="persistence">Persistence object.</param>
		/// <param name="NetworkOrigin">The BO user role originator string.</param>
		private void ValidateReconstructableFields(OraclePersistence persistence, string NetworkOrigin)
			{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(m_body.BodyXml);
			bool bodyXmlChanged = false;
			XmlNode assessmentNode = xmlDoc.SelectSingleNode("//Assessment");
			if (assessmentNode["WorkProvider"] == null)
				{
				WorkProvider wp = InferWorkProviderFromCompany(persistence, m_sessionOwner.Associated["Company"].AssociationKey.OBID);
				if (wp != null)
					{
					bodyXmlChanged = true;
					// Create a Code-element for WorkProvider:
					XmlElement workProvider = xmlDoc.CreateElement("WorkProvider");
					XmlElement elem = xmlDoc.CreateElement("Code");
					XmlNode text = xmlDoc.CreateTextNode(wp.Code.ToString());

					elem.AppendChild(text);
					workProvider.AppendChild(elem);

					// Create a Description-element for WorkProvider:
					elem = xmlDoc.CreateElement("Description");
					text = xmlDoc.CreateTextNode(wp.Description);

					elem.AppendChild(text);
					workProvider.AppendChild(elem);

					// Append Workprovider to Assessment-element:
					assessmentNode.AppendChild(workProvider);
					}
				}
			// Do we have a NetworkOrigin?
			if (assessmentNode["NetworkOrigin"] == null)
				{
				bodyXmlChanged = true;
				// Create a NetworkOrigin-element containing a FromLocation-element with the supplied NetworkOrigin as string.
				XmlElement networkOrigin = xmlDoc.CreateElement("NetworkOrigin");
				XmlElement elem = xmlDoc.CreateElement("FromLocation");
				XmlNode text = xmlDoc.CreateTextNode(NetworkOrigin);

				elem.AppendChild(text);
				networkOrigin.AppendChild(elem);

				// Append NetworkOrigin to Assessment-element:
				assessmentNode.AppendChild(networkOrigin);
				}

			// Do we have a NetworkList?
			if (assessmentNode["NetworkDestinationList"] == null)
				{
				bodyXmlChanged = true;
                // Create a NetworkDestinationList-element containing a NetworkDestination-element 
                // with a ToLocation-node containing the NetworkOrigin as string.
                // This will yield a valid (and users-only-node) NetworkDestinationList for a BO user during Assessment Receive later.
                // If an assign to range of users pased in the header, then check for the user - MasterList_TerminalID mapping
                // and add the Master Terminal ID here 
        
				XmlElement networkList = xmlDoc.CreateElement("NetworkDestinationList");
				XmlElement networkDestination = xmlDoc.CreateElement("NetworkDestination");
				XmlElement elem = xmlDoc.CreateElement("ToLocation");
				XmlNode text = xmlDoc.CreateTextNode(NetworkOrigin);

				elem.AppendChild(text);
				networkDestination.AppendChild(elem);
                networkList.AppendChild(networkDestination);
                XmlElement assignTo;
                // if there is a  user id , we will find out the master terminal ID matching
                // where login name is in the header
                // If these master lists need to be filtered also for a subset of repairers , then before performing a search
                // for mapped terminal ID , add another condition for WorkProviders where 
                // this user can assign a case to. Presently it is assumed that a work provider is mapped to the AeeCompanyoptions table 
                // using the CompanyCode 

                if (!String.IsNullOrEmpty(m_header.AssignToCompany) && (!String.IsNullOrEmpty(m_header.AssignToUser)))
                {
                    string sql = "masterlist_terminalid.obid in (select TID.MASTERTERMINALID_FK from\r\n" +
                                                  "  terminalid TID,\r\n" +
                                                  "  aeebusrole UBR,\r\n" +
                                                  "  AeeCompanyOptions CMP\r\n" +
                                                  "  where\r\n" +
                                                  "  tid.obid = ubr.terminalid_fk AND \r\n" +
                                                   "  UBR.login_name=:userId and UBR.company_fk = CMP.company_fk AND CMP.CompanyCode=:companyId)";

                    MasterList_TerminalId terminalid = null;
                    EntityList elist = persistence.Search(sql, "", typeof(MasterList_TerminalId), null, new String[] { "userId", "companyId" }, new object[] { m_header.AssignToUser, m_header.AssignToCompany }, 1);


                    if (elist != null && elist.Count > 0)
                    {
                        terminalid = (MasterList_TerminalId)elist[0];

                        networkDestination = xmlDoc.CreateElement("NetworkDestination");
                        elem = xmlDoc.CreateElement("ToLocation");
                        text = xmlDoc.CreateTextNode(terminalid.TerminalId);

                        elem.AppendChild(text);
                        networkDestination.AppendChild(elem);
                        assignTo = xmlDoc.CreateElement("AssignTo");
                        text = xmlDoc.CreateTextNode(m_header.AssignToUser);

                        assignTo.AppendChild(text);
                        networkDestination.AppendChild(assignTo);
                        networkList.AppendChild(networkDestination);
                    }
                }
                else //Defect 51682 : When only the company code is specified we send to the company's master terminal
                if ( !String.IsNullOrEmpty(m_header.AssignToCompany)  )
                {
                    string sql = "masterlist_terminalid.obid IN (\r\n" +
                            "                            SELECT TID.MASTERTERMINALID_FK \r\n" +
                            "                            FROM\r\n" +
                            "                            terminalid TID,\r\n" +
                            "                            aeebusrole UBR,\r\n" +
                            "                            AeeCompanyOptions CMP\r\n" +
                            "                            WHERE\r\n" +
                            "                            TID.obid = UBR.terminalid_fk AND \r\n" +
                            "                            UBR.company_fk = CMP.company_fk AND\r\n" +
                            "                            CMP.CompanyCode=:companyId)";


                    MasterList_TerminalId terminalid = null;
                    EntityList elist = persistence.Search(sql, "", typeof(MasterList_TerminalId), null, new String[] { "companyId" }, new object[] { m_header.AssignToCompany }, 1);


                    if (elist != null && elist.Count > 0)
                    {
                        terminalid = (MasterList_TerminalId)elist[0];

                        networkDestination = xmlDoc.CreateElement("NetworkDestination");
                        elem = xmlDoc.CreateElement("ToLocation");
                        text = xmlDoc.CreateTextNode(terminalid.TerminalId);

                        elem.AppendChild(text);
                        networkDestination.AppendChild(elem);
                        networkList.AppendChild(networkDestination);
                    }
                    
                }

				// Append NetworkDestinationList to Assessment-element:
				assessmentNode.AppendChild(networkList);
				}

			if (bodyXmlChanged)
				{
				// get back XML.
				StringBuilder sb = new StringBuilder();
				XmlWriterSettings wrSettings = new XmlWriterSettings();
				wrSettings.Indent = true;
				wrSettings.Encoding = Encoding.UTF8;
				wrSettings.OmitXmlDeclaration = true;
				using (XmlWriter wr = XmlWriter.Create(sb, wrSettings))
					{
					xmlDoc.WriteTo(wr);
					}
                m_body.SetBodyXml(sb.ToString());  // Updating XML in the Body
				}
			}


        /// <summary>
        ///  Infers the work provider from the company
        /// </summary>
        /// <param name="persistence">persistence</param>
        /// <param name="companyId">the user's company id</param>
        /// <returns>work provider</returns>
        private WorkProvider InferWorkProviderFromCompany(OraclePersistence persistence, Guid companyId)
        {
            EntityList lst = persistence.Search("WorkProvider.obid in (select workprovider_fk from aeebusrole_workprovider brwp where brwp.aeebusrole_fk=:busroleid)",
                "",
                typeof(WorkProvider),
                null, new string[] { "busroleid" },
                new object[] { companyId.ToByteArray() }, 1);

            WorkProvider provider = null;
            if (lst != null && lst.Count > 0)
            {
                provider = (WorkProvider)lst[0];
            }

            return provider;
        }
		#endregion

		/// <summary>
		/// Importer name
		/// </summary>
		protected override string ImporterName
			{
			get
				{
				return "BOIINSTRMAIL";
				}
			}

		/// <summary>
		/// Populates the rates in the assessment from the preset rate repository 
        /// as well as Assessment, Since Hx only supports assessment rates (not base/preset rate).
        /// Assessment rates are used for calculation and base/preset rates are only used for 
        /// displaying purpose.
		/// </summary>
		/// <param name="assessment">Assessment for whic to fill the rates</param>
		/// <param name="workproviderCode">Workprovider code (work provider = applying repairer in rates repository</param>
		/// <param name="companyCode">Company code = insurer company for which te rates are applied</param>
        /// <param name="persistance"></param>
		private void PopulatePresetRates(DocumentEntity assessment, int workproviderCode, string companyCode, OraclePersistence persistance)
			{
            if (!(workproviderCode > 0))
            {
                throw new ArgumentOutOfRangeException("workproviderCode");
            }
			if (String.IsNullOrEmpty(companyCode))
            {
				throw new ArgumentNullException("companyCode");
            }

			PresetRate presetRate = LoadRate( workproviderCode, 
				companyCode, persistance);
			if (presetRate != null)
				{
					FillRateValuesInAssessment( (Assessment)assessment, presetRate);
				}
			}
			
		/// <summary>
		/// Loads an applicable AFRates from the repository.
		/// </summary>
		/// <param name="workproviderCode">Workprovider code (work provider = applying repairer in rates repository</param>
		/// <param name="companyCode">Company code = insurer company for which te rates are applied</param>
        /// <param name="persistence"></param>
		/// <returns></returns>
		private PresetRate LoadRate(int workproviderCode, string companyCode, OraclePersistence persistence)
			{
				return new RatesResolver(persistence).ResolveApplyingRateToRepairer(
					workproviderCode.ToString(CultureInfo.InvariantCulture), 
					companyCode);
			}

		private static void FillRateValuesInAssessment(Assessment assessment, PresetRate rate)
			{
			// create a rate
			if (assessment.DamageEstimate == null)
				assessment.AddAssociated("DamageEstimate");
			if (assessment.DamageEstimate.Rate != null)
				assessment.DamageEstimate.Rate.Delete();

			Rate newRateFrA = assessment.DamageEstimate.AddAssociated("Rate") as Rate;

            // Assessment rate will be populated from preset rate ( for now there 
            // is no base rate support in Hx ).The populated assessment rates will be 
            // used for calaculation. The Preset rate will have base and extended rates.
            
			// copy damage estimate values
			newRateFrA.CorrosionProtection = rate.AFRate.CorrosionProtection;
			newRateFrA.FixedPricePaintAndMaterials = rate.AFRate.FixedPricePaintAndMaterials;
			newRateFrA.FixedSundryParts = rate.AFRate.FixedSundryParts;
			newRateFrA.LabourRate = rate.AFRate.LabourRate;
			newRateFrA.LabourRate2 = rate.AFRate.LabourRate2;
			newRateFrA.LabourRate3 = rate.AFRate.LabourRate3;
			newRateFrA.LabourRate4 = rate.AFRate.LabourRate4;
            newRateFrA.LabourRate5 = rate.AFRate.LabourRate5;
			newRateFrA.PaintRate = rate.AFRate.PaintRate;
            newRateFrA.PaintRate2 = rate.AFRate.PaintRate2;
			newRateFrA.AddAssociated("PresetRate", rate);
			if (!rate.AFRate.IsNull.LabourVATRate)
				{
				newRateFrA.LabourVATRate = rate.AFRate.LabourVATRate;
				}
			if (!rate.AFRate.IsNull.MaterialVATRate)
				{
				newRateFrA.MaterialVATRate = rate.AFRate.MaterialVATRate;
				}
			if (!rate.AFRate.IsNull.OverallDiscountPcnt)
				{
				newRateFrA.OverallDiscountPcnt = rate.AFRate.OverallDiscountPcnt;
				}
			if (!rate.AFRate.IsNull.PaintDiscount)
				{
				newRateFrA.PaintDiscount = rate.AFRate.PaintDiscount;
				}
			if (!rate.AFRate.IsNull.PaintIndex)
				{
				newRateFrA.PaintIndex = rate.AFRate.PaintIndex;
				}
			if (!rate.AFRate.IsNull.PaintMatVATRate)
				{
				newRateFrA.PaintMatVATRate = rate.AFRate.PaintMatVATRate;
				}
			if (!rate.AFRate.IsNull.PanMechLabourDiscnt)
				{
				newRateFrA.PanMechLabourDiscnt = rate.AFRate.PanMechLabourDiscnt;
				}
			if (!rate.AFRate.IsNull.PartsDiscountPcnt)
				{
				newRateFrA.PartsDiscountPcnt = rate.AFRate.PartsDiscountPcnt;
				}
			if (!rate.AFRate.IsNull.PearlescentUpliftPcnt)
				{
				newRateFrA.PearlescentUpliftPcnt = rate.AFRate.PearlescentUpliftPcnt;
				}
			if (!rate.AFRate.IsNull.SundryPartsPcnt)
				{
				newRateFrA.SundryPartsPcnt = rate.AFRate.SundryPartsPcnt;
				}
			if (!rate.AFRate.IsNull.TaxRate1)
				{
				newRateFrA.TaxRate1 = rate.AFRate.TaxRate1;
				}
			if (!rate.AFRate.IsNull.TaxRate2)
				{
				newRateFrA.TaxRate2 = rate.AFRate.TaxRate2;
				}

			// IDBlockCode take over
			foreach (AFBlockCode block in rate.AFRate.AFBlockCode)
				{
				newRateFrA.IDBlockCode.Add(new IDBlockCode() { BlockCode = block.BlockCode, Value = block.BlockValue });
				}
			}

		private string GetBodyShopPrefix(int workProviderCodeUser, int workProviderCodeCompany, WorkProvider wpCompany, OraclePersistence persistence)
		{
			string internalSequencePrefix = string.Empty;

			if (workProviderCodeUser != 0 && workProviderCodeCompany != 0)
			{
				if (workProviderCodeUser != workProviderCodeCompany)
				{
					if (wpCompany != null)
					{
						string condition = "WORKPROVIDER_FK =:WorkproviderId";
						EntityQuery query = new EntityQuery(typeof(WorkProviderOptions), condition, new string[] { "WorkproviderId" }, new object[] { wpCompany.OBID.ToByteArray() });
						EntityList<WorkProviderOptions> workProviderOptions = (EntityList<WorkProviderOptions>)persistence.ExecuteQuery(query);

						if (workProviderOptions.Count > 0)
						{
							if (workProviderOptions[0].UseBSPrefix)
								if (workProviderOptions[0].BSPrefix != null)
									internalSequencePrefix = workProviderOptions[0].BSPrefix;
						}
					}
				}
			}

			return internalSequencePrefix;
		}
		}
	}
