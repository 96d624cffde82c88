/*
 * The EngineSize entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "ENGINE", "LEGACY_NET")]
	public class EngineSize : DocumentEntity
	{
		private EngineSizeIsNull m_IsNull;
		public EngineSizeIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Text", 0, typeof(string));
			AddAttributeInfo("VehicleType", 0, typeof(LookupVehicleTypeEnum));
		}

		public EngineSize()
		{
			InitialiseAttributes();
			m_IsNull = new EngineSizeIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Text = "Text";
			public const string VehicleType = "VehicleType";
		}

		public string Text
		{
			get { return Attributes["Text"].Value as string; }
			set { Attributes["Text"].Value = value; }
		}

		public LookupVehicleTypeEnum VehicleType
		{
			get { return (LookupVehicleTypeEnum)Attributes["VehicleType"].Value; }
			set { Attributes["VehicleType"].Value = value; }
		}
	}
}
