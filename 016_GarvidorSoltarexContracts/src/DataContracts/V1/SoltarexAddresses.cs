/*
 * Serializes a list of contact-detail entries in list order, under the namespace the
 * administrative data also uses.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [CollectionDataContract(
        Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09"
        )]
    public class SoltarexAddresses : List<SoltarexContactDetail>
    {
    }
}
