/*
 * Serializable document entity with a single string attribute, ModelSheetPrefix, stored in the
 * base Attributes collection under the key from the nested Attribute class. The constructor
 * registers that attribute before it builds the IsNull helper over the collection.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "PEARLX")]
    [Serializable]
    public class PearlescentModelExclusion : DocumentEntity
    {
        private PearlescentModelExclusionIsNull m_IsNull;
        public PearlescentModelExclusionIsNull IsNull { get { return m_IsNull; } }
        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.ModelSheetPrefix, 2, typeof(string));
        }
        public PearlescentModelExclusion()
        {
            InitialiseAttributes();
            m_IsNull = new PearlescentModelExclusionIsNull(this.Attributes);
        }

        /// <summary>
        /// Returns null when the stored Value is unset or is not a string.
        /// </summary>
        public string ModelSheetPrefix { get { return this.Attributes[Attribute.ModelSheetPrefix].Value as string; } set { this.Attributes[Attribute.ModelSheetPrefix].Value = value as object; } }
        
        public static class Attribute
        {
            public const string ModelSheetPrefix = "ModelSheetPrefix";
        }
    }

}
