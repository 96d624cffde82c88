/*
 * Returns the result strings and an array of AssessmentsImageHeader, each holding a thumbnail and
 * the ImageId used to fetch full content through GetAssessmentImageDetailRequest. The array may be
 * empty, or null when absent.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.Central
{
    [Serializable]
    [DataContract]
    public class GetAssessmentsImageListResponse
    {
        #region Data Members

        [DataMember(Order = 0)]
        public string ResultCode { get; set; }
        [DataMember(Order = 1)]
        public string ErrorDescription { get; set; }
        [DataMember(Order = 2)]
        public AssessmentsImageHeader[] AssessmentsImageHeaders { get; set; }

        #endregion
    }
}
