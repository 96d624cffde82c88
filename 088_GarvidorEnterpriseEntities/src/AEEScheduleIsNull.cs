/*
 * Reports, for one schedule, whether its description and enabled flag are null; IsEnabled true
 * means the flag is unset, not that the schedule runs.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AEEScheduleIsNull : IsNullHelper
    {
       public AEEScheduleIsNull(AttributeHashtable attributes):base(attributes){}
       public bool Description 
       { 
           get{ return m_Attributes["Description"].Value==null; }
       }
       public bool IsEnabled 
       { 
           get{ return m_Attributes["IsEnabled"].Value==null; }
       }
    }
}
