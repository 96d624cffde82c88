/*
 * Holds a TS_Dashboard's Active flag, Name, Description and OBID in serializable form. The
 * constructor skips fields that are null on the entity. CopyBack writes all of them onto a target
 * dashboard entity.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class TS_DashboardDataObject
	{
	#region Fields

		/// <summary>
		/// Active defaults to false, so a dashboard whose Active field is null becomes inactive
		/// once CopyBack runs.
		/// </summary>
		private bool m_Active;
		private string m_Description;
		private string m_Name;

        private Guid m_OBID = Guid.Empty;        
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
	#endregion	// Fields

	#region Constructors

		public TS_DashboardDataObject(TS_Dashboard copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Active) m_Active = copyFrom.Active;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
		}

		public TS_DashboardDataObject()
		{
		}

		/// <summary>
		/// Name and Description are written even when they are null, which clears the target's
		/// values.
		/// </summary>
		public void CopyBack(TS_Dashboard copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Active = m_Active;
			copyTo.Description = m_Description;
			copyTo.Name = m_Name;
		}
	#endregion	// Constructors

	#region Properties

		public bool Active
		{
			get { return m_Active; }
			set { m_Active = value; }
		}
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
	#endregion	// Properties

	}	//	class TS_DashboardDataObject
}
