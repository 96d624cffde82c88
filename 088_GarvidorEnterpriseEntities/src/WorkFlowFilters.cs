/*
 * Describes a workflow filter entity with nine typed attributes, registered by name in the base
 * entity's attribute collection, plus links to a WFDefinition and an IconData reached through
 * Associated. The constructor fills the attribute collection first and then hands it to the IsNull
 * helper. Every property then reads or writes using the string keys in the nested Attribute and
 * Association classes, so those keys have to match the registered names and the class-level
 * Association declarations.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	

	[Serializable]	 
	[PersistenceInfo("OBID", "WFFILT", "WorkFlowPackage")]
	[Association("WFDefinition","WFDefinition",1,AggregationType.Composition,true)]
	[Association("WorkFlowFilters","WFFiltersHistory",0,AggregationType.Composition,false)]
	[Association("IconData","IconData",1,AggregationType.Composition,true)]
	public class WorkFlowFilters : DocumentEntity
	{
		#region null & initialization methods
		private WorkFlowFiltersIsNull m_IsNull = null;

		public WorkFlowFiltersIsNull IsNull
		{
			get {return(m_IsNull);}
		}

		private void InitialiseAttributes()
		{
			// The numeric argument is 0 for the enum and int attributes and also for the CountSQL,
			// ExecuteSQL and Notes strings, while the other strings pass 255.
			base.AddAttributeInfo(Attribute.AeeFilterType, 0, typeof(AeeFilterTypeEnum));
			base.AddAttributeInfo(Attribute.CountSQL, 0, typeof(string));
			base.AddAttributeInfo(Attribute.DefaultOrder, 0, typeof(int));
			base.AddAttributeInfo(Attribute.Description, 255, typeof(string));
			base.AddAttributeInfo(Attribute.Display_KeyField, 255, typeof(string));
			base.AddAttributeInfo(Attribute.ExecuteSQL, 0, typeof(string));
			base.AddAttributeInfo(Attribute.FilterName, 255, typeof(string));
			base.AddAttributeInfo(Attribute.KeyField, 255, typeof(string));
			base.AddAttributeInfo(Attribute.Notes, 0, typeof(string));
		}
		#endregion			
		public WorkFlowFilters()
		{
			InitialiseAttributes();
			m_IsNull = new WorkFlowFiltersIsNull(this.Attributes);
		}

		/// <summary>
		/// Holds keys for two of the three declared associations. The
		/// WorkFlowFilters/WFFiltersHistory link has no constant or property here and can only be
		/// looked up in Associated by its literal name.
		/// </summary>
		public static class Association
		{
			public const string WFDefinition = "WFDefinition";
			public const string IconData = "IconData";
		}

		public static class Attribute
		{
			public const string AeeFilterType = "AeeFilterType";
			public const string CountSQL = "CountSQL";
			public const string DefaultOrder = "DefaultOrder";
			public const string Description = "Description";
			public const string Display_KeyField = "Display_KeyField";
			public const string ExecuteSQL = "ExecuteSQL";
			public const string FilterName = "FilterName";
			public const string KeyField = "KeyField";
			public const string Notes = "Notes";
		}


		#region properties
		public AeeFilterTypeEnum AeeFilterType	{
			// Unboxes directly, so a null stored value throws NullReferenceException and a value
			// of another type throws InvalidCastException. The string getters differ: they use as
			// and yield null in both cases.
			get	{return((AeeFilterTypeEnum)Attributes[Attribute.AeeFilterType].Value);}
			set	{Attributes[Attribute.AeeFilterType].Value = value;}
		}

		public string CountSQL	{
			get	{return(Attributes[Attribute.CountSQL].Value as string);}
			set	{Attributes[Attribute.CountSQL].Value = value;}
		}

		public int DefaultOrder	{
			get	{return((int)Attributes[Attribute.DefaultOrder].Value);}
			set	{Attributes[Attribute.DefaultOrder].Value = value;}
		}

		public string Description	{
			get	{return(Attributes[Attribute.Description].Value as string);}
			set	{Attributes[Attribute.Description].Value = value;}
		}

		public string Display_KeyField	{
			get	{return(Attributes[Attribute.Display_KeyField].Value as string);}
			set	{Attributes[Attribute.Display_KeyField].Value = value;}
		}

		public string ExecuteSQL	{
			get	{return(Attributes[Attribute.ExecuteSQL].Value as string);}
			set	{Attributes[Attribute.ExecuteSQL].Value = value;}
		}

		public string FilterName	{
			get	{return(Attributes[Attribute.FilterName].Value as string);}
			set	{Attributes[Attribute.FilterName].Value = value;}
		}

		public string KeyField	{
			get	{return(Attributes[Attribute.KeyField].Value as string);}
			set	{Attributes[Attribute.KeyField].Value = value;}
		}

		public string Notes	{
			get	{return(Attributes[Attribute.Notes].Value as string);}
			set	{Attributes[Attribute.Notes].Value = value;}
		}

		public WFDefinition WFDefinition {
			// AsObject is cast through DocumentEntity to WFDefinition. A null result passes
			// through both casts as null, whereas an object of another entity type throws
			// InvalidCastException. The setter writes through AsList instead of AsObject.
			get {return((WFDefinition) ((DocumentEntity)(Associated[Association.WFDefinition].AsObject)));}
			set {Associated[Association.WFDefinition].AsList.Replace(value);}
		}

		public IconData IconData {
			get {return((IconData) ((DocumentEntity)(Associated[Association.IconData].AsObject)));}
			set {Associated[Association.IconData].AsList.Replace(value);}
		}

		#endregion
	}
}
