/*
 * The ControlDefinition entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "CONTRO", "LEGACY_NET")]
	public class ControlDefinition : DocumentEntity
	{
		private ControlDefinitionIsNull m_IsNull;
		public ControlDefinitionIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("ControlLabel", 0, typeof(string));
			AddAttributeInfo("ControlName", 0, typeof(string));
			AddAttributeInfo("Description", 0, typeof(string));
			AddAttributeInfo("FormControlName", 0, typeof(string));
		}

		public ControlDefinition()
		{
			InitialiseAttributes();
			m_IsNull = new ControlDefinitionIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string ControlLabel = "ControlLabel";
			public const string ControlName = "ControlName";
			public const string Description = "Description";
			public const string FormControlName = "FormControlName";
		}

		public string ControlLabel
		{
			get { return Attributes["ControlLabel"].Value as string; }
			set { Attributes["ControlLabel"].Value = value; }
		}

		public string ControlName
		{
			get { return Attributes["ControlName"].Value as string; }
			set { Attributes["ControlName"].Value = value; }
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public string FormControlName
		{
			get { return Attributes["FormControlName"].Value as string; }
			set { Attributes["FormControlName"].Value = value; }
		}
	}
}
