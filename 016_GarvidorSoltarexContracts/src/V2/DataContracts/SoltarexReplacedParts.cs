/*
 * Serializes a list of replaced parts as one element with its items in insertion order; duplicates
 * and nulls are allowed.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
	[CollectionDataContract (Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
	public class SoltarexReplacedParts : Collection<SoltarexReplacedPart>
	{
	}
}
