/*
 * Serializes PiezaDesmontada items as an ordered list, keeping insertion order and allowing
 * duplicates.
 */
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [CollectionDataContract( Namespace = "http://garvidor.com.mx/soltarex/services/2010/09"
    )]
    public class PiezasDesmontadas : Collection<PiezaDesmontada>
    {
    }
}
