/*
 * Defines a small persisted entity, neither Versioned nor declaring associations, that holds two
 * string attributes, BlendRef and PanelRef, each registered with the number 6. The constructor
 * registers both before wrapping the collection in VehicleBlendIsNull, and the properties read and
 * write by name.
 */
using System;
using System.Xml.Schema;

using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "SELBLN")]
	public class VehicleBlend : DocumentEntity
	{
		private VehicleBlendIsNull m_IsNull;

		public VehicleBlendIsNull IsNull 
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("BlendRef", 6, typeof(string));
			base.AddAttributeInfo("PanelRef", 6, typeof(string));
		}

		public VehicleBlend() : base()
		{
			InitialiseAttributes();
			m_IsNull = new VehicleBlendIsNull(this.Attributes);
		}

		public string BlendRef
		{
			get
			{
				return (base.Attributes["BlendRef"].Value as string);
			}
			set
			{
				base.Attributes["BlendRef"].Value = value;
			}
		}

		public string PanelRef
		{
			get
			{
				return (base.Attributes["PanelRef"].Value as string);
			}
			set
			{
				base.Attributes["PanelRef"].Value = value;
			}
		}

        public static class Attribute
        {
			public const string BlendRef = "BlendRef";
			public const string PanelRef = "PanelRef";
		}
	}
}
