/*
 * Reports whether the PermissionType field of one role permission record is null in its attribute
 * table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeBusRolePermissionIsNull : IsNullHelper
    {
       public AeeBusRolePermissionIsNull(AttributeHashtable attributes):base(attributes){}
       public bool PermissionType 
       { 
           get{ return m_Attributes["PermissionType"].Value==null; }
       }
    }
}
