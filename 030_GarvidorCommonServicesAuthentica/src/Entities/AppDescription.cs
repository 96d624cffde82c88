/*
 * Persisted, language-tagged text for an application: a label, a tooltip, a language ID and an
 * HTML fragment for a contents box, all kept in the base attribute collection. It declares an
 * association back to AppDefinition in its class attributes but exposes no navigation property.
 * The constructor registers the four attributes before wrapping them in the IsNull view.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// AppDescription
	/// </summary>
	[PersistenceInfo("OBID", "APPDES")]
	[Association("AppDescription", "AppDefinition", 1, AggregationType.Composite, false)]
	[Serializable]					
	public class AppDescription: DocumentEntity
	{	
		#region Attributes

		private void InitialiseAttributes()
		{
		
			// The names come from the Attribute constants, so the properties' lookups find these
			// same entries.
			AddAttributeInfo(Attribute.ContentsBoxHtml, 0,typeof(String));
			AddAttributeInfo(Attribute.Label, 64,typeof(String));
			AddAttributeInfo(Attribute.LanguageID, 20,typeof(String));
			AddAttributeInfo(Attribute.Tooltip, 255,typeof(String));
		}

		public string ContentsBoxHtml
		{
			// Returns null when no string value is stored. ContentsBoxHtml is held as given, with
			// no escaping applied here.
			get { return	Attributes[Attribute.ContentsBoxHtml].Value as string; }
			set { Attributes[Attribute.ContentsBoxHtml].Value = value; }
		}
		public string Label
		{
			get { return	Attributes[Attribute.Label].Value as string; }
			set { Attributes[Attribute.Label].Value = value; }
		}
		public string LanguageID
		{
			get { return	Attributes[Attribute.LanguageID].Value as string; }
			set { Attributes[Attribute.LanguageID].Value = value; }
		}
		public string Tooltip
		{
			get { return	Attributes[Attribute.Tooltip].Value as string; }
			set { Attributes[Attribute.Tooltip].Value = value; }
		}

        #endregion
	

		#region IsNull Implementation
		private AppDescriptionIsNull				m_IsNull;					
		public AppDescriptionIsNull					IsNull				{get {return m_IsNull;}}
		#endregion
		
		/// <summary>
		/// Attributes are registered first because AppDescriptionIsNull is constructed over the
		/// same collection.
		/// </summary>
		public AppDescription():base()										
    	{										
			InitialiseAttributes();
			m_IsNull = new AppDescriptionIsNull(Attributes);
		}
		
		#region Inner classes
		/// <summary>
		/// Class contains the constants that define the attributes of the entity.
		/// </summary>
		public static class Attribute
		{
			public const string ContentsBoxHtml = "ContentsBoxHtml";
			public const string Label = "Label";
			public const string LanguageID = "LanguageID";
			public const string Tooltip = "Tooltip";
		}

		#endregion
	}
}
