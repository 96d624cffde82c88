/*
 * The VehicleSubPart entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "VEHICL", "LEGACY_NET")]
	public class VehicleSubPart : DocumentEntity
	{
		private VehicleSubPartIsNull m_IsNull;
		public VehicleSubPartIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("PanelRef", 0, typeof(string));
			AddAttributeInfo("ParentRef", 0, typeof(string));
			AddAttributeInfo("PartRef", 0, typeof(string));
			AddAttributeInfo("WrkRef", 0, typeof(WorkTypeEnum));
		}

		public VehicleSubPart()
		{
			InitialiseAttributes();
			m_IsNull = new VehicleSubPartIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string PanelRef = "PanelRef";
			public const string ParentRef = "ParentRef";
			public const string PartRef = "PartRef";
			public const string WrkRef = "WrkRef";
		}

		public string PanelRef
		{
			get { return Attributes["PanelRef"].Value as string; }
			set { Attributes["PanelRef"].Value = value; }
		}

		public string ParentRef
		{
			get { return Attributes["ParentRef"].Value as string; }
			set { Attributes["ParentRef"].Value = value; }
		}

		public string PartRef
		{
			get { return Attributes["PartRef"].Value as string; }
			set { Attributes["PartRef"].Value = value; }
		}

		public WorkTypeEnum WrkRef
		{
			get { return (WorkTypeEnum)Attributes["WrkRef"].Value; }
			set { Attributes["WrkRef"].Value = value; }
		}
	}
}
