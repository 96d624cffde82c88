/*
 * Reports, for one session, whether each of seven fields, such as client details, start and end
 * times, system, token and token expiry, is null in its attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeSessionHistoryIsNull : IsNullHelper
    {
       public AeeSessionHistoryIsNull(AttributeHashtable attributes):base(attributes){}
       public bool ClientInformation 
       { 
           get{ return m_Attributes["ClientInformation"].Value==null; }
       }
       public bool ClientIP 
       { 
           get{ return m_Attributes["ClientIP"].Value==null; }
       }
       public bool EndTime 
       { 
           get{ return m_Attributes["EndTime"].Value==null; }
       }
       public bool StartTime 
       { 
           get{ return m_Attributes["StartTime"].Value==null; }
       }
       /// <summary>
       /// Inside this class System names this property, so any new code here that needs the System
       /// namespace must write global::System.
       /// </summary>
       public bool System 
       { 
           get{ return m_Attributes["System"].Value==null; }
       }
       public bool Token 
       { 
           get{ return m_Attributes["Token"].Value==null; }
       }
       public bool TokenExpDate 
       { 
           get{ return m_Attributes["TokenExpDate"].Value==null; }
       }
    }
}
