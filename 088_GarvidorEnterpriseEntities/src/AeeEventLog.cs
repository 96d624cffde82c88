/*
 * Records one logged event: its type, two date-time values, a snapshot Guid, the session it
 * belongs to and a list of argument records. Scalar fields live in Attributes and links in
 * Associated, both keyed by name. The session link is one object replaced on assignment. The
 * arguments form a list that callers change in place, because that property has no setter.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
   #region Entity

   /// <summary>
   /// The persistence attribute here passes two arguments, where most of these records pass three.
   /// </summary>
   [PersistenceInfo( "OBID", "AEEEVT" )]
   [SerializableAttribute()]
	[Association( "AeeSession", "AeeSessionHistory", 1, AggregationType.Composition, true )]
	[Association( "AeeEventLogArguments", "AeeEventLogArguments", 0, AggregationType.Aggregation, true )]
	public class AeeEventLog : DocumentEntity
	{
      private AeeEventLogIsNull m_IsNull;
      public AeeEventLogIsNull IsNull { get { return m_IsNull; } }
		
		#region Construction
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo( "AeeEventType", 0, typeof( AeeEventTypeEnum ) );
			// EventDateTime and EventTimestamp are separate DateTime attributes; nothing in this
			// class keeps them in step.
			AddAttributeInfo( "EventDateTime", 0, typeof( DateTime ) );
			AddAttributeInfo( "EventTimestamp", 0, typeof( DateTime ) );
			AddAttributeInfo( "SnapshotId", 0, typeof( Guid ) );
		}

      public AeeEventLog()
      {
         InitialiseAttributes();
         m_IsNull = new AeeEventLogIsNull( Attributes );
      }
		
		#endregion

      #region Association Names
      public static class Association
      {
        public const string AeeSession = "AeeSession";
        public const string AeeEventLogArguments = "AeeEventLogArguments";
      }
      #endregion
      #region Attribute Names
      public static class Attribute
      {
        public const string AeeEventType = "AeeEventType";
        public const string EventDateTime = "EventDateTime";
        public const string EventTimestamp = "EventTimestamp";
        public const string SnapshotId = "SnapshotId";
      }
      #endregion
			
		#region Properties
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
	
		public DateTime EventDateTime
		{
			get
			{
				return ( DateTime )Attributes["EventDateTime"].Value;
			}
			set
			{
				Attributes["EventDateTime"].Value = value;
			}
		}
	
		public DateTime EventTimestamp
		{
			get
			{
				return ( DateTime )Attributes["EventTimestamp"].Value;
			}
			set
			{
				Attributes["EventTimestamp"].Value = value;
			}
		}
	
		public Guid SnapshotId
		{
			get
			{
				// Unboxed from the stored object; a null value throws rather than giving
				// Guid.Empty.
				return ( Guid )Attributes["SnapshotId"].Value;
			}
			set
			{
				Attributes["SnapshotId"].Value = value;
			}
		}
		
		#endregion
		
		#region Associations
		public AeeSessionHistory AeeSession
		{
			get
			{
				return (AeeSessionHistory)Associated["AeeSession"].AsObject;
			}
			set
			{
				Associated["AeeSession"].AsList.Replace( value );
			}
		}
		/// <summary>
		/// Read-only property: add or remove arguments on the returned list, since a new list
		/// cannot be assigned.
		/// </summary>
		public EntityList<AeeEventLogArguments> AeeEventLogArguments
		{
			get
			{
				return (EntityList<AeeEventLogArguments>)Associated["AeeEventLogArguments"].AsList;
			}
		}
		
		#endregion
	}
	#endregion
}
