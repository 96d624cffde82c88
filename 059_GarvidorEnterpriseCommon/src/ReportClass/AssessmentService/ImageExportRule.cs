using System;
using System.Windows.Forms;
using System.Drawing.Imaging;

using Garvidor.Enterprise.Database;
using Garvidor.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Architectural;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Business;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.DataServices;
using Garvidor.Enterprise.Common.ReportClass.Utils;
using Garvidor.Enterprise.Common;

namespace Garvidor.Enterprise.Common.ReportClass.AssessmentService
{
    /// <summary>
    /// Handles the exporting of images.
    /// </summary>
    public class ImageExportRule
    {
		/// <summary>
		/// Initialises a new instance of the <see cref="ImageExportRule"/> class.
		/// </summary>
		public ImageExportRule()
		{}
		
		#region Methods (public)
    
        /// <summary>
        /// Evaluates the image export rule.
        /// </summary>
        /// <param name="sessionID">The session ID.</param>
        /// <param name="persistence">The persistence.</param>
        /// <returns>True if there is at least one rule, otherwise false.</returns>
        public bool EvaluateImageExportRules(Guid sessionID, AEPersistence persistence)
        {
            bool result = false;

            try
            {
                string rulesList = null;

                #region Check whether any image export rule group is set for the company
                DocumentCommands.GetCompanyRuleGroups(sessionID, (int)RulesTypeEnum.ImageExport, out rulesList, persistence);


                result = rulesList != null && rulesList.Length > 0;
                #endregion
            }
            catch (Exception Ex)
            {
                throw new AssessmentServiceException("EvaluateImageExportRules - GettingCompanyRuleGroups", Ex);
            }

            return result;
        }

        #endregion
    }
}
