/*
 * Carries one stored calculation file as a byte array plus its Guid identifier. The constructor
 * stores the array reference only when IsNull.CLCFile is false, and CopyBack writes both values
 * back without cloning the array.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class TTSCLCContentDataObject
	{
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		private byte[] m_CLCFile;


		public TTSCLCContentDataObject(TTSCLCContent copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.CLCFile) this.m_CLCFile = copyFrom.CLCFile;
		}

		public TTSCLCContentDataObject() { }

		public void CopyBack(TTSCLCContent copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.CLCFile = this.m_CLCFile;
		}

		public byte[] CLCFile { get { return m_CLCFile; } set { m_CLCFile = value; } }

	}
}
