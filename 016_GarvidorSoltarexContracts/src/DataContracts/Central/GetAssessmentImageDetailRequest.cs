/*
 * Asks for one image's full content by the ImageId listed in an AssessmentsImageHeader, with User
 * and Password carried as members of the message body.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.Central
{
    [Serializable]
    [DataContract]
    public class GetAssessmentImageDetailRequest
    {
        #region Data Members

        [DataMember(Order = 0)]
        public string User { get; set; }
        [DataMember(Order = 1)]
        public string Password { get; set; }
        [DataMember(Order = 2)]
        public string ImageId { get; set; }

        #endregion
    }
}
