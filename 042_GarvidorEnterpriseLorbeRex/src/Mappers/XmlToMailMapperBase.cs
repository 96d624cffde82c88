/*
 * Turns an XML message body into entities of a MailDocument. A constructor stores the XML and a
 * target document. Process stores the persistence, lets the subclass validate in PreProcess, loads
 * the XML and passes the document node to the subclass's Map_Assessment. That method composes the
 * protected helpers here: Map_Entity copies child elements whose names match an entity's
 * attributes, GetOrCreateAssociated finds or adds a named child so repeated calls share one
 * instance, and the list helpers add one entity per XML item. The persistence kept by Process is
 * later used for the cached server time and the work provider lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Enterprise.Entities;
using System.Xml;
using System.Globalization;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural;
using Garvidor.Common.MessageQueue;
using System.Diagnostics;

namespace Garvidor.Enterprise.LorbeRex.Mappers
{
	public abstract partial class XmlToMailMapperBase
	{
		/// <summary>
		/// Root Assessment that all helpers attach children to; the interim advice mapper sets it
		/// from m_mailDocument in its constructors.
		/// </summary>
		protected Assessment	m_assessment;
		protected MailDocument	m_mailDocument;
		protected string		m_xmlString;
		protected OraclePersistence m_persistence;
		/// <summary>
		/// DateTime.MinValue marks the server time as not yet fetched.
		/// </summary>
		protected DateTime		m_serverTime;

		protected abstract void PreProcess();
		protected abstract void Map_Assessment(XmlNode xmlBodyNode);
		#region Constructors

		public XmlToMailMapperBase(string XmlBodyToMap) : 
			this(null, XmlBodyToMap)
		{}

		public XmlToMailMapperBase(MailDocument mailDocumentToMapTo, string XmlBodyToMap)
		{
			// create a doc if one not provided, this will always be the case for this client
			if(mailDocumentToMapTo == null)
			{
				m_mailDocument = new MailDocument();
			}
			else
			{
				m_mailDocument = mailDocumentToMapTo;
			}

			// An empty string is rejected the same way as null, both with ArgumentNullException.
			if((XmlBodyToMap == null) || (XmlBodyToMap == String.Empty))
			{
				throw new ArgumentNullException("XmlBodyToMap");
			}

			m_xmlString = XmlBodyToMap;
			m_serverTime = DateTime.MinValue;
		}

		#endregion
		#region Public Properties

		public DateTime ServerTime
		{
			get
			{
				// Fetched through m_persistence on first read and cached, so every stamp in one
				// run shares one time. m_persistence is assigned in Process, so read this only
				// during mapping.
				if(m_serverTime == DateTime.MinValue)
				{
					m_serverTime = DocumentCommands.GetServerDate(m_persistence);
				}

				return m_serverTime;
			}
		}

		#endregion

		public virtual MailDocument Process(OraclePersistence persistence)
		{
			if(persistence == null)
			{
				throw new ArgumentNullException("persistence");
			}

			m_persistence = persistence;
			// PreProcess runs before the body is loaded here, so a subclass's mandatory-field
			// checks reject the message before any entity is touched.
			this.PreProcess();

			// Create a new xmlDocument and load the XML body to it
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(m_xmlString);

			#region Map Assessment Node and associated
			// map the Assessment tag, and all its children.
			Map_Assessment(xmlDoc);
			#endregion

			// Returns the document given to or created by the constructor, now populated.
			return m_mailDocument;
		}

		#region Protected Methods
		protected void Map_POCList(XmlNode assessmentNode)
		{
			DocumentEntity pocEntity = null;
			DocumentEntity contactDetailEntity = null;
			string entityName = string.Empty;
			string contactType = string.Empty;
			bool typeMismatch;
			ContactTypeEnum cTypeEnum;

			XmlNodeList pocListNode = null;
			XmlNode	contactTypeNode = null;
			XmlNode contactDetailNode = null;

			if((pocListNode = assessmentNode.SelectNodes("POCList/POC")) != null)
			{
				// Debug builds assert the POC list is still empty, so a second call on the same
				// assessment fails that check.
				System.Diagnostics.Debug.Assert(m_assessment.Associated["POC"].AsList.Count == 0,
					string.Format("Map_POCList: Associated list count != 0, current count = {1} for type {0}.", "POC", m_assessment.Associated["POC"].AsList.Count.ToString()));

				//create the entities
				foreach(XmlNode currentPocNode in pocListNode)
				{
					#region look for ContactType and work out which concrete entity class we need to create
					if((contactTypeNode = currentPocNode.SelectSingleNode("ContactType")) != null)
					{
						contactType = contactTypeNode.InnerText;

						if(contactType.Length == 0)
						{
							throw new XmlMapperException("A POC node does not have a valid ContactType value.");
						}
					}
					else
					{
						throw new XmlMapperException("A POC node does not have a ContactType element.");
					}
					// Parsed case-insensitively, so "driver" and "Driver" both give
					// ContactTypeEnum.Driver; an unknown value makes Enum.Parse throw, unwrapped.
					cTypeEnum = (ContactTypeEnum)Enum.Parse(typeof(ContactTypeEnum), contactType, true);

					// Without xsi:type the class comes from ContactType: Repairer and Driver get
					// their specific contact classes, any other type gets the default POC entity.
					if(currentPocNode.Attributes["xsi:type"] == null)
					{
						if((cTypeEnum == ContactTypeEnum.Repairer) ||
							(cTypeEnum == ContactTypeEnum.Driver))
						{
							if(cTypeEnum == ContactTypeEnum.Repairer)
							{
								RepairerContact poc = new RepairerContact();
								pocEntity = m_assessment.AddAssociated("POC", poc);
								Map_Entity(currentPocNode, pocEntity);
							}
							else if(cTypeEnum == ContactTypeEnum.Driver)
							{
								DriverContact poc = new DriverContact();
								pocEntity = m_assessment.AddAssociated("POC", poc);
								Map_Entity(currentPocNode, pocEntity);
							}
						}
						else
						{
							pocEntity = m_assessment.AddAssociated("POC");
							Map_Entity(currentPocNode, pocEntity);
						}

					}
					else
					{
						#region use xsi:type to verify the match of the element type - optional
						// The last four characters of xsi:type are dropped to get the class name,
						// e.g. "DriverContactType" (17 chars) becomes "DriverContact" (13); a
						// value shorter than four characters makes Substring throw.
						entityName = currentPocNode.Attributes["xsi:type"].Value.Substring(0,
							currentPocNode.Attributes["xsi:type"].Value.Length-4);

						typeMismatch = false;

						// Only the two specific contact classes are checked against ContactType;
						// any other class name is accepted as given.
						if(entityName.CompareTo("RepairerContact") == 0 && cTypeEnum != ContactTypeEnum.Repairer)
						{
							typeMismatch = true;
						}

						if(entityName.CompareTo("DriverContact") == 0 && cTypeEnum != ContactTypeEnum.Driver)
						{
							typeMismatch = true;
						}

						if(typeMismatch)
						{
							throw new XmlMapperException("xsi:type incorrect for " + cTypeEnum.ToString() + " (" + entityName + ")");
						}
						#endregion
						
						//we call the entity based on xsi:type, this is valid and working version
						pocEntity = m_assessment.AddAssociated("POC", Type.GetType(string.Format("Garvidor.Enterprise.Entities.{0}, Garvidor.Enterprise.Entities", entityName), true));

						// The entity above was created from the class named by xsi:type in the
						// Garvidor.Enterprise.Entities assembly; Type.GetType is asked to throw,
						// so an unknown name fails the mapping.
						Map_Entity(currentPocNode, pocEntity);
					}
					#endregion

					//ContactDetail
					if((contactDetailNode = currentPocNode.SelectSingleNode("ContactDetail")) != null)
					{
						// ContactDetail is optional; when present it is mapped into the POC's
						// single ContactDetail child, created if missing.
						contactDetailEntity = GetOrCreateAssociated(pocEntity, "ContactDetail");
						if(contactDetailEntity != null)
						{
							Map_Entity(contactDetailNode, contactDetailEntity);
						}
					}
				}

				System.Diagnostics.Debug.Assert(m_assessment.Associated["POC"].AsList.Count == pocListNode.Count,
					string.Format("Map_POCList: Associated list count {1} not matching node list count {2} for type {0}.", "POC", m_assessment.Associated["POC"].AsList.Count.ToString(), pocListNode.Count.ToString()));
			}
		}

		protected void Map_MailInstructions(XmlNode assessmentNode)
		{
			DocumentEntity mailHeaderEntity = null;
			DocumentEntity contactInstructionsEntity = null;
			string entityName = string.Empty;
			XmlNode	contactInstructionsNode = null;
			// The header and its MailInstructions child are created even when the XML has no
			// MailHeader/MailInstructions; only the attribute mapping depends on that node.
			mailHeaderEntity = GetOrCreateAssociated(m_assessment, "MailHeader");

			if(mailHeaderEntity != null)
			{
				contactInstructionsEntity = GetOrCreateAssociated(mailHeaderEntity, "MailInstructions");
				if(contactInstructionsEntity != null)
				{
					//MailInstructions
					if ((contactInstructionsNode = assessmentNode.SelectSingleNode("MailHeader/MailInstructions")) != null)
					{
						Map_Entity(contactInstructionsNode, contactInstructionsEntity);
					}
				}
			}
		}

		protected void Map_WorkProvider(XmlNode assessmentNode)
		{
			XmlNode node = null;

			if((node = assessmentNode.SelectSingleNode("WorkProvider")) != null)
			{
				try
				{
					// A missing Code element, a non-numeric code or a failing search or index all
					// raise exceptions that are rewrapped below as one XmlMapperException.
					string strCode = node.SelectSingleNode("Code").InnerText;
					int intCode = Int32.Parse(strCode);

					EntityList wps = m_persistence.Search("Code = :Code", null, typeof(WorkProvider), new string[] { "CODE" }, new object[] { intCode }, 0);

					// The first match for the code becomes the assessment's work provider.
					m_assessment.WorkProvider = (WorkProvider)wps[0];
				}
				catch (Exception e)
				{
					throw new XmlMapperException("WorkProvider code missing or invalid.", e);
				}
			}
			else
			{
				throw new XmlMapperException("WorkProvider missing (mandatory input)");
			}
		}

		protected void Map_Authorisation(XmlNode assessmentNode)
		{
			// Whatever AuthorisationStatus the XML carried is overwritten with NotRequired below;
			// the entity is created first if the XML had no Authorisation.
			Map_Generic(assessmentNode, "Authorisation", false);

			Authorisation authorisation = m_assessment.Authorisation;
			if (authorisation == null)
			{
				authorisation = GetOrCreateAssociated(m_assessment, "Authorisation") as Authorisation;
			}
			System.Diagnostics.Debug.Assert(authorisation != null, "authorisation null.");
			authorisation.AuthorisationStatus = AuthorisationStatusEnum.NotRequired;
		}


		protected void Map_Policy(XmlNode assessmentNode)
		{
			Map_Generic(assessmentNode, "Policy", false);

			if (m_assessment.Policy != null)
			{
				string number = m_assessment.Policy.PolicyNumber;
				m_assessment.Policy.PolicyNumber = number;
			}
		}


		protected void Map_Vehicle(XmlNode assessmentNode)
		{
			Map_Generic(assessmentNode, "Vehicle", false);

			DocumentEntity condEntity = null;
			XmlNode node = null;

			// Salvage is mapped only when a Vehicle exists after the optional Vehicle mapping and
			// the XML has Vehicle/Salvage.
			if (m_assessment.Vehicle != null)
			{
				if ((node = assessmentNode.SelectSingleNode("Vehicle/Salvage")) != null)
				{
					condEntity = GetOrCreateAssociated(m_assessment.Vehicle, "Salvage");
					if (condEntity != null)
					{
						Map_Entity(node, condEntity);
					}
				}
			}
		}

		protected void Map_GenericList(XmlNode entityNode, string entityName)
		{
			Map_GenericList(entityNode, entityName, false);
		}

		protected void Map_GenericList(XmlNode entityNode, string entityName, bool mandatory)
		{
			XmlNodeList nodes = null;
			DocumentEntity childEntity = null;
			bool missing = true;

			// Builds "<name>List/<name>", e.g. "NetworkDestination" gives
			// "NetworkDestinationList/NetworkDestination"; each matching item adds a new
			// associated entity, never reusing one.
			string expression = string.Format("{0}{1}/{0}", entityName, "List");
			if((nodes = entityNode.SelectNodes(expression)) != null)
			{
				System.Diagnostics.Debug.Assert(m_assessment.Associated[entityName].AsList.Count == 0,
					string.Format("Map_GenericList: Associated list count != 0, current count = {1} for type {0}.", entityName, m_assessment.Associated[entityName].AsList.Count.ToString()));

				foreach(XmlNode currentNode in nodes)
				{
					childEntity = m_assessment.AddAssociated(entityName);
					if(childEntity != null)
					{
						Map_Entity(currentNode, childEntity);
					}

					missing = false;
				}

				System.Diagnostics.Debug.Assert(m_assessment.Associated[entityName].AsList.Count == nodes.Count,
					string.Format("Map_GenericList: Associated list count {1} not matching node list count {2} for type {0}.", entityName, m_assessment.Associated[entityName].AsList.Count.ToString(), nodes.Count.ToString()));

				// missing stays true only when no item matched, so a mandatory list with no items
				// throws.
				if(mandatory & missing)
				{
					throw new XmlMapperException("Mandatory node " + entityName + " missing.");
				}
			}
		}

		protected void Map_Generic(XmlNode parentNode, string entityName, bool mandatory)
		{
			DocumentEntity childEntity = null;
			XmlNode node = null;

			if((node = parentNode.SelectSingleNode(entityName)) != null)
			{
				// The child is always attached to m_assessment, whatever parentNode is, and an
				// existing child of that name is reused and overwritten.
				childEntity = GetOrCreateAssociated(m_assessment, entityName);
				if(childEntity != null)
				{
					Map_Entity(node, childEntity);
				}
			}
			else if(mandatory)
			{
				throw new XmlMapperException("Mandatory node " + entityName + " missing.");
			}
		}
		protected void Map_Entity(XmlNode entityNode, DocumentEntity entity)
		{
			XmlNode node = null;
			string attributeName = string.Empty;
			string textValue = string.Empty;
			AxTrace.TraceEnter();
			// Driven by the entity's attribute list: XML elements with no matching attribute are
			// ignored, and attributes with no element or empty text keep their current value.
			for(int i=0; i < entity.Attributes.Count; i++)
			{
				attributeName = entity.Attributes[i].Name;
				if ((node = entityNode.SelectSingleNode(attributeName)) != null)
				{
					textValue = node.InnerText;
					// Map data
					if(textValue.Length > 0)
					{
						// Enum attributes parse case-sensitively here and a bad value is wrapped
						// in XmlMapperException.
						if (entity.Attributes[i].AttributeType.IsEnum)
						{
							try
							{
								entity.Attributes[i].Value = Enum.Parse(entity.Attributes[i].AttributeType, textValue);
							}
							catch(Exception args)
							{
								AxTrace.TraceException("Invalid enum value " + textValue + " for " + entity.Attributes[i].Name);
								AxTrace.TraceException(args);
								throw new XmlMapperException("Invalid enum value " + textValue + " for " + entity.Attributes[i].Name, args);
							}
						}
						else
						{
							// These are the supported datatypes.
							switch (entity.Attributes[i].AttributeType.Name)
							{
								case "Boolean":
									// Only "true" in any letter case gives true; any other
									// non-empty text, such as "1" or "yes", gives false.
									entity.Attributes[i].Value = (textValue.ToUpper().CompareTo("TRUE") == 0) ? true : false;
									break;
								case "DateTime":
									// Dates and doubles use the invariant culture, so "1.5" means
									// one and a half whatever the server locale; parse failures in
									// these cases propagate unwrapped.
									entity.Attributes[i].Value = DateTime.Parse(textValue, CultureInfo.InvariantCulture);
									break;
								case "Double":
									entity.Attributes[i].Value = Convert.ToDouble(textValue, CultureInfo.InvariantCulture);
									break;
								case "Currency":
									entity.Attributes[i].Value = new Currency(Convert.ToDouble(textValue, CultureInfo.InvariantCulture));
									break;
								case "Int32":
									entity.Attributes[i].Value = Convert.ToInt32(textValue);
									break;
								case "String":
									entity.Attributes[i].Value = textValue;
									break;
								case "Guid":
									entity.Attributes[i].Value = new Guid(textValue);
									break;
								case "byte[]":
								case "Byte[]":
									entity.Attributes[i].Value = Convert.FromBase64String(textValue);
									break;
								default:
									if (entity.Attributes[i].AttributeType.Name.ToUpper().EndsWith("ENUM"))
									{
										entity.Attributes[i].Value = Enum.Parse(entity.Attributes[i].AttributeType, textValue, true);
									}
									else
									{
                                        // Any attribute type not listed above and not named with
                                        // an Enum suffix stops the mapping.
                                        throw new XmlMapperException("Unhandled DataType Encountered: " + entity.Attributes[i].AttributeType.Name);
                                    }
									break;
							}
						}
					}
				}
			}
			AxTrace.TraceExit();
		}

		protected DocumentEntity GetOrCreateAssociated(DocumentEntity parentEntity, string entityName)
		{
			return GetOrCreateAssociated(parentEntity, entityName, null);
		}
	
		protected DocumentEntity GetOrCreateAssociated(DocumentEntity parentEntity, string entityName, Type type)
		{
			DocumentEntity	entity = null;

			// Looks up the single associated object by name; only when none exists is a new one
			// added, of the given type or the default for that name.
			if((DocumentEntity)parentEntity.Associated[entityName].AsObject == null)
			{
				if(type == null)
				{
					entity = parentEntity.AddAssociated(entityName);
				}
				else
				{
					entity = parentEntity.AddAssociated(entityName, type);
				}
			}
			else
				entity = (DocumentEntity)parentEntity.Associated[entityName].AsObject;

			return entity;
		}

		protected void Map_MailHeader(MailMessageTypeEnum messageType)
		{
			DocumentEntity mailHeaderEntity = GetOrCreateAssociated(m_assessment, "MailHeader");

			if(mailHeaderEntity != null)
			{
				// Read before the type check, so the server time is fetched even when the header
				// is rejected.
				DateTime now = ServerTime;

				MailHeader mh = mailHeaderEntity as MailHeader;

				try{
					// If the header entity is not a MailHeader, mh is null and the
					// NullReferenceException caught below makes the method return without stamping
					// it.
					if(mh.MessageType != messageType)
					{
						throw new XmlMapperException(String.Format("Invalid MessageType specified, it should be \"{0}\".", messageType.ToString()));
					}
				}
				catch(NullReferenceException)
				{
					return;
				}

				// Created and Modified get the same server time.
				mh.Created = now;
				mh.Modified = now;
				// DataRepository will update the status to sent, we set this to force snapshot to be created
				mh.Status = MailStatusEnum.Received;
			}
		}
		#endregion
	}
}
