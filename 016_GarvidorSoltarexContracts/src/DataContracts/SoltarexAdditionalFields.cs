/*
 * Serializes a list of SoltarexAdditionalField as a collection contract, and element order follows
 * list order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [CollectionDataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09")]
    public class SoltarexAdditionalFields : List<SoltarexAdditionalField>
    {
    }
}
