/*
 * Holds eight named values in the inherited Attributes collection, plus one list association,
 * AmPartByVersion, read through the inherited Associated collection. The constructor registers the
 * values before building IsNull over the same collection. The class sits between AmModel and
 * AmPartByVersion, and each of those links is declared under one name on both ends. This class
 * holds the list end toward AmPartByVersion and the end declared with 1 and false toward AmModel.
 */
#pragma warning disable 1591
namespace Garvidor.CyriNia.Entities
{
	using System;
	using System.Security.Principal;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	#region Entity AmPartAudapad
	/// <summary>
	/// The second association reuses the name AmPartAudapad and points at AmModel, matching the
	/// AmPartAudapad list that AmModel declares; being marked false, it has no property here.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "AMPAPD", "CYRINIA"), AssociationAttribute("AmPartByVersion", "AmPartByVersion", 0, AggregationType.None, true), AssociationAttribute("AmPartAudapad", "AmModel", 1, AggregationType.None, false)]
	public class AmPartAudapad : DocumentEntity
	{
		private AmPartAudapadIsNull m_IsNull;
		public AmPartAudapadIsNull IsNull { get { return m_IsNull; } }

		#region InitializeAttributes

		private void InitialiseAttributes()
		{
			AddAttributeInfo("BG", 10, typeof(string));
			AddAttributeInfo("Description", 50, typeof(string));
			AddAttributeInfo("GuideNumber", 10, typeof(string));
			AddAttributeInfo("HelpText", 50, typeof(string));
			// PIndex and ReferencePrice are unboxed to int and double when read, so each entry
			// must hold exactly that type.
			AddAttributeInfo("PIndex", 0, typeof(int));
			AddAttributeInfo("ReferencePrice", 0, typeof(double));
			AddAttributeInfo("Subzone", 100, typeof(string));
			AddAttributeInfo("Zone", 100, typeof(string));
		}
	
		#endregion  //InitialiseAttributes

		public AmPartAudapad()
		{
			InitialiseAttributes();
			m_IsNull = new AmPartAudapadIsNull(Attributes);
		}

		#region Associations

		public static class Association
		{
			public const string AmPartByVersion = "AmPartByVersion";
		}

		/// <summary>
		/// Returned for callers to modify; there is no setter, and the cast throws if AsList yields
		/// a list of another type.
		/// </summary>
		public EntityList<AmPartByVersion> AmPartByVersion
		{
			get
			{
				return (EntityList<AmPartByVersion>)Associated["AmPartByVersion"].AsList;
			}
		}
			
		#endregion  //Associations

		#region Attributes

		public static class Attribute
		{
			public const string BG = "BG";
			public const string Description = "Description";
			public const string GuideNumber = "GuideNumber";
			public const string HelpText = "HelpText";
			public const string PIndex = "PIndex";
			public const string ReferencePrice = "ReferencePrice";
			public const string Subzone = "Subzone";
			public const string Zone = "Zone";
		}
		
		public string BG
		{
			get
			{
				return Attributes["BG"].Value as string;
			}
			set
			{
				Attributes["BG"].Value = value;
			}
		}
			
		public string Description
		{
			get
			{
				return Attributes["Description"].Value as string;
			}
			set
			{
				Attributes["Description"].Value = value;
			}
		}
			
		public string GuideNumber
		{
			get
			{
				return Attributes["GuideNumber"].Value as string;
			}
			set
			{
				Attributes["GuideNumber"].Value = value;
			}
		}
			
		public string HelpText
		{
			get
			{
				return Attributes["HelpText"].Value as string;
			}
			set
			{
				Attributes["HelpText"].Value = value;
			}
		}
			
		public int PIndex
		{
			get
			{
				return (int)Attributes["PIndex"].Value;
			}
			set
			{
				Attributes["PIndex"].Value = value;
			}
		}
			
		public double ReferencePrice
		{
			get
			{
				return (double)Attributes["ReferencePrice"].Value;
			}
			set
			{
				Attributes["ReferencePrice"].Value = value;
			}
		}
			
		public string Subzone
		{
			get
			{
				return Attributes["Subzone"].Value as string;
			}
			set
			{
				Attributes["Subzone"].Value = value;
			}
		}
			
		public string Zone
		{
			get
			{
				return Attributes["Zone"].Value as string;
			}
			set
			{
				Attributes["Zone"].Value = value;
			}
		}
			
		#endregion  //Attributes
	}
	#endregion  //Entity AmPartAudapad
}
#pragma warning restore 1591
