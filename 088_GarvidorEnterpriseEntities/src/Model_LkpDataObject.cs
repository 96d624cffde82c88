/*
 * Copies one Model_Lkp row into a serializable object and back: its code, description, key and two
 * integer bases. Only non-null columns are read in, and all of them are written out.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for Model_LkpDataObject.
	/// </summary>
	/// <remarks>
	/// This class represents the Model_Lkp data object.
	/// </remarks>
	[Serializable]
	public class Model_LkpDataObject
	{


		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;}
		}

		public Model_LkpDataObject(Model_Lkp copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.ModelCode) m_ModelCode = copyFrom.ModelCode;
			if (!copyFrom.IsNull.ModelDesc) m_ModelDesc = copyFrom.ModelDesc;
			// ModelKey is a string copied as text like ModelCode, and nothing here ties it to
			// OBID.
			if (!copyFrom.IsNull.ModelKey) m_ModelKey = copyFrom.ModelKey;
			if (!copyFrom.IsNull.PaintBase) m_PaintBase = copyFrom.PaintBase;
			// PaintBase and PanelBase are ints, so a null column becomes 0, and CopyBack then
			// stores that 0.
			if (!copyFrom.IsNull.PanelBase) m_PanelBase = copyFrom.PanelBase;
		}

		public Model_LkpDataObject()
		{
		}

		/// <summary>
		/// The identifier is written through copyTo.OID, not to an OBID property on the record,
		/// which mirrors how the constructor read it from copyFrom.OBID.
		/// </summary>
		public void CopyBack(Model_Lkp copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ModelCode = m_ModelCode;
			copyTo.ModelDesc = m_ModelDesc;
			copyTo.ModelKey = m_ModelKey;
			copyTo.PaintBase = m_PaintBase;
			copyTo.PanelBase = m_PanelBase;
		}
		#region Properties

		private string m_ModelCode;
		public string ModelCode
		{
			get {return m_ModelCode; }
			set
			{
				m_ModelCode = value;
			}
		}

		private string m_ModelDesc;
		public string ModelDesc
		{
			get {return m_ModelDesc; }
			set
			{
				m_ModelDesc = value;
			}
		}

		private string m_ModelKey;
		public string ModelKey
		{
			get {return m_ModelKey; }
			set
			{
				m_ModelKey = value;
			}
		}

		private int m_PaintBase;
		public int PaintBase
		{
			get {return m_PaintBase; }
			set
			{
				m_PaintBase = value;
			}
		}

		private int m_PanelBase;
		public int PanelBase
		{
			get {return m_PanelBase; }
			set
			{
				m_PanelBase = value;
			}
		}

		#endregion
	}
}
