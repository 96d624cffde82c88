/*
 * Holds an EscribeMapping entity's five string values and its Guid key in a plain serializable
 * object, apart from the entity. The copy constructor always takes the key. It takes each string
 * only when the entity's IsNull flag for that member is false, so a null column leaves the
 * matching field null. CopyBack later writes every field back onto an entity, with the key going
 * to copyTo.OID.OBID. The parameterless constructor yields an empty object that callers fill
 * through the setters before calling CopyBack.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class EscribeMappingDataObject
    {
        private string m_GuideNo;
        private string m_ModelSheet;
        private string m_ProjectCode;
        private string m_SubModelCodes;
        private string m_TTSPartNo;
        public Guid OBID
        {
            get { return m_OBID;}
            set { m_OBID = value;}
        }
        
        /// <summary>
        /// Starts as Guid.Empty, so an object built with the parameterless constructor has no key
        /// until OBID is assigned.
        /// </summary>
        private Guid m_OBID = Guid.Empty;
        
        /// <summary>
        /// A null copyFrom throws NullReferenceException on the first read of OBID, before any
        /// field is set.
        /// </summary>
        public EscribeMappingDataObject(EscribeMapping copyFrom)
        {
            this.m_OBID = copyFrom.OBID;            if (!copyFrom.IsNull.GuideNo)
            this.m_GuideNo = copyFrom.GuideNo;
            if (!copyFrom.IsNull.ModelSheet)
            this.m_ModelSheet = copyFrom.ModelSheet;
            if (!copyFrom.IsNull.ProjectCode)
            this.m_ProjectCode = copyFrom.ProjectCode;
            if (!copyFrom.IsNull.SubModelCodes)
            this.m_SubModelCodes = copyFrom.SubModelCodes;
            if (!copyFrom.IsNull.TTSPartNo)
            this.m_TTSPartNo = copyFrom.TTSPartNo;
        }
        public EscribeMappingDataObject()
        {
        }
        
        /// <summary>
        /// Every assignment is unconditional, so a member skipped in the constructor because it was
        /// null on the source is written back as null rather than left as the target had it.
        /// </summary>
        public void CopyBack(EscribeMapping copyTo)
        {
            copyTo.OID.OBID = this.m_OBID;            copyTo.GuideNo = this.m_GuideNo;
            copyTo.ModelSheet = this.m_ModelSheet;
            copyTo.ProjectCode = this.m_ProjectCode;
            copyTo.SubModelCodes = this.m_SubModelCodes;
            copyTo.TTSPartNo = this.m_TTSPartNo;
        }
        
        public string GuideNo
        {
            get 
            {
                return m_GuideNo;
            }
            set 
            {
                m_GuideNo = value;
            }
        }
        
        public string ModelSheet
        {
            get 
            {
                return m_ModelSheet;
            }
            set 
            {
                m_ModelSheet = value;
            }
        }
        
        public string ProjectCode
        {
            get 
            {
                return m_ProjectCode;
            }
            set 
            {
                m_ProjectCode = value;
            }
        }
        
        public string SubModelCodes
        {
            get 
            {
                return m_SubModelCodes;
            }
            set 
            {
                m_SubModelCodes = value;
            }
        }
        
        public string TTSPartNo
        {
            get 
            {
                return m_TTSPartNo;
            }
            set 
            {
                m_TTSPartNo = value;
            }
        }
    }
}
