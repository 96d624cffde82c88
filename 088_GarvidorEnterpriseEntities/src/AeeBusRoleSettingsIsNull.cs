/*
 * Wraps a role settings attribute table; it declares no field null checks.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeBusRoleSettingsIsNull : IsNullHelper
    {
       public AeeBusRoleSettingsIsNull(AttributeHashtable attributes):base(attributes){}
    }
}
