/*
 * The AmParts entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "AMPART", "LEGACY_NET")]
	public class AmParts : DocumentEntity
	{
		private AmPartsIsNull m_IsNull;
		public AmPartsIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Description", 0, typeof(string));
			AddAttributeInfo("Position", 0, typeof(string));
			AddAttributeInfo("SGN", 0, typeof(string));
			AddAttributeInfo("Standard_Guide_Number", 0, typeof(string));
		}

		public AmParts()
		{
			InitialiseAttributes();
			m_IsNull = new AmPartsIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Description = "Description";
			public const string Position = "Position";
			public const string SGN = "SGN";
			public const string Standard_Guide_Number = "Standard_Guide_Number";
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public string Position
		{
			get { return Attributes["Position"].Value as string; }
			set { Attributes["Position"].Value = value; }
		}

		public string SGN
		{
			get { return Attributes["SGN"].Value as string; }
			set { Attributes["SGN"].Value = value; }
		}

		public string Standard_Guide_Number
		{
			get { return Attributes["Standard_Guide_Number"].Value as string; }
			set { Attributes["Standard_Guide_Number"].Value = value; }
		}
	}
}
