using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;
using System.Xml;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Common;

namespace Garvidor.Enterprise.LorbeRex.Mappers
{
	/// <summary>
	/// This class is an adapted version of XmlToAssessmentMapper.  
	/// </summary>
	/// <remarks>
	/// This was created to support a release at short notice.
	/// </remarks>
	public sealed class XmlToAdminMailMapper : XmlToMailMapperBase
	{
		public XmlToAdminMailMapper(string XmlBodyToMap) : base(null, XmlBodyToMap)
        {
			m_assessment = m_mailDocument.Root as Assessment;
        }
		/// <summary>
		/// provided for completeness as this maps to a Mail Document, not the expected Assessment.
		/// </summary>
        public XmlToAdminMailMapper(MailDocument mailDocumentToMapTo, string XmlBodyToMap) : base(mailDocumentToMapTo, XmlBodyToMap) 
        {
			m_assessment = m_mailDocument.Root as Assessment;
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
                Map_Generic(assessmentNode, "MailHeader", true);
                Map_MailInstructions(assessmentNode);
                Map_Vehicle(assessmentNode);
                Map_DamageEstimate(assessmentNode);
                Map_Policy(assessmentNode);
                Map_Generic(assessmentNode, "NetworkOrigin", true);
                Map_GenericList(assessmentNode, "NetworkDestination", true);
                Map_GenericList(assessmentNode, "Text");
                Map_WorkProvider(assessmentNode);
                Map_POCList(assessmentNode);
                Map_MailHeader(MailMessageTypeEnum.adminMailMessage);
                Map_Authorisation(assessmentNode);

                // set the last updated attributes
                m_assessment.LastUpdatedDate = base.ServerTime;
                m_assessment.LastUpdatedBy = "External Receive";
            }

        }
    }
}
