/*
 * Describes one vehicle model option by a code, a description and an Erroneous marker, all held as
 * strings. A collection type sends several options together as one XML element.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [DataContract(Namespace = "http://contracts.example/estimatesMS/services/2010/09", Name = "SoltarexModelOption")]
    public class SoltarexModelOption
    {
        private string modelOptionCode;

        private string description;

        /// <summary>
        /// Erroneous is a string, not a bool, so the class fixes no spelling for true or false.
        /// Whatever text the sender sets is passed through unchanged, and null becomes a nil
        /// element.
        /// </summary>
        private string erroneous;

        [DataMember(Name = "ModelOptionCode", IsRequired = false, Order = 0)]
        public string ModelOptionCode
        {
            get
            {
                return modelOptionCode;
            }
            set
            {
                modelOptionCode = value;
            }
        }

        [DataMember(Name = "Description", IsRequired = false, Order = 1)]
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        [DataMember(Name = "Erroneous", IsRequired = false, Order = 2)]
        public string Erroneous
        {
            get
            {
                return erroneous;
            }
            set
            {
                erroneous = value;
            }
        }
    }

    /// <summary>
    /// Collection keeps insertion order and accepts duplicates. No Name is given, so the
    /// collection's XML name comes from the class name, while each item uses the
    /// SoltarexModelOption contract name.
    /// </summary>
    [CollectionDataContract(Namespace = "http://contracts.example/estimatesMS/services/2010/09")]
    public class SoltarexModelOptions : Collection<SoltarexModelOption>
    {
    }
}
