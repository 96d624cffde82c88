/*
 * The VehiclePartWork entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "VEHICL", "LEGACY_NET")]
	public class VehiclePartWork : DocumentEntity
	{
		private VehiclePartWorkIsNull m_IsNull;
		public VehiclePartWorkIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("PanelRef", 0, typeof(string));
			AddAttributeInfo("PartRef", 0, typeof(string));
			AddAttributeInfo("RepairTime", 0, typeof(double));
			AddAttributeInfo("WrkRef", 0, typeof(WorkTypeEnum));
		}

		public VehiclePartWork()
		{
			InitialiseAttributes();
			m_IsNull = new VehiclePartWorkIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string PanelRef = "PanelRef";
			public const string PartRef = "PartRef";
			public const string RepairTime = "RepairTime";
			public const string WrkRef = "WrkRef";
		}

		public string PanelRef
		{
			get { return Attributes["PanelRef"].Value as string; }
			set { Attributes["PanelRef"].Value = value; }
		}

		public string PartRef
		{
			get { return Attributes["PartRef"].Value as string; }
			set { Attributes["PartRef"].Value = value; }
		}

		public double RepairTime
		{
			get { return (double)Attributes["RepairTime"].Value; }
			set { Attributes["RepairTime"].Value = value; }
		}

		public WorkTypeEnum WrkRef
		{
			get { return (WorkTypeEnum)Attributes["WrkRef"].Value; }
			set { Attributes["WrkRef"].Value = value; }
		}
	}
}
