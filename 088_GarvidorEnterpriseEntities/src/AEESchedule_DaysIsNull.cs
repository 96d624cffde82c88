/*
 * Reports, for one day entry of a schedule, whether its weekday, start and end times, run interval
 * and enabled flag are null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AEESchedule_DaysIsNull : IsNullHelper
    {
       public AEESchedule_DaysIsNull(AttributeHashtable attributes):base(attributes){}
       /// <summary>
       /// Inside this class DayOfWeek names this bool property, so new code here that needs
       /// System.DayOfWeek must qualify it in full.
       /// </summary>
       public bool DayOfWeek 
       { 
           get{ return m_Attributes["DayOfWeek"].Value==null; }
       }
       public bool EndTime 
       { 
           get{ return m_Attributes["EndTime"].Value==null; }
       }
       public bool IsEnabled 
       { 
           get{ return m_Attributes["IsEnabled"].Value==null; }
       }
       public bool RunInterval 
       { 
           get{ return m_Attributes["RunInterval"].Value==null; }
       }
       public bool StartTime 
       { 
           get{ return m_Attributes["StartTime"].Value==null; }
       }
    }
}
