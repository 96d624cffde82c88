/*
 * Names an assessment by its WAN and the user it should be reassigned to; both elements are
 * required on deserialization, and the contract sits in the soltarex namespace, not soltarexMS like
 * the other types here.
 */
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
	[DataContract (Namespace = "http://garvidor.com.mx/soltarex/services/2010/09",Name="SoltarexReassignmentPart")]
	public class SoltarexReassignmentPart
	{
		private string wAN;
		private string reassignToUser;

		[DataMember (Name="WAN", IsRequired=true, Order=0)]
		public string WAN { 
			get { return  this.wAN; }
			set { this.wAN = value; }
		}
		
		[DataMember (Name="ReassignToUser", IsRequired=true, Order=1)]
		public string ReassignToUser { 
			get { return  this.reassignToUser; }
			set { this.reassignToUser = value; }
		}
	}
}
