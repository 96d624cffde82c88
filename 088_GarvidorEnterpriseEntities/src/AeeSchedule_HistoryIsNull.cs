/*
 * Reports, for one schedule run history entry, whether each of sixteen fields is null in its
 * attribute table. These are the start and end times, machine name and thread id, run details,
 * status, the expected and actual file counts, the C92 message fields, and the imported and
 * exported batch keys. Each getter reads its own key, so any mix of set and unset fields can be
 * reported.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeSchedule_HistoryIsNull : IsNullHelper
    {
       public AeeSchedule_HistoryIsNull(AttributeHashtable attributes):base(attributes){}
       public bool ActualFilesReceived 
       { 
           get{ return m_Attributes["ActualFilesReceived"].Value==null; }
       }
       public bool C92MsgCode 
       { 
           get{ return m_Attributes["C92MsgCode"].Value==null; }
       }
       public bool C92MsgSource 
       { 
           get{ return m_Attributes["C92MsgSource"].Value==null; }
       }
       public bool C92Phase 
       { 
           get{ return m_Attributes["C92Phase"].Value==null; }
       }
       public bool C92ReasonCode 
       { 
           get{ return m_Attributes["C92ReasonCode"].Value==null; }
       }
       public bool C92ReceivedFileCount 
       { 
           get{ return m_Attributes["C92ReceivedFileCount"].Value==null; }
       }
       public bool C92SendFileCount 
       { 
           get{ return m_Attributes["C92SendFileCount"].Value==null; }
       }
       /// <summary>
       /// Example: a run whose EndTime value is null gives true here even when StartTime is set;
       /// the two times are never compared.
       /// </summary>
       public bool EndTime 
       { 
           get{ return m_Attributes["EndTime"].Value==null; }
       }
       /// <summary>
       /// A stored file count of 0 counts as set and gives false; only a null Value gives true.
       /// </summary>
       public bool ExpectedFilesSent 
       { 
           get{ return m_Attributes["ExpectedFilesSent"].Value==null; }
       }
       public bool Exported_DREP_Batch_FK 
       { 
           get{ return m_Attributes["Exported_DREP_Batch_FK"].Value==null; }
       }
       public bool Imported_DREP_Batch_FK 
       { 
           get{ return m_Attributes["Imported_DREP_Batch_FK"].Value==null; }
       }
       public bool MachineName 
       { 
           get{ return m_Attributes["MachineName"].Value==null; }
       }
       public bool MachineThreadId 
       { 
           get{ return m_Attributes["MachineThreadId"].Value==null; }
       }
       public bool RunDetails 
       { 
           get{ return m_Attributes["RunDetails"].Value==null; }
       }
       public bool ScheduleStatus_FK 
       { 
           get{ return m_Attributes["ScheduleStatus_FK"].Value==null; }
       }
       public bool StartTime 
       { 
           get{ return m_Attributes["StartTime"].Value==null; }
       }
    }
}
