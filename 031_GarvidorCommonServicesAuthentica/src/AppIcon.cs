/*
 * Holds an application's icon as a persisted document entity: raw image bytes in IconData and a
 * format string in IconFormat, both in the base class's Attributes collection. The constructor
 * registers them before it builds the IsNull helper.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "APPICO")]
	[Association("AppIcon", "AppDefinition", 1, AggregationType.Composite, false)]
	public class AppIcon : DocumentEntity
	{
		#region members

		private AppIconIsNull m_IsNull;

		public AppIconIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion members

		#region constructors

		private void InitialiseAttributes()
		{
			// IconData is registered with 0 and IconFormat with 25.
			AddAttributeInfo(AppIcon.Attribute.IconData, 0, typeof(Byte[]));
			AddAttributeInfo(AppIcon.Attribute.IconFormat, 25, typeof(String));
		}

		public AppIcon()
		{
			InitialiseAttributes();
			m_IsNull = new AppIconIsNull(Attributes);
		}

		#endregion constructors
		#region Attributes

		#region IconData attribute

		/// <summary>
		/// Get/Set IconData
		/// </summary>
		public Byte[] IconData
		{
			// The as cast yields null when the stored Value is null or is not a Byte[].
			get { return Attributes[Attribute.IconData].Value as Byte[]; }
			set { Attributes[Attribute.IconData].Value = value; }
		}

		#endregion //IconData

		#region IconFormat attribute

		/// <summary>
		/// Get/Set IconFormat
		/// </summary>
		public String IconFormat
		{
			get { return Attributes[Attribute.IconFormat].Value as String; }
			set { Attributes[Attribute.IconFormat].Value = value; }
		}

		#endregion //IconFormat
		#endregion

		#region Attribute and Association classes

		public static class Attribute
		{
			public const string IconData = "IconData";
			public const string IconFormat = "IconFormat";
		}

		#endregion // Attribute and Association classes

	}
}
