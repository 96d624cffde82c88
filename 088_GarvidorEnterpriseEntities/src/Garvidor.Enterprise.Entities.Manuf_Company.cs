/*
 * Holds a Manuf_Company's change date, deletion flag and vehicle type in a serializable object.
 * The constructor takes OBID and each value not flagged null. CopyBack writes the identity through
 * OID and then all three values back onto a Manuf_Company.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class Manuf_CompanyDataObject
	{ 
		//duplicate DateChanged
		private System.DateTime m_DateChanged;


		private Guid m_OBID = Guid.Empty;
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		//duplicate IsDeleted
		private bool m_IsDeleted;


		//duplicate VehicleType
		private VehicleTypeEnum m_VehicleType;


		//live entities constructor - create a Manuf_CompanyDataObject from a Manuf_Company
		public Manuf_CompanyDataObject(Manuf_Company copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.DateChanged) m_DateChanged = copyFrom.DateChanged;
			// If IsDeleted is flagged null, the field stays false, and CopyBack writes false, so a
			// record whose deletion state was unknown goes back as not deleted.
			if (!copyFrom.IsNull.IsDeleted) m_IsDeleted = copyFrom.IsDeleted;
			// A skipped VehicleType keeps the enum value 0.
			if (!copyFrom.IsNull.VehicleType) m_VehicleType = copyFrom.VehicleType;

		}
		//default constructir for serialization
		public Manuf_CompanyDataObject(){}

		//copy back to Manuf_Company
		public void CopyBack(Manuf_Company copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			// A DateChanged skipped as null is written back as DateTime.MinValue.
			copyTo.DateChanged = m_DateChanged;
			copyTo.IsDeleted = m_IsDeleted;
			copyTo.VehicleType = m_VehicleType;
		}




		public System.DateTime DateChanged
		{
			get { return m_DateChanged; }
			set { m_DateChanged = value; }
		}
		public bool IsDeleted
		{
			get { return m_IsDeleted; }
			set { m_IsDeleted = value; }
		}
		public VehicleTypeEnum VehicleType
		{
			get { return m_VehicleType; }
			set { m_VehicleType = value; }
		}
	}
}
