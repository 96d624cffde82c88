/*
 * Describes moving an assessment, keyed by WAN, from one company code to another, together with
 * the user and pool it is assigned to; all five members are required and are written in Order 0 to
 * 4.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09", Name = "SoltarexAssmntReassignToCompany")]
    public class SoltarexAssmntReassignToCompany
    {
        string wAN;
        [DataMember(Name = "WAN", IsRequired = true, Order = 0)]
        public string WAN
        {
            get { return wAN; }
            set { wAN = value; }
        }

        string fromCompanyCode;
        [DataMember(Name = "FromCompanyCode", IsRequired = true, Order = 1)]
        public string FromCompanyCode
        {
            get { return fromCompanyCode; }
            set { fromCompanyCode = value; }
        }

        string toCompanyCode;
        [DataMember(Name = "ToCompanyCode", IsRequired = true, Order = 2)]
        public string ToCompanyCode
        {
            get { return toCompanyCode; }
            set { toCompanyCode = value; }
        }

        /// <summary>
        /// AssignedUser and AssignedPool are both required, so a sender with no value for one must
        /// still emit the element, for example as an empty string, or deserialization throws.
        /// </summary>
        string assignedUser;
        [DataMember(Name = "AssignedUser", IsRequired = true, Order = 3)]
        public string AssignedUser
        {
            get { return assignedUser; }
            set { assignedUser = value; }
        }

        string assignedPool;
        [DataMember(Name = "AssignedPool", IsRequired = true, Order = 4)]
        public string AssignedPool
        {
            get { return assignedPool; }
            set { assignedPool = value; }
        }

    }
}
