#region using directives
using System;
using Garvidor.Common.BaseEntities;
#endregion

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// <para>Entity representing 'GeneralConfigurations'</para>
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "GRLCFG", "DSL_NET")]
	public class GeneralConfigurations : DocumentEntity
	{
		private GeneralConfigurationsIsNull m_IsNull;

		/// <summary>
		/// Gets the is null class.  This enables null checking on all the data members.
		/// </summary>
		/// <value>
		/// The is null class.
		/// </value>
		public GeneralConfigurationsIsNull IsNull
		{get{return m_IsNull;}}

		/// <summary>
		/// Initialise Attributes.
		/// </summary>
		private void InitialiseAttributes()
		{
			this.AddAttributeInfo("BEGINDATE", 0, typeof(DateTime));
			this.AddAttributeInfo("CODE", 255, typeof(string));
			this.AddAttributeInfo("COUNTRYCODE", 3, typeof(string));
			this.AddAttributeInfo("CURRENTVALUE", 255, typeof(string));
			this.AddAttributeInfo("DESCRIPTION", 1000, typeof(string));
			this.AddAttributeInfo("ENDDATE", 0, typeof(DateTime));
			this.AddAttributeInfo("NTC_HEADER", 255, typeof(string));
		}

		/// <summary>
		///  Initializes a new instance of the GeneralConfigurations class.
		/// </summary>
		public GeneralConfigurations() : base()
		{
			this.InitialiseAttributes();
			m_IsNull = new GeneralConfigurationsIsNull(this.Attributes);
		}

		/// <summary>
		/// Attribute name constants
		/// </summary>
		public static class Attribute
		{
			/// <summary>The BEGINDATE attribute name constant.</summary>
			public const string BEGINDATE = "BEGINDATE";
			/// <summary>The CODE attribute name constant.</summary>
			public const string CODE = "CODE";
			/// <summary>The COUNTRYCODE attribute name constant.</summary>
			public const string COUNTRYCODE = "COUNTRYCODE";
			/// <summary>The CURRENTVALUE attribute name constant.</summary>
			public const string CURRENTVALUE = "CURRENTVALUE";
			/// <summary>The DESCRIPTION attribute name constant.</summary>
			public const string DESCRIPTION = "DESCRIPTION";
			/// <summary>The ENDDATE attribute name constant.</summary>
			public const string ENDDATE = "ENDDATE";
			/// <summary>The NTC_HEADER attribute name constant.</summary>
			public const string NTC_HEADER = "NTC_HEADER";
		}

		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public DateTime BEGINDATE
		{
			get { return (DateTime)this.Attributes["BEGINDATE"].Value; }
			set { this.Attributes["BEGINDATE"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public string CODE
		{
			get { return this.Attributes["CODE"].Value as string; }
			set { this.Attributes["CODE"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public string COUNTRYCODE
		{
			get { return this.Attributes["COUNTRYCODE"].Value as string; }
			set { this.Attributes["COUNTRYCODE"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public string CURRENTVALUE
		{
			get { return this.Attributes["CURRENTVALUE"].Value as string; }
			set { this.Attributes["CURRENTVALUE"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public string DESCRIPTION
		{
			get { return this.Attributes["DESCRIPTION"].Value as string; }
			set { this.Attributes["DESCRIPTION"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public DateTime ENDDATE
		{
			get { return (DateTime)this.Attributes["ENDDATE"].Value; }
			set { this.Attributes["ENDDATE"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public string NTC_HEADER
		{
			get { return this.Attributes["NTC_HEADER"].Value as string; }
			set { this.Attributes["NTC_HEADER"].Value = value; }
		}
	}
}
