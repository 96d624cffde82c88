/*
 * Returns the result strings as public fields and the DistributionDetail as a property. The
 * serializer treats fields and properties alike, so converting between them keeps the wire format
 * as long as the name and Order stay the same.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.Central
{
    [Serializable]
    [DataContract]
    public class GetDistributionDetailResponse
    {
        #region Data Members

        [DataMember(Order = 0)]
        public string ResultCode;
        [DataMember(Order = 1)]
        public string ErrorDescription;
        [DataMember(Order = 2)]
        public DistributionDetail DistributionDetail { get; set; }

        #endregion
    }
}
