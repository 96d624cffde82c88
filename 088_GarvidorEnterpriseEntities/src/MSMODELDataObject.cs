/*
 * Copies one MSMODEL row's Code, Text, ManufPKey and Position into a serializable object and back.
 * Only non-null columns are read in, all are written out, and the key goes through the target's
 * OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for MSMODELDataObject.
	/// </summary>
	/// <remarks>
	/// This class represents the MSMODEL data object.
	/// </remarks>
	[Serializable]
	public class MSMODELDataObject
	{


		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;}
		}

		/// <summary>
		/// A null copyFrom throws NullReferenceException when OBID is read, before any field is
		/// set.
		/// </summary>
		public MSMODELDataObject(MSMODEL copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			// ManufPKey and Position are ints, so a null in either column leaves 0 here, and
			// CopyBack writes that 0 back.
			if (!copyFrom.IsNull.ManufPKey) m_ManufPKey = copyFrom.ManufPKey;
			if (!copyFrom.IsNull.Position) m_Position = copyFrom.Position;
			if (!copyFrom.IsNull.Text) m_Text = copyFrom.Text;
		}

		public MSMODELDataObject()
		{
		}

		public void CopyBack(MSMODEL copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Code = m_Code;
			copyTo.ManufPKey = m_ManufPKey;
			copyTo.Position = m_Position;
			copyTo.Text = m_Text;
		}
		#region Properties

		private string m_Code;
		public string Code
		{
			get {return m_Code; }
			set
			{
				m_Code = value;
			}
		}

		private int m_ManufPKey;
		public int ManufPKey
		{
			get {return m_ManufPKey; }
			set
			{
				m_ManufPKey = value;
			}
		}

		private int m_Position;
		public int Position
		{
			get {return m_Position; }
			set
			{
				m_Position = value;
			}
		}

		private string m_Text;
		public string Text
		{
			get {return m_Text; }
			set
			{
				m_Text = value;
			}
		}

		#endregion
	}
}
