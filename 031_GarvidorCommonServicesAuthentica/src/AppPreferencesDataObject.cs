using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable AppPreferences class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class AppPreferencesDataObject
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a AppPreferences into an AppPreferencesDataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public AppPreferencesDataObject(AppPreferences copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.ApplicationName) 
				m_ApplicationName = copyFrom.ApplicationName;
			if (!copyFrom.IsNull.ShowFullScreen) 
				m_ShowFullScreen = copyFrom.ShowFullScreen;
			if (!copyFrom.IsNull.ShowLaunchMenu) 
				m_ShowLaunchMenu = copyFrom.ShowLaunchMenu;
		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AppPreferencesDataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back AppPreferencesDataObject into AppPreferences property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(AppPreferences copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ApplicationName = m_ApplicationName;
			copyTo.ShowFullScreen = m_ShowFullScreen;
			copyTo.ShowLaunchMenu = m_ShowLaunchMenu;
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets an object identifier: the Entity's unique identifier (primary key).
		/// </summary>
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
		/// <summary>
		/// The backing field for OBID.
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Gets or sets the ApplicationName to value. Associated with the ApplicationName attribute.
		/// </summary>
		public string ApplicationName 
		{
			get 
			{
				return m_ApplicationName;
			}
			set 
			{
				m_ApplicationName = value;
			}
		}
		private string m_ApplicationName;
		/// <summary>
		/// Gets or sets the ShowFullScreen to value. Associated with the ShowFullScreen attribute.
		/// </summary>
		public bool ShowFullScreen 
		{
			get 
			{
				return m_ShowFullScreen;
			}
			set 
			{
				m_ShowFullScreen = value;
			}
		}
		private bool m_ShowFullScreen;
		/// <summary>
		/// Gets or sets the ShowLaunchMenu to value. Associated with the ShowLaunchMenu attribute.
		/// </summary>
		public bool ShowLaunchMenu 
		{
			get 
			{
				return m_ShowLaunchMenu;
			}
			set 
			{
				m_ShowLaunchMenu = value;
			}
		}
		private bool m_ShowLaunchMenu;
		#endregion
	}
}
