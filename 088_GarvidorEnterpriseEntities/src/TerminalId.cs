/*
 * Keeps an active flag, three DateTime values and a machine name in the base class's Attributes
 * collection, plus links to a schedule, a master list entry and a company in Associated, all keyed
 * by name. The constructor registers the five attributes and then builds the IsNull helper over
 * the filled collection. Nine associations are declared on the class. The three whose last
 * argument is true (AEESchedule, MasterTerminalId, Company) are the ones with properties and
 * Association constants, and the other six have neither.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Contracts;



namespace Garvidor.Enterprise.Entities
{
	[
		Serializable, 
		PersistenceInfo("OBID", "TERMID", "ADMIN_NET"), 
		Association("TerminalId", "WorkProvider_TerminalID", 1, AggregationType.Document, false), 
		Association("TerminalId", "CofreHistory", 0, AggregationType.Document, false), 
		Association("TerminalId", "Cofre", 0, AggregationType.Document, false), 
		Association("TerminalId", "AeeSchedule_History", 1, AggregationType.Document, false), 
		Association("TerminalId", "AeeSchedule_HubQueue", 1, AggregationType.Document, false), 
		Association("AEESchedule", "AEESchedule", 1, AggregationType.Document, true), 
		Association("MasterTerminalId", "MasterList_TerminalId", 1, AggregationType.Document, true), 
		Association("TerminalId", "AeeBusRole", 1, AggregationType.Document, false), 
		Association("Company", "AeeBusRole", 1, AggregationType.Document, true)
	]
	public class TerminalId : DocumentEntity
	{
		private TerminalIdIsNull m_IsNull;
		public TerminalIdIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("IsActive", 0, typeof(Boolean));
			AddAttributeInfo("ScheduleLastRunEnd", 0, typeof(DateTime));
			AddAttributeInfo("ScheduleLastRunStart", 0, typeof(DateTime));
			AddAttributeInfo("ScheduleNextRunTime", 0, typeof(DateTime));
			AddAttributeInfo("SchedulerRunMachine", 255, typeof(String));
		}

		public TerminalId()
		{
			InitialiseAttributes();
			m_IsNull = new TerminalIdIsNull(Attributes);
		}

		#region Public Properties

		public Boolean IsActive
		{
			get
			{
				// Unboxing throws when the entry holds null or anything other than a boxed
				// Boolean.
				return ((Boolean)(Attributes["IsActive"].Value));
			}
			set
			{
				Attributes["IsActive"].Value = value;
			}
		}

		public DateTime ScheduleLastRunEnd
		{
			get
			{
				// The three DateTime getters unbox the same way: a null entry throws
				// NullReferenceException, and any other stored type throws InvalidCastException.
				return ((DateTime)(Attributes["ScheduleLastRunEnd"].Value));
			}
			set
			{
				Attributes["ScheduleLastRunEnd"].Value = value;
			}
		}

		public DateTime ScheduleLastRunStart
		{
			get
			{
				return ((DateTime)(Attributes["ScheduleLastRunStart"].Value));
			}
			set
			{
				Attributes["ScheduleLastRunStart"].Value = value;
			}
		}

		public DateTime ScheduleNextRunTime
		{
			get
			{
				return ((DateTime)(Attributes["ScheduleNextRunTime"].Value));
			}
			set
			{
				Attributes["ScheduleNextRunTime"].Value = value;
			}
		}

		public String SchedulerRunMachine
		{
			get
			{
				// This is the only property here that tolerates an absent value, returning null
				// instead of throwing.
				return Attributes["SchedulerRunMachine"].Value as String;
			}
			set
			{
				Attributes["SchedulerRunMachine"].Value = value;
			}
		}

		public AEESchedule AEESchedule
		{
			get
			{
				return ((AEESchedule)(Associated["AEESchedule"].AsObject));
			}
			set
			{
				// Setting replaces whatever the AEESchedule list held with this one object. The
				// getter reads it back through AsObject with a checked cast.
				Associated["AEESchedule"].AsList.Replace(value);
			}
		}

		public MasterList_TerminalId MasterTerminalId
		{
			get
			{
				return ((MasterList_TerminalId)(Associated["MasterTerminalId"].AsObject));
			}
			set
			{
				Associated["MasterTerminalId"].AsList.Replace(value);
			}
		}

		public AeeBusRole Company
		{
			get
			{
				// Company targets AeeBusRole, the same type as the unexposed TerminalId
				// association declared to AeeBusRole. The two are told apart only by their first
				// argument, which is the key used here.
				return ((AeeBusRole)(Associated["Company"].AsObject));
			}
			set
			{
				Associated["Company"].AsList.Replace(value);
			}
		}
		#endregion



		#region Public Constants

		public static class Association
		{
			public const String AEESchedule = "AEESchedule";
			public const String MasterTerminalId = "MasterTerminalId";
			public const String Company = "Company";
		}

		#endregion

	
		#region Public Constants
		
		public static class Attribute
		{
			public const String IsActive = "IsActive";
			public const String ScheduleLastRunEnd = "ScheduleLastRunEnd";
			public const String ScheduleLastRunStart = "ScheduleLastRunStart";
			public const String ScheduleNextRunTime = "ScheduleNextRunTime";
			public const String SchedulerRunMachine = "SchedulerRunMachine";
		}
	
		#endregion

	}
}
