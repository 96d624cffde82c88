using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.EnumFiltering;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Entities;
using System.Xml;
using System.Globalization;
using Garvidor.Enterprise.Common;

namespace Garvidor.Enterprise.LorbeRex.Mappers
{
	/// <summary>
	/// Maps Assessment and related nodes from Xml to Assessment and relations in EntityDocument.
	/// </summary>
	abstract public partial class XmlToAssessmentMapperBase
	{
		/// <summary>Common mapping methods that can be overridden start here.</summary>
		protected abstract void PreProcess();
		protected abstract void Map_Assessment(XmlNode xmlBodyNode);

		// data
		protected Assessment m_assessment;
		protected AssessmentDocument m_assessmentDocument;
		protected string m_xmlString;
		protected OraclePersistence m_persistence;
		protected DateTime m_serverTime;

		public XmlToAssessmentMapperBase(string XmlBodyToMap) : this(null, XmlBodyToMap)
		{
		}

		public XmlToAssessmentMapperBase(AssessmentDocument assessmentDocumentToMapTo, string XmlBodyToMap)
		{
			if (null == assessmentDocumentToMapTo)
			{
				m_assessmentDocument = new AssessmentDocument();
			}
			else
			{
				m_assessmentDocument = assessmentDocumentToMapTo;
			}

			if (null == XmlBodyToMap || XmlBodyToMap == string.Empty)
			{
				throw new System.ArgumentNullException("XmlBodyToMap");
			}

			m_xmlString = XmlBodyToMap;
			m_serverTime = DateTime.MinValue;
		}

		public DateTime ServerTime
		{
			get
			{
				if (m_serverTime == DateTime.MinValue)
				{
					m_serverTime = Garvidor.Enterprise.Architectural.DocumentCommands.GetServerDate(m_persistence);
				}
				return m_serverTime;
			}
		}
	
		/// <summary>
		/// Process the conversion from XML to entity document.
		/// </summary>
		/// <param name="persistence">database execution context</param>
		/// <returns>Assessment document containing content from Xml</returns>
		public virtual AssessmentDocument Process(OraclePersistence persistence)
		{
			if (null == persistence)
			{
				throw new System.ArgumentNullException("persistence");
			}

			m_persistence = persistence;

			PreProcess();
			System.Xml.XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.LoadXml(m_xmlString);
			Map_Assessment(xmlDocument);
			return m_assessmentDocument;
		}

