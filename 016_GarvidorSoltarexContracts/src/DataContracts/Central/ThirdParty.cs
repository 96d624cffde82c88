/*
 * Holds the third party's registration number and name as public fields, matching Insured in shape
 * and Order values; it is nested in DistributionDetail.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.Central
{
    [Serializable]
    [DataContract]
    public class ThirdParty
    {
        #region Data Members

        [DataMember(Order = 0)]
        public string RegistrationNumber;
        [DataMember(Order = 1)]
        public string Name;

        #endregion
    }
}
