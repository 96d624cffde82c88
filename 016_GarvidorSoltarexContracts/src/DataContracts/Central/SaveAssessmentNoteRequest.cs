/*
 * Submits a note, with a separate Header string, for the assessment identified by WAN, carrying
 * User and Password as body members; the outcome comes back only as the result strings of
 * SaveAssessmentNoteResponse.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.Central
{
    [Serializable]
    [DataContract]
    public class SaveAssessmentNoteRequest
    {
        #region Data Members

        [DataMember(Order = 0)]
        public string User { get; set; }
        [DataMember(Order = 1)]
        public string Password { get; set; }
        [DataMember(Order = 2)]
        public string WAN { get; set; }
        [DataMember(Order = 3)]
        public string Header { get; set; }
        [DataMember(Order = 4)]
        public string Note { get; set; }

        #endregion
    }
}
