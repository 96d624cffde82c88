/*
 * Holds only the OBID of a StateCity record, which the constructor reads from the entity and
 * CopyBack writes onto another entity's OID.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of StateCityDataObject.
	/// </summary>
	[Serializable]
	public class StateCityDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		public System.Guid OBID
		{
			get
			{
				return this.m_OBID;
			}
			set
			{
				this.m_OBID = value;
			}
		}


		public StateCityDataObject (StateCity copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
		}

		/// <summary>
		/// Leaves OBID at Guid.Empty, and CopyBack then writes that value onto the target as it is.
		/// </summary>
		public StateCityDataObject ()
		{
		}

		public void CopyBack(StateCity copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
		}

	}
}
