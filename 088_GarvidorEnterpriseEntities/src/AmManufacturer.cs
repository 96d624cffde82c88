/*
 * The AmManufacturer entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "AMMANU", "LEGACY_NET")]
	public class AmManufacturer : DocumentEntity
	{
		private AmManufacturerIsNull m_IsNull;
		public AmManufacturerIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Country", 0, typeof(string));
			AddAttributeInfo("Description", 0, typeof(string));
			AddAttributeInfo("ManufacturerCode", 0, typeof(string));
		}

		public AmManufacturer()
		{
			InitialiseAttributes();
			m_IsNull = new AmManufacturerIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Country = "Country";
			public const string Description = "Description";
			public const string ManufacturerCode = "ManufacturerCode";
		}

		public string Country
		{
			get { return Attributes["Country"].Value as string; }
			set { Attributes["Country"].Value = value; }
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public string ManufacturerCode
		{
			get { return Attributes["ManufacturerCode"].Value as string; }
			set { Attributes["ManufacturerCode"].Value = value; }
		}
	}
}
