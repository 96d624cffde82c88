/*
 * Builds pending GalvoVan push records for an assessment and transforms XML with stored XSL
 * transforms. The constructor resolves the session's user and company from the persistence object
 * once. RulesEvaluator then loads the company's AG rule set groups, evaluates them against the
 * assessment and appends one AGTPush to AGTPushes for each group that passes. GetTransformXML
 * applies a stored XSLT to an XML string, and CleanXML strips default namespace declarations from
 * a fixed set of opening tags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Business.SyreLia;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using System.Data;
using Garvidor.Architectural.DREPGEntities;

namespace Garvidor.Enterprise.Architectural
{
   /// <summary>
    ///  Class that handles Galvovan rules
    /// </summary>
    public class GalvoVanRuleEngine
    {
        /// <summary>
        /// Gets the persistence.
        /// </summary>
        /// <value>The persistence.</value>
        public AEPersistence Persistence { get; private set; }

        /// <summary>
        /// Gets or sets the session id.
        /// </summary>
        /// <value>The session id.</value>
        public Guid SessionId { get; private set; }

        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        /// <value>The user id.</value>
        public Guid UserId { get; private set; }

        /// <summary>
        /// Gets or sets the company id.
        /// </summary>
        /// <value>The company id.</value>
        public Guid CompanyId { get; private set; }
        
        /// <summary>
        /// Backing list for AGTPushes, created on the first read.
        /// </summary>
        private List<AGTPush> _AGTPushes;

        /// <summary>
        /// initializes a class instance of the GalvoVanRuleEngine class.
        /// </summary>
        /// <param name="aePersistence">The A supersistence.</param>
        public GalvoVanRuleEngine(AEPersistence aePersistence)
        {
            Persistence = aePersistence;
            // The session id comes from the persistence object, and the user and company ids are
            // looked up from it.
            SessionId = aePersistence.SessionID;

            // Both ids start as Guid.Empty and are then filled through the out parameters.
            var tempCompanyId = Guid.Empty;
            var tempUserId = Guid.Empty;
            // The persistence passes through an as cast to OraclePersistence, which yields null
            // for any other persistence type.
            DocumentCommands.GetSessionDetails(SessionId, out tempUserId, out tempCompanyId, Persistence as OraclePersistence);

            CompanyId = tempCompanyId;
            UserId = tempUserId;
        }

        /// <summary>
        /// Gets or sets the GalvoVan pushes.
        /// </summary>
        /// <value>The GalvoVan pushes.</value>
        public List<AGTPush> AGTPushes
        {
            get
            {
                // Setting the property to null is allowed: the next read creates a fresh empty
                // list.
                if (_AGTPushes == null)
                {
                    _AGTPushes = new List<AGTPush>();
                }
                return _AGTPushes;

            }
            set { _AGTPushes = value; }

        }

        /// <summary>
        /// Rules the evaluator.
        /// </summary>
        /// <param name="CompanyId">The company id.</param>
        /// <param name="assessmentDocument">The assessment document.</param>
        private void RulesEvaluator( Guid CompanyId, AssessmentDocument assessmentDocument)
        {
            //Obtenemos el valor si es necesario evaluar la regla
            bool IsEnableGalvoVan = ConfigManager.Get<bool>("GalvoVan.EnableSendGalvoVan", true);

            // Get<bool> is given true as its default, so the rules run unless the
            // GalvoVan.EnableSendGalvoVan setting turns them off.
            if (IsEnableGalvoVan)
            {
                RuleEngine ruleEngine = new RuleEngine(Persistence);
                // Loads the company's rule set groups of type AG; the same list is passed to the
                // evaluation below.
                List<RuleSetGroup> ruleSetGroup = ruleEngine.GetRuleGroupSetByCompany(RulesTypeEnum.AG, CompanyId);

                var RuleEngineCustomAE = new Garvidor.Enterprise.Business.SyreLia.RuleEngine(Persistence);
                var result = RuleEngineCustomAE.ApplyAeeRuleToGalvoVan(assessmentDocument, ruleSetGroup, (DataTable)null);

                // Pairs result[i] with ruleSetGroup[i], so the result list must hold one entry per
                // group, in the same order.
                for (int i = 0; i < ruleSetGroup.Count; i++)
                {
                    bool checkItem = result[i];

                    if (checkItem)
                    {
                        // Holds the rule group's OID, which is stored below as the AeeRuleGroup
                        // association key.
                        OID WProviderId = ruleSetGroup[i].AeeRuleGroup.OID;

                        Assessment EntityRoot = (Assessment)assessmentDocument.Root;
                        // Each passing group yields its own push, and every push copies the same
                        // assessment identifiers. Two passing groups give two pushes that differ
                        // only in their AeeRuleGroup key and their timestamps.
                        AGTPush agtPush = new AGTPush();
                        agtPush.WAN = EntityRoot.WAN;
                        agtPush.AssessmentNumber = EntityRoot.AssessmentNumber;
                        agtPush.ClaimReferenceNumber = EntityRoot.Claim.ClaimReferenceNumber;
                        agtPush.Created = DateTime.Now;
                        agtPush.Modified = DateTime.Now;
                        // New pushes always start as Pending.
                        agtPush.PushStatus = AGTPushStatusEnum.Pending;
                        // The work provider is inferred from the company, and the AeeBusRole key
                        // below is the company id wrapped in an OID.
                        agtPush.Associated["WorkProvider"].AssociationKey = Util.Utilities.InferWorkProviderFromCompany(Persistence,CompanyId).OID;
                        agtPush.Associated["AeeRuleGroup"].AssociationKey = WProviderId;
                        agtPush.Associated["AeeBusRole"].AssociationKey = new OID(CompanyId);
                        AGTPushes.Add(agtPush);
                    }
                }
            }
        }
                    
        /// <summary>
        /// Gets the transform XML.
        /// </summary>
        /// <param name="aeeXSLTransform">The aee XSL transform.</param>
        /// <param name="sDocumentXML">The s document XML.</param>
        /// <returns></returns>
        private String GetTransformXML(AeeXSLTransform aeeXSLTransform, String sDocumentXML)
        {
            string transformName = String.Empty;
            string transformString = string.Empty;
            string resultXml = string.Empty;

            // Without a transform, the method returns an empty string.
            if (aeeXSLTransform != null)
            {
                AxTrace.TraceMessage(string.Format("Loaded transform {0}", aeeXSLTransform.Name));
                transformString = aeeXSLTransform.Transform;
                transformName = aeeXSLTransform.Name;

                using (Stream resultSReam = new MemoryStream())
                {
                    // This XmlTextReader constructor parses the string itself as XML content, not
                    // as a location.
                    XmlTextReader textReader = new XmlTextReader(sDocumentXML, XmlNodeType.Document, null);
                    // A null resolver means that external resources referenced by the input are
                    // not fetched.
                    textReader.XmlResolver = null;
                    System.Xml.XPath.XPathDocument PathDocument = new System.Xml.XPath.XPathDocument(textReader);

                    XmlTextReader xsltReader = new XmlTextReader(transformString, System.Xml.XmlNodeType.Document, null);
                    xsltReader.XmlResolver = null;
                    XslCompiledTransform EntityToEvaluateTransform = new XslCompiledTransform();
                    // Null settings and a null resolver leave XslCompiledTransform at its
                    // defaults.
                    EntityToEvaluateTransform.Load(xsltReader, null, null);

                    // The output is written as UTF-8 into the memory stream.
                    XmlTextWriter Etw = new XmlTextWriter(resultSReam, Encoding.UTF8);
                    EntityToEvaluateTransform.Transform(PathDocument, null, Etw);

                    // Writing leaves the position at the end of the stream, so it is reset before
                    // the result is read back.
                    resultSReam.Seek(0, SeekOrigin.Begin);
                    using (StreamReader resultSReamReader = new StreamReader(resultSReam))
                    {
                        resultXml = resultSReamReader.ReadToEnd();
                        resultSReamReader.Close();
                    }
                }
            }

            // Returns the whole transformed document as a single string.
            return resultXml;
        }






        /// <summary>
        /// Cleans the XML.
        /// </summary>
        /// <param name="requestXML">The request XML.</param>
        /// <returns></returns>
        private string CleanXML(string requestXML)
        {
            // Replaces only exact matches of each listed opening tag that carries its own xmlns
            // declaration. For example, that Claim tag becomes a bare <Claim>, while a tag with
            // different spacing, other attributes or another quote style is left as it is. Closing
            // tags are not touched, and descendants that inherited the default namespace end up
            // with none.
            string xmlCleared = requestXML;
            xmlCleared = xmlCleared.Replace("<AssessmentSummary xmlns=\"http://schemas.example/AssessmentSummary\">", "<AssessmentSummary>");
            xmlCleared = xmlCleared.Replace("<Claim xmlns=\"http://schemas.example/Claim\">", "<Claim>");
            xmlCleared = xmlCleared.Replace("<Authorisation xmlns=\"http://schemas.example/Authorisation\">", "<Authorisation>");
            xmlCleared = xmlCleared.Replace("<Calculation xmlns=\"http://schemas.example/Calculation\">", "<Calculation>");
            xmlCleared = xmlCleared.Replace("<Rate xmlns=\"http://schemas.example/Rate\">", "<Rate>");
            xmlCleared = xmlCleared.Replace("<IdBlockCode xmlns=\"http://schemas.example/IdBlockCode\">", "<IdBlockCode>");
            xmlCleared = xmlCleared.Replace("<CalculationItem xmlns=\"http://schemas.example/CalculationItem\">", "<CalculationItem>");
            xmlCleared = xmlCleared.Replace("<Model xmlns=\"http://schemas.example/Model\">", "<Model>");
            xmlCleared = xmlCleared.Replace("<ModelOption xmlns=\"http://schemas.example/ModelOption\">", "<ModelOption>");
            xmlCleared = xmlCleared.Replace("<Repair xmlns=\"http://schemas.example/Repair\">", "<Repair>");
            xmlCleared = xmlCleared.Replace("<ValidPart xmlns=\"http://schemas.example/ValidPart\">", "<ValidPart>");
            xmlCleared = xmlCleared.Replace("<PaintCosts xmlns=\"http://schemas.example/PaintCosts\">", "<PaintCosts>");
            xmlCleared = xmlCleared.Replace("<GeneralCosts xmlns=\"http://schemas.example/GeneralCosts\">", "<GeneralCosts>");
            xmlCleared = xmlCleared.Replace("<Vehicle xmlns=\"http://schemas.example/Vehicle\">", "<Vehicle>");
            xmlCleared = xmlCleared.Replace("<ImpactArea xmlns=\"http://schemas.example/ImpactArea\">", "<ImpactArea>");
            xmlCleared = xmlCleared.Replace("<ImpactDirection xmlns=\"http://schemas.example/ImpactDirection\">", "<ImpactDirection>");
            xmlCleared = xmlCleared.Replace("<Salvage xmlns=\"http://schemas.example/Salvage\">", "<Salvage>");
            xmlCleared = xmlCleared.Replace("<Policy xmlns=\"http://schemas.example/Policy\">", "<Policy>");
            xmlCleared = xmlCleared.Replace("<ContactDetail xmlns=\"http://schemas.example/ContactDetail\">", "<ContactDetail>");
            xmlCleared = xmlCleared.Replace("<Text xmlns=\"http://schemas.example/Text\">", "<Text>");

            return xmlCleared;
        }
    }
}
