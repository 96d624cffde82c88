/*
 * Stores a code, a country code and a name as strings in the base class's Attributes collection,
 * keyed by the names in the nested Attribute class. The constructor registers the three entries
 * before building the IsNull helper over them.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Contracts;



namespace Garvidor.Enterprise.Entities
{
	[
		Serializable, 
		PersistenceInfo("OBID", "TMZONE", "WorkFlowPackage"), 
		Association("TimeZone", "AeeBusRole", 0, AggregationType.Document, false)
	]
	public class TimeZone : DocumentEntity
	{
		private TimeZoneIsNull m_IsNull;
		public TimeZoneIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Code", 255, typeof(String));
			AddAttributeInfo("CountryCode", 3, typeof(String));
			AddAttributeInfo("Name", 255, typeof(String));
		}

		public TimeZone()
		{
			InitialiseAttributes();
			m_IsNull = new TimeZoneIsNull(Attributes);
		}

		#region Public Properties

		public String Code
		{
			get
			{
				return Attributes["Code"].Value as String;
			}
			set
			{
				Attributes["Code"].Value = value;
			}
		}

		public String CountryCode
		{
			get
			{
				return Attributes["CountryCode"].Value as String;
			}
			set
			{
				Attributes["CountryCode"].Value = value;
			}
		}

		public String Name
		{
			get
			{
				return Attributes["Name"].Value as String;
			}
			set
			{
				Attributes["Name"].Value = value;
			}
		}
		#endregion



		#region Public Constants
		
		public static class Attribute
		{
			public const String Code = "Code";
			public const String CountryCode = "CountryCode";
			public const String Name = "Name";
		}
	
		#endregion

	}
}
