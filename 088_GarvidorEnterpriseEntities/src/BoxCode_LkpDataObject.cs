/*
 * Carries a box-code lookup row as a serializable plain object. The entity constructor fills the
 * private fields, the properties let callers read or change them, and CopyBack writes them to an
 * entity, so edits made in between are what CopyBack sends.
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
    public class BoxCode_LkpDataObject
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
        /// OBID is always copied. Each other field is copied only when the entity's IsNull flag for
        /// it is false; otherwise it keeps its default, so a null BlockCode leaves 0 and a null
        /// Description leaves null.
        /// </summary>
        public BoxCode_LkpDataObject(BoxCode_Lkp copyFrom)
        {
            this.m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.BlockCode) this.m_BlockCode = copyFrom.BlockCode;
            if (!copyFrom.IsNull.Description) this.m_Description = copyFrom.Description;
            if (!copyFrom.IsNull.ManufacturerCode) this.m_ManufacturerCode = copyFrom.ManufacturerCode;
            if (!copyFrom.IsNull.UnitTypeEnum) this.m_UnitTypeEnum = copyFrom.UnitTypeEnum;
        }

        /// <summary>
        /// Leaves OBID as Guid.Empty and every other field at its default until the properties set
        /// them.
        /// </summary>
        public BoxCode_LkpDataObject() 
		{ 
		}

        /// <summary>
        /// Every field is written unconditionally, with OBID going to copyTo.OID.OBID. A field
        /// skipped as null on the way in therefore comes back as its default; for example,
        /// ManufacturerCode is written as 0.
        /// </summary>
        public void CopyBack(BoxCode_Lkp copyTo)
        {
            copyTo.OID.OBID = this.m_OBID;
            copyTo.BlockCode = this.m_BlockCode;
            copyTo.Description = this.m_Description;
            copyTo.ManufacturerCode = this.m_ManufacturerCode;
            copyTo.UnitTypeEnum = this.m_UnitTypeEnum;
        }

        #endregion
		
		#region Local Variables
		int m_BlockCode;
		string m_Description;
		int m_ManufacturerCode;
		BoxCodeUnitTypeEnum m_UnitTypeEnum;
		#endregion

		#region Properties
		public int BlockCode
		{
			get
			{
				return m_BlockCode;
			}
			set
			{
				m_BlockCode = value;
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

		public int ManufacturerCode
		{
			get
			{
				return m_ManufacturerCode;
			}
			set
			{
				m_ManufacturerCode = value;
			}
		}

		public BoxCodeUnitTypeEnum UnitTypeEnum
		{
			get
			{
				return m_UnitTypeEnum;
			}
			set
			{
				m_UnitTypeEnum = value;
			}
		}
		#endregion
	}
}
