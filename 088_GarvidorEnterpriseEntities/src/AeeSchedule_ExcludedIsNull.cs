/*
 * Reports, for one excluded schedule date, whether the date and its recurring flag are null;
 * IsRecurring true means the flag is unset.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeSchedule_ExcludedIsNull : IsNullHelper
    {
       public AeeSchedule_ExcludedIsNull(AttributeHashtable attributes):base(attributes){}
       public bool ExcludedDate 
       { 
           get{ return m_Attributes["ExcludedDate"].Value==null; }
       }
       public bool IsRecurring 
       { 
           get{ return m_Attributes["IsRecurring"].Value==null; }
       }
    }
}
