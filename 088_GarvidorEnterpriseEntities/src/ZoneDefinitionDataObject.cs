/*
 * Copies a zone definition's description, name and TPSCategories from a ZoneDefinition record and
 * writes them back with CopyBack. Only values whose IsNull flag is clear are read; the rest stay
 * null and are written back as null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region ZoneDefinitionDataObject
	[Serializable()]
	public class ZoneDefinitionDataObject
	{
		#region Private members declaration

		private Guid m_OBID = Guid.Empty;
		private string m_Description;
		private string m_Name;
		/// <summary>
		/// Kept as a single string; nothing here splits or validates its contents.
		/// </summary>
		private string m_TPSCategories;

		#endregion

		#region OBID

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;  }
		}
		#endregion
		#region Description

		public string Description
		{
			get { return m_Description ; }
			set { m_Description = value; }
		}
		#endregion
		#region Name

		public string Name
		{
			get { return m_Name ; }
			set { m_Name = value; }
		}
		#endregion
		#region TPSCategories

		public string TPSCategories
		{
			get { return m_TPSCategories ; }
			set { m_TPSCategories = value; }
		}
		#endregion

		#region Constructors
		public ZoneDefinitionDataObject(ZoneDefinition copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
			if (!copyFrom.IsNull.TPSCategories) m_TPSCategories = copyFrom.TPSCategories;
		}

		public ZoneDefinitionDataObject()
		{
		}
		#endregion

		/// <summary>
		/// OBID is written through copyTo.OID before the three text fields.
		/// </summary>
		public void CopyBack(ZoneDefinition copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.Name = m_Name;
			copyTo.TPSCategories = m_TPSCategories;
		}
	}
	#endregion
}
