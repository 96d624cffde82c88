/*
 * Works out which workflow rules are available to the current user for an assessment. Both public
 * entry points resolve the business role from the session, fetch the workflow definition and the
 * company, user and last-requesting-user model tables for the work provider, and hand them to
 * GetWfRules. That step loads the rules leaving the assessment's current workflow status within
 * the definition, gives them to the rule engine together with an image count parameter, and
 * returns the engine's result. The image count adds up images recorded under two systems through a
 * persistence of its own.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Architectural.WorkFlowNet;
using Garvidor.Enterprise.Business.SyreLia;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using System;
using System.Collections.Generic;
using System.Data;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.WorkFlow
{
	public class WorkFlowRules
	{
		/// <summary>
		/// Rebuilds the assessment document from XML and then follows the same steps as the
		/// overload that takes a document.
		/// </summary>
		public List<WFRules> GetAvailablesWfRules(Guid sessionId, string dataXml)
		{
			EntityDocument assessmentDocument = new AssessmentDocument();
			XmlPersistence.ReconstructDocumentFromString(dataXml, ref assessmentDocument);
			AeeBusRole aeeBusRole = null;
			Guid wfDefinitionId = Guid.Empty;
			DataTable companyModelTable = null;
			DataTable userModelTable = null;
			DataTable lastUserRequestedModelTable = null;

			List<WFRules> wfRules;
			// The last requesting user is the login name of the assessment's event role, or an
			// empty string.
			string lastUserRequested = this.GetLastUserRequested((Assessment)assessmentDocument.Root);
			using (AEPersistence aePersistence = new AEPersistence(sessionId))
			{
				aeeBusRole = PackageWorkFlowNet.GetAeeBusroleFromSession(sessionId, aePersistence);
				// The work provider id and the role's login name select the definition id and the
				// three model tables, which all come back as outputs.
				PackageWorkFlowNet.GetInfoForWFRules(((Assessment)assessmentDocument.Root).WorkProvider.OBID, aeeBusRole.Login_Name, lastUserRequested, aePersistence, out wfDefinitionId, out companyModelTable, out userModelTable, out lastUserRequestedModelTable);
				wfRules = this.GetWfRules(assessmentDocument, wfDefinitionId, aeeBusRole, companyModelTable, userModelTable, lastUserRequestedModelTable, aePersistence);
			}
			return wfRules;
		}

		public List<WFRules> GetAvailablesWfRules(Guid sessionId, AssessmentDocument docToSave)
		{
			AeeBusRole aeeBusRole = null;
			Guid wfDefinitionId = Guid.Empty;
			DataTable companyModelTable = null;
			DataTable userModelTable = null;
			DataTable lastUserRequestedModelTable = null;

			List<WFRules> wfRules;
			string lastUserRequested = this.GetLastUserRequested(((Assessment)docToSave.Root));
			using (AEPersistence aePersistence = new AEPersistence(sessionId))
			{
				aeeBusRole = PackageWorkFlowNet.GetAeeBusroleFromSession(sessionId, aePersistence);
				PackageWorkFlowNet.GetInfoForWFRules(((Assessment)docToSave.Root).WorkProvider.OBID, aeeBusRole.Login_Name, lastUserRequested, aePersistence, out wfDefinitionId, out companyModelTable, out userModelTable, out lastUserRequestedModelTable);
				wfRules = this.GetWfRules(docToSave, wfDefinitionId, aeeBusRole, companyModelTable, userModelTable, lastUserRequestedModelTable, aePersistence);
			}
			return wfRules;
		}

		/// <summary>
		/// It returns the number of images (Garvidor and Local image)
		/// </summary>
		/// <param name="assessmentId">The instance identifier</param>
		public int GetImageCount(Guid assessmentId)
		{
			// Both counts start at zero, so a system without images adds nothing; for example 3
			// local images and 2 under AxVehicleDevelopment give 5.
			int localImagesCount = 0;
			int garvidorImagesCount = 0;
			int imagesCount = 0;
			try
			{
				// A parameterless persistence is opened here instead of the caller's session, also
				// when this method is called from GetWfRules.
				using (AEPersistence aePersistence = new AEPersistence())
				{
					PackageWorkFlowNet.GetAssessmentCountImage(assessmentId, SystemEnum.SoltaRexEnterprise, aePersistence, out localImagesCount);
					PackageWorkFlowNet.GetAssessmentCountImage(assessmentId, SystemEnum.AxVehicleDevelopment, aePersistence, out garvidorImagesCount);
				}
				imagesCount = localImagesCount + garvidorImagesCount;
			}
			catch
			{
				throw;
			}
			return imagesCount;
		}

		private List<WFRules> GetWfRules(EntityDocument assessmentDocument, Guid wfDefinitionId, AeeBusRole aeeBusRole, DataTable companyModelTable, DataTable userModelTable, DataTable lastUserRequestedModelTable, AEPersistence aePersistence)
		{
			// Candidate rules are limited to those whose source status is the assessment's current
			// authorisation status.
			EntityList<WFRules> wfRulesForSourceStatus = this.GetWFRulesForSourceStatus(((Assessment)assessmentDocument.Root).Authorisation.WFStatus, wfDefinitionId, aePersistence);
			RuleEngine ruleEngine = new RuleEngine(assessmentDocument.Root as Assessment, companyModelTable, userModelTable, lastUserRequestedModelTable, aeeBusRole, aePersistence);
			int imageCount = this.GetImageCount(((Assessment)((EntityDocument)assessmentDocument).Root).OBID);
			// Rule sets can refer to the image count as $ImgNum, so it has to be added before
			// ApplyAeeRuleToWfRules runs.
			ObjectRuleParameter objectRuleParameter = new ObjectRuleParameter("$ImgNum", "Assessment Image number", imageCount);
			ruleEngine.RuleParameters.Add(objectRuleParameter);
			return (List<WFRules>)ruleEngine.ApplyAeeRuleToWfRules(wfRulesForSourceStatus, true);
		}

		private EntityList<WFRules> GetWFRulesForSourceStatus(WFStatus sourceStatus, Guid wfDefinitionId, AEPersistence aePersistence)
		{
			// Filters by definition and source status and keeps only rules with a non-zero
			// DISPLAYINSELECTEDLIST; both Guids are bound as byte arrays, as in the other searches
			// here.
			EntityQuery entityQuery = new EntityQuery(typeof(WFRules), "WFDEFINITION_FK=:wfDefinition AND SOURCESTATUS_FK=:sourceStatus AND DISPLAYINSELECTEDLIST <> 0", new string[]
			{
				"wfDefinition",
				"sourceStatus"
			}, new object[]
			{
				wfDefinitionId.ToByteArray(),
				sourceStatus.OBID.ToByteArray()
			});
			// The associations join the event type and the rule set chain down to each rule and
			// its passed result, with aliases that the ordering refers to.
			entityQuery.AddAssociation(new QueryAssociation(typeof(WFRules), null, "EventType", "EVT"));
			entityQuery.AddAssociation(new QueryAssociation(typeof(WFRules), null, "AeeRuleSet", "ARS"));
			entityQuery.AddAssociation(new QueryAssociation(typeof(AeeRuleSet), "ARS", "RuleSetGroup", "RSG"));
			entityQuery.AddAssociation(new QueryAssociation(typeof(RuleSetGroup), "RSG", "AeeRuleGroup", "AERG"));
			entityQuery.AddAssociation(new QueryAssociation(typeof(AeeRuleGroup), "AERG", "AeeRule", "AER"));
			entityQuery.AddAssociation(new QueryAssociation(typeof(AeeRuleGroup), "AERG", "RuleResultPassed", "RRP"));
			// Results come back in the Sequence order of the joined AeeRule rows.
			entityQuery.OrderBy = "AER.Sequence";
			return (EntityList<WFRules>)entityQuery.Execute(aePersistence);
		}

		private string GetLastUserRequested(Assessment assessment)
		{
			// Each link in the chain is checked, and a Login_Name flagged null by IsNull also
			// yields an empty string.
			if (assessment.Events != null && assessment.Events.AeeBusRole != null && !assessment.Events.AeeBusRole.IsNull.Login_Name)
			{
				return assessment.Events.AeeBusRole.Login_Name;
			}
			return string.Empty;
		}
	}
}
