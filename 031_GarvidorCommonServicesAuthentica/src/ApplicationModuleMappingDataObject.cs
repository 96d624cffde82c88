using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable ApplicationModuleMapping class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class ApplicationModuleMappingDataObject
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a ApplicationModuleMapping into an ApplicationModuleMappingDataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public ApplicationModuleMappingDataObject(ApplicationModuleMapping copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.IsDefault) 
				m_IsDefault = copyFrom.IsDefault;
			if (!copyFrom.IsNull.Module) 
				m_Module = copyFrom.Module;
		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ApplicationModuleMappingDataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back ApplicationModuleMappingDataObject into ApplicationModuleMapping property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(ApplicationModuleMapping copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.IsDefault = m_IsDefault;
			copyTo.Module = m_Module;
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
		/// Gets or sets the IsDefault to value. Associated with the IsDefault attribute.
		/// </summary>
		public bool IsDefault 
		{
			get 
			{
				return m_IsDefault;
			}
			set 
			{
				m_IsDefault = value;
			}
		}
		private bool m_IsDefault;
		/// <summary>
		/// Gets or sets the Module to value. Associated with the Module attribute.
		/// </summary>
		public ModuleEnum Module 
		{
			get 
			{
				return m_Module;
			}
			set 
			{
				m_Module = value;
			}
		}
		private ModuleEnum m_Module;
		#endregion
	}
}
