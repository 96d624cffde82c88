/*
 * The AmEquipment entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "AMEQUI", "LEGACY_NET")]
	public class AmEquipment : DocumentEntity
	{
		private AmEquipmentIsNull m_IsNull;
		public AmEquipmentIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Description", 0, typeof(string));
			AddAttributeInfo("Disposal_Group", 0, typeof(int));
			AddAttributeInfo("Enable_Disposal", 0, typeof(string));
			AddAttributeInfo("EquipmentCode", 0, typeof(string));
			AddAttributeInfo("Order", 0, typeof(int));
		}

		public AmEquipment()
		{
			InitialiseAttributes();
			m_IsNull = new AmEquipmentIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Description = "Description";
			public const string Disposal_Group = "Disposal_Group";
			public const string Enable_Disposal = "Enable_Disposal";
			public const string EquipmentCode = "EquipmentCode";
			public const string Order = "Order";
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public int Disposal_Group
		{
			get { return (int)Attributes["Disposal_Group"].Value; }
			set { Attributes["Disposal_Group"].Value = value; }
		}

		public string Enable_Disposal
		{
			get { return Attributes["Enable_Disposal"].Value as string; }
			set { Attributes["Enable_Disposal"].Value = value; }
		}

		public string EquipmentCode
		{
			get { return Attributes["EquipmentCode"].Value as string; }
			set { Attributes["EquipmentCode"].Value = value; }
		}

		public int Order
		{
			get { return (int)Attributes["Order"].Value; }
			set { Attributes["Order"].Value = value; }
		}
	}
}
