/*
 * Carries a panel-size lookup row as a serializable plain object. The constructor fills it from a
 * CAFSize entity or the properties set it, and CopyBack writes it back to an entity.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// This DataObject is used for copying values between your business object and the entity.
	/// </summary>
	/// <remarks>
	/// Parts of your program may not have permission to get and set the properties of the 
	/// underlying entity depending on what interface references it. The DataObject can be used
	/// to wrap values and send possibly to a thin client for example.</remarks>

    [Serializable]
    public class CAFSizeDataObject
    {
        #region Database Copy
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID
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

        /// <summary>
        /// OBID is always copied. PanelSize and Reference are copied only when their IsNull flags
        /// are false, so a null PanelSize stays 0 and a null Reference stays null.
        /// </summary>
        public CAFSizeDataObject(CAFSize copyFrom)
        {
            this.m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.PanelSize) this.m_PanelSize = copyFrom.PanelSize;
            if (!copyFrom.IsNull.Reference) this.m_Reference = copyFrom.Reference;
        }

        public CAFSizeDataObject() 
		{ 
		}

        /// <summary>
        /// Writes every field regardless of how it was filled, with OBID going into
        /// copyTo.OID.OBID. A PanelSize skipped as null is written back as 0.
        /// </summary>
        public void CopyBack(CAFSize copyTo)
        {
            copyTo.OID.OBID = this.m_OBID;
            copyTo.PanelSize = this.m_PanelSize;
            copyTo.Reference = this.m_Reference;
        }

        #endregion
		
		#region Local Variables
		int m_PanelSize;
		string m_Reference;
		#endregion

		#region Properties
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

		public string Reference
		{
			get
			{
				return m_Reference;
			}
			set
			{
				m_Reference = value;
			}
		}
		#endregion
	}
}
