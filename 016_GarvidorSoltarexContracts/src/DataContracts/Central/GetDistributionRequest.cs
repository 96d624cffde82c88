/*
 * Requests distributions within the range given by StartDate and EndDate, along with User and
 * Password. Both dates are DateTime values, so they are always sent; an unassigned date goes out
 * as DateTime.MinValue rather than being left out.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.Central
{
    using System;

    [Serializable]
    [DataContract]
    public class GetDistributionRequest
    {
        #region Data Members

        [DataMember(Order = 0)]
        public string User { get; set; }
        [DataMember(Order = 1)]
        public string Password { get; set; }
        [DataMember(Order = 2)]
        public DateTime StartDate { get; set; }
        [DataMember(Order = 3)]
        public DateTime EndDate { get; set; }
        #endregion
    }
}
