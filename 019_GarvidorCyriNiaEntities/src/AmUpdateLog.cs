/*
 * Holds five named values in the inherited Attributes collection, two enums, two ints and one
 * string, with no associations. The constructor registers them before building IsNull over the
 * same collection.
 */
#pragma warning disable 1591
namespace Garvidor.CyriNia.Entities
{
	using System;
	using System.Security.Principal;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	#region Entity AmUpdateLog
	[Serializable, PersistenceInfo("OBID", "UPDLOG", "CYRINIA")]
	public class AmUpdateLog : DocumentEntity
	{
		private AmUpdateLogIsNull m_IsNull;
		public AmUpdateLogIsNull IsNull { get { return m_IsNull; } }

		#region InitializeAttributes

		private void InitialiseAttributes()
		{
			// Both enum getters unbox to their enum type, so each entry must hold that enum when
			// read.
			AddAttributeInfo("AmUpdateStatus", 0, typeof(AmUpdateStatusEnum));
			AddAttributeInfo("AmUpdateType", 0, typeof(AmUpdateTypeEnum));
			// FailureReg and UpdatedReg are plain ints, and nothing here keeps them consistent
			// with each other or with UpdateLog.
			AddAttributeInfo("FailureReg", 0, typeof(int));
			AddAttributeInfo("UpdatedReg", 0, typeof(int));
			// UpdateLog is the only string in these entities registered with 0 rather than a
			// positive number.
			AddAttributeInfo("UpdateLog", 0, typeof(string));
		}
	
		#endregion  //InitialiseAttributes

		public AmUpdateLog()
		{
			InitialiseAttributes();
			m_IsNull = new AmUpdateLogIsNull(Attributes);
		}

		#region Attributes

		public static class Attribute
		{
			public const string AmUpdateStatus = "AmUpdateStatus";
			public const string AmUpdateType = "AmUpdateType";
			public const string FailureReg = "FailureReg";
			public const string UpdatedReg = "UpdatedReg";
			public const string UpdateLog = "UpdateLog";
		}
		
		public AmUpdateStatusEnum AmUpdateStatus
		{
			get
			{
				return (AmUpdateStatusEnum)Attributes["AmUpdateStatus"].Value;
			}
			set
			{
				Attributes["AmUpdateStatus"].Value = value;
			}
		}
			
		public AmUpdateTypeEnum AmUpdateType
		{
			get
			{
				return (AmUpdateTypeEnum)Attributes["AmUpdateType"].Value;
			}
			set
			{
				Attributes["AmUpdateType"].Value = value;
			}
		}
			
		public int FailureReg
		{
			get
			{
				return (int)Attributes["FailureReg"].Value;
			}
			set
			{
				Attributes["FailureReg"].Value = value;
			}
		}
			
		public int UpdatedReg
		{
			get
			{
				return (int)Attributes["UpdatedReg"].Value;
			}
			set
			{
				Attributes["UpdatedReg"].Value = value;
			}
		}
			
		/// <summary>
		/// The getter uses as, so a null or non-string entry reads as null instead of throwing.
		/// </summary>
		public string UpdateLog
		{
			get
			{
				return Attributes["UpdateLog"].Value as string;
			}
			set
			{
				Attributes["UpdateLog"].Value = value;
			}
		}
			
		#endregion  //Attributes
	}
	#endregion  //Entity AmUpdateLog
}
#pragma warning restore 1591
