/*
 * Reports whether the next run time of one schedule hub queue entry is null in its attribute
 * table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeSchedule_HubQueueIsNull : IsNullHelper
    {
       public AeeSchedule_HubQueueIsNull(AttributeHashtable attributes):base(attributes){}
       public bool NextRunTime 
       { 
           get{ return m_Attributes["NextRunTime"].Value==null; }
       }
    }
}
