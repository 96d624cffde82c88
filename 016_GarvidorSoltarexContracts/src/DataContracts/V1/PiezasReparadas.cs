/*
 * A serializable list of PiezaReparada; entries are written in insertion order, including
 * duplicates and nulls.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [CollectionDataContract(Namespace = "http://claims.example/valuation/services/2010/09")]
    public class PiezasReparadas : Collection<PiezaReparada>
    {

    }
}
