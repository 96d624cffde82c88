/*
 * Wraps a role extra-parameter attribute table but exposes no field null checks.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeBusRole_ExtraParameterIsNull : IsNullHelper
    {
       public AeeBusRole_ExtraParameterIsNull(AttributeHashtable attributes):base(attributes){}
    }
}
