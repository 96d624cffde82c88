/*
 * Holds a persisted pairing of an event category with an event type, both stored as enum-typed
 * attributes and exposed through casting properties, with no associations. The constructor
 * registers both attributes before the IsNull helper is created from the collection.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
   #region Entity

   [PersistenceInfo( "OBID", "AECAEV", "ADMIN_NET" )]
   [SerializableAttribute()]
	public class AeeEventCategory_AeeEvent : DocumentEntity
	{
      private AeeEventCategory_AeeEventIsNull m_IsNull;
      public AeeEventCategory_AeeEventIsNull IsNull { get { return m_IsNull; } }
		
		#region Construction
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo( "AeeEventCategory", 0, typeof( AeeEventCategoryEnum ) );
			AddAttributeInfo( "AeeEventType", 0, typeof( AeeEventTypeEnum ) );
		}

      public AeeEventCategory_AeeEvent()
      {
         InitialiseAttributes();
         m_IsNull = new AeeEventCategory_AeeEventIsNull( Attributes );
      }
		
		#endregion

      #region Attribute Names
      /// <summary>
      /// These constants equal the keys the properties use as literals, so a rename must change
      /// both.
      /// </summary>
      public static class Attribute
      {
        public const string AeeEventCategory = "AeeEventCategory";
        public const string AeeEventType = "AeeEventType";
      }
      #endregion
			
		#region Properties
		public AeeEventCategoryEnum AeeEventCategory
		{
			get
			{
				// Casts the stored object straight to the enum, so a null value throws rather than
				// yielding the enum's zero value.
				return (AeeEventCategoryEnum)Attributes["AeeEventCategory"].Value;
			}
			set
			{
				Attributes["AeeEventCategory"].Value = value;
			}
		}
	
		public AeeEventTypeEnum AeeEventType
		{
			get
			{
				return (AeeEventTypeEnum)Attributes["AeeEventType"].Value;
			}
			set
			{
				Attributes["AeeEventType"].Value = value;
			}
		}
		
		#endregion
	}
	#endregion
}
