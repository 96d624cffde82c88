/*
 * Holds a subscriber's email address and first and last name as optional strings.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary.EvteRas
{
    public class SubScriber : EntityModel
    {
        public string emailAddress { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

    }
}
