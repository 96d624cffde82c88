/*
 * Holds a comment text tied to a guide number for one change, and SoltarexMutationComments carries
 * many of them for the service. The strings are stored as given, with no check that a guide number
 * exists or is unique.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    [DataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09", Name = "SoltarexMutationComment")]
    public class SoltarexMutationComment
    {
        private string	guideNumber;
        private string commentText;
        
		[DataMember(Name = "GuideNumber", Order = 0, IsRequired = false)]
        public string GuideNumber
        {
            get { return guideNumber; }
            set { guideNumber = value; }
        }
        [DataMember(Name = "CommentText", Order = 1, IsRequired = false)]
        public string CommentText
        {
            get { return commentText; }
            set { commentText = value; }
        }
    }
    /// <summary>
    /// Items serialize in collection order as SoltarexMutationComment elements. An empty collection
    /// produces an empty element, while a null reference produces a nil element.
    /// </summary>
    [CollectionDataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09")]
    public class SoltarexMutationComments : Collection<SoltarexMutationComment>
	{
	}
}
