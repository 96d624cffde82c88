/*
 * Stores a price list control record with a valid flag and a short reference string. Both are kept
 * in Attributes under the nested Attribute keys and are registered by the constructor before the
 * IsNull wrapper is built.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using System.Runtime.CompilerServices;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    [Serializable]
        [PersistenceInfo("OBID", "PRICTR", "PriceListNET")]
        public class PriceListControl : DocumentEntity 
    {
        private PriceListControlIsNull m_IsNull;

        public PriceListControlIsNull IsNull { get { return m_IsNull; } }

        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.IsValid, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.Reference, 20, typeof(String));
        }


        public PriceListControl()
        {
            InitialiseAttributes();
            m_IsNull = new PriceListControlIsNull(Attributes);
        }

        public static class Attribute
        {
            public const string IsValid = "IsValid";
            public const string Reference = "Reference";
        }

        /// <summary>
        /// IsValid unboxes by cast and throws if unset, while Reference uses as and yields null;
        /// Reference is registered with width 20.
        /// </summary>
        public Boolean IsValid { get { return (Boolean)Attributes[Attribute.IsValid].Value; } set { Attributes[Attribute.IsValid].Value = value; } }
        public String Reference { get { return (Attributes[Attribute.Reference].Value as String); } set { Attributes[Attribute.Reference].Value = value; } }
    }
}
