/*
 * Copies a stored search filter between the AeeFilter entity and a serializable object. The filter
 * carries SQL text for counting and for running the query, a key field with its display form, a
 * default order, a type and descriptive text. The constructor copies OBID always and each other
 * value only when its IsNull flag is clear. CopyBack writes every value back, so SQL strings that
 * were null in the source are written back as null.
 */
using System;
using System.Data.Common;
using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AeeFilter DataObject
	[Serializable]
	public class AeeFilterDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		/// <summary>
		/// A null copyFrom throws NullReferenceException on the OBID read, before any IsNull test.
		/// </summary>
		public AeeFilterDataObject(AeeFilter copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.AeeFilterType) m_AeeFilterType = copyFrom.AeeFilterType;
			// The SQL strings are held verbatim. This class neither builds, validates nor runs
			// them.
			if(!copyFrom.IsNull.CountSQL) m_CountSQL = copyFrom.CountSQL;
			if(!copyFrom.IsNull.DefaultOrder) m_DefaultOrder = copyFrom.DefaultOrder;
			if(!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if(!copyFrom.IsNull.Display_KeyField) m_Display_KeyField = copyFrom.Display_KeyField;
			// This is copied independently of CountSQL, so nothing here ensures the two describe
			// the same query.
			if(!copyFrom.IsNull.ExecuteSQL) m_ExecuteSQL = copyFrom.ExecuteSQL;
			if(!copyFrom.IsNull.FilterName) m_FilterName = copyFrom.FilterName;
			if(!copyFrom.IsNull.KeyField) m_KeyField = copyFrom.KeyField;
			if(!copyFrom.IsNull.Notes) m_Notes = copyFrom.Notes;
		}
		public AeeFilterDataObject()
		{

		}

		public void CopyBack(AeeFilter copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AeeFilterType = m_AeeFilterType;
			copyTo.CountSQL = m_CountSQL;
			copyTo.DefaultOrder = m_DefaultOrder;
			copyTo.Description = m_Description;
			copyTo.Display_KeyField = m_Display_KeyField;
			copyTo.ExecuteSQL = m_ExecuteSQL;
			copyTo.FilterName = m_FilterName;
			copyTo.KeyField = m_KeyField;
			copyTo.Notes = m_Notes;
		}

		private AeeFilterTypeEnum m_AeeFilterType;
		public AeeFilterTypeEnum AeeFilterType
		{
			get { return m_AeeFilterType; }
			set { m_AeeFilterType = value; }
		}

		private string m_CountSQL;
		public string CountSQL
		{
			get { return m_CountSQL; }
			set { m_CountSQL = value; }
		}

		/// <summary>
		/// This is an int, so a null source value is written back as 0.
		/// </summary>
		private int m_DefaultOrder;
		public int DefaultOrder
		{
			get { return m_DefaultOrder; }
			set { m_DefaultOrder = value; }
		}

		private string m_Description;
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		/// <summary>
		/// This is paired by name with KeyField, but each is copied on its own, and either may be
		/// null while the other is set.
		/// </summary>
		private string m_Display_KeyField;
		public string Display_KeyField
		{
			get { return m_Display_KeyField; }
			set { m_Display_KeyField = value; }
		}

		private string m_ExecuteSQL;
		public string ExecuteSQL
		{
			get { return m_ExecuteSQL; }
			set { m_ExecuteSQL = value; }
		}

		private string m_FilterName;
		public string FilterName
		{
			get { return m_FilterName; }
			set { m_FilterName = value; }
		}

		private string m_KeyField;
		public string KeyField
		{
			get { return m_KeyField; }
			set { m_KeyField = value; }
		}

		private string m_Notes;
		public string Notes
		{
			get { return m_Notes; }
			set { m_Notes = value; }
		}
	} 
	#endregion
}
