/*
 * Maps an assessment XML message into the document's root Assessment, requiring an assessment
 * number, originator and claim reference before any mapping starts. PreProcess checks those three
 * paths, then Map_Assessment copies the Assessment element and its children through the base class
 * helpers and stamps the last-update fields.
 */
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Persistence;
using System.Xml;
using Garvidor.Enterprise.Architectural;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Mappers.SAXIFMapper;

namespace Garvidor.Enterprise.LorbeRex.Mappers
{
	public sealed class XmlToInterimAdviceMailMapper : XmlToMailMapperBase
	{
		public XmlToInterimAdviceMailMapper(string XmlBodyToMap) : base(null, XmlBodyToMap)
		{
			m_assessment = m_mailDocument.Root as Assessment;
		}

		public XmlToInterimAdviceMailMapper(MailDocument mailDocumentToMapTo, string XmlBodyToMap) : base(mailDocumentToMapTo, XmlBodyToMap)
		{
			m_assessment = m_mailDocument.Root as Assessment;
		}

		protected override void PreProcess()
		{
			XmlDocument xd = new XmlDocument();
			// A null resolver stops the parser from fetching external DTDs or entities referenced
			// by the message.
			xd.XmlResolver = null;
			xd.LoadXml(m_xmlString);
			XmlNode node = null;

			if((node = xd.SelectSingleNode("/Assessment/AssessmentNumber")) == null)
			{
				throw new XmlMapperException("Assessment number missing (mandatory input)");
			}

			if((node = xd.SelectSingleNode("/Assessment/Originator")) == null)
			{
				throw new XmlMapperException("Originator missing (mandatory input)");
			}

			if((node = xd.SelectSingleNode("/Assessment/Claim/ClaimReferenceNumber")) == null)
			{
				throw new XmlMapperException("Claim reference number missing (mandatory input)");
			}
		}

		protected override void Map_Assessment(XmlNode xmlBodyNode)
		{
			XmlNode node = null;

			// An absolute path evaluates from the document root. Order matters:
			// Map_MailInstructions and Map_MailHeader reuse the MailHeader entity created by the
			// earlier Map_Generic call, and Map_MailHeader throws unless its MessageType is
			// Instruction.
			if((node = xmlBodyNode.SelectSingleNode("/Assessment")) != null)
			{
				Map_Entity(node, m_assessment);
				Map_Generic(node, "Claim", true);
				Map_Generic(node, "MailHeader", true);
				Map_MailInstructions(node);
				Map_Vehicle(node);
				Map_Generic(node, "DamageEstimate", false);
				Map_Policy(node);
				Map_Generic(node, "NetworkOrigin", true);
				Map_GenericList(node, "NetworkDestination", true);
				Map_GenericList(node, "Text");
				Map_WorkProvider(node);
				Map_POCList(node);
				Map_MailHeader(MailMessageTypeEnum.Instruction);
				Map_Authorisation(node);

				m_assessment.LastUpdatedDate = ServerTime;
				m_assessment.LastUpdatedBy = "External Receive";
			}
		}
	}
}
