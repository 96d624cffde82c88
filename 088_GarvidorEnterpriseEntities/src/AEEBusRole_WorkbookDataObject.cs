/*
 * Carries an AEEBusRole_Workbook record's dashboard settings in a serializable object. The
 * constructor copies each of the six fields whose IsNull flag is clear. CopyBack writes all six
 * and the identifier onto a target workbook.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AEEBusRole_WorkbookDataObject
	{
		public Guid OBID
		{
			get
			{
				return m_OBID;
			}
			set
			{
				m_OBID = value;
			}
		}
		Guid m_OBID = Guid.Empty;
		
		private bool m_Active;
		private string m_Description;
		/// <summary>
		/// Held as a plain int with no range check, and 0 when the source value is null.
		/// </summary>
		private int m_RefreshTime;
		private bool m_TDefault;
		private string m_URLDashBoard;
		private bool m_Visualizationgroup;
		
		/// <summary>
		/// A null copyFrom throws NullReferenceException. The identifier is copied unconditionally
		/// and null fields keep their defaults, so a null Active reads as false.
		/// </summary>
		public AEEBusRole_WorkbookDataObject(AEEBusRole_Workbook copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Active)
				m_Active = copyFrom.Active;
			if (!copyFrom.IsNull.Description)
				m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.RefreshTime)
				m_RefreshTime = copyFrom.RefreshTime;
			if (!copyFrom.IsNull.TDefault)
				m_TDefault = copyFrom.TDefault;
			if (!copyFrom.IsNull.URLDashBoard)
				m_URLDashBoard = copyFrom.URLDashBoard;
			if (!copyFrom.IsNull.Visualizationgroup)
				m_Visualizationgroup = copyFrom.Visualizationgroup;
		}
		
		public AEEBusRole_WorkbookDataObject()
		{
		}

		/// <summary>
		/// Writes every field without checks, so a URLDashBoard that was null on the source becomes
		/// null on copyTo and a null RefreshTime becomes 0.
		/// </summary>
		public void CopyBack(AEEBusRole_Workbook copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Active = m_Active;
			copyTo.Description = m_Description;
			copyTo.RefreshTime = m_RefreshTime;
			copyTo.TDefault = m_TDefault;
			copyTo.URLDashBoard = m_URLDashBoard;
			copyTo.Visualizationgroup = m_Visualizationgroup;
		}

		public bool Active
		{
			get
			{
				return m_Active;
			}
			set
			{
				m_Active = value;
			}
		}
		public string Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}
		public int RefreshTime
		{
			get
			{
				return m_RefreshTime;
			}
			set
			{
				m_RefreshTime = value;
			}
		}
		public bool TDefault
		{
			get
			{
				return m_TDefault;
			}
			set
			{
				m_TDefault = value;
			}
		}
		public string URLDashBoard
		{
			get
			{
				return m_URLDashBoard;
			}
			set
			{
				m_URLDashBoard = value;
			}
		}
		public bool Visualizationgroup
		{
			get
			{
				return m_Visualizationgroup;
			}
			set
			{
				m_Visualizationgroup = value;
			}
		}
	}
}
