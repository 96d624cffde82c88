/*
 * Moves one row layout entry (alignment, field, image, Orden, text size and style, value type)
 * between a WorkProviderRowDefinition record and a serializable object. The constructor always
 * copies OBID and copies each other value only when the record's IsNull flag is clear. CopyBack
 * writes all of them back, so unset values return as null or the zero enum value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region WorkProviderRowDefinitionDataObject
	[Serializable()]
	public class WorkProviderRowDefinitionDataObject
	{
		#region Private members declaration

		private Guid m_OBID = Guid.Empty;
		private RowAlignEnum m_Align;
		private string m_Field;
		/// <summary>
		/// The constructor stores whatever array the record's Image getter returns, and CopyBack
		/// passes this same array to the target's setter. An unset source leaves null.
		/// </summary>
		private byte[] m_Image;
		/// <summary>
		/// Kept as a plain int; an unset source leaves 0, and nothing here checks that values
		/// differ between rows.
		/// </summary>
		private int m_Orden;
		private RowTextSizeEnum m_TextSize;
		private RowTextStyleEnum m_TextStyle;
		private RowValueTypeEnum m_ValueType;

		#endregion

		#region OBID

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;  }
		}
		#endregion
		#region Align

		public RowAlignEnum Align
		{
			get { return m_Align ; }
			set { m_Align = value; }
		}
		#endregion
		#region Field

		public string Field
		{
			get { return m_Field ; }
			set { m_Field = value; }
		}
		#endregion
		#region Image

		public byte[] Image
		{
			get { return m_Image ; }
			set { m_Image = value; }
		}
		#endregion
		#region Orden

		public int Orden
		{
			get { return m_Orden ; }
			set { m_Orden = value; }
		}
		#endregion
		#region TextSize

		public RowTextSizeEnum TextSize
		{
			get { return m_TextSize ; }
			set { m_TextSize = value; }
		}
		#endregion
		#region TextStyle

		public RowTextStyleEnum TextStyle
		{
			get { return m_TextStyle ; }
			set { m_TextStyle = value; }
		}
		#endregion
		#region ValueType

		public RowValueTypeEnum ValueType
		{
			get { return m_ValueType ; }
			set { m_ValueType = value; }
		}
		#endregion

		#region Constructors
		public WorkProviderRowDefinitionDataObject(WorkProviderRowDefinition copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Align) m_Align = copyFrom.Align;
			if (!copyFrom.IsNull.Field) m_Field = copyFrom.Field;
			if (!copyFrom.IsNull.Image) m_Image = copyFrom.Image;
			if (!copyFrom.IsNull.Orden) m_Orden = copyFrom.Orden;
			if (!copyFrom.IsNull.TextSize) m_TextSize = copyFrom.TextSize;
			if (!copyFrom.IsNull.TextStyle) m_TextStyle = copyFrom.TextStyle;
			if (!copyFrom.IsNull.ValueType) m_ValueType = copyFrom.ValueType;
		}

		public WorkProviderRowDefinitionDataObject()
		{
		}
		#endregion

		public void CopyBack(WorkProviderRowDefinition copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Align = m_Align;
			copyTo.Field = m_Field;
			copyTo.Image = m_Image;
			copyTo.Orden = m_Orden;
			copyTo.TextSize = m_TextSize;
			copyTo.TextStyle = m_TextStyle;
			copyTo.ValueType = m_ValueType;
		}
	}
	#endregion
}
