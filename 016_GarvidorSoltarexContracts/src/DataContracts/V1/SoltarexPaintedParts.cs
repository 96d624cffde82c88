/*
 * Serializes an ordered list of painted parts as one collection element in the shared contract
 * namespace.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    using System.Runtime.Serialization;
using System.Collections.ObjectModel;

[CollectionDataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexPaintedParts : Collection<SoltarexPaintedPart>
    {
    }
}
