/*
 * Holds one persisted record that ties a message transform to a bus role, with an active flag, a
 * message type and a sequence number. Every typed property reads or writes an entry of the
 * inherited Attributes or Associated collections by string key. The key registered in
 * InitialiseAttributes, the constant in Attribute and the literal in the property must therefore
 * all match. The constructor registers the attributes first and only then builds the IsNull helper
 * from that collection.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
   #region Entity

   [PersistenceInfo( "OBID", "AECTRA", "ADMIN_NET" )]
   [SerializableAttribute()]
	[Association( "Company_Transf", "CompanyTransRuleGroup", 0, AggregationType.Composition, false )]
	[Association( "AeeXSLTransform", "AeeXSLTransform", 1, AggregationType.Composition, true )]
	[Association( "AeeBusRole", "AeeBusRole", 1, AggregationType.Composition, true )]
	public class AeeCompanyTransform : DocumentEntity
	{
      /// <summary>
      /// Created once in the constructor from the entity's Attributes collection and never
      /// reassigned.
      /// </summary>
      private AeeCompanyTransformIsNull m_IsNull;
      public AeeCompanyTransformIsNull IsNull { get { return m_IsNull; } }
		
		#region Construction
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo( "Active", 0, typeof( Boolean ) );
			AddAttributeInfo( "MessageType", 0, typeof( MessageTypeIdentifierEnum ) );
			AddAttributeInfo( "Sequence", 0, typeof( Int32 ) );
		}

      public AeeCompanyTransform()
      {
         InitialiseAttributes();
         m_IsNull = new AeeCompanyTransformIsNull( Attributes );
      }
		
		#endregion

      #region Association Names
      /// <summary>
      /// Only associations whose declaration ends in true get a constant and a property;
      /// Company_Transf has neither.
      /// </summary>
      public static class Association
      {
        public const string AeeXSLTransform = "AeeXSLTransform";
        public const string AeeBusRole = "AeeBusRole";
      }
      #endregion
      #region Attribute Names
      public static class Attribute
      {
        public const string Active = "Active";
        public const string MessageType = "MessageType";
        public const string Sequence = "Sequence";
      }
      #endregion
			
		#region Properties
		public Boolean Active
		{
			get
			{
				// Unboxing cast: if the stored value is null or of another type, the getter throws
				// instead of returning false.
				return (Boolean)Attributes["Active"].Value;
			}
			set
			{
				Attributes["Active"].Value = value;
			}
		}
	
		public MessageTypeIdentifierEnum MessageType
		{
			get
			{
				return (MessageTypeIdentifierEnum)Attributes["MessageType"].Value;
			}
			set
			{
				Attributes["MessageType"].Value = value;
			}
		}
	
		public Int32 Sequence
		{
			get
			{
				return (Int32)Attributes["Sequence"].Value;
			}
			set
			{
				Attributes["Sequence"].Value = value;
			}
		}
		
		#endregion
		
		#region Associations
		/// <summary>
		/// Single link: the getter reads the association as one object, and the setter replaces the
		/// contents of the underlying list with the new value.
		/// </summary>
		public AeeXSLTransform AeeXSLTransform
		{
			get
			{
				return (AeeXSLTransform)Associated["AeeXSLTransform"].AsObject;
			}
			set
			{
				Associated["AeeXSLTransform"].AsList.Replace( value );
			}
		}
		public AeeBusRole AeeBusRole
		{
			get
			{
				return (AeeBusRole)Associated["AeeBusRole"].AsObject;
			}
			set
			{
				Associated["AeeBusRole"].AsList.Replace( value );
			}
		}
		
		#endregion
	}
	#endregion
}
