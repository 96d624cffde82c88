/*
 * Carries only the key of an AF_TP_Address record. The constructor reads it from the entity's
 * OBID, and CopyBack writes it to the target's OID.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AF_TP_AddressDataObject - data object serialiazable version of AF_TP_Address entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AF_TP_AddressDataObject
	{
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Constructor from Entity to DataObjecttype.
		/// </summary>
		public AF_TP_AddressDataObject(AF_TP_Address copyFrom)
		{
			// This is the only value copied. A null copyFrom throws here.
			m_OBID = copyFrom.OBID;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AF_TP_AddressDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AF_TP_Address copyTo)
		{
			copyTo.OID.OBID = m_OBID;
		}

	}
}