		/// <summary>
		/// Map POCList nodes and create relations from Vehicle to POC and then from POC to POC contacts.
		/// POCList nodes are polymorphic so this method gets the type information from the xsi:type attribute
		/// of the POC node.
		/// 
		/// No attribute - Vehicle POC
		/// xsi:type="RepairerContact" - Repairer type POC
		/// xsi:type="DriverContact" - Driver type POC
		/// 
		/// </summary>
		/// <param name="assessmentNode"></param>
		protected void Map_POCList(XmlNode assessmentNode)
		{
			DocumentEntity entityPOC = null;
			DocumentEntity entityPOCContact = null;
			string xsi_type_derived = string.Empty;
			string confirmContactTypeValue = string.Empty;
			bool throwException;
			ContactTypeEnum pocType;
			XmlNodeList POCNodes = null;
			XmlNode POCNode = null;
			XmlNode POCContactNode = null;
			if ((POCNodes = assessmentNode.SelectNodes("POCList/POC")) != null)
			{
				// MUST BE ONLY ONE POCList node/document call
				System.Diagnostics.Debug.Assert(m_assessment.Associated["POC"].AsList.Count == 0,
						string.Format("Map_POCList: Associated list count != 0, current count = {1} for type {0}.", "POC", m_assessment.Associated["POC"].AsList.Count.ToString()));

				// iterate nodes and get derived type from xsi:type attr
				foreach (XmlNode pocNode in POCNodes)
				{
					if ((POCNode = pocNode.SelectSingleNode("ContactType")) != null)
					{
						confirmContactTypeValue = POCNode.InnerText;
						if (confirmContactTypeValue.Length == 0)
						{
							throw new XmlMapperException("A POC node does not have a valid ContactType value.");
						}
					}
					else
					{
						throw new XmlMapperException("A POC node does not have a ContactType element.");
					}

					// manage contact node to get type e.g. Repairer POC, basic POC, Driver POC
					pocType = (ContactTypeEnum)Enum.Parse(typeof(ContactTypeEnum), confirmContactTypeValue, true);

					if (pocNode.Attributes["xsi:type"] == null)
					{
						// missing xsi:type - must be managed POCs: IF REPAIRER OR DRIVER - EXCEPTION!
						if (pocType == ContactTypeEnum.Repairer || pocType == ContactTypeEnum.DriverPOC)
						{
							throw new XmlMapperException("xsi:type missing for " + pocType.ToString());
						}

						entityPOC = m_assessment.AddAssociated("POC");
						Map_Entity(pocNode, entityPOC);
					}
					else
					{
						// check xsi:type:
						xsi_type_derived = pocNode.Attributes["xsi:type"].Value.Substring(0, pocNode.Attributes["xsi:type"].Value.Length - 4);
						// REPAIRER OR DRIVER POC.
						// CHECK IF POC, REPAIRER, DRIVER then xsi:type and ContactType must match
						// i.e. REPAIRER POC has xsi:type "RepairerContact" and ContactType Repairer
						// i.e. DRIVER POC has xsi:type "DriverContact" and ContactType DriverPOC
						throwException = false;
						if (xsi_type_derived.CompareTo("RepairerContact") == 0 && pocType != ContactTypeEnum.Repairer)
						{
							throwException = true;
						}

						if (xsi_type_derived.CompareTo("DriverContact") == 0 && pocType != ContactTypeEnum.DriverPOC)
						{
							throwException = true;
						}

						if (throwException)
						{
							throw new XmlMapperException("xsi:type incorrect for " + pocType.ToString() + " (" + xsi_type_derived + ")");
						}

						// valid combination check cast as DocumentEntity e.g. entityPOC will represent basic vanilla POC, Repairer POC or Driver POC
						entityPOC = m_assessment.AddAssociated("POC", Type.GetType(string.Format(@"Garvidor.Enterprise.Entities.{0}, Garvidor.Enterprise.Entities", xsi_type_derived), true));
						Map_Entity(pocNode, entityPOC);
					}

					// map the POC Contact
					if ((POCContactNode = pocNode.SelectSingleNode("ContactDetail")) != null)
					{
						entityPOCContact = GetOrCreateAssociated(entityPOC, "ContactDetail");
						if (entityPOCContact != null)
						{
							Map_Entity(POCContactNode, entityPOCContact);
						}
					}
				}

				// MUST CHECK NUMBER OF POC NODES IN LIST = NUMBER OF VEHICLE POC 'ASSOCIATED NODES'
				System.Diagnostics.Debug.Assert(m_assessment.Associated["POC"].AsList.Count == POCNodes.Count,
						string.Format("Map_POCList: Associated list count {1} not matching node list count {2} for type {0}.", "POC", m_assessment.Associated["POC"].AsList.Count.ToString(), POCNodes.Count.ToString()));
			}
		}

		/// <summary>
		/// MAp MailInstructions data to MailInstructions stored at the MailHeader level.
		/// 
		/// Relationship is Assessment > MailHeader > MailInstructions.
		/// </summary>
		/// <param name="assessmentNode"></param>
		protected void Map_MailInstructions(XmlNode assessmentNode)
		{
			DocumentEntity entityMailHeader = null;
			DocumentEntity entityMailInstructions = null;
			string xsi_type_derived = string.Empty;
			XmlNode newNode = null;

			entityMailHeader = GetOrCreateAssociated(m_assessment, "MailHeader");
			if (entityMailHeader != null)
			{
				entityMailInstructions = GetOrCreateAssociated(entityMailHeader, "MailInstructions");
				if (entityMailInstructions != null)
				{
					if ((newNode = assessmentNode.SelectSingleNode("MailHeader/MailInstructions")) != null)
					{
						Map_Entity(newNode, entityMailInstructions);
					}
				}
			}

		}

		/// <summary>
		/// Map WorkProvider code node to a Vehicle related WorkProvider entity with code only.
		/// </summary>
		/// <param name="assessmentNode"></param>
		protected void Map_WorkProvider(XmlNode assessmentNode)
		{
			XmlNode workProviderNode = null;
			if ((workProviderNode = assessmentNode.SelectSingleNode("WorkProvider")) != null)
			{
				try
				{
					string codeStringValue = workProviderNode.SelectSingleNode("Code").InnerText;
					Int32 codeNumberValue = int.Parse(codeStringValue);
					EntityList assessmentEntityList = m_persistence.Search("Code = :Code", null, typeof(WorkProvider), new string[] { "CODE" }, new object[] { codeNumberValue }, 0);
					m_assessment.WorkProvider = (WorkProvider)assessmentEntityList[0];
				}
				catch (Exception ex)
				{
					throw new XmlMapperException("WorkProvider code missing or invalid.", ex);
				}
			}
			else
			{
				throw new XmlMapperException("WorkProvider missing (mandatory input)");
			}
		}

