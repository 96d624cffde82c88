/*
 * Carries a Manufacturer's code, text, integer key and vehicle type in a serializable object. The
 * constructor copies OBID and each value whose IsNull flag is false. CopyBack writes them all back
 * onto a Manufacturer, starting with OID.OBID.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class ManufacturerDataObject
	{
		//duplicate Code
		private string m_Code;

		//duplicate ManufPKey
		private int m_ManufPKey;


		private Guid m_OBID = Guid.Empty;
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		//duplicate Text
		private string m_Text;


		//duplicate VehicleType
		private LookupVehicleTypeEnum m_VehicleType;


		//live entities constructor - create a ManufacturerDataObject from a Manufacturer
		public ManufacturerDataObject(Manufacturer copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			// A ManufPKey flagged null leaves 0, the same value as a stored key of 0.
			if (!copyFrom.IsNull.ManufPKey) m_ManufPKey = copyFrom.ManufPKey;
			if (!copyFrom.IsNull.Text) m_Text = copyFrom.Text;
			// A skipped VehicleType keeps the value 0 of LookupVehicleTypeEnum.
			if (!copyFrom.IsNull.VehicleType) m_VehicleType = copyFrom.VehicleType;

		}
		//default constructir for serialization
		public ManufacturerDataObject(){}

		//copy back to Manufacturer
		public void CopyBack(Manufacturer copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.Code = m_Code;
			copyTo.ManufPKey = m_ManufPKey;
			copyTo.Text = m_Text;
			copyTo.VehicleType = m_VehicleType;
		}




		public string Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}
		public int ManufPKey
		{
			get { return m_ManufPKey; }
			set { m_ManufPKey = value; }
		}
		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}
		/// <summary>
		/// LookupVehicleTypeEnum is a different type from the VehicleTypeEnum that
		/// Manuf_CompanyDataObject uses, so a value cannot be assigned between the two without a
		/// cast.
		/// </summary>
		public LookupVehicleTypeEnum VehicleType
		{
			get { return m_VehicleType; }
			set { m_VehicleType = value; }
		}
	}
}
