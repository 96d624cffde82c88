/*
 * Carries one GenericBlend record's identity, blend time, panel reference and panel size in
 * serializable form. The entity constructor takes OBID as is, and takes every other value only
 * when the entity's IsNull flag for it is clear. The setters let a caller change values, and
 * CopyBack then writes all of them into another entity. Values skipped on the way in keep their
 * initial defaults and are written back as those defaults.
 */
namespace Garvidor.Enterprise.Entities
{
    // ----------------------------------------------------------------
    // <summary>
    // Version:  * ----------------------
    //           * Version:  1.0.0.0
    //           * ----------------------
    //           * Class for serializing entity GenericBlend objects
    // </summary>
    // ----------------------------------------------------------------

    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #region GenericBlendDataObject Object
    /// <summary>
    /// Marked serializable, so the runtime serializer writes every private field; any field added
    /// here must itself be of a serializable type.
    /// </summary>
    [Serializable()]
    public class GenericBlendDataObject
    {

        private System.Guid						m_OBID					   = Guid.Empty;
        /// <summary>
        /// Starts at 0.0, and stays 0.0 when the entity flags BlendTime as null; unless set later,
        /// CopyBack then writes 0.0.
        /// </summary>
        private double  m_BlendTime = new double();
        private string m_PanelRef;
        /// <summary>
        /// Starts at 0 and keeps it when the entity's PanelSize is flagged null.
        /// </summary>
        private int					m_PanelSize = new int();

        #region Implementation of IGenericBlendProps
        
        public Guid                             OBID
        {
            get
            {
                return m_OBID;
            }
            set
            {
                m_OBID = value;
            }
        }

        // Accessors for Data members 

        // BlendTime Accessors
        public double BlendTime
        {
            get
            {
                return m_BlendTime;
            }
            set
            {
                m_BlendTime = value;
            }
        }
        // PanelRef Accessors
        public string PanelRef
        {
            get
            {
                return m_PanelRef;
            }
            set
            {
                m_PanelRef = value;
            }
        }
        // PanelSize Accessors
        public int PanelSize
        {
            get
            {
                return m_PanelSize;
            }
            set
            {
                m_PanelSize = value;
            }
        }

        #endregion

        #region Ctor(s)
        // Constructor from Entity object
        public GenericBlendDataObject(GenericBlend copyFrom)
        {
        	
        	// OBID is copied without an IsNull check, so it is the one value always taken from the
        	// entity; a null copyFrom throws here before anything else is read.
        	m_OBID                 = copyFrom.OBID;
                if (!copyFrom.IsNull.BlendTime)
                   m_BlendTime              = copyFrom.BlendTime;
                if (!copyFrom.IsNull.PanelRef)
                   m_PanelRef             = copyFrom.PanelRef;
                if (!copyFrom.IsNull.PanelSize)
                   m_PanelSize              = copyFrom.PanelSize;
 
        }

        /// <summary>
        /// Leaves every field at its initializer: Guid.Empty, 0.0, null and 0.
        /// </summary>
        public GenericBlendDataObject()
        {
        }
        #endregion

 
        #region Misc
        // Copy Data Back into Entity
        public void CopyBack(GenericBlend copyTo)
        {
               // The identity goes to copyTo.OID.OBID rather than a top-level OBID setter. The
               // remaining values are assigned with no null test, so a PanelRef skipped on the way
               // in is written as null and a skipped BlendTime as 0.0, unless set since.
               copyTo.OID.OBID                = m_OBID;
            copyTo.BlendTime            = m_BlendTime;
            copyTo.PanelRef            = m_PanelRef;
            copyTo.PanelSize            = m_PanelSize;

        }
        #endregion
    }
    #endregion
        
}
