/*
 * Reports, for one role audit entry, whether each of eight fields, such as user, assessment
 * number, entry date and details, is null in its attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeBusRoleAuditIsNull : IsNullHelper
    {
       public AeeBusRoleAuditIsNull(AttributeHashtable attributes):base(attributes){}
       public bool AEUser 
       { 
           get{ return m_Attributes["AEUser"].Value==null; }
       }
       public bool AssessmentNumber 
       { 
           get{ return m_Attributes["AssessmentNumber"].Value==null; }
       }
       public bool ComponentCode 
       { 
           get{ return m_Attributes["ComponentCode"].Value==null; }
       }
       public bool Description 
       { 
           get{ return m_Attributes["Description"].Value==null; }
       }
       public bool Details 
       { 
           get{ return m_Attributes["Details"].Value==null; }
       }
       public bool EntryDate 
       { 
           get{ return m_Attributes["EntryDate"].Value==null; }
       }
       /// <summary>
       /// Inside this class System names this property, so new code here that needs the System
       /// namespace must write global::System.
       /// </summary>
       public bool System 
       { 
           get{ return m_Attributes["System"].Value==null; }
       }
       public bool WinUser 
       { 
           get{ return m_Attributes["WinUser"].Value==null; }
       }
    }
}
