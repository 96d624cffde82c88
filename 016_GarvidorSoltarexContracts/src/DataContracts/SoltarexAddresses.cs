/*
 * Serializes a list of SoltarexContactDetail items as an soltarexMS collection contract, in list
 * order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [CollectionDataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09")]
    public class SoltarexAddresses : List<SoltarexContactDetail>
    {
    }
}
