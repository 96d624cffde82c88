/*
 * Wraps only the identifier of a part-by-version record in a serializable object. The constructor
 * reads OBID from the business object and CopyBack writes it into the target's OID. No other value
 * passes in either direction, so CopyBack leaves the rest of the target untouched.
 */
using System;

namespace Garvidor.CyriNia.Entities
{
	[Serializable()]
	public class AmPartByVersionDataObject
	{
		#region Member Variables


		Guid m_OBID = Guid.Empty;


		#endregion Member Variables

		#region Constructors

		public AmPartByVersionDataObject(AmPartByVersion copyFrom)
		{
			m_OBID = copyFrom.OBID;

		}

		public AmPartByVersionDataObject()
		{
		}


		#endregion Constructors

		#region CopyBack

		/// <summary>
		/// Copy the data back into the original business object
		/// </summary>
		/// <param name="copyTo">The object to copy into</param>
		public void CopyBack(AmPartByVersion copyTo)
		{
			copyTo.OID.OBID = m_OBID;

		}
		#endregion CopyBack

		#region Methods

		#endregion Methods

		#region Properties



		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#endregion Properties


	} // end of class AmPartByVersionDataObject
} // end of namespace Garvidor.CyriNia.Entities
