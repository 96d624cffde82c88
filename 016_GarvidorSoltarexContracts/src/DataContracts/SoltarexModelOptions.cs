/*
 * Holds model options in a Collection, serialized as a repeated element in the shared namespace
 * and kept in insertion order.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
	[CollectionDataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09")]
	public class SoltarexModelOptions : Collection<SoltarexModelOption>
	{
	}
}
