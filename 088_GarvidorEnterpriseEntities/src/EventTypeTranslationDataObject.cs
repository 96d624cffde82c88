/*
 * Carries the single Translate string of an EventTypeTranslation entity, with its Guid key, in a
 * serializable object. The constructor always takes the key and takes Translate only when its
 * IsNull flag is false. CopyBack writes both back, with the key going to copyTo.OID.OBID, even
 * when Translate is null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class EventTypeTranslationDataObject
    {
        private string m_Translate;
        public Guid OBID
        {
            get { return m_OBID;}
            set { m_OBID = value;}
        }
        
        private Guid m_OBID = Guid.Empty;
        
        public EventTypeTranslationDataObject(EventTypeTranslation copyFrom)
        {
            this.m_OBID = copyFrom.OBID;            if (!copyFrom.IsNull.Translate)
            this.m_Translate = copyFrom.Translate;
        }
        public EventTypeTranslationDataObject()
        {
        }
        
        public void CopyBack(EventTypeTranslation copyTo)
        {
            copyTo.OID.OBID = this.m_OBID;            copyTo.Translate = this.m_Translate;
        }
        
        public string Translate
        {
            get 
            {
                return m_Translate;
            }
            set 
            {
                m_Translate = value;
            }
        }
    }
}
