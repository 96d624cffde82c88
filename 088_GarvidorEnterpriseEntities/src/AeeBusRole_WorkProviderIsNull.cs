/*
 * Wraps a role work-provider link's attribute table and adds no field null checks.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeBusRole_WorkProviderIsNull : IsNullHelper
    {
       public AeeBusRole_WorkProviderIsNull(AttributeHashtable attributes):base(attributes){}
    }
}
