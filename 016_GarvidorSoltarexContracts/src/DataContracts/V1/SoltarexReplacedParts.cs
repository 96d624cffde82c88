/*
 * Serializes as a repeated list of replaced-part items, in insertion order. An empty collection
 * produces an empty list element.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;


namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [CollectionDataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09" )]
    public class SoltarexReplacedParts : Collection<SoltarexReplacedPart>
    {
    }
}
