/*
 * Carries the Refaccion lines of an appraisal as a list serialized in insertion order.
 */
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [CollectionDataContract( Namespace = "http://garvidor.com.mx/soltarex/services/2010/09"
    )]
    public class Refacciones : Collection<Refaccion>
    {
    }
}
