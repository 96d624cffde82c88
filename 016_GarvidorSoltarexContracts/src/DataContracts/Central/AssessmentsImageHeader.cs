/*
 * Describes one image in the list that GetAssessmentsImageListResponse returns, by identifier,
 * description and thumbnail string.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.Central
{
    [Serializable]
    [DataContract]
    public class AssessmentsImageHeader
    {
        #region Data Members
        /// <summary>
        /// ImageId is the same value that GetAssessmentImageDetailRequest carries to ask for the
        /// full image.
        /// </summary>
        [DataMember(Order = 0)]
        public string ImageId { get; set; }
        [DataMember(Order = 1)]
        public string Description { get; set; }
        [DataMember(Order = 2)]
        public string EncodedThumbnail { get; set; }
        #endregion
    }
}
