/*
 * Wraps PiezaReparada items as a collection contract; items are written in list order, and
 * duplicates are kept.
 */
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [CollectionDataContract( Namespace = "http://garvidor.com.mx/soltarex/services/2010/09"
    )]
    public class PiezasReparadas : Collection<PiezaReparada>
    {
    }
}
