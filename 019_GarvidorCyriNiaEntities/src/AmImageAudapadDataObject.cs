/*
 * Carries an AmImageAudapad record, its identifier plus Hash, Image, IsValid and PartNumber, as a
 * serializable object. The constructor always copies OBID, and copies each field only when the
 * record's IsNull flag is false. CopyBack writes the identifier through copyTo.OID and all four
 * fields back.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	public class AmImageAudapadDataObject
	{
        
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private System.Guid m_OBID = System.Guid.Empty;
        
		public AmImageAudapadDataObject(AmImageAudapad copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Hash) m_Hash = copyFrom.Hash;
			if (!copyFrom.IsNull.Image) m_Image = copyFrom.Image;
			if (!copyFrom.IsNull.IsValid) m_IsValid = copyFrom.IsValid;
			if (!copyFrom.IsNull.PartNumber) m_PartNumber = copyFrom.PartNumber;
		}

		public AmImageAudapadDataObject()
		{
		}

		public void CopyBack(AmImageAudapad copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.Hash = m_Hash;
			copyTo.Image = m_Image;
			copyTo.IsValid = m_IsValid;
			copyTo.PartNumber = m_PartNumber;
		}

		//Define Attributes 
		private string m_Hash;
		public string Hash
		{
			get
			{
				return m_Hash;
			}
			set
			{
				m_Hash = value;
			}
		}
		/// <summary>
		/// Image is held as a string, so the record's content passes through unchanged, with no
		/// decoding here.
		/// </summary>
		private string m_Image;
		public string Image
		{
			get
			{
				return m_Image;
			}
			set
			{
				m_Image = value;
			}
		}
		/// <summary>
		/// False by default, which is also the result when IsValid was null in the source.
		/// </summary>
		private bool m_IsValid;
		public bool IsValid
		{
			get
			{
				return m_IsValid;
			}
			set
			{
				m_IsValid = value;
			}
		}
		private string m_PartNumber;
		public string PartNumber
		{
			get
			{
				return m_PartNumber;
			}
			set
			{
				m_PartNumber = value;
			}
		}
	}
}
