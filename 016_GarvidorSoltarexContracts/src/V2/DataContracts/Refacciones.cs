/*
 * Serializes as a repeated sequence of Refaccion elements under the shared contract namespace.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    [CollectionDataContract(Namespace = "http://services.example/2010/09")]
    public class Refacciones : Collection<Refaccion>
    {
    }
}
