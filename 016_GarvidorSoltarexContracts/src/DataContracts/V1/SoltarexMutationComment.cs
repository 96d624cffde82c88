/*
 * Pairs a guide number with a comment text, and provides a collection type so that several such
 * comments travel as one XML list.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [DataContract(Namespace = "http://contracts.example/estimatesMS/services/2010/09", Name = "SoltarexMutationComment")]
    public class SoltarexMutationComment
    {
        /// <summary>
        /// GuideNumber is a string, so leading zeros or letters survive transfer. Nothing checks
        /// that it is present or that the comment text is non-empty.
        /// </summary>
        private string guideNumber;

        private string commentText;

        [DataMember(Name = "GuideNumber", IsRequired = false, Order = 0)]
        public string GuideNumber
        {
            get
            {
                return guideNumber;
            }
            set
            {
                guideNumber = value;
            }
        }

        [DataMember(Name = "CommentText", IsRequired = false, Order = 1)]
        public string CommentText
        {
            get
            {
                return commentText;
            }
            set
            {
                commentText = value;
            }
        }
    }

    /// <summary>
    /// Items keep the order in which they were added, duplicates included. An empty collection is
    /// still written as an element, with no items inside it.
    /// </summary>
    [CollectionDataContract(Namespace = "http://contracts.example/estimatesMS/services/2010/09")]
    public class SoltarexMutationComments : Collection<SoltarexMutationComment>
    {
    }
}
