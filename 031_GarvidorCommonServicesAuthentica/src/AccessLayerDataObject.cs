using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable AccessLayer class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class AccessLayerDataObject
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a AccessLayer into an AccessLayerDataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public AccessLayerDataObject(AccessLayer copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Description) 
				m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.LayerId) 
				m_LayerId = copyFrom.LayerId;
		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AccessLayerDataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back AccessLayerDataObject into AccessLayer property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(AccessLayer copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.LayerId = m_LayerId;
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
		/// Gets or sets the Description to value. Associated with the Description attribute.
		/// </summary>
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
		private string m_Description;
		/// <summary>
		/// Gets or sets the LayerId to value. Associated with the LayerId attribute.
		/// </summary>
		public string LayerId 
		{
			get 
			{
				return m_LayerId;
			}
			set 
			{
				m_LayerId = value;
			}
		}
		private string m_LayerId;
		#endregion
	}
}
