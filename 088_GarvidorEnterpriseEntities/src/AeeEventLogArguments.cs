/*
 * Holds one name and value pair attached to an event log, plus a sequence number. The link back to
 * the log ends in false and, like every such link in these records, gets no property here. An
 * argument is therefore reached from its log's list, not the other way round.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
   #region Entity

   [PersistenceInfo( "OBID", "AEEVAR" )]
   [SerializableAttribute()]
	[Association( "AeeEventLogArguments", "AeeEventLog", 1, AggregationType.Aggregation, false )]
	public class AeeEventLogArguments : DocumentEntity
	{
      private AeeEventLogArgumentsIsNull m_IsNull;
      public AeeEventLogArgumentsIsNull IsNull { get { return m_IsNull; } }
		
		#region Construction
		
		private void InitialiseAttributes()
		{
			// ArgumentValue is registered with a larger second argument than ArgumentName, 1024
			// against 255.
			AddAttributeInfo( "ArgumentName", 255, typeof( string ) );
			AddAttributeInfo( "ArgumentValue", 1024, typeof( string ) );
			AddAttributeInfo( "SequenceNumber", 0, typeof( Int32 ) );
		}

      public AeeEventLogArguments()
      {
         InitialiseAttributes();
         m_IsNull = new AeeEventLogArgumentsIsNull( Attributes );
      }
		
		#endregion

      #region Attribute Names
      public static class Attribute
      {
        public const string ArgumentName = "ArgumentName";
        public const string ArgumentValue = "ArgumentValue";
        public const string SequenceNumber = "SequenceNumber";
      }
      #endregion
			
		#region Properties
		public string ArgumentName
		{
			get
			{
				// The as cast returns null for a missing or non-string value instead of throwing.
				return Attributes["ArgumentName"].Value as string;
			}
			set
			{
				Attributes["ArgumentName"].Value = value;
			}
		}
	
		public string ArgumentValue
		{
			get
			{
				return Attributes["ArgumentValue"].Value as string;
			}
			set
			{
				Attributes["ArgumentValue"].Value = value;
			}
		}
	
		/// <summary>
		/// Nothing in this class checks that sequence numbers are unique or contiguous within one
		/// log.
		/// </summary>
		public Int32 SequenceNumber
		{
			get
			{
				return (Int32)Attributes["SequenceNumber"].Value;
			}
			set
			{
				Attributes["SequenceNumber"].Value = value;
			}
		}
		
		#endregion
	}
	#endregion
}
