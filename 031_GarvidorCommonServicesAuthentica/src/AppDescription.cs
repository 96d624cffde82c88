/*
 * Holds one text description of an application as a persisted document entity: HTML contents, a
 * label, a tooltip and a language identifier, all strings in the base class's Attributes
 * collection. The class declares a composite link back to AppDefinition but exposes no accessor of
 * its own for it. The constructor registers the four attributes before it builds the IsNull helper
 * over the same collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "APPDES")]
	[Association("AppDescription", "AppDefinition", 1, AggregationType.Composite, false)]
	public class AppDescription : DocumentEntity
	{
		#region members

		private AppDescriptionIsNull m_IsNull;

		public AppDescriptionIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion members

		#region constructors

		private void InitialiseAttributes()
		{
			// ContentsBoxHtml is the only string registered with 0. Label, LanguageID and Tooltip
			// pass 64, 20 and 255.
			AddAttributeInfo(AppDescription.Attribute.ContentsBoxHtml, 0,
				typeof(String));
			AddAttributeInfo(AppDescription.Attribute.Label, 64, typeof(String));
			AddAttributeInfo(AppDescription.Attribute.LanguageID, 20, typeof(String));
			AddAttributeInfo(AppDescription.Attribute.Tooltip, 255, typeof(String));
		}

		public AppDescription()
		{
			InitialiseAttributes();
			m_IsNull = new AppDescriptionIsNull(Attributes);
		}

		#endregion constructors
		#region Attributes

		#region ContentsBoxHtml attribute

		/// <summary>
		/// Get/Set ContentsBoxHtml
		/// </summary>
		public String ContentsBoxHtml
		{
			// The as cast yields null both for a null Value and for a stored Value that is not a
			// string; the other three getters work the same way.
			get { return Attributes[Attribute.ContentsBoxHtml].Value as String; }
			set { Attributes[Attribute.ContentsBoxHtml].Value = value; }
		}

		#endregion //ContentsBoxHtml

		#region Label attribute

		/// <summary>
		/// Get/Set Label
		/// </summary>
		public String Label
		{
			get { return Attributes[Attribute.Label].Value as String; }
			set { Attributes[Attribute.Label].Value = value; }
		}

		#endregion //Label

		#region LanguageID attribute

		/// <summary>
		/// Get/Set LanguageID
		/// </summary>
		public String LanguageID
		{
			get { return Attributes[Attribute.LanguageID].Value as String; }
			set { Attributes[Attribute.LanguageID].Value = value; }
		}

		#endregion //LanguageID

		#region Tooltip attribute

		/// <summary>
		/// Get/Set Tooltip
		/// </summary>
		public String Tooltip
		{
			get { return Attributes[Attribute.Tooltip].Value as String; }
			set { Attributes[Attribute.Tooltip].Value = value; }
		}

		#endregion //Tooltip
		#endregion

		#region Attribute and Association classes

		public static class Attribute
		{
			public const string ContentsBoxHtml = "ContentsBoxHtml";
			public const string Label = "Label";
			public const string LanguageID = "LanguageID";
			public const string Tooltip = "Tooltip";
		}

		#endregion // Attribute and Association classes

	}
}
