/*
 * Declares an empty class in the Create namespace whose only member is a parameterless constructor
 * that does nothing.
 */
using Garvidor.Architectural.WFAssignedTo.Core.Functionality;
using Garvidor.Soltarex.Business;
using Garvidor.Soltarex.Entities;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural.LorsaFen;
using Garvidor.Enterprise.Architectural.XmlCommands;
using Garvidor.Enterprise.Business.AssessmentStorageCommon;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Calculation;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Enumerations;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.FileHeaderValidator;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.FileValidator;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Functionality;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Logic;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Save;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Validator;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Entities.Utilities;
using Garvidor.Enterprise.Features;
using Garvidor.Persistence.OraclePersistence;
using Garvidor.Persistence.XmlPersistence;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Create
{
    /// <summary>
    /// With no access modifier, the class is internal to its assembly, and it holds no state.
    /// </summary>
    class CreateFromXmlV2
    {
        /// <summary>
        /// Creating an instance has no effect beyond allocating the object.
        /// </summary>
        public CreateFromXmlV2()
        {

        }
    }
}
