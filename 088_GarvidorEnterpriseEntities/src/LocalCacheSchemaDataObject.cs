/*
 * Stores a LocalCacheSchema entity's DBSchemaData, LastUpdateDate, Name, Types and Version with
 * its identifier in a serializable object, and CopyBack writes them onto a target entity. Values
 * that are null in the source stay null, or DateTime.MinValue for the date, and are written back
 * that way.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class LocalCacheSchemaDataObject
	{
		#region Declare Variables
		/// <summary>
		/// DBSchemaData, Types and Version are plain strings; this class neither parses nor
		/// compares them.
		/// </summary>
		private string m_DBSchemaData;
		private DateTime m_LastUpdateDate;
		private string m_Name;
		private string m_Types;
		private string m_Version;
		#endregion

		#region Declare OID
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		#endregion

		#region Constructors
		public LocalCacheSchemaDataObject(LocalCacheSchema copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.DBSchemaData)
				m_DBSchemaData = copyFrom.DBSchemaData;
			// If LastUpdateDate is null in the source, the field keeps DateTime.MinValue, and
			// CopyBack later writes that value back.
			if (!copyFrom.IsNull.LastUpdateDate)
				m_LastUpdateDate = copyFrom.LastUpdateDate;
			if (!copyFrom.IsNull.Name)
				m_Name = copyFrom.Name;
			if (!copyFrom.IsNull.Types)
				m_Types = copyFrom.Types;
			if (!copyFrom.IsNull.Version)
				m_Version = copyFrom.Version;
		}

		public LocalCacheSchemaDataObject() { }
		#endregion

		#region Copy To Original
		/// <summary>
		/// All five values and the identifier are assigned with no checks.
		/// </summary>
		public void CopyBack(LocalCacheSchema copyTo)
		{
			//Copies back in to the original entity
			copyTo.OID.OBID = m_OBID;
			copyTo.DBSchemaData = m_DBSchemaData;
			copyTo.LastUpdateDate = m_LastUpdateDate;
			copyTo.Name = m_Name;
			copyTo.Types = m_Types;
			copyTo.Version = m_Version;
		}
		#endregion

		#region Properties
		public string DBSchemaData
		{
			get { return m_DBSchemaData; }
			set { m_DBSchemaData = value; }
		}

		public DateTime LastUpdateDate
		{
			get { return m_LastUpdateDate; }
			set { m_LastUpdateDate = value; }
		}

        public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public string Types
		{
			get { return m_Types; }
			set { m_Types = value; }
		}

		public string Version
		{
			get { return m_Version; }
			set { m_Version = value; }
		}
		#endregion
	}
}
