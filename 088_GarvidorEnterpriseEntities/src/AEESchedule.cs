/*
 * Defines a stored schedule record that keeps a description and an enabled flag in the inherited
 * Attributes collection and reaches its run history and per-day rows through the Associated
 * collection. The constructor registers each attribute with its type before building the IsNull
 * helper over the same collection. Every property reads or writes through the string keys in the
 * nested Attribute and Association classes, so a key must match the name it was registered under.
 */
using Garvidor.Common.BaseEntities;
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "AESCHD", "LEGACY_NET")]
	[Association("AEESchedule", "MessageQueue", 1, AggregationType.Composite, false)]
	[Association("AeeSchedule_History", "AeeSchedule_History", 0, AggregationType.None, true)]
	[Association("AEESchedule_Days", "AEESchedule_Days", 0, AggregationType.None, true)]
	[Association("AEESchedule", "TerminalId", 1, AggregationType.Composite, false)]
	public class AEESchedule : DocumentEntity
	{
        	private AEEScheduleIsNull m_IsNull;
        	public AEEScheduleIsNull IsNull
        	{get{return m_IsNull;}}

		///<summary>Only for internal use</summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo(Attribute.Description, 255, typeof(System.String));
			AddAttributeInfo(Attribute.IsEnabled, 0, typeof(System.Boolean));
		}

		///<summary>Construktor for AEESchedule</summary>
		public AEESchedule():base()
		{
			InitialiseAttributes();
		m_IsNull= new AEEScheduleIsNull(Attributes);
		}
		public string Description
		{
			get
			{
				return Attributes[Attribute.Description].Value as string;
			}
			set
			{
				Attributes[Attribute.Description].Value = value;
			}
		}
		public bool IsEnabled
		{
			get
			{
				// This getter unboxes with a direct cast, so a null or non-bool stored value makes
				// it throw, unlike the string getter above, which uses as and yields null.
				return (bool) Attributes[Attribute.IsEnabled].Value;
			}
			set
			{
				Attributes[Attribute.IsEnabled].Value = value;
			}
		}
		/// <summary>
		/// Returned as a list; both list properties come from class-level Association entries with
		/// 0 in the third position and true at the end. The entries ending in false have no
		/// property or key in this class.
		/// </summary>
		public EntityList<Entities.AeeSchedule_History> AeeSchedule_History
		{
			get {return (EntityList<Entities.AeeSchedule_History>) Associated[Association.AeeSchedule_History].AsList;}
		}
		public EntityList<Entities.AEESchedule_Days> AEESchedule_Days
		{
			get {return (EntityList<Entities.AEESchedule_Days>) Associated[Association.AEESchedule_Days].AsList;}
		}
	public new  static class Attribute 
	{
			public const string Description = "Description";
			public const string IsEnabled = "IsEnabled";
	}

	public new  static class Association 
	{
			public const string AeeSchedule_History = "AeeSchedule_History";
			public const string AEESchedule_Days = "AEESchedule_Days";
	}


	}
}
