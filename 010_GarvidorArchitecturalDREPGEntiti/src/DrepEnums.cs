/*
 * Two serializable enums name the kind of data a request carries and the action taken on it.
 */
using System;

namespace Garvidor.Architectural.DREPGEntities
{
    #region enum DrepGenericDataTypeEnum
    [Serializable]
    public enum DrepGenericDataTypeEnum
    {
        // Image support
        Image,
        // Assessment support
        Assessment,
        Mail,
        DataType_Assessment = Assessment
    }
    #endregion enum DrepGenericDataTypeEnum

    #region enum DrepGenericActionEnum
    [Serializable]
    public enum DrepGenericActionEnum
    {
        /// <summary>
        /// Values count from zero in order, AuditAssessment 0 to GenericEmail 4, so reordering
        /// changes serialized numbers.
        /// </summary>
        AuditAssessment,
        InternalSend,
        MigrateAssessment,
        CopybackAssessment,
        GenericEmail,
        SendUpdateBack = CopybackAssessment
    }
    #endregion enum DrepGenericActionEnum
}
