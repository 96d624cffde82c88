/*
 * Detaches an Events entity's requester name, request date and Guid key into a serializable
 * object. The constructor copies the key always and each value only when its IsNull flag is false.
 * CopyBack assigns all three to a target entity.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class EventsDataObject
    {
        private string m_RequestedBy;
        private DateTime m_RequestedDate;
        public Guid OBID
        {
            get { return m_OBID;}
            set { m_OBID = value;}
        }
        
        private Guid m_OBID = Guid.Empty;
        
        public EventsDataObject(Events copyFrom)
        {
            this.m_OBID = copyFrom.OBID;            if (!copyFrom.IsNull.RequestedBy)
            this.m_RequestedBy = copyFrom.RequestedBy;
            // A null RequestedDate leaves the field at default(DateTime), which is
            // DateTime.MinValue, and CopyBack writes that value to the target.
            if (!copyFrom.IsNull.RequestedDate)
            this.m_RequestedDate = copyFrom.RequestedDate;
        }
        public EventsDataObject()
        {
        }
        
        public void CopyBack(Events copyTo)
        {
            copyTo.OID.OBID = this.m_OBID;            copyTo.RequestedBy = this.m_RequestedBy;
            copyTo.RequestedDate = this.m_RequestedDate;
        }
        
        public string RequestedBy
        {
            get 
            {
                return m_RequestedBy;
            }
            set 
            {
                m_RequestedBy = value;
            }
        }
        
        public DateTime RequestedDate
        {
            get 
            {
                return m_RequestedDate;
            }
            set 
            {
                m_RequestedDate = value;
            }
        }
    }
}
