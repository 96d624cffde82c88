/*
 * Defines one code-and-value pair from an estimate's identification block, plus a list type that
 * carries many such pairs as a single XML collection element.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [DataContract(Namespace = "http://contracts.example/estimatesMS/services/2010/09", Name = "SoltarexIdBlockCode")]
    public class SoltarexIdBlockCode
    {
        private string code;

        /// <summary>
        /// This field is exposed as the Value element through the property below. Either string may
        /// be null, which the serializer writes as a nil element.
        /// </summary>
        private string idbcvalue;

        [DataMember(Name = "Code", IsRequired = false, Order = 0)]
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        [DataMember(Name = "Value", IsRequired = false, Order = 1)]
        public string Value
        {
            get
            {
                return idbcvalue;
            }
            set
            {
                idbcvalue = value;
            }
        }
    }

    /// <summary>
    /// Because the type derives from List, items keep insertion order and duplicates and null
    /// entries are allowed. The serializer writes each item as a SoltarexIdBlockCode element in
    /// that order.
    /// </summary>
    [CollectionDataContract(Namespace = "http://contracts.example/estimatesMS/services/2010/09")]
    public class SoltarexIdBlockCodes : List<SoltarexIdBlockCode>
    {
    }
}
