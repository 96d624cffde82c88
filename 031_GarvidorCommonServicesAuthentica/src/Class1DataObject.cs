using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable Class1 class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class Class1DataObject
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a Class1 into an Class1DataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public Class1DataObject(Class1 copyFrom)
		{
			m_OBID = copyFrom.OBID;

		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public Class1DataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back Class1DataObject into Class1 property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(Class1 copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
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

		#endregion
	}
}
