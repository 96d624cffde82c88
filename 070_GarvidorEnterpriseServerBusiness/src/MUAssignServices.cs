/*
 * Picks an agency for a document by loading a company's stored rules, converting them into a rule
 * set, evaluating that against the document and terminal, then load-balancing the results.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Diagnostics;

using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Server.Business.MUAssign.Entities;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.MUAssign.Import;

namespace Garvidor.Enterprise.Server.Business.MUAssign
{
	public class MUAssignServices
	{
		/// <summary>
		/// Each stage runs only if earlier stages left the error list empty and produced data;
		/// otherwise Guid.Empty is returned.
		/// </summary>
		public static Guid AssignDocument(Guid CompanyID, EntityDocument document, string terminalID, AEPersistence aeP)
		{
			Guid lvc_MUAssignAgencyID = Guid.Empty;

			ArrayList lal_ErrorExport = new ArrayList();
			DataTable ldt_RuleSetTbl = null;

			DataTable ldt_OldRuleSetTbl = MUAConversionHelper.retOldRuleGrid(aeP, CompanyID, ref lal_ErrorExport);

			// Load errors are joined line by line into one application log entry with event ID
			// 1010.
			if (lal_ErrorExport.Count > 0)
			{
				StringBuilder lrb_Buffer = new StringBuilder();
				foreach(string Line in lal_ErrorExport)
					lrb_Buffer.AppendLine(Line);

				EventLogWriter.WriteToApplicationLog(Guid.Empty, "MUAssign", lrb_Buffer.ToString(), EventLogEntryType.Error, 1010);
			}

			// Business roles load only when the old grid has rows, so an empty grid leaves the
			// rule table null and skips assignment.
			if (lal_ErrorExport.Count == 0 && ldt_OldRuleSetTbl != null && ldt_OldRuleSetTbl.Rows.Count > 0)
			{
				ldt_RuleSetTbl = MUAConversionHelper.retBusRoles(aeP, CompanyID, ref lal_ErrorExport);
			}

			if (lal_ErrorExport.Count == 0 && ldt_OldRuleSetTbl != null && ldt_RuleSetTbl != null)
			{
				MUAssignRuleSet MUAssignRuleSetLocal = new MUAssignRuleSet();
				MUAConversionHelper.validateMUARuleSet(ldt_OldRuleSetTbl, ldt_RuleSetTbl, lal_ErrorExport, false, ref MUAssignRuleSetLocal);

				//AssignMU
				BusRoleResultSet lrr_BusRoleResultSet = MUAssignRuleSetHelper.Evaluate(MUAssignRuleSetLocal, document, terminalID);

				//AssignMU
				lvc_MUAssignAgencyID = lrr_BusRoleResultSet.LoadBalance(aeP, CompanyID);
			}

			return lvc_MUAssignAgencyID;
		}

		/// <summary>
		/// Evaluates a caller-supplied rule set without any database load or load balancing.
		/// </summary>
		public static BusRoleResultSet AssignmentOptions(MUAssignRuleSet ruleSet, EntityDocument document, string terminalID)
		{
			return MUAssignRuleSetHelper.Evaluate(ruleSet, document, terminalID);
		}

	}
}
