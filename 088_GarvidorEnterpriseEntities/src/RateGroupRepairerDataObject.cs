/*
 * Carries only the identifier of a RateGroupRepairer. The copying constructor takes the entity's
 * OBID, and CopyBack places it in the target's OID, with no other data carried.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	[Serializable()]
	public class RateGroupRepairerDataObject
	{
		/// <summary>
		/// The object identifier
		/// </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Creates a new RateGroupRepairerDataObject based on an existing RateGroupRepairer.
		/// </summary>
		/// <param name="copyFrom">RateGroupRepairer to copy attribute values from.</param>
		public RateGroupRepairerDataObject(RateGroupRepairer copyFrom)
		{
			m_OBID = copyFrom.OBID;
		}

		/// <summary>
		/// Creates a new RateGroupRepairerDataObject
		/// </summary>
		public RateGroupRepairerDataObject()
		{
		}

		/// <summary>
		/// Copies the attribute data in this RateGroupRepairerDataObject back to another RateGroupRepairer.
		/// </summary>
		/// <param name="copyTo">RateGroupRepairer to copy attribute values to.</param>
		public void CopyBack(RateGroupRepairer copyTo)
		{
			// An object built with the parameterless constructor writes Guid.Empty into the
			// target's OID here unless OBID was set first.
			copyTo.OID.OBID = m_OBID;
		}
	}
}
