/*
 * Wraps one image as a string member, returned inside GetAssessmentImageDetailResponse; with no
 * Namespace given, its XML namespace is derived from the CLR namespace.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.Central
{
    [Serializable]
    [DataContract]
    public class AssessmentsImageDetail
    {
        #region Data Members
        [DataMember(Order = 0)]
        public string EncodedImage { get; set; }
        #endregion
    }
}
