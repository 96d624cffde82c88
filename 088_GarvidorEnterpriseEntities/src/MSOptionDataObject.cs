/*
 * Holds one MSOption row's Code, ModelSheet, Position and Text as serializable fields. The copying
 * constructor skips columns the row flags null. CopyBack writes every field to the target, the key
 * through its OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for MSOptionDataObject.
	/// </summary>
	/// <remarks>
	/// This class represents the MSOption data object.
	/// </remarks>
	[Serializable]
	public class MSOptionDataObject
	{


		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;}
		}

		public MSOptionDataObject(MSOption copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.ModelSheet) m_ModelSheet = copyFrom.ModelSheet;
			// A null Position leaves 0, so after a round trip the target shows position 0 instead
			// of null.
			if (!copyFrom.IsNull.Position) m_Position = copyFrom.Position;
			if (!copyFrom.IsNull.Text) m_Text = copyFrom.Text;
		}

		public MSOptionDataObject()
		{
		}

		/// <summary>
		/// Nothing here checks that copyTo is the row this object came from. Whatever OBID the
		/// object holds is written into copyTo.OID.
		/// </summary>
		public void CopyBack(MSOption copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Code = m_Code;
			copyTo.ModelSheet = m_ModelSheet;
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

		private string m_ModelSheet;
		public string ModelSheet
		{
			get {return m_ModelSheet; }
			set
			{
				m_ModelSheet = value;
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
