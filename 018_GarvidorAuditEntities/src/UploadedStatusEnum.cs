using System;

namespace Garvidor.AuditEntities
{
    /// <summary>
    /// Type safe definition of upload status.
    /// </summary>
    [Serializable]
    public enum UploadedStatusEnum
    {
        /// <summary>
        /// Uninitialised Value
        /// </summary>
        Uninitialised = 0,

        /// <summary>
        /// Upload is the first version
        /// </summary>
        FirstSend = 1,

        /// <summary>
        /// Upload is a later version of an assessment.
        /// </summary>
        Supplementary = 2
    }
}
