/*
 * Keeps mutation comments in insertion order and serializes them as a collection in the shared
 * namespace, adding nothing to Collection<T>.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
	[CollectionDataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09")]
	public class SoltarexMutationComments : Collection<SoltarexMutationComment>
	{
	}
}
