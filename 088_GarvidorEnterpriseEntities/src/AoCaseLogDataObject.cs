/*
 * Moves one case log entry (field name, old and new value, parent view, registered date) between
 * an AoCaseLog and a serializable copy. Values come in through the constructor and go out through
 * CopyBack.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoCaseLogDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private string m_FieldName;
		private string m_NewValue;
		private string m_OldValue;
		private string m_ParentView;
		private DateTime m_RegisteredDate;

		/// <summary>
		/// Only OBID is taken unconditionally. A field null in the source stays null for the
		/// strings and DateTime.MinValue for RegisteredDate.
		/// </summary>
		public AoCaseLogDataObject(AoCaseLog copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.FieldName) m_FieldName = copyFrom.FieldName;
			if (!copyFrom.IsNull.NewValue) m_NewValue = copyFrom.NewValue;
			if (!copyFrom.IsNull.OldValue) m_OldValue = copyFrom.OldValue;
			if (!copyFrom.IsNull.ParentView) m_ParentView = copyFrom.ParentView;
			if (!copyFrom.IsNull.RegisteredDate) m_RegisteredDate = copyFrom.RegisteredDate;
		}
		public AoCaseLogDataObject()
		{
		}

		/// <summary>
		/// Overwrites all five values and the target's OID.OBID. Values that were null in the
		/// original entity therefore arrive as null strings or DateTime.MinValue.
		/// </summary>
		public void CopyBack(AoCaseLog copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.FieldName = m_FieldName;
			copyTo.NewValue = m_NewValue;
			copyTo.OldValue = m_OldValue;
			copyTo.ParentView = m_ParentView;
			copyTo.RegisteredDate = m_RegisteredDate;
		}

		public string FieldName
		{
			get { return m_FieldName; }
			set { m_FieldName = value; }
		}

		public string NewValue
		{
			get { return m_NewValue; }
			set { m_NewValue = value; }
		}

		public string OldValue
		{
			get { return m_OldValue; }
			set { m_OldValue = value; }
		}

		public string ParentView
		{
			get { return m_ParentView; }
			set { m_ParentView = value; }
		}

		public DateTime RegisteredDate
		{
			get { return m_RegisteredDate; }
			set { m_RegisteredDate = value; }
		}

	}
}
