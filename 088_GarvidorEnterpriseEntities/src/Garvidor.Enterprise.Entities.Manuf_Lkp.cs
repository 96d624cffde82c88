/*
 * Moves the twelve columns of a Manuf_Lkp row, mostly integers plus a date, a boolean and two
 * strings, into a serializable object and back. The constructor takes OBID unconditionally and
 * then copies each column whose IsNull flag is false. CopyBack writes OID.OBID and then every
 * column, so any column skipped on the way in returns as its default value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class Manuf_LkpDataObject
	{
		//duplicate BoxCodeY1
		private int m_BoxCodeY1;


		/// <summary>
		/// OBID is the identity CopyBack writes; it is kept separate from the integer PKey column
		/// and not derived from it.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		//duplicate BoxCodeY2
		private int m_BoxCodeY2;


		//duplicate BoxCodeY4
		private int m_BoxCodeY4;


		//duplicate DateStamp
		private System.DateTime m_DateStamp;


		//duplicate Developer
		private int m_Developer;


		//duplicate ILock
		private bool m_ILock;


		//duplicate ManufCode
		private string m_ManufCode;


		//duplicate ManufName
		private string m_ManufName;


		//duplicate PaintMethod
		private int m_PaintMethod;


		//duplicate Parent
		private int m_Parent;


		//duplicate PKey
		private int m_PKey;


		//duplicate Type
		private int m_Type;


		//live entities constructor - create a Manuf_LkpDataObject from a Manuf_Lkp
		public Manuf_LkpDataObject(Manuf_Lkp copyFrom)
		{
			// A null copyFrom throws on this first read.
			m_OBID = copyFrom.OBID;

			// Example: a BoxCodeY1 flagged null leaves 0 here, and so does a BoxCodeY1 that
			// actually holds 0. After copying, the two cases cannot be told apart.
			if (!copyFrom.IsNull.BoxCodeY1) m_BoxCodeY1 = copyFrom.BoxCodeY1;
			if (!copyFrom.IsNull.BoxCodeY2) m_BoxCodeY2 = copyFrom.BoxCodeY2;
			if (!copyFrom.IsNull.BoxCodeY4) m_BoxCodeY4 = copyFrom.BoxCodeY4;
			if (!copyFrom.IsNull.DateStamp) m_DateStamp = copyFrom.DateStamp;
			if (!copyFrom.IsNull.Developer) m_Developer = copyFrom.Developer;
			// A skipped ILock stays false.
			if (!copyFrom.IsNull.ILock) m_ILock = copyFrom.ILock;
			if (!copyFrom.IsNull.ManufCode) m_ManufCode = copyFrom.ManufCode;
			if (!copyFrom.IsNull.ManufName) m_ManufName = copyFrom.ManufName;
			if (!copyFrom.IsNull.PaintMethod) m_PaintMethod = copyFrom.PaintMethod;
			if (!copyFrom.IsNull.Parent) m_Parent = copyFrom.Parent;
			// PKey is treated like any other column: if it is flagged null it stays 0, and nothing
			// here checks it against OBID.
			if (!copyFrom.IsNull.PKey) m_PKey = copyFrom.PKey;
			if (!copyFrom.IsNull.Type) m_Type = copyFrom.Type;

		}
		//default constructir for serialization
		public Manuf_LkpDataObject(){}

		//copy back to Manuf_Lkp
		public void CopyBack(Manuf_Lkp copyTo)
		{
			// The identity goes in first; the twelve column values then overwrite the target
			// unconditionally.
			copyTo.OID.OBID = m_OBID;

			copyTo.BoxCodeY1 = m_BoxCodeY1;
			copyTo.BoxCodeY2 = m_BoxCodeY2;
			copyTo.BoxCodeY4 = m_BoxCodeY4;
			copyTo.DateStamp = m_DateStamp;
			copyTo.Developer = m_Developer;
			copyTo.ILock = m_ILock;
			copyTo.ManufCode = m_ManufCode;
			copyTo.ManufName = m_ManufName;
			copyTo.PaintMethod = m_PaintMethod;
			copyTo.Parent = m_Parent;
			copyTo.PKey = m_PKey;
			copyTo.Type = m_Type;
		}




		public int BoxCodeY1
		{
			get { return m_BoxCodeY1; }
			set { m_BoxCodeY1 = value; }
		}
		public int BoxCodeY2
		{
			get { return m_BoxCodeY2; }
			set { m_BoxCodeY2 = value; }
		}
		public int BoxCodeY4
		{
			get { return m_BoxCodeY4; }
			set { m_BoxCodeY4 = value; }
		}
		public System.DateTime DateStamp
		{
			get { return m_DateStamp; }
			set { m_DateStamp = value; }
		}
		public int Developer
		{
			get { return m_Developer; }
			set { m_Developer = value; }
		}
		public bool ILock
		{
			get { return m_ILock; }
			set { m_ILock = value; }
		}
		public string ManufCode
		{
			get { return m_ManufCode; }
			set { m_ManufCode = value; }
		}
		public string ManufName
		{
			get { return m_ManufName; }
			set { m_ManufName = value; }
		}
		public int PaintMethod
		{
			get { return m_PaintMethod; }
			set { m_PaintMethod = value; }
		}
		public int Parent
		{
			get { return m_Parent; }
			set { m_Parent = value; }
		}
		public int PKey
		{
			get { return m_PKey; }
			set { m_PKey = value; }
		}
		/// <summary>
		/// Type is a plain int rather than an enum, so the setter passes on any integer, negatives
		/// included.
		/// </summary>
		public int Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}
	}
}
