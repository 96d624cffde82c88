using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable AppIcon class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class AppIconDataObject
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a AppIcon into an AppIconDataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public AppIconDataObject(AppIcon copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.IconData) 
				m_IconData = copyFrom.IconData;
			if (!copyFrom.IsNull.IconFormat) 
				m_IconFormat = copyFrom.IconFormat;
		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AppIconDataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back AppIconDataObject into AppIcon property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(AppIcon copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.IconData = m_IconData;
			copyTo.IconFormat = m_IconFormat;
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
		/// Gets or sets the IconData to value. Associated with the IconData attribute.
		/// </summary>
		public byte[] IconData 
		{
			get 
			{
				return m_IconData;
			}
			set 
			{
				m_IconData = value;
			}
		}
		private byte[] m_IconData;
		/// <summary>
		/// Gets or sets the IconFormat to value. Associated with the IconFormat attribute.
		/// </summary>
		public string IconFormat 
		{
			get 
			{
				return m_IconFormat;
			}
			set 
			{
				m_IconFormat = value;
			}
		}
		private string m_IconFormat;
		#endregion
	}
}
