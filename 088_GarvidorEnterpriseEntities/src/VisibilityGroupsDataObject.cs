/*
 * Holds a visibility group's name and description with its key, copied from a VisibilityGroups
 * entity and written back by CopyBack.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
	#region VisibilityGroupsDataObject class *** DataObject for VisibilityGroups ***
	/// <summary>
	///		<para>For define visibility groups.</para>
	/// </summary>
	[Serializable]
	public class VisibilityGroupsDataObject
	{
		private string m_Description;
		public string Description 
		{ 
			get { return m_Description; }
			set { m_Description = value; }
		}
		/// <summary>
		/// No uniqueness or emptiness check on Name here; it is carried as read.
		/// </summary>
		private string m_Name;
		public string Name 
		{ 
			get { return m_Name; }
			set { m_Name = value; }
		}
		#region Primary Key

		private Guid m_OBID = Guid.Empty;
		public Guid OBID 
		{ 
			set { m_OBID = value; }
			get { return m_OBID; }
		}

		#endregion Primary Key
		#region Constructors

		/// <summary>
		/// A null Name or Description leaves that field null, and CopyBack later writes that null
		/// out.
		/// </summary>
		public VisibilityGroupsDataObject(VisibilityGroups copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
		}
		public VisibilityGroupsDataObject() {}

		#endregion Constructors

		/// <summary>
		/// The key goes to the target's OID.OBID, and the two strings go to its own properties.
		/// </summary>
		public void CopyBack(VisibilityGroups copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.Name = m_Name;
		}
	}
	#endregion VisibilityGroupsDataObject class *** DataObject for VisibilityGroups ***
}
