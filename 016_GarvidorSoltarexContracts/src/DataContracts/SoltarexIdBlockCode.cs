/*
 * Holds one identification block entry as a code and a value, both optional strings that stay null
 * when the service omits their element.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
	[DataContract(Name = "SoltarexIdBlockCode", Namespace = "http://garvidor.example/soltarexMS/services/2010/09")]
	public class SoltarexIdBlockCode
	{
		string code;
		/// <summary>
		/// A field named value would be hidden by the setter's implicit parameter, so this field
		/// keeps a different name while its wire element is still Value.
		/// </summary>
		string idbcvalue;
		[DataMember(Name="Code", IsRequired = false, Order = 0)]
		public string Code
		{
			get { return code; }
			set { code = value; }
		}
		[DataMember(Name="Value", IsRequired = false, Order = 1)]
		public string Value
		{
			get { return idbcvalue; }
			set { idbcvalue = value; }
		}
	}
}
