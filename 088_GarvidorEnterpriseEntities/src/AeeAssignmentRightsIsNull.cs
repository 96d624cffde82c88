/*
 * Reports, for one assignment-rights record held in an attribute table, whether each of its four
 * flag fields is unset.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeAssignmentRightsIsNull : IsNullHelper
    {
       public AeeAssignmentRightsIsNull(AttributeHashtable attributes):base(attributes){}
       /// <summary>
       /// True means the CanAssignToGroup attribute's Value is null, not that assigning is allowed;
       /// a stored false still gives false here.
       /// </summary>
       public bool CanAssignToGroup 
       { 
           get{ return m_Attributes["CanAssignToGroup"].Value==null; }
       }
       public bool CanAssignToSelf 
       { 
           get{ return m_Attributes["CanAssignToSelf"].Value==null; }
       }
       public bool IncludeGroupUsers 
       { 
           get{ return m_Attributes["IncludeGroupUsers"].Value==null; }
       }
       public bool MustBeAdministrator 
       { 
           get{ return m_Attributes["MustBeAdministrator"].Value==null; }
       }
    }
}
