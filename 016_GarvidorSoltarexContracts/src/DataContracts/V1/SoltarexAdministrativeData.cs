/*
 * Carries free-form administrative text for a claim: Contrary, BodyShop and GeneralCondition,
 * followed by four generic slots, all optional and ordered 0 to 6.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    /// <summary>
    /// This namespace differs from the appraisal contracts, so these elements do not match elements
    /// of the same name sent under the appraisal namespace.
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",
        Name = "SoltarexAdministrativeData")]
    public class SoltarexAdministrativeData
    {
        [DataMember(
            Name = "Contrary",
            IsRequired = false,
            Order = 0
        )]
        public string Contrary { get; set; }

        [DataMember(
            Name = "BodyShop",
            IsRequired = false,
            Order = 1
        )]
        public string BodyShop { get; set; }

        [DataMember(
            Name = "GeneralCondition",
            IsRequired = false,
            Order = 2
        )]
        public string GeneralCondition { get; set; }

        /// <summary>
        /// AdminData1 to AdminData4 are untyped strings whose meaning this contract does not fix;
        /// an absent slot reads as null.
        /// </summary>
        [DataMember(
            Name = "AdminData1",
            IsRequired = false,
            Order = 3
        )]
        public string AdminData1 { get; set; }

        [DataMember(
            Name = "AdminData2",
            IsRequired = false,
            Order = 4
        )]
        public string AdminData2 { get; set; }

        [DataMember(
            Name = "AdminData3",
            IsRequired = false,
            Order = 5
        )]
        public string AdminData3 { get; set; }

        [DataMember(
            Name = "AdminData4",
            IsRequired = false,
            Order = 6
        )]
        public string AdminData4 { get; set; }

    }
}