		/// <summary>
		/// Map Authorisation node from assessment node, create Authorisation instance and set
		/// authorisation status to 1.
		/// </summary>
		/// <param name="assessmentNode"></param>
		protected void Map_Authorisation(XmlNode assessmentNode)
		{
			Map_Generic(assessmentNode, "Authorisation", false);
			Authorisation Auth = m_assessment.Authorisation;
			if (null == Auth)
			{
				Auth = GetOrCreateAssociated(m_assessment, "Authorisation") as Authorisation;
			}
			System.Diagnostics.Debug.Assert(null != Auth, "authorisation null.");

			Auth.AuthorisationStatus = AuthorisationStatusEnum.authorisedLocalCustom;
		}

		/// <summary>
		/// Map Policy node from assessment node.
		/// </summary>
		/// <param name="assessmentNode"></param>
		protected void Map_Policy(XmlNode assessmentNode)
		{
			Map_Generic(assessmentNode, "Policy", false);
			if (m_assessment.Policy != null)
			{
				string TmpPolicy = m_assessment.Policy.PolicyNumber;
				m_assessment.Policy.PolicyNumber = TmpPolicy;
			}
		}

		/// <summary>
		/// Map Vehicle related nodes - Salvage.
		/// </summary>
		/// <param name="assessmentNode"></param>
		protected void Map_Vehicle(XmlNode assessmentNode)
		{
			Map_Generic(assessmentNode, "Vehicle", false);

			DocumentEntity entitySalvage = null;
			XmlNode newNode = null;

			if (m_assessment.Vehicle != null)
			{
				//Salvage
				if ((newNode = assessmentNode.SelectSingleNode("Vehicle/Salvage")) != null)
				{
					entitySalvage = GetOrCreateAssociated(m_assessment.Vehicle, "Salvage");
					if (entitySalvage != null)
					{
						Map_Entity(newNode, entitySalvage);
					}
				}

			}

		}

		/// <summary>
		/// This is a generic wrapper method around Map_GenericList to allow consumers of this code not to have to send in known arguments.
		/// </summary>
		/// <param name="entityNode">containing node</param>
		/// <param name="entityName">entity being obtained (e.g. Text, NetworkDestination)</param>
		protected void Map_GenericList(XmlNode entityNode, string entityName)
		{
			this.Map_GenericList(entityNode, entityName, false);
		}

		/// <summary>
		/// This is a generic method mapping an Xml node list to an entity list.
		/// </summary>
		/// <param name="entityNode">containing node</param>
		/// <param name="entityName">entity being obtained (e.g. Text, NetworkDestination)</param>
		/// <param name="mandatory">is this node mandatory or not</param>
		protected void Map_GenericList(XmlNode entityNode, string entityName, bool mandatory)
		{
			XmlNodeList nodeList = null;
			DocumentEntity entityListChild = null;
			bool emptyNodes = true;

			string nodeListName = entityName + "List/" + entityName;

			if ((nodeList = entityNode.SelectNodes(nodeListName)) != null)
			{
				// MUST BE ONLY ONE LIST NODE/DOCUMENT CALL
				System.Diagnostics.Debug.Assert(m_assessment.Associated[entityName].AsList.Count == 0,
						string.Format("Map_GenericList: Associated list count != 0, current count = {1} for type {0}.", entityName, m_assessment.Associated[entityName].AsList.Count.ToString()));

				foreach (XmlNode childNode in nodeList)
				{
					entityListChild = m_assessment.AddAssociated(entityName);
					if (entityListChild != null)
					{
						Map_Entity(childNode, entityListChild);
					}
					emptyNodes = false;
				}
				// CHECK NUMBER OF NODES IN LIST = NUMBER OF ASSOCIATED NODES
				System.Diagnostics.Debug.Assert(m_assessment.Associated[entityName].AsList.Count == nodeList.Count,
					string.Format("Map_GenericList: Associated list count {1} not matching node list count {2} for type {0}.", entityName, m_assessment.Associated[entityName].AsList.Count.ToString(), nodeList.Count.ToString()));

				if (mandatory && emptyNodes)
				{
					throw new XmlMapperException("Mandatory node " + entityName + " missing.");
				}
			}
		}

