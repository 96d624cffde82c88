/*
 * Holds one parameter of a saved filter as named attributes: its type, an SQL fragment, a
 * description and a function name. The link back to the owning filter ends in false, so it gets no
 * constant or property. Parameters are reached through the filter's list.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
   #region Entity

   [PersistenceInfo( "OBID", "AEFPAR", "FILTERS_NET" )]
   [SerializableAttribute()]
	[Association( "AeeFilterParameter", "AeeFilter", 1, AggregationType.Aggregation, false )]
	public class AeeFilterParameter : DocumentEntity
	{
      private AeeFilterParameterIsNull m_IsNull;
      public AeeFilterParameterIsNull IsNull { get { return m_IsNull; } }
		
		#region Construction
		
		private void InitialiseAttributes()
		{
			// AndSQL takes 0 as its second argument, while Description and UseFunction take 255.
			AddAttributeInfo( "AeeParameterType", 0, typeof( AeeParameterTypeEnum ) );
			AddAttributeInfo( "AndSQL", 0, typeof( string ) );
			AddAttributeInfo( "Description", 255, typeof( string ) );
			AddAttributeInfo( "UseFunction", 255, typeof( string ) );
		}

      public AeeFilterParameter()
      {
         InitialiseAttributes();
         m_IsNull = new AeeFilterParameterIsNull( Attributes );
      }
		
		#endregion

      #region Attribute Names
      public static class Attribute
      {
        public const string AeeParameterType = "AeeParameterType";
        public const string AndSQL = "AndSQL";
        public const string Description = "Description";
        public const string UseFunction = "UseFunction";
      }
      #endregion
			
		#region Properties
		public AeeParameterTypeEnum AeeParameterType
		{
			get
			{
				// Casts directly to AeeParameterTypeEnum; a null value throws, so the type must be
				// set before it is read.
				return (AeeParameterTypeEnum)Attributes["AeeParameterType"].Value;
			}
			set
			{
				Attributes["AeeParameterType"].Value = value;
			}
		}
	
		public string AndSQL
		{
			get
			{
				// as returns null when the fragment is unset, so callers must handle a null
				// string.
				return Attributes["AndSQL"].Value as string;
			}
			set
			{
				Attributes["AndSQL"].Value = value;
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
	
		public string UseFunction
		{
			get
			{
				return Attributes["UseFunction"].Value as string;
			}
			set
			{
				Attributes["UseFunction"].Value = value;
			}
		}
		
		#endregion
	}
	#endregion
}
