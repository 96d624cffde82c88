/*
 * Carries the billing fields to update for a customer as auto-properties: a numeric status, the
 * disconnection day, the accumulated billing count and three decimal balances. The last five share
 * their names and types with members of BillingStatusDetails.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    public class BillingUpdateDetails
    {
        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string DisconnectionDay { get; set; }

        [DataMember]
        public string NumberBillingAcummulated { get; set; }

        [DataMember]
        public decimal BalanceAcummulated { get; set; }

        [DataMember]
        public decimal BalanceBilling { get; set; }

        [DataMember]
        public decimal BalanceBillingAcummulated { get; set; }
    }
}
