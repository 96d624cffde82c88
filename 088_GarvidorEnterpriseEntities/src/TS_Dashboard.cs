/*
 * Stores a named, describable record with an Active flag and one linked TS_Workbook, kept in the
 * base class's name-keyed Attributes and Associated collections. The constructor registers the
 * three attributes before building the IsNull helper over them. Two associations are declared, and
 * only the one whose last argument is true gets a property and an Association constant.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Contracts;



namespace Garvidor.Enterprise.Entities
{
	[
		Serializable, 
		PersistenceInfo("OBID", "TSVDBD", "DASHBOARD_NET"), 
		Association("TS_Workbook", "TS_Workbook", 1, AggregationType.Document, true), 
		Association("TS_Dashboard", "AEEBusRole_Workbook", 0, AggregationType.Document, false)
	]
	public class TS_Dashboard : DocumentEntity
	{
		private TS_DashboardIsNull m_IsNull;
		public TS_DashboardIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Active", 0, typeof(Boolean));
			AddAttributeInfo("Description", 200, typeof(String));
			AddAttributeInfo("Name", 200, typeof(String));
		}

		public TS_Dashboard()
		{
			InitialiseAttributes();
			m_IsNull = new TS_DashboardIsNull(Attributes);
		}

		#region Public Properties

		public Boolean Active
		{
			get
			{
				// Unboxing to Boolean throws if the entry holds null or anything other than a
				// boxed Boolean, unlike the string getters below, which yield null.
				return ((Boolean)(Attributes["Active"].Value));
			}
			set
			{
				Attributes["Active"].Value = value;
			}
		}

		public String Description
		{
			get
			{
				return Attributes["Description"].Value as String;
			}
			set
			{
				Attributes["Description"].Value = value;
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

		public TS_Workbook TS_Workbook
		{
			get
			{
				return ((TS_Workbook)(Associated["TS_Workbook"].AsObject));
			}
			set
			{
				// The setter replaces the association list's contents with this workbook. The
				// getter casts AsObject, so a null passes through but an object of another type
				// throws.
				Associated["TS_Workbook"].AsList.Replace(value);
			}
		}
		#endregion



		#region Public Constants

		public static class Association
		{
			public const String TS_Workbook = "TS_Workbook";
		}

		#endregion

	
		#region Public Constants
		
		public static class Attribute
		{
			public const String Active = "Active";
			public const String Description = "Description";
			public const String Name = "Name";
		}
	
		#endregion

	}
}
