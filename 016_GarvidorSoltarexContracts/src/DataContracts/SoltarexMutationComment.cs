/*
 * Pairs a guide number with a comment text, both optional strings. An element the service omits
 * leaves its property null, and nothing checks that either value is present.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
	[DataContract(Name = "SoltarexMutationComment", Namespace = "http://garvidor.example/soltarexMS/services/2010/09")]
	public class SoltarexMutationComment
	{
		string guideNumber;
		string commentText;
		[DataMember(Name="GuideNumber", IsRequired = false, Order = 0)]
		public string GuideNumber
		{
			get { return guideNumber; }
			set { guideNumber = value; }
		}
		[DataMember(Name="CommentText", IsRequired = false, Order = 1)]
		public string CommentText
		{
			get { return commentText; }
			set { commentText = value; }
		}
	}
}
