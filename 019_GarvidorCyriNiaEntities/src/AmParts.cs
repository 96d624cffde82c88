/*
 * Holds nine named values in the inherited Attributes collection and declares one association,
 * named AmParts, toward AmModel. That name matches the AmParts list property on AmModel, and this
 * side, declared with 1 and false, has no property. The constructor registers the values before
 * building IsNull over the same collection.
 */
#pragma warning disable 1591
namespace Garvidor.CyriNia.Entities
{
	using System;
	using System.Security.Principal;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	#region Entity AmParts
	[Serializable, PersistenceInfo("OBID", "AMPRTS", "CYRINIA"), AssociationAttribute("AmParts", "AmModel", 1, AggregationType.None, false)]
	public class AmParts : DocumentEntity
	{
		private AmPartsIsNull m_IsNull;
		public AmPartsIsNull IsNull { get { return m_IsNull; } }

		#region InitializeAttributes

		private void InitialiseAttributes()
		{
			// Country, DateCreated, DateUpdated, Description and Status use the same names and
			// types as on AmModel and are registered again here for this entity.
			AddAttributeInfo("Country", 2, typeof(string));
			AddAttributeInfo("DateCreated", 0, typeof(DateTime));
			AddAttributeInfo("DateUpdated", 0, typeof(DateTime));
			AddAttributeInfo("Description", 50, typeof(string));
			// OptionCode and Position get 16 and ReferenceCode gets 30; their setters store values
			// unchanged.
			AddAttributeInfo("OptionCode", 16, typeof(string));
			AddAttributeInfo("Position", 16, typeof(string));
			AddAttributeInfo("ReferenceCode", 30, typeof(string));
			AddAttributeInfo("SGN", 10, typeof(string));
			AddAttributeInfo("Status", 0, typeof(bool));
		}
	
		#endregion  //InitialiseAttributes

		public AmParts()
		{
			InitialiseAttributes();
			m_IsNull = new AmPartsIsNull(Attributes);
		}

		#region Attributes

		public static class Attribute
		{
			public const string Country = "Country";
			public const string DateCreated = "DateCreated";
			public const string DateUpdated = "DateUpdated";
			public const string Description = "Description";
			public const string OptionCode = "OptionCode";
			public const string Position = "Position";
			public const string ReferenceCode = "ReferenceCode";
			public const string SGN = "SGN";
			public const string Status = "Status";
		}
		
		public string Country
		{
			get
			{
				return Attributes["Country"].Value as string;
			}
			set
			{
				Attributes["Country"].Value = value;
			}
		}
			
		/// <summary>
		/// DateCreated and DateUpdated unbox to DateTime when read, and this class assigns them
		/// only through their setters.
		/// </summary>
		public DateTime DateCreated
		{
			get
			{
				return (DateTime)Attributes["DateCreated"].Value;
			}
			set
			{
				Attributes["DateCreated"].Value = value;
			}
		}
			
		public DateTime DateUpdated
		{
			get
			{
				return (DateTime)Attributes["DateUpdated"].Value;
			}
			set
			{
				Attributes["DateUpdated"].Value = value;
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
			
		public string OptionCode
		{
			get
			{
				return Attributes["OptionCode"].Value as string;
			}
			set
			{
				Attributes["OptionCode"].Value = value;
			}
		}
			
		public string Position
		{
			get
			{
				return Attributes["Position"].Value as string;
			}
			set
			{
				Attributes["Position"].Value = value;
			}
		}
			
		public string ReferenceCode
		{
			get
			{
				return Attributes["ReferenceCode"].Value as string;
			}
			set
			{
				Attributes["ReferenceCode"].Value = value;
			}
		}
			
		public string SGN
		{
			get
			{
				return Attributes["SGN"].Value as string;
			}
			set
			{
				Attributes["SGN"].Value = value;
			}
		}
			
		/// <summary>
		/// Status unboxes to bool, so the entry must hold a bool when read; a null entry throws
		/// rather than reading as false.
		/// </summary>
		public bool Status
		{
			get
			{
				return (bool)Attributes["Status"].Value;
			}
			set
			{
				Attributes["Status"].Value = value;
			}
		}
			
		#endregion  //Attributes
	}
	#endregion  //Entity AmParts
}
#pragma warning restore 1591
