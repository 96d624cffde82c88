/*
 * Carries one MSPaint row's ModelSheet, PaintCode, Text and PaintTypeEnum Type in serializable
 * form. Non-null columns are copied in. CopyBack writes all four back, plus the identifier through
 * the record's OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for MSPaintDataObject.
	/// </summary>
	/// <remarks>
	/// This class represents the MSPaint data object.
	/// </remarks>
	[Serializable]
	public class MSPaintDataObject
	{


		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;}
		}

		public MSPaintDataObject(MSPaint copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.ModelSheet) m_ModelSheet = copyFrom.ModelSheet;
			// PaintCode is copied as text with no trimming or format check.
			if (!copyFrom.IsNull.PaintCode) m_PaintCode = copyFrom.PaintCode;
			if (!copyFrom.IsNull.Text) m_Text = copyFrom.Text;
			// A null Type leaves m_Type at the enum's zero member, and CopyBack stores that member
			// in place of the null.
			if (!copyFrom.IsNull.Type) m_Type = copyFrom.Type;
		}

		/// <summary>
		/// Leaves OBID at Guid.Empty, all strings null and Type at its zero member.
		/// </summary>
		public MSPaintDataObject()
		{
		}

		public void CopyBack(MSPaint copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ModelSheet = m_ModelSheet;
			copyTo.PaintCode = m_PaintCode;
			copyTo.Text = m_Text;
			copyTo.Type = m_Type;
		}
		#region Properties

		private string m_ModelSheet;
		public string ModelSheet
		{
			get {return m_ModelSheet; }
			set
			{
				m_ModelSheet = value;
			}
		}

		private string m_PaintCode;
		public string PaintCode
		{
			get {return m_PaintCode; }
			set
			{
				m_PaintCode = value;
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

		private PaintTypeEnum m_Type;
		public PaintTypeEnum Type
		{
			get {return m_Type; }
			set
			{
				m_Type = value;
			}
		}

		#endregion
	}
}
