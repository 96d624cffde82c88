/*
 * Carries a customer's billing status as auto-properties that the serializer reads by property
 * name: notices, company and external identifiers, due date, and accumulated and current balances.
 * No Order is set, so members are written alphabetically, starting with BalanceAcummulated,
 * BalanceBilling and BalanceBillingAcummulated.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts
{
    using System;

    using System.Runtime.Serialization;

    [DataContract]
    public class BillingStatusDetails
    {
        [DataMember]
        public string Notice { get; set; }

        [DataMember]
        public string CompanyCode { get; set; }

        [DataMember]
        public string DisconnectionDay { get; set; }

        [DataMember]
        public string Documentation { get; set; }

        [DataMember]
        public string ExternalId { get; set; }

        [DataMember]
        public DateTime DueDate { get; set; }

        [DataMember]
        public string ExternalCode { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string RFC { get; set; }

        [DataMember]
        public string NumberBillingAcummulated { get; set; }

        /// <summary>
        /// The balances are decimal, so amounts keep their exact base-10 digits with no binary
        /// rounding.
        /// </summary>
        [DataMember]
        public decimal BalanceAcummulated { get; set; }

        [DataMember]
        public decimal BalanceBilling { get; set; }

        [DataMember]
        public decimal BalanceBillingAcummulated { get; set; }
    }
}
