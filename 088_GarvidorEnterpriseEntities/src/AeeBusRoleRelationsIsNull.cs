/*
 * Reports, for one role relation record, whether the user-filter visibility flag, the
 * administrator flag and the relation type are null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeBusRoleRelationsIsNull : IsNullHelper
    {
       public AeeBusRoleRelationsIsNull(AttributeHashtable attributes):base(attributes){}
       public bool CanSeeUserFilters 
       { 
           get{ return m_Attributes["CanSeeUserFilters"].Value==null; }
       }
       /// <summary>
       /// True here means the value is missing, not that the role is an administrator.
       /// </summary>
       public bool IsAdministrator 
       { 
           get{ return m_Attributes["IsAdministrator"].Value==null; }
       }
       public bool RelType 
       { 
           get{ return m_Attributes["RelType"].Value==null; }
       }
    }
}
