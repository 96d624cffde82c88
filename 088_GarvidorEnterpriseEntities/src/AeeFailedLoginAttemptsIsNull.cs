/*
 * Reports, for one failed login attempt, whether the attempt date, client IP, login name and
 * password fields are null in its attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeFailedLoginAttemptsIsNull : IsNullHelper
    {
       public AeeFailedLoginAttemptsIsNull(AttributeHashtable attributes):base(attributes){}
       public bool AttemptDate 
       { 
           get{ return m_Attributes["AttemptDate"].Value==null; }
       }
       public bool ClientIP 
       { 
           get{ return m_Attributes["ClientIP"].Value==null; }
       }
       public bool Login_Name 
       { 
           get{ return m_Attributes["Login_Name"].Value==null; }
       }
       /// <summary>
       /// Only nullness is reported; the stored password value is compared with null and never
       /// returned.
       /// </summary>
       public bool Password 
       { 
           get{ return m_Attributes["Password"].Value==null; }
       }
    }
}
