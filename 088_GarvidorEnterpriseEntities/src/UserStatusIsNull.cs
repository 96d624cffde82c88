/*
 * Offers one read-only flag, Status, which is true only while the Status entry of the inherited
 * attribute table holds null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class UserStatusIsNull : IsNullHelper
    {
        public UserStatusIsNull (AttributeHashtable attributes) : base(attributes) {}

        public bool Status{get{return m_Attributes["Status"].Value == null;}}
    }
}
