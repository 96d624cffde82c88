/*
 * Carries one SupplierRowDefinition record: its identity, the Field it shows, its Orden, and its
 * alignment, text size, text style and value type. The constructor copies each value only when the
 * entity does not mark it null, and CopyBack writes all six and the OBID onto a target entity. The
 * object keeps no link to the entity it came from, so edits here reach a record only through
 * CopyBack.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of SupplierRowDefinitionDataObject.
	/// </summary>
	[Serializable]
	public class SupplierRowDefinitionDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		public System.Guid OBID
		{
			get
			{
				return this.m_OBID;
			}
			set
			{
				this.m_OBID = value;
			}
		}


		/// <summary>
		/// An enum field left unset holds the zero value of its enum, whether or not that enum
		/// names a member for zero.
		/// </summary>
		private RowAlignEnum m_Align;
		private string m_Field;
		private int m_Orden;
		private RowTextSizeEnum m_TextSize;
		private RowTextStyleEnum m_TextStyle;
		private RowValueTypeEnum m_ValueType;

		public SupplierRowDefinitionDataObject (SupplierRowDefinition copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if (!copyFrom.IsNull.Align) this.m_Align = copyFrom.Align;
			if (!copyFrom.IsNull.Field) this.m_Field = copyFrom.Field;
			if (!copyFrom.IsNull.Orden) this.m_Orden = copyFrom.Orden;
			if (!copyFrom.IsNull.TextSize) this.m_TextSize = copyFrom.TextSize;
			if (!copyFrom.IsNull.TextStyle) this.m_TextStyle = copyFrom.TextStyle;
			if (!copyFrom.IsNull.ValueType) this.m_ValueType = copyFrom.ValueType;
		}

		public SupplierRowDefinitionDataObject ()
		{
		}

		/// <summary>
		/// Writes in the same order the constructor reads. A new value needs a field, a property, a
		/// line in the constructor and a line here.
		/// </summary>
		public void CopyBack(SupplierRowDefinition copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
			copyTo.Align = this.m_Align;
			copyTo.Field = this.m_Field;
			copyTo.Orden = this.m_Orden;
			copyTo.TextSize = this.m_TextSize;
			copyTo.TextStyle = this.m_TextStyle;
			copyTo.ValueType = this.m_ValueType;
		}


		public RowAlignEnum Align
		{
			get
			{
				return this.m_Align;
			}
			set
			{
				this.m_Align = value;
			}
		}

		public string Field
		{
			get
			{
				return this.m_Field;
			}
			set
			{
				this.m_Field = value;
			}
		}

		public int Orden
		{
			get
			{
				return this.m_Orden;
			}
			set
			{
				this.m_Orden = value;
			}
		}

		public RowTextSizeEnum TextSize
		{
			get
			{
				return this.m_TextSize;
			}
			set
			{
				this.m_TextSize = value;
			}
		}

		public RowTextStyleEnum TextStyle
		{
			get
			{
				return this.m_TextStyle;
			}
			set
			{
				this.m_TextStyle = value;
			}
		}

		public RowValueTypeEnum ValueType
		{
			get
			{
				return this.m_ValueType;
			}
			set
			{
				this.m_ValueType = value;
			}
		}


	}
}
