/*
 * The VehiclePart entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "VEHICL", "LEGACY_NET")]
	public class VehiclePart : DocumentEntity
	{
		private VehiclePartIsNull m_IsNull;
		public VehiclePartIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("AdditionalInfo", 0, typeof(string));
			AddAttributeInfo("ManufacturerID", 0, typeof(int));
			AddAttributeInfo("OEPartNumber", 0, typeof(string));
			AddAttributeInfo("PartRef", 0, typeof(string));
			AddAttributeInfo("TPSCategory", 0, typeof(string));
			AddAttributeInfo("TTSRef", 0, typeof(string));
			AddAttributeInfo("UsedFrom", 0, typeof(DateTime));
			AddAttributeInfo("UsedTo", 0, typeof(DateTime));
		}

		public VehiclePart()
		{
			InitialiseAttributes();
			m_IsNull = new VehiclePartIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string AdditionalInfo = "AdditionalInfo";
			public const string ManufacturerID = "ManufacturerID";
			public const string OEPartNumber = "OEPartNumber";
			public const string PartRef = "PartRef";
			public const string TPSCategory = "TPSCategory";
			public const string TTSRef = "TTSRef";
			public const string UsedFrom = "UsedFrom";
			public const string UsedTo = "UsedTo";
		}

		public string AdditionalInfo
		{
			get { return Attributes["AdditionalInfo"].Value as string; }
			set { Attributes["AdditionalInfo"].Value = value; }
		}

		public int ManufacturerID
		{
			get { return (int)Attributes["ManufacturerID"].Value; }
			set { Attributes["ManufacturerID"].Value = value; }
		}

		public string OEPartNumber
		{
			get { return Attributes["OEPartNumber"].Value as string; }
			set { Attributes["OEPartNumber"].Value = value; }
		}

		public string PartRef
		{
			get { return Attributes["PartRef"].Value as string; }
			set { Attributes["PartRef"].Value = value; }
		}

		public string TPSCategory
		{
			get { return Attributes["TPSCategory"].Value as string; }
			set { Attributes["TPSCategory"].Value = value; }
		}

		public string TTSRef
		{
			get { return Attributes["TTSRef"].Value as string; }
			set { Attributes["TTSRef"].Value = value; }
		}

		public DateTime UsedFrom
		{
			get { return (DateTime)Attributes["UsedFrom"].Value; }
			set { Attributes["UsedFrom"].Value = value; }
		}

		public DateTime UsedTo
		{
			get { return (DateTime)Attributes["UsedTo"].Value; }
			set { Attributes["UsedTo"].Value = value; }
		}
	}
}
