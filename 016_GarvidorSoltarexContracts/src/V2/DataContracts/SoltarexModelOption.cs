/*
 * Describes one model option by code, description and an Erroneous string, and
 * SoltarexModelOptions carries a sequence of them for the service. The values pass through their
 * fields untouched, and no code, description or Erroneous value is validated here.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    [DataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09", Name = "SoltarexModelOption")]
    public class SoltarexModelOption
    {
        private string	modelOptionCode;
        private string	description;
        /// <summary>
        /// Erroneous is a string rather than a flag, and this class attaches no meaning to its
        /// content.
        /// </summary>
        private string  erroneous;
        
		[DataMember(Name = "ModelOptionCode", Order = 0, IsRequired = false)]
        public string ModelOptionCode
        {
            get { return modelOptionCode; }
            set { modelOptionCode = value; }
        }
        [DataMember(Name = "Description", Order = 1, IsRequired = false)]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
		[DataMember(Name = "Erroneous", Order = 2, IsRequired = false)]
		public string Erroneous
		{
			get { return erroneous; }
			set { erroneous = value; }
		}
    }
    /// <summary>
    /// With no Name given, the collection gets the serializer's default ArrayOf-prefixed name. Its
    /// items appear as SoltarexModelOption elements in insertion order, and duplicates are kept.
    /// </summary>
    [CollectionDataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09")]
    public class SoltarexModelOptions : Collection<SoltarexModelOption>
	{
	}
}
