/*
 * The DamageVehicleType entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "DAMAGE", "LEGACY_NET")]
	public class DamageVehicleType : DocumentEntity
	{
		private DamageVehicleTypeIsNull m_IsNull;
		public DamageVehicleTypeIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Active", 0, typeof(bool));
			AddAttributeInfo("Description", 0, typeof(string));
			AddAttributeInfo("ImageContent", 0, typeof(byte[]));
			AddAttributeInfo("Numeric", 0, typeof(bool));
		}

		public DamageVehicleType()
		{
			InitialiseAttributes();
			m_IsNull = new DamageVehicleTypeIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Active = "Active";
			public const string Description = "Description";
			public const string ImageContent = "ImageContent";
			public const string Numeric = "Numeric";
		}

		public bool Active
		{
			get { return (bool)Attributes["Active"].Value; }
			set { Attributes["Active"].Value = value; }
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public byte[] ImageContent
		{
			get { return Attributes["ImageContent"].Value as byte[]; }
			set { Attributes["ImageContent"].Value = value; }
		}

		public bool Numeric
		{
			get { return (bool)Attributes["Numeric"].Value; }
			set { Attributes["Numeric"].Value = value; }
		}
	}
}
