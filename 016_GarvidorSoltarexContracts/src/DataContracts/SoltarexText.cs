/*
 * Carries a piece of estimate text tagged with a type, and a list of such texts, as WCF data
 * contracts whose properties pass values straight through to their fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract(Name = @"SoltarexText", Namespace = @"http://services.example/soltarexMS/services/2010/09")]
    public class SoltarexText
    {
        private string content;
        private TextTypeEnum textType;

        [DataMember(Name = "Content", Order = 0, IsRequired = false)]
        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        /// <summary>
        /// If the TextType element is absent, the field keeps the default value of TextTypeEnum
        /// rather than null, because an enum cannot be null.
        /// </summary>
        [DataMember(Name = "TextType", Order = 1, IsRequired = false)]
        public TextTypeEnum TextType
        {
            get { return textType; }
            set { textType = value; }
        }
    }

    [CollectionDataContractAttribute(Namespace = @"http://services.example/soltarexMS/services/2010/09")]
    public class SoltarexTexts : List<SoltarexText>
    { }
}
