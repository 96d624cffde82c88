using System;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;
using System.Xml;
using Garvidor.Enterprise.Common;

namespace Garvidor.Enterprise.LorbeRex.Mappers
{
	/// <summary>
	/// This class is an adapted version of XmlToAdminMailMapper.
	/// </summary>
	/// <remarks>
	/// This was created to support a release at short notice.
	/// </remarks>
	public sealed class XmlToInstructionMailMapper : XmlToMailMapperBase
	{
		public XmlToInstructionMailMapper(string XmlBodyToMap) : base(null, XmlBodyToMap)
		{
			m_assessment = m_mailDocument.Root as Assessment;
		}

		public XmlToInstructionMailMapper(MailDocument mailDocumentToMapTo, string XmlBodyToMap) : base(mailDocumentToMapTo, XmlBodyToMap)
		{
			m_assessment = m_mailDocument.Root as Assessment;
		}


		/// <summary>
		/// Process the conversion from XML to entity document.
		/// </summary>
		/// <param name="persistence">database execution context</param>
		/// <returns>Mail document containing content from Xml</returns>
		public override MailDocument Process(OraclePersistence persistence)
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
			return m_mailDocument;
		}

		/// <summary>
		/// Reserved for any Pre-Process routines, i.e. code tweaks that need to be done before the map - NONE required.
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
				Map_GenericList(assessmentNode, "AssessmentFields");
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
