/*
 * Describes one model option as three optional strings: a code, a description and an Erroneous
 * marker. Erroneous is held as text rather than a bool, so whatever string the service sends is
 * kept verbatim, and it is null when the element is absent.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
	[DataContract(Name = "SoltarexModelOption", Namespace = "http://garvidor.example/soltarexMS/services/2010/09")]
	public class SoltarexModelOption
	{
		string modelOptionCode;
		string description;
		string erroneous;
		[DataMember(Name="ModelOptionCode", IsRequired = false, Order = 0)]
		public string ModelOptionCode
		{
			get { return modelOptionCode; }
			set { modelOptionCode = value; }
		}
		[DataMember(Name="Description", IsRequired = false, Order = 1)]
		public string Description
		{
			get { return description; }
			set { description = value; }
		}
		[DataMember(Name="Erroneous", IsRequired = false, Order = 2)]
		public string Erroneous
		{
			get { return erroneous; }
			set { erroneous = value; }
		}
	}
}
