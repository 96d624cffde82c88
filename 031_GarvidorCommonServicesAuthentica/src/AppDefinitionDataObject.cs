using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable AppDefinition class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class AppDefinitionDataObject : IAppDefinition
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a AppDefinition into an AppDefinitionDataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public AppDefinitionDataObject(AppDefinition copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.ApplicationInfoUrl) 
				m_ApplicationInfoUrl = copyFrom.ApplicationInfoUrl;
			if (!copyFrom.IsNull.ApplicationName) 
				m_ApplicationName = copyFrom.ApplicationName;
			if (!copyFrom.IsNull.ApplicationPath) 
				m_ApplicationPath = copyFrom.ApplicationPath;
			if (!copyFrom.IsNull.ApplicationType) 
				m_ApplicationType = copyFrom.ApplicationType;
			if (!copyFrom.IsNull.ApplicationWorkingDirectory) 
				m_ApplicationWorkingDirectory = copyFrom.ApplicationWorkingDirectory;
			if (!copyFrom.IsNull.IsAvailable) 
				m_IsAvailable = copyFrom.IsAvailable;
			if (!copyFrom.IsNull.Priority) 
				m_Priority = copyFrom.Priority;
		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AppDefinitionDataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back AppDefinitionDataObject into AppDefinition property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(AppDefinition copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ApplicationInfoUrl = m_ApplicationInfoUrl;
			copyTo.ApplicationName = m_ApplicationName;
			copyTo.ApplicationPath = m_ApplicationPath;
			copyTo.ApplicationType = m_ApplicationType;
			copyTo.ApplicationWorkingDirectory = m_ApplicationWorkingDirectory;
			copyTo.IsAvailable = m_IsAvailable;
			copyTo.Priority = m_Priority;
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
		/// Gets or sets the ApplicationInfoUrl to value. Associated with the ApplicationInfoUrl attribute.
		/// </summary>
		public string ApplicationInfoUrl 
		{
			get 
			{
				return m_ApplicationInfoUrl;
			}
			set 
			{
				m_ApplicationInfoUrl = value;
			}
		}
		private string m_ApplicationInfoUrl;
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
		/// Gets or sets the ApplicationPath to value. Associated with the ApplicationPath attribute.
		/// </summary>
		public string ApplicationPath 
		{
			get 
			{
				return m_ApplicationPath;
			}
			set 
			{
				m_ApplicationPath = value;
			}
		}
		private string m_ApplicationPath;
		/// <summary>
		/// Gets or sets the ApplicationType to value. Associated with the ApplicationType attribute.
		/// </summary>
		public ApplicationTypeEnum ApplicationType 
		{
			get 
			{
				return m_ApplicationType;
			}
			set 
			{
				m_ApplicationType = value;
			}
		}
		private ApplicationTypeEnum m_ApplicationType;
		/// <summary>
		/// Gets or sets the ApplicationWorkingDirectory to value. Associated with the ApplicationWorkingDirectory attribute.
		/// </summary>
		public string ApplicationWorkingDirectory 
		{
			get 
			{
				return m_ApplicationWorkingDirectory;
			}
			set 
			{
				m_ApplicationWorkingDirectory = value;
			}
		}
		private string m_ApplicationWorkingDirectory;
		/// <summary>
		/// Gets or sets the IsAvailable to value. Associated with the IsAvailable attribute.
		/// </summary>
		public bool IsAvailable 
		{
			get 
			{
				return m_IsAvailable;
			}
			set 
			{
				m_IsAvailable = value;
			}
		}
		private bool m_IsAvailable;
		/// <summary>
		/// Gets or sets the Priority to value. Associated with the Priority attribute.
		/// </summary>
		public int Priority 
		{
			get 
			{
				return m_Priority;
			}
			set 
			{
				m_Priority = value;
			}
		}
		private int m_Priority;
		#endregion
	}
}
