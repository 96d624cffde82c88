/*
 * The VehicleSubPanel entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "VEHICL", "LEGACY_NET")]
	public class VehicleSubPanel : DocumentEntity
	{
		private VehicleSubPanelIsNull m_IsNull;
		public VehicleSubPanelIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("PanelRef", 0, typeof(string));
			AddAttributeInfo("SubPanelRef", 0, typeof(string));
		}

		public VehicleSubPanel()
		{
			InitialiseAttributes();
			m_IsNull = new VehicleSubPanelIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string PanelRef = "PanelRef";
			public const string SubPanelRef = "SubPanelRef";
		}

		public string PanelRef
		{
			get { return Attributes["PanelRef"].Value as string; }
			set { Attributes["PanelRef"].Value = value; }
		}

		public string SubPanelRef
		{
			get { return Attributes["SubPanelRef"].Value as string; }
			set { Attributes["SubPanelRef"].Value = value; }
		}
	}
}
