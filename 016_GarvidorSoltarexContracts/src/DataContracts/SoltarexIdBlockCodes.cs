/*
 * Serializes identification block entries as a repeated-element collection in the shared
 * namespace, keeping List order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
	[CollectionDataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09")]
	public class SoltarexIdBlockCodes : List<SoltarexIdBlockCode>
	{
	}
}
