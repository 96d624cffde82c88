/*
 * Records one event in an image's history: free-text comments, an event type and the time of the
 * update, linked to exactly one image header and one business role. The scalar fields live in the
 * attribute collection that the constructor registers. The two links live in the Associated
 * collection under the keys named by the Association constants.
 */
namespace Garvidor.Enterprise.Entities
{
		using System;
		using Garvidor.Common.BaseEntities;
	
	/// <summary>Summary description for ImageHistory.</summary>
	[Serializable]
	[PersistenceInfo("OBID", "IMGHIS", "DSL_NET")]
		[Association("ZendarexImageHeader", "ZendarexImageHeader", 1, AggregationType.Strong, true)]
		[Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Strong, true)]
	public class ImageHistory : DocumentEntity
	{
			/// <summary>List of names of all attributes of type ImageHistory</summary>
			public static class Attribute
			{
				public const string Comments = "Comments";
				public const string EventType = "EventType";
				public const string UpdatedDate = "UpdatedDate";
			}		

			/// <summary>List of names of all associations of type ImageHistory</summary>
			public static class Association 
			{
				public const string ZendarexImageHeader = "ZendarexImageHeader";
				public const string AeeBusRole = "AeeBusRole";
			}

			/// <summary>Exposes all IsNull properties of the attributes of type ImageHistory</summary>
			private ImageHistoryIsNull m_IsNull;
			public ImageHistoryIsNull IsNull {      
				get { return m_IsNull; }
			}
			
			private void InitialiseAttributes()
			{
			AddAttributeInfo("Comments", 0, typeof(String));
			// EventType is registered with its enum type and the getter unboxes to that enum, so
			// reading a null value throws.
			AddAttributeInfo("EventType", 0, typeof(AeeEventTypeEnum));
			// UpdatedDate is also a value type. Check IsNull before reading it if it may not have
			// been set.
			AddAttributeInfo("UpdatedDate", 0, typeof(DateTime));
			}

			public ImageHistory() : base()
			{
				InitialiseAttributes();
				m_IsNull = new ImageHistoryIsNull(Attributes);
			}			
			
			public String Comments
			{
				get
				{
					return Attributes["Comments"].Value as String;
				}
				set
				{
					Attributes["Comments"].Value = value;
				}
			}
			public AeeEventTypeEnum EventType
			{
				get
				{
					return (AeeEventTypeEnum)Attributes["EventType"].Value;
				}
				set
				{
					Attributes["EventType"].Value = value;
				}
			}
			public DateTime UpdatedDate
			{
				get
				{
					return (DateTime)Attributes["UpdatedDate"].Value;
				}
				set
				{
					Attributes["UpdatedDate"].Value = value;
				}
			}

			public ZendarexImageHeader ZendarexImageHeader
			{
				get
				{
					return (ZendarexImageHeader) Associated["ZendarexImageHeader"].AsObject;
				}
				// Reading casts the association's single-object view. Writing goes through the
				// list view of the same key and calls Replace with the new header.
				set
				{
					Associated["ZendarexImageHeader"].AsList.Replace(value);
				}
			}
			public AeeBusRole AeeBusRole
			{
				get
				{
					return (AeeBusRole) Associated["AeeBusRole"].AsObject;
				}
				// This setter uses the same pattern as the header: reads take the single-object
				// view and writes replace through the list view.
				set
				{
					Associated["AeeBusRole"].AsList.Replace(value);
				}
			}

	}
}
