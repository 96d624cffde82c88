/*
 * Pairs a Code string with a Value string for one identification block entry, and
 * SoltarexIdBlockCodes carries a list of them as a named XML collection. Neither type checks the
 * strings or their uniqueness.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
	[DataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09", Name = "SoltarexIdBlockCode")]
	public class SoltarexIdBlockCode
	{
		private string	code;
		private string	idbcvalue;

		[DataMember(Name = "Code", Order = 0, IsRequired = false)]
		public string	Code
		{
			get { return code; }
			set { code = value; }
		}
        
		/// <summary>
		/// Backed by idbcvalue. A null is written as an xsi:nil element rather than being left out.
		/// </summary>
		[DataMember(Name = "Value", Order = 1, IsRequired = false)]
		public string	Value
		{
			get { return idbcvalue; }
			set { idbcvalue = value; }
		}
	}
    
    [CollectionDataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09")]
    public class SoltarexIdBlockCodes : List<SoltarexIdBlockCode>
    {
    }
}
