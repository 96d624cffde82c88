/*
 * Reports whether each of six attributes in the table passed to IsNullHelper has a null Value,
 * each property doing one lookup in m_Attributes under its own key.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable()]
    public class VCModelOptionIsNull : IsNullHelper
    {
        public VCModelOptionIsNull(AttributeHashtable attributes)
            : base(attributes){}
        public bool Code { get { return m_Attributes["Code"].Value == null; } }
        /// <summary>
        /// Ind is the key string as written, and the property reads only that entry.
        /// </summary>
        public bool Ind { get { return m_Attributes["Ind"].Value == null; } }
        public bool RegNum { get { return m_Attributes["RegNum"].Value == null; } }
        public bool RegOrder { get { return m_Attributes["RegOrder"].Value == null; } }
        public bool Text { get { return m_Attributes["Text"].Value == null; } }
        public bool VCStatus { get { return m_Attributes["VCStatus"].Value == null; } }
    }
}
