/*
 * Holds one day row of a schedule: a day number, start and end times, an enabled flag and a run
 * interval, all kept in the inherited Attributes collection under the keys in the nested Attribute
 * class. The single class-level Association ties the row back to AEESchedule, but no property here
 * exposes that link. The constructor registers the five attributes before creating IsNull over the
 * same collection.
 */
using Garvidor.Common.BaseEntities;
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "ASCHDA", "LEGACY_NET")]
	[Association("AEESchedule_Days", "AEESchedule", 1, AggregationType.None, false)]
	public class AEESchedule_Days : DocumentEntity
	{
        	private AEESchedule_DaysIsNull m_IsNull;
        	public AEESchedule_DaysIsNull IsNull
        	{get{return m_IsNull;}}

		///<summary>Only for internal use</summary>
		private void InitialiseAttributes()
		{
			// DayOfWeek is stored as a plain Int32 rather than the framework DayOfWeek enum, so
			// assigning System.DayOfWeek.Monday needs an explicit (int) cast, which stores 1.
			AddAttributeInfo(Attribute.DayOfWeek, 100, typeof(System.Int32));
			AddAttributeInfo(Attribute.EndTime, 0, typeof(System.DateTime));
			AddAttributeInfo(Attribute.IsEnabled, 0, typeof(System.Boolean));
			AddAttributeInfo(Attribute.RunInterval, 0, typeof(System.Int32));
			AddAttributeInfo(Attribute.StartTime, 0, typeof(System.DateTime));
		}

		///<summary>Construktor for AEESchedule_Days</summary>
		public AEESchedule_Days():base()
		{
			InitialiseAttributes();
		m_IsNull= new AEESchedule_DaysIsNull(Attributes);
		}
		public int DayOfWeek
		{
			get
			{
				// Direct unboxing cast: a null or differently typed stored value throws here, and
				// the same holds for EndTime, IsEnabled, RunInterval and StartTime below.
				return (int) Attributes[Attribute.DayOfWeek].Value;
			}
			set
			{
				Attributes[Attribute.DayOfWeek].Value = value;
			}
		}
		public System.DateTime EndTime
		{
			get
			{
				return (System.DateTime) Attributes[Attribute.EndTime].Value;
			}
			set
			{
				Attributes[Attribute.EndTime].Value = value;
			}
		}
		public bool IsEnabled
		{
			get
			{
				return (bool) Attributes[Attribute.IsEnabled].Value;
			}
			set
			{
				Attributes[Attribute.IsEnabled].Value = value;
			}
		}
		public int RunInterval
		{
			get
			{
				return (int) Attributes[Attribute.RunInterval].Value;
			}
			set
			{
				Attributes[Attribute.RunInterval].Value = value;
			}
		}
		public System.DateTime StartTime
		{
			get
			{
				return (System.DateTime) Attributes[Attribute.StartTime].Value;
			}
			set
			{
				Attributes[Attribute.StartTime].Value = value;
			}
		}
	public new  static class Attribute 
	{
			public const string DayOfWeek = "DayOfWeek";
			public const string EndTime = "EndTime";
			public const string IsEnabled = "IsEnabled";
			public const string RunInterval = "RunInterval";
			public const string StartTime = "StartTime";
	}


	}
}
