/*
 * Passes an attribute table to the IsNullHelper base but adds no null-check properties of its own.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class Masterlist_StationCodeIsNull : IsNullHelper
    {
        public Masterlist_StationCodeIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }
    }
}
