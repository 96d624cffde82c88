/*
 * Holds one ModelSheetTreeItem record as a serializable object. Its columns fall into four groups,
 * date, door, engine and sub-model, and each group is a code, a description and an int position;
 * ModelSheet and SVersion strings complete the record. The copying constructor takes OBID as it is
 * and each other column only if its IsNull flag is clear. CopyBack writes all fourteen back with
 * no checks, the identifier through the record's OID. Groups are copied column by column, so
 * nothing keeps a group's code, description and position consistent.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for ModelSheetTreeItemDataObject.
	/// </summary>
	/// <remarks>
	/// This class represents the ModelSheetTreeItem data object.
	/// </remarks>
	[Serializable]
	public class ModelSheetTreeItemDataObject
	{


		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;}
		}

		public ModelSheetTreeItemDataObject(ModelSheetTreeItem copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// Each column has its own IsNull test, so a group can arrive half filled. For example,
			// a DateCode with a null DateDescription leaves that description null here.
			if (!copyFrom.IsNull.DateCode) m_DateCode = copyFrom.DateCode;
			if (!copyFrom.IsNull.DateDescription) m_DateDescription = copyFrom.DateDescription;
			// The position columns are ints. A null DatesPosition, DoorsPosition, EnginePosition
			// or SubModelPosition leaves 0, which looks the same as a stored position of 0.
			if (!copyFrom.IsNull.DatesPosition) m_DatesPosition = copyFrom.DatesPosition;
			if (!copyFrom.IsNull.DoorCode) m_DoorCode = copyFrom.DoorCode;
			if (!copyFrom.IsNull.DoorDescription) m_DoorDescription = copyFrom.DoorDescription;
			if (!copyFrom.IsNull.DoorsPosition) m_DoorsPosition = copyFrom.DoorsPosition;
			if (!copyFrom.IsNull.EngineCode) m_EngineCode = copyFrom.EngineCode;
			if (!copyFrom.IsNull.EngineDescription) m_EngineDescription = copyFrom.EngineDescription;
			if (!copyFrom.IsNull.EnginePosition) m_EnginePosition = copyFrom.EnginePosition;
			// ModelSheet is copied as a plain string, and nothing in this class checks it against
			// any other record.
			if (!copyFrom.IsNull.ModelSheet) m_ModelSheet = copyFrom.ModelSheet;
			if (!copyFrom.IsNull.SubModelCode) m_SubModelCode = copyFrom.SubModelCode;
			if (!copyFrom.IsNull.SubModelDescription) m_SubModelDescription = copyFrom.SubModelDescription;
			if (!copyFrom.IsNull.SubModelPosition) m_SubModelPosition = copyFrom.SubModelPosition;
			// SVersion is only copied, and this class neither compares nor changes it.
			if (!copyFrom.IsNull.SVersion) m_SVersion = copyFrom.SVersion;
		}

		public ModelSheetTreeItemDataObject()
		{
		}

		/// <summary>
		/// Writes all fourteen columns and the identifier in one pass. A default-constructed object
		/// would write null strings, zero positions and Guid.Empty over the target.
		/// </summary>
		public void CopyBack(ModelSheetTreeItem copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.DateCode = m_DateCode;
			copyTo.DateDescription = m_DateDescription;
			copyTo.DatesPosition = m_DatesPosition;
			copyTo.DoorCode = m_DoorCode;
			copyTo.DoorDescription = m_DoorDescription;
			copyTo.DoorsPosition = m_DoorsPosition;
			copyTo.EngineCode = m_EngineCode;
			copyTo.EngineDescription = m_EngineDescription;
			copyTo.EnginePosition = m_EnginePosition;
			copyTo.ModelSheet = m_ModelSheet;
			copyTo.SubModelCode = m_SubModelCode;
			copyTo.SubModelDescription = m_SubModelDescription;
			copyTo.SubModelPosition = m_SubModelPosition;
			copyTo.SVersion = m_SVersion;
		}
		#region Properties

		private string m_DateCode;
		public string DateCode
		{
			get {return m_DateCode; }
			set
			{
				m_DateCode = value;
			}
		}

		private string m_DateDescription;
		public string DateDescription
		{
			get {return m_DateDescription; }
			set
			{
				m_DateDescription = value;
			}
		}

		private int m_DatesPosition;
		public int DatesPosition
		{
			get {return m_DatesPosition; }
			set
			{
				m_DatesPosition = value;
			}
		}

		private string m_DoorCode;
		public string DoorCode
		{
			get {return m_DoorCode; }
			set
			{
				m_DoorCode = value;
			}
		}

		private string m_DoorDescription;
		public string DoorDescription
		{
			get {return m_DoorDescription; }
			set
			{
				m_DoorDescription = value;
			}
		}

		private int m_DoorsPosition;
		public int DoorsPosition
		{
			get {return m_DoorsPosition; }
			set
			{
				m_DoorsPosition = value;
			}
		}

		private string m_EngineCode;
		public string EngineCode
		{
			get {return m_EngineCode; }
			set
			{
				m_EngineCode = value;
			}
		}

		private string m_EngineDescription;
		public string EngineDescription
		{
			get {return m_EngineDescription; }
			set
			{
				m_EngineDescription = value;
			}
		}

		private int m_EnginePosition;
		public int EnginePosition
		{
			get {return m_EnginePosition; }
			set
			{
				m_EnginePosition = value;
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

		private string m_SubModelCode;
		public string SubModelCode
		{
			get {return m_SubModelCode; }
			set
			{
				m_SubModelCode = value;
			}
		}

		private string m_SubModelDescription;
		public string SubModelDescription
		{
			get {return m_SubModelDescription; }
			set
			{
				m_SubModelDescription = value;
			}
		}

		private int m_SubModelPosition;
		public int SubModelPosition
		{
			get {return m_SubModelPosition; }
			set
			{
				m_SubModelPosition = value;
			}
		}

		private string m_SVersion;
		public string SVersion
		{
			get {return m_SVersion; }
			set
			{
				m_SVersion = value;
			}
		}

		#endregion
	}
}
