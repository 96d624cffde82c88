/*
 * Translates an assessment upload type into the document saver source used to save it, through one
 * static switch that keeps no state.
 */
using System;
using System.Security.Cryptography;
using Garvidor.Architectural.WFAssignedTo.Core;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.AXCentral.Entities;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Architectural.LorsaFen;
using Garvidor.Enterprise.Architectural.WorkFlowNet;
using Garvidor.Enterprise.Business.AssessmentStorageCommon;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Save;
using Garvidor.Enterprise.Business.CalcServices.ServerFunction;
using Garvidor.Enterprise.CentralPersistance;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Common.Constants;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;
using Garvidor.Common.Logging;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon {
    public class AssessmentStorageHelper {

        /// <summary>
        /// Each of the six listed upload types maps to exactly one source, but the names do not
        /// always line up; for example, WorkshopEstimate becomes EstimateWorkshop and
        /// AccessoriesDocument becomes Accessory.
        /// </summary>
        public static DocumentSaverSources MapUploadType(AssessmentUploadType uploadType) {
            switch (uploadType) {
                case AssessmentUploadType.RegularEstimate:
                    return DocumentSaverSources.Estimate;
                case AssessmentUploadType.LiabilityEstimate:
                    return DocumentSaverSources.LiabilityEstimate;
                case AssessmentUploadType.LiabilityWorkshopEstimate:
                    return DocumentSaverSources.LiabilityWorkshopEstimate;
                case AssessmentUploadType.WorkshopEstimate:
                    return DocumentSaverSources.EstimateWorkshop;
                case AssessmentUploadType.SalvageEstimate:
                    return DocumentSaverSources.EstimateSalvage;
                case AssessmentUploadType.AccessoriesDocument:
                    return DocumentSaverSources.Accessory;
                // Any other value, such as an enum member added later or an integer cast to the
                // enum, throws a general Exception that names the value. A new upload type
                // therefore fails at save time until it gets its own case here.
                default :
                    throw new Exception(@"Unknown Upload Type: " + uploadType.ToString());
            }
        }
    }
}
