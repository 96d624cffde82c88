/*
 * Serializes a list of repaired parts, with each item written as a PiezaReparada element.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    [CollectionDataContract(Namespace = "http://garvidor.example/soltarex/services/2010/09")]
    public class PiezasReparadas : Collection<PiezaReparada>
    {
    }
}
