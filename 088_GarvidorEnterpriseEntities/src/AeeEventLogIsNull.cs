/*
 * Reports, for one event log entry, whether its event type, date and time, timestamp and snapshot
 * id are null in the attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeEventLogIsNull : IsNullHelper
    {
       public AeeEventLogIsNull(AttributeHashtable attributes):base(attributes){}
       public bool AeeEventType 
       { 
           get{ return m_Attributes["AeeEventType"].Value==null; }
       }
       public bool EventDateTime 
       { 
           get{ return m_Attributes["EventDateTime"].Value==null; }
       }
       /// <summary>
       /// EventDateTime and EventTimestamp are separate keys, so one can be set while the other is
       /// null.
       /// </summary>
       public bool EventTimestamp 
       { 
           get{ return m_Attributes["EventTimestamp"].Value==null; }
       }
       public bool SnapshotId 
       { 
           get{ return m_Attributes["SnapshotId"].Value==null; }
       }
    }
}
