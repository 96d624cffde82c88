/*
 * Represents an entry in a hub run queue that holds a next run time in the inherited Attributes
 * collection and a single link to a TerminalId in Associated. Its constructor registers the one
 * attribute before building IsNull over the same collection.
 */
using Garvidor.Common.BaseEntities;
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "AESHUQ", "LEGACY_NET")]
	[Association("TerminalId", "TerminalId", 1, AggregationType.Composite, true)]
	public class AeeSchedule_HubQueue : DocumentEntity
	{
        	private AeeSchedule_HubQueueIsNull m_IsNull;
        	public AeeSchedule_HubQueueIsNull IsNull
        	{get{return m_IsNull;}}

		///<summary>Only for internal use</summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo(Attribute.NextRunTime, 0, typeof(System.DateTime));
		}

		///<summary>Construktor for AeeSchedule_HubQueue</summary>
		public AeeSchedule_HubQueue():base()
		{
			InitialiseAttributes();
		m_IsNull= new AeeSchedule_HubQueueIsNull(Attributes);
		}
		public System.DateTime NextRunTime
		{
			get
			{
				// Direct unboxing cast: a null next run time throws rather than yielding
				// DateTime.MinValue.
				return (System.DateTime) Attributes[Attribute.NextRunTime].Value;
			}
			set
			{
				Attributes[Attribute.NextRunTime].Value = value;
			}
		}
		public TerminalId TerminalId
		{
			get {return (TerminalId) Associated[Association.TerminalId].AsObject; }
			// The link is read with AsObject and replaced through AsList on the same entry.
			set {Associated[Association.TerminalId].AsList.Replace(value); }
		}
	public new  static class Attribute 
	{
			public const string NextRunTime = "NextRunTime";
	}

	public new  static class Association 
	{
			public const string TerminalId = "TerminalId";
	}


	}
}
