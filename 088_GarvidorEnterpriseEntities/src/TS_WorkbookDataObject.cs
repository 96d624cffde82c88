/*
 * Holds a TS_Workbook's Active flag, Code, Description, FilterType, Name and OBID in serializable
 * form. The constructor copies each field only when the entity marks it non-null. CopyBack writes
 * all five fields and the identifier back to a target workbook.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class TS_WorkbookDataObject
	{
	#region Fields

		private bool m_Active;
		private string m_Code;
		private string m_Description;
		/// <summary>
		/// FilterType is a plain int that defaults to 0 when the source is null. No range or set of
		/// allowed values is enforced here.
		/// </summary>
		private int m_FilterType;
		private string m_Name;

        private Guid m_OBID = Guid.Empty;        
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
	#endregion	// Fields

	#region Constructors

		public TS_WorkbookDataObject(TS_Workbook copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Active) m_Active = copyFrom.Active;
			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.FilterType) m_FilterType = copyFrom.FilterType;
			if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
		}

		public TS_WorkbookDataObject()
		{
		}

		/// <summary>
		/// Every field is written, so a workbook read with null fields gets false, null or 0 in
		/// those fields on the target.
		/// </summary>
		public void CopyBack(TS_Workbook copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Active = m_Active;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
			copyTo.FilterType = m_FilterType;
			copyTo.Name = m_Name;
		}
	#endregion	// Constructors

	#region Properties

		public bool Active
		{
			get { return m_Active; }
			set { m_Active = value; }
		}
		public string Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		public int FilterType
		{
			get { return m_FilterType; }
			set { m_FilterType = value; }
		}
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
	#endregion	// Properties

	}	//	class TS_WorkbookDataObject
}
