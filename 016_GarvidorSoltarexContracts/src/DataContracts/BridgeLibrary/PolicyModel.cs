using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary
{
    /// <summary>
    /// Clase que representa la poliza
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "PolicyModel")]
    public class PolicyModel
    {
        /// <summary>
        /// Policy:Poliza 
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string Policy { get; set; }

        /// <summary>
        /// Inferable: Deducible
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public decimal? Inferable { get; set; }


        /// <summary>
        /// YearPolicy: Año de la Poliza
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string YearPolicy { get; set; }

        /// <summary>
        /// InsuredAmount: Valor de Suma Asegurable
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public decimal? InsuredAmount { get; set; }


        /// <summary>
        /// DateIssuePolicy: Fecha de emision de la poliza
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public DateTime  DateIssuePolicy { get; set; }

        /// <summary>
        /// DateExpirePolicy: Fecha de Expiracion de la Poliza
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public DateTime  DateExpirePolicy { get; set; }

        /// <summary>
        /// Endorsment: Endoszo
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string Endorsment { get; set; }

        /// <summary>
        /// InsurerFirstName: Nombre (s) Asegurado
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string InsurerFirstName { get; set; }


        /// <summary>
        /// InsurerLastName:  Apellido Paterno Asegurado
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string InsurerLastName { get; set; }
    }
}
