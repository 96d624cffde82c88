using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Entities;
using System.Xml;
using Garvidor.Enterprise.Mappers.SAXIFMapper;
using Garvidor.Enterprise.Common;

namespace Garvidor.Enterprise.LorbeRex.Mappers
{
	/// <summary>
	/// This class maps an Assessment from XML to EntityDocument.
	/// 
	/// NOTE: THIS CLASS IS RESERVED FOR INTERNAL USE ONLY TO MAP
	/// PARTIAL BODY PARTS TO COMPLETE OBJECTS FOR USE BY THE BO CONFIRMING BIT
	/// OF THE BRIDGE.  WHERE MAPPING IS FROM SAXIF.  THIS WILL MAINLY BE SEEN AS
	/// INSTRUCTION FOR/REQUEST FOR ASSIGNMENT BODY PART TYPES.
	/// </summary>
	internal class XmlToAssessmentSAXIFMapper : XmlToAssessmentMapperBase
	{
		/// <summary>
		/// XmlToAssessmentMapper constructor that doesn't pass in an AssessmentDocument
		/// (new instance of AssessmentDocument will be created).
		/// </summary>
		public XmlToAssessmentSAXIFMapper(string XmlBodyToMap) : base(null, XmlBodyToMap)
		{
			// assessment document is not passed in, must be created in base constructor
			m_assessment = m_assessmentDocument.Root as Assessment;
		}

		/// <summary>
		/// XmlToAssessmentMapper constructor that accepts an AssessmentDocument so that
		/// the XML is mapped to the passed assessment document.
		/// </summary>
		/// <param name="AssessmentDocumentToMapTo">AssesssmentDocument instance to be populated from the XML</param>
		/// <param name="XmlBodyToMap">XML representing an AssesssmentRequest</param>
		public XmlToAssessmentSAXIFMapper(AssessmentDocument AssessmentDocumentToMapTo, string XmlBodyToMap) : base(AssessmentDocumentToMapTo, XmlBodyToMap)
        {
			// because assessment document is passed in as a constructor param this must be cast here
			m_assessment = m_assessmentDocument.Root as Assessment;
        }

		/// <summary>
		/// If the incoming assessment has no associated WorkProvider it is given the Garvidor WorkProvider
		/// because this is how assessments from an external client are predominantly recognised on the system.
		/// </summary>
		public override AssessmentDocument Process(OraclePersistence persistence)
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
			SAXIFXMLMapper SAXIFMapper = new SAXIFXMLMapper(persistence);
			SAXIFXMLDXFile SAXIFDxFile = new SAXIFXMLDXFile();
			SAXIFDxFile.OpenXMLString(m_xmlString);
			SAXIFMapper.MapXMLToEntities(m_assessmentDocument,SAXIFDxFile);
			if (((Assessment)m_assessmentDocument.Root).WorkProvider == null)
			{
				// Garvidor WorkProvider
				Int32 workProviderCode = 20;
				EntityList workProviderEntityList = m_persistence.Search("Code = :Code", null, typeof(WorkProvider), new string[] { "CODE" }, new object[] { workProviderCode }, 0);
				WorkProvider workProvider = workProviderEntityList[0] as WorkProvider;
				m_assessmentDocument.Root.AddAssociated("WorkProvider", workProvider);
			}
			if (((Assessment)m_assessmentDocument.Root).Claim.IsNull.OtherReference==true)
			{
				((Assessment)m_assessmentDocument.Root).Claim.OtherReference ="1";
			}
			MailHeader TheMailHeader = (MailHeader)GetOrCreateAssociated(m_assessmentDocument.Root as Assessment, "MailHeader");
			DateTime TheDate=ServerTime ;
			TheMailHeader.Created = TheDate;
			TheMailHeader.Modified = TheDate;
			TheMailHeader.Status = MailStatusEnum.received;

			return m_assessmentDocument;
		}

		/// <summary>
		/// handle any pre-process routines, i.e. code tweaks that need to be done before the map
		/// </summary>
		protected override void PreProcess()
		{
		}


		/// <summary>
		/// Maps the data from the XML to the Entity
		/// </summary>
		/// <param name="xmlBodyNode">body part of mail message</param>
		protected override void Map_Assessment(XmlNode xmlBodyNode)
		{
			XmlNode assessmentNode = null;

			if ((assessmentNode = xmlBodyNode.SelectSingleNode("/Assessment")) != null)
			{
				Map_Entity(assessmentNode, m_assessment);
				Map_Generic(assessmentNode, "Claim", false);
				Map_Generic(assessmentNode, "MailHeader", false);
				Map_MailInstructions(assessmentNode);
				Map_Vehicle(assessmentNode);
				Map_DamageEstimate(assessmentNode);
				Map_Policy(assessmentNode);
				Map_Generic(assessmentNode, "NetworkOrigin", true);
				Map_GenericList(assessmentNode, "NetworkDestination");
				Map_GenericList(assessmentNode, "Text");
				Map_WorkProvider(assessmentNode);
				Map_POCList(assessmentNode);
				Map_MailHeader(MailMessageTypeEnum.requestForAssignment);
				Map_Authorisation(assessmentNode);

				// set the last updated attributes
				m_assessment.LastUpdatedDate = base.ServerTime;
				m_assessment.LastUpdatedBy = "External Receive";

				// Temporarily put this country specific code in here to get round PaintIndex default problem
				if (Garvidor.Enterprise.Common.CountryCodeResolver.DefaultResolver.GetCountryCode() == Garvidor.Common.EnumFiltering.CountryCodeEnum.UnitedKingdom)
				{
					DamageEstimate damageEstimate = m_assessment.DamageEstimate ?? (m_assessment.AddAssociated("DamageEstimate") as DamageEstimate);
					Rate rate = damageEstimate.Rate ?? (damageEstimate.AddAssociated("Rate") as Rate);
					if (rate.Attributes["PaintIndex"].Value == null)
						m_assessment.DamageEstimate.Rate.PaintIndex = 100d;
				}
			}

		}
	}
}
