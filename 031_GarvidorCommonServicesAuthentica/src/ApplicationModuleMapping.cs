/*
 * Maps an application to one module as a persisted document entity, holding a ModuleEnum and an
 * IsDefault flag in the base class's Attributes collection. The constructor registers both with 0
 * before it builds the IsNull helper over the same collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "APPMAP")]
	[Association("ApplicationModuleMapping", "AppDefinition", 1,
		AggregationType.Composite, false)]
	public class ApplicationModuleMapping : DocumentEntity
	{
		#region members

		private ApplicationModuleMappingIsNull m_IsNull;

		public ApplicationModuleMappingIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion members

		#region constructors

		private void InitialiseAttributes()
		{
			AddAttributeInfo(ApplicationModuleMapping.Attribute.IsDefault, 0, typeof(Boolean));
			AddAttributeInfo(ApplicationModuleMapping.Attribute.Module, 0, typeof(ModuleEnum));
		}

		public ApplicationModuleMapping()
		{
			InitialiseAttributes();
			m_IsNull = new ApplicationModuleMappingIsNull(Attributes);
		}

		#endregion constructors

		#region Attributes

		#region IsDefault attribute

		/// <summary>
		/// Get/Set IsDefault
		/// </summary>
		public Boolean IsDefault
		{
			// Both this getter and Module unbox the stored Value, so a null Value makes either one
			// throw; test IsNull first.
			get { return (Boolean) Attributes[Attribute.IsDefault].Value; }
			set { Attributes[Attribute.IsDefault].Value = value; }
		}

		#endregion //IsDefault

		#region Module attribute

		/// <summary>
		/// Get/Set Module
		/// </summary>
		public ModuleEnum Module
		{
			get { return (ModuleEnum) Attributes[Attribute.Module].Value; }
			set { Attributes[Attribute.Module].Value = value; }
		}

		#endregion //Module

		#endregion //Attributes

		#region Attribute and Association classes

		public static class Attribute
		{
			public const string IsDefault = "IsDefault";
			public const string Module = "Module";
		}

		#endregion // Attribute and Association classes
	}
}
