/*
 * Copies an EventType entity's code, description, event name, event-type enum, system enum and
 * Guid key into a serializable object, and CopyBack writes them back. The constructor always reads
 * the key. It reads the other members only when their IsNull flag is false. CopyBack writes all of
 * them unconditionally, with the key going to copyTo.OID.OBID. The event-type value moves through
 * the entity's _EventType member in both directions, while the null check uses the
 * IsNull.EventType flag.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class EventTypeDataObject
    {
        private string m_Code;
        private string m_Description;
        private string m_EventName;
        private EventTypeEnum m_EventType;
        private SystemEnum m_System;
        public Guid OBID
        {
            get { return m_OBID;}
            set { m_OBID = value;}
        }
        
        private Guid m_OBID = Guid.Empty;
        
        public EventTypeDataObject(EventType copyFrom)
        {
            this.m_OBID = copyFrom.OBID;            if (!copyFrom.IsNull.Code)
            this.m_Code = copyFrom.Code;
            if (!copyFrom.IsNull.Description)
            this.m_Description = copyFrom.Description;
            if (!copyFrom.IsNull.EventName)
            this.m_EventName = copyFrom.EventName;
            // When the entity reports EventType as null, m_EventType keeps the enum's zero value,
            // and CopyBack later writes that zero value into _EventType.
            if (!copyFrom.IsNull.EventType)
            this.m_EventType = copyFrom._EventType;
            // A null System likewise leaves SystemEnum's zero value in the field, which CopyBack
            // writes back.
            if (!copyFrom.IsNull.System)
            this.m_System = copyFrom.System;
        }
        public EventTypeDataObject()
        {
        }
        
        public void CopyBack(EventType copyTo)
        {
            copyTo.OID.OBID = this.m_OBID;            copyTo.Code = this.m_Code;
            copyTo.Description = this.m_Description;
            copyTo.EventName = this.m_EventName;
            copyTo._EventType = this.m_EventType;
            copyTo.System = this.m_System;
        }
        
        public string Code
        {
            get 
            {
                return m_Code;
            }
            set 
            {
                m_Code = value;
            }
        }
        
        public string Description
        {
            get 
            {
                return m_Description;
            }
            set 
            {
                m_Description = value;
            }
        }
        
        public string EventName
        {
            get 
            {
                return m_EventName;
            }
            set 
            {
                m_EventName = value;
            }
        }
        
        public EventTypeEnum EventType
        {
            get 
            {
                return m_EventType;
            }
            set 
            {
                m_EventType = value;
            }
        }
        
        public SystemEnum System
        {
            get 
            {
                return m_System;
            }
            set 
            {
                m_System = value;
            }
        }
    }
}
