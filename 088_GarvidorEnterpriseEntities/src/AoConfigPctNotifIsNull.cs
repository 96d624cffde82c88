/*
 * Only forwards its attribute table to the base class and adds no null checks of its own.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoConfigPctNotifIsNull : IsNullHelper
    {
        public AoConfigPctNotifIsNull(AttributeHashtable attributes) : base(attributes) { }
    }
}
