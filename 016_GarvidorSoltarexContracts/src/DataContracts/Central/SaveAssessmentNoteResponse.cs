/*
 * Reports the outcome of saving a note through two strings, ResultCode and ErrorDescription, and
 * carries no other payload.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.Central
{
    [Serializable]
    [DataContract]
    public class SaveAssessmentNoteResponse
    {
        #region Data Members

        [DataMember(Order = 0)]
        public string ResultCode { get; set; }
        [DataMember(Order = 1)]
        public string ErrorDescription { get; set; }

        #endregion
    }
}