		/// <summary>
		/// This is a generic method mapping an Xml node onto an associated entity node.  
		/// </summary>
		/// <param name="parentNode">containing node of the node to be mapped (parent node)</param>
		/// <param name="entityName">entity node to be obtained</param>
		/// <param name="mandatory">is this node mandatory or not</param>
		/// <remarks>for nodes lacking a List suffix, should be in the format i.e. Claim or VehicleMilage.</remarks>
		protected void Map_Generic(XmlNode parentNode, string entityName, bool mandatory)
		{
			DocumentEntity entityChild = null;
			XmlNode newNode = null;

			if ((newNode = parentNode.SelectSingleNode(entityName)) != null)
			{
				entityChild = GetOrCreateAssociated(m_assessment, entityName);
				if (entityChild != null)
				{
					Map_Entity(newNode, entityChild);
				}
			}
			else if (mandatory)
			{
				throw new XmlMapperException("Mandatory node " + entityName + " missing.");
			}

		}

		/// <summary>
		/// This method takes a node and an entity and maps the node attribute values to the entity attribute values
		/// as per the entity attribute name and datatype.
		/// </summary>
		/// <param name="entityNode"></param>
		/// <param name="entity"></param>
		protected void Map_Entity(XmlNode entityNode, DocumentEntity entity)
		{
			AxTrace.TraceEnter();

			XmlNode newNode = null;
			string nodeName = string.Empty;
			string nodeValue = string.Empty;

			for (int i = 0; i < entity.Attributes.Count; i++)
			{
				nodeName = entity.Attributes[i].Name;
				if ((newNode = entityNode.SelectSingleNode(nodeName)) != null)
				{
					nodeValue = newNode.InnerText;
					if (nodeValue.Length > 0)
					{
						if (entity.Attributes[i].AttributeType.IsEnum)
						{
							try
							{
								entity.Attributes[i].Value = System.Enum.Parse(entity.Attributes[i].AttributeType, nodeValue);
							}
							catch (Exception e)
							{
								AxTrace.TraceException("Invalid enum value " + nodeValue + " for " + entity.Attributes[i].Name);
								AxTrace.TraceException(e);
								throw new XmlMapperException("Invalid enum value " + nodeValue + " for " + entity.Attributes[i].Name, e);
							}

						}
						else
						{
							switch (entity.Attributes[i].AttributeType.Name)
							{
								case "Boolean":
									entity.Attributes[i].Value = (nodeValue.ToUpper().CompareTo("TRUE")==0?true:false);
									break;
								case "DateTime":
									entity.Attributes[i].Value = DateTime.Parse(nodeValue, CultureInfo.InvariantCulture);
									break;
								case "Double" :
									entity.Attributes[i].Value = Convert.ToDouble(nodeValue, CultureInfo.InvariantCulture);
									break;
								case "Currency":
									entity.Attributes[i].Value = new Currency(Convert.ToDouble(nodeValue, CultureInfo.InvariantCulture));
									break;
								case "Int32":
									entity.Attributes[i].Value = Convert.ToInt32(nodeValue);
									break;
								case "String":
									entity.Attributes[i].Value = nodeValue;
									break;
								case "Guid":
									entity.Attributes[i].Value = new Guid(nodeValue);
									break;
								case "byte[]" :
								case "Byte[]" :
									entity.Attributes[i].Value = Convert.FromBase64String(nodeValue);
									break;
								default:
									if (entity.Attributes[i].AttributeType.Name.ToUpper().EndsWith("ENUM"))
                                    entity.Attributes[i].Value = System.Enum.Parse(entity.Attributes[i].AttributeType, nodeValue,true);
                                else
                                   throw new XmlMapperException("Unhandled DataType Encountered: " + entity.Attributes[i].AttributeType.Name);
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
			DocumentEntity entityChild = null;
			if ((entityChild = (DocumentEntity)parentEntity.Associated[entityName].AsObject)==null)
			{
				if (type == null)
				{
					entityChild = parentEntity.AddAssociated(entityName);
				}
				else
				{
					entityChild = parentEntity.AddAssociated(entityName, type);
				}
			}
			return entityChild;
		}

		protected void Map_MailHeader(MailMessageTypeEnum messageType)
		{
			DocumentEntity mailHeader = GetOrCreateAssociated(m_assessment, "MailHeader");
			if (mailHeader != null)
			{
				DateTime theDate = this.ServerTime;
				MailHeader TheMailHeader = mailHeader as MailHeader;
				try
				{
					if (TheMailHeader.MessageType != messageType)
					{
						throw new XmlMapperException(string.Format("Invalid MessageType specified, it should be \"{0}\".", messageType.ToString()));
					}
				}
				catch (NullReferenceException)
				{
					return;
				}
				TheMailHeader.Created = theDate;
				TheMailHeader.Modified = theDate;
				TheMailHeader.Status = MailStatusEnum.received;
			}

		}

	}
}
