/*
 * Pairs an AXZACode with a MandMCode in a serializable object. The object is filled from a live
 * MandMLookUp, keeping any code flagged null as null, and is written back through CopyBack along
 * with its OBID.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class MandMLookUpDataObject
	{
		//duplicate AXZACode
		private string m_AXZACode;


		private Guid m_OBID = Guid.Empty;
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		//duplicate MandMCode
		private string m_MandMCode;


		//live entities constructor - create a MandMLookUpDataObject from a MandMLookUp
		public MandMLookUpDataObject(MandMLookUp copyFrom)
		{
			// A null copyFrom throws here, before either code is read.
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.AXZACode) m_AXZACode = copyFrom.AXZACode;
			if (!copyFrom.IsNull.MandMCode) m_MandMCode = copyFrom.MandMCode;

		}
		//default constructir for serialization
		public MandMLookUpDataObject(){}

		//copy back to MandMLookUp
		public void CopyBack(MandMLookUp copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			// A code that was skipped is written back as null, replacing whatever the target held.
			copyTo.AXZACode = m_AXZACode;
			copyTo.MandMCode = m_MandMCode;
		}




		public string AXZACode
		{
			get { return m_AXZACode; }
			set { m_AXZACode = value; }
		}
		public string MandMCode
		{
			get { return m_MandMCode; }
			set { m_MandMCode = value; }
		}
	}
}
