/*
 * Defines the persisted entity that AuditStat reads as its single AuditStatPredAuth association.
 * Its values are kept in the base Attributes collection under the names in the nested Attribute
 * class. The constructor registers the attributes and then builds the IsNull helper over that same
 * collection, and each property reads or writes one attribute by a literal key equal to its
 * constant.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	/// <summary>
	/// The association name must equal AuditStat.Association.AuditStatPredAuth, and the target must
	/// be "AuditStat". AuditStat declares the same association with true as the last argument, and
	/// this side with false.
	/// </summary>
	[PersistenceInfo("OBID", "AUDPAR", "DSL_AUDIT")]
	[Association("AuditStatPredAuth", "AuditStat", 1, AggregationType.Composition, false)]
	[Serializable()]
	public class AuditStatPredAuth : DocumentEntity
	{				
		private AuditStatPredAuthIsNull m_IsNull;
		
		public AuditStatPredAuthIsNull IsNull 
		{ 
			get { return m_IsNull; }
		}
		
		
		/// <summary>
		/// WebServiceResponse is the only string registered here with 0 as its second argument; the
		/// other three strings use 256.
		/// </summary>
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.LogOnlyMode, 0, typeof (bool));
			base.AddAttributeInfo(Attribute.ValidResponseObtained, 0, typeof (bool));
			base.AddAttributeInfo(Attribute.ServiceTimeout, 0, typeof (bool));
			base.AddAttributeInfo(Attribute.CallDuration, 0, typeof (double));
			base.AddAttributeInfo(Attribute.ErrorCode, 0, typeof (int));
			base.AddAttributeInfo(Attribute.ErrorText, 256, typeof (string));
			base.AddAttributeInfo(Attribute.DecisionId, 256, typeof (string));
			// REDSServiceDecision and PredAuthDecision use two different enums and are stored
			// separately. Nothing here derives one from the other.
			base.AddAttributeInfo(Attribute.REDSServiceDecision, 0, typeof (REDSDecisionEnum));
			base.AddAttributeInfo(Attribute.PredAuthDecision, 0, typeof (PredAuthDecisionEnum));
			base.AddAttributeInfo(Attribute.InsurerResponse, 256, typeof (string));
			base.AddAttributeInfo(Attribute.WebServiceResponse, 0, typeof (string));

		}
		
		/// <summary>
		/// Same order as in AuditStat: the attributes are registered before base.Attributes is
		/// handed to the IsNull helper.
		/// </summary>
		public AuditStatPredAuth()
		{
			InitialiseAttributes();
			m_IsNull = new AuditStatPredAuthIsNull(base.Attributes);
		}

		public static class Attribute
		{
			public const string LogOnlyMode = "LogOnlyMode";
			public const string ValidResponseObtained = "ValidResponseObtained";
			public const string ServiceTimeout = "ServiceTimeout";
			public const string CallDuration = "CallDuration";
			public const string ErrorCode = "ErrorCode";
			public const string ErrorText = "ErrorText";
			public const string DecisionId = "DecisionId";
			public const string REDSServiceDecision = "REDSServiceDecision";
			public const string PredAuthDecision = "PredAuthDecision";
			public const string InsurerResponse = "InsurerResponse";
			public const string WebServiceResponse = "WebServiceResponse";

		}

		public bool LogOnlyMode
		{
			get
			{
				return (bool)(System.Boolean) Attributes["LogOnlyMode"].Value;
			}
			set
			{
				Attributes["LogOnlyMode"].Value = value;
			}
		}

		public bool ValidResponseObtained
		{
			get
			{
				return (bool)(System.Boolean) Attributes["ValidResponseObtained"].Value;
			}
			set
			{
				Attributes["ValidResponseObtained"].Value = value;
			}
		}

		public bool ServiceTimeout
		{
			get
			{
				return (bool)(System.Boolean) Attributes["ServiceTimeout"].Value;
			}
			set
			{
				Attributes["ServiceTimeout"].Value = value;
			}
		}

		/// <summary>
		/// Unboxed as a double, so a value stored as another numeric type, such as an int, throws
		/// InvalidCastException on read.
		/// </summary>
		public double CallDuration
		{
			get
			{
				return (double)(System.Double) Attributes["CallDuration"].Value;
			}
			set
			{
				Attributes["CallDuration"].Value = value;
			}
		}

		public int ErrorCode
		{
			get
			{
				return (int)(System.Int32) Attributes["ErrorCode"].Value;
			}
			set
			{
				Attributes["ErrorCode"].Value = value;
			}
		}

		public string ErrorText
		{
			get
			{
				return Attributes["ErrorText"].Value as string;
			}
			set
			{
				Attributes["ErrorText"].Value = value;
			}
		}

		public string DecisionId
		{
			get
			{
				return Attributes["DecisionId"].Value as string;
			}
			set
			{
				Attributes["DecisionId"].Value = value;
			}
		}

		public REDSDecisionEnum REDSServiceDecision
		{
			get
			{
				return (REDSDecisionEnum)(REDSDecisionEnum) Attributes["REDSServiceDecision"].Value;
			}
			set
			{
				Attributes["REDSServiceDecision"].Value = value;
			}
		}

		public PredAuthDecisionEnum PredAuthDecision
		{
			get
			{
				return (PredAuthDecisionEnum)(PredAuthDecisionEnum) Attributes["PredAuthDecision"].Value;
			}
			set
			{
				Attributes["PredAuthDecision"].Value = value;
			}
		}

		public string InsurerResponse
		{
			get
			{
				return Attributes["InsurerResponse"].Value as string;
			}
			set
			{
				Attributes["InsurerResponse"].Value = value;
			}
		}

		/// <summary>
		/// Read with 'as string', so it returns null when nothing, or a non-string, is stored.
		/// </summary>
		public string WebServiceResponse
		{
			get
			{
				return Attributes["WebServiceResponse"].Value as string;
			}
			set
			{
				Attributes["WebServiceResponse"].Value = value;
			}
		}
	}
}
