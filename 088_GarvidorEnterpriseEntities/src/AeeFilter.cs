/*
 * Defines a saved filter: a type, count and execute SQL text, a default order, display and key
 * field names, a description and notes. It owns a list of parameter records. It also links to an
 * icon, to a parent filter of the same type and to a bus role exposed as Company, and each of
 * these single links is set by replacing the contents of its association list. The parameter list
 * has no setter, so callers edit it in place. The keys in InitialiseAttributes, the Attribute
 * constants and the property literals must stay identical.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
   #region Entity

   /// <summary>
   /// Associations declared with 0 are exposed below as lists, and those with 1 as single objects
   /// read through AsObject.
   /// </summary>
   [PersistenceInfo( "OBID", "AEEFIL", "FILTERS_NET" )]
   [SerializableAttribute()]
	[Association( "AeeFilterParameter", "AeeFilterParameter", 0, AggregationType.Aggregation, true )]
	[Association( "IconData", "IconData", 1, AggregationType.Composition, true )]
	[Association( "AeeFilter", "AeeBusRole_AeeFilter", 1, AggregationType.Composition, false )]
	[Association( "parent", "AeeFilter", 1, AggregationType.Composition, true )]
	[Association( "parent", "AeeFilter", 1, AggregationType.Composition, false )]
	[Association( "Company", "AeeBusRole", 1, AggregationType.Composition, true )]
	public class AeeFilter : DocumentEntity
	{
      private AeeFilterIsNull m_IsNull;
      public AeeFilterIsNull IsNull { get { return m_IsNull; } }
		
		#region Construction
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo( "AeeFilterType", 0, typeof( AeeFilterTypeEnum ) );
			// CountSQL, ExecuteSQL and Notes take 0 as their second argument, unlike the other
			// strings here, which take 255.
			AddAttributeInfo( "CountSQL", 0, typeof( string ) );
			AddAttributeInfo( "DefaultOrder", 0, typeof( Int32 ) );
			AddAttributeInfo( "Description", 255, typeof( string ) );
			AddAttributeInfo( "Display_KeyField", 255, typeof( string ) );
			AddAttributeInfo( "ExecuteSQL", 0, typeof( string ) );
			AddAttributeInfo( "FilterName", 255, typeof( string ) );
			AddAttributeInfo( "KeyField", 255, typeof( string ) );
			AddAttributeInfo( "Notes", 0, typeof( string ) );
		}

      public AeeFilter()
      {
         InitialiseAttributes();
         m_IsNull = new AeeFilterIsNull( Attributes );
      }
		
		#endregion

      #region Association Names
      public static class Association
      {
        public const string AeeFilterParameter = "AeeFilterParameter";
        public const string IconData = "IconData";
        /// <summary>
        /// A single "parent" constant serves the property, which reads and writes the association
        /// under that one key.
        /// </summary>
        public const string parent = "parent";
        public const string Company = "Company";
      }
      #endregion
      #region Attribute Names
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
      #endregion
			
		#region Properties
		public AeeFilterTypeEnum AeeFilterType
		{
			get
			{
				return (AeeFilterTypeEnum)Attributes["AeeFilterType"].Value;
			}
			set
			{
				Attributes["AeeFilterType"].Value = value;
			}
		}
	
		public string CountSQL
		{
			get
			{
				return Attributes["CountSQL"].Value as string;
			}
			set
			{
				Attributes["CountSQL"].Value = value;
			}
		}
	
		public Int32 DefaultOrder
		{
			get
			{
				// DefaultOrder is unboxed, so a null stored value throws instead of giving 0.
				return (Int32)Attributes["DefaultOrder"].Value;
			}
			set
			{
				Attributes["DefaultOrder"].Value = value;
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
	
		public string Display_KeyField
		{
			get
			{
				return Attributes["Display_KeyField"].Value as string;
			}
			set
			{
				Attributes["Display_KeyField"].Value = value;
			}
		}
	
		public string ExecuteSQL
		{
			get
			{
				return Attributes["ExecuteSQL"].Value as string;
			}
			set
			{
				Attributes["ExecuteSQL"].Value = value;
			}
		}
	
		public string FilterName
		{
			get
			{
				return Attributes["FilterName"].Value as string;
			}
			set
			{
				Attributes["FilterName"].Value = value;
			}
		}
	
		public string KeyField
		{
			get
			{
				return Attributes["KeyField"].Value as string;
			}
			set
			{
				Attributes["KeyField"].Value = value;
			}
		}
	
		public string Notes
		{
			get
			{
				return Attributes["Notes"].Value as string;
			}
			set
			{
				Attributes["Notes"].Value = value;
			}
		}
		
		#endregion
		
		#region Associations
		/// <summary>
		/// The parameters come back as the typed list held in Associated; edit it in place to add
		/// or remove parameters.
		/// </summary>
		public EntityList<AeeFilterParameter> AeeFilterParameter
		{
			get
			{
				return (EntityList<AeeFilterParameter>)Associated["AeeFilterParameter"].AsList;
			}
		}
		public IconData IconData
		{
			get
			{
				return (IconData)Associated["IconData"].AsObject;
			}
			set
			{
				// Setting replaces the contents of the association's list with this one icon
				// rather than adding to it.
				Associated["IconData"].AsList.Replace( value );
			}
		}
		/// <summary>
		/// Links to another AeeFilter of the same type, so filters can form a chain of parents.
		/// </summary>
		public AeeFilter parent
		{
			get
			{
				return (AeeFilter)Associated["parent"].AsObject;
			}
			set
			{
				Associated["parent"].AsList.Replace( value );
			}
		}
		/// <summary>
		/// The property is named Company but its type is AeeBusRole, matching the association
		/// declaration above.
		/// </summary>
		public AeeBusRole Company
		{
			get
			{
				return (AeeBusRole)Associated["Company"].AsObject;
			}
			set
			{
				Associated["Company"].AsList.Replace( value );
			}
		}
		
		#endregion
	}
	#endregion
}
