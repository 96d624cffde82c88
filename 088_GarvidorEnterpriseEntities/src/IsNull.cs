/*
 * Gives each entity a companion object whose boolean properties report, one per attribute, whether
 * that attribute currently has no value. Every helper derives from IsNullHelper and receives the
 * owning entity's attribute table in its constructor. It answers each query by looking the
 * attribute up with the name constant from that entity's Attribute class and comparing its Value
 * with null. Nothing is cached: each property reads the table at the moment it is called.
 */
using System;
using BE = Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Marked Serializable because entities keep their helper in a field, and binary serialization
    /// of a serializable entity fails if a type it holds in a field is not serializable.
    /// </summary>
    [Serializable]
    public abstract class IsNullHelper
    {
        /// <summary>
        /// The only state a helper has; every subclass property indexes into it by attribute name.
        /// </summary>
        protected BE::AttributeHashtable m_Attributes;

        /// <summary>
        /// Stores the table without checking it, so a null table only surfaces later, as a
        /// NullReferenceException when a property indexes into it.
        /// </summary>
        public IsNullHelper(BE::AttributeHashtable attributes)
        {
            m_Attributes = attributes;
        }
    }

    [Serializable]
    public class AdditionalFieldsIsNull : IsNullHelper
	{
        /// <summary>
        /// Passes the table straight to the base class; this helper, like every helper below, adds
        /// no state of its own.
        /// </summary>
        public AdditionalFieldsIsNull(BE::AttributeHashtable attributes) : base(attributes)
        {
        }

		public System.Boolean Code
		{
			// The getter indexes the table with the AdditionalFields constant and reads Value
			// directly, so it relies on the entity having registered that name.
			get { return (m_Attributes[AdditionalFields.Attribute.Code].Value == null); }
		}
		public System.Boolean ControlType
		{
			get { return (m_Attributes[AdditionalFields.Attribute.ControlType].Value == null); }
		}
		public System.Boolean DataValue
		{
			get { return (m_Attributes[AdditionalFields.Attribute.DataValue].Value == null); }
		}
		public System.Boolean FieldDataType
		{
			get { return (m_Attributes[AdditionalFields.Attribute.FieldDataType].Value == null); }
		}
		public System.Boolean FieldName
		{
			get { return (m_Attributes[AdditionalFields.Attribute.FieldName].Value == null); }
		}
		public System.Boolean LabelText
		{
			get { return (m_Attributes[AdditionalFields.Attribute.LabelText].Value == null); }
		}
		public System.Boolean MetaData
		{
			get { return (m_Attributes[AdditionalFields.Attribute.MetaData].Value == null); }
		}
        public System.Boolean SequenceNumber
        {
            get { return (m_Attributes[AdditionalFields.Attribute.SequenceNumber].Value == null); }
        }
	}

    [Serializable]
    public class AddModelOptsIsNull : IsNullHelper
    {
        public AddModelOptsIsNull(BE::AttributeHashtable attributes) : base(attributes)
        {
        }

        public System.Boolean Description
        {
            get { return (m_Attributes[AddModelOpts.Attribute.Description].Value == null); }
        }
    }

    [Serializable]
    public class AddressIsNull : IsNullHelper
	{
        public AddressIsNull(BE::AttributeHashtable attributes) : base(attributes)
        {
        }

		/// <summary>
		/// Each line is checked on its own, so a caller that needs to know whether an address is
		/// blank must combine the checks. For example, an address with only AddressLine1 and
		/// PostCode set gives false for those two checks and true for the other six.
		/// </summary>
		public System.Boolean AddressLine1
		{
			get { return (m_Attributes[Address.Attribute.AddressLine1].Value == null); }
		}
		public System.Boolean AddressLine2
		{
			get { return (m_Attributes[Address.Attribute.AddressLine2].Value == null); }
		}
		public System.Boolean AddressLine3
		{
			get { return (m_Attributes[Address.Attribute.AddressLine3].Value == null); }
		}
		public System.Boolean AddressLine4
		{
			get { return (m_Attributes[Address.Attribute.AddressLine4].Value == null); }
		}
		public System.Boolean AddressLine5
		{
			get { return (m_Attributes[Address.Attribute.AddressLine5].Value == null); }
		}
		public System.Boolean NumExt
		{
			get { return (m_Attributes[Address.Attribute.NumExt].Value == null); }
		}
		public System.Boolean NumInt
		{
			get { return (m_Attributes[Address.Attribute.NumInt].Value == null); }
		}
		public System.Boolean PostCode
		{
			get { return (m_Attributes[Address.Attribute.PostCode].Value == null); }
		}
	}

	/// <summary>
	/// The Created, Erased, IsEnabled, Modified and TotalValidRecord checks here have the same
	/// names as checks in ADTAuditHistoryIsNull, but each helper indexes with its own entity's
	/// constants.
	/// </summary>
	[Serializable]
    public class ADTAuditIsNull : IsNullHelper
	{
        public ADTAuditIsNull(BE::AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public System.Boolean AuditDescription
		{
			get { return (m_Attributes[ADTAudit.Attribute.AuditDescription].Value == null); }
		}
		public System.Boolean AuditName
		{
			get { return (m_Attributes[ADTAudit.Attribute.AuditName].Value == null); }
		}
		/// <summary>
		/// This is a plain null test, so it cannot tell an attribute that was never set from one
		/// set back to null.
		/// </summary>
		public System.Boolean Created
		{
			get { return (m_Attributes[ADTAudit.Attribute.Created].Value == null); }
		}
		public System.Boolean Erased
		{
			get { return (m_Attributes[ADTAudit.Attribute.Erased].Value == null); }
		}
		public System.Boolean IsEnabled
		{
			get { return (m_Attributes[ADTAudit.Attribute.IsEnabled].Value == null); }
		}
		public System.Boolean Modified
		{
			get { return (m_Attributes[ADTAudit.Attribute.Modified].Value == null); }
		}
		public System.Boolean TotalValidRecord
		{
			get { return (m_Attributes[ADTAudit.Attribute.TotalValidRecord].Value == null); }
		}
	}

    [Serializable]
    public class ADTAuditAccionIsNull : IsNullHelper
    {
        public ADTAuditAccionIsNull(BE::AttributeHashtable attributes)
            : base(attributes)
        {
        }

        public System.Boolean AuditAction
        {
            get { return (m_Attributes[ADTAuditAccion.Attribute.AuditAction].Value == null); }
        }
        public System.Boolean TypeAudit
        {
            get { return (m_Attributes[ADTAuditAccion.Attribute.TypeAudit].Value == null); }
        }
    }
    
    [Serializable]
    public class ADTAuditHistoryIsNull : IsNullHelper
    {
        public ADTAuditHistoryIsNull(BE::AttributeHashtable attributes)
            : base(attributes)
        {
        }

        /// <summary>
        /// Uses ADTAuditHistory's constants, so renaming an attribute on the audit entity does not
        /// reach these checks.
        /// </summary>
        public System.Boolean Created
        {
            get { return (m_Attributes[ADTAuditHistory.Attribute.Created].Value == null); }
        }
        public System.Boolean Erased
        {
            get { return (m_Attributes[ADTAuditHistory.Attribute.Erased].Value == null); }
        }
        public System.Boolean IsEnabled
        {
            get { return (m_Attributes[ADTAuditHistory.Attribute.IsEnabled].Value == null); }
        }
        public System.Boolean Modified
        {
            get { return (m_Attributes[ADTAuditHistory.Attribute.Modified].Value == null); }
        }
        public System.Boolean TotalValidRecord
        {
            get { return (m_Attributes[ADTAuditHistory.Attribute.TotalValidRecord].Value == null); }
        }
    }

	[Serializable]
    public class ADTEmailIsNull : IsNullHelper
	{
        public ADTEmailIsNull(BE::AttributeHashtable attributes) : base(attributes)
        {
        }

		public System.Boolean Email
		{
			get { return (m_Attributes[ADTEmail.Attribute.Email].Value == null); }
		}
	}

	[Serializable]
    public class ADTEmailCompanyIsNull : IsNullHelper
	{
        /// <summary>
        /// Declares no checks of its own; it only keeps the table through the base constructor.
        /// </summary>
        public ADTEmailCompanyIsNull(BE::AttributeHashtable attributes)
            : base(attributes)
        {
        }
    }

	[Serializable]
    public class ADTPushIsNull : IsNullHelper
	{
        public ADTPushIsNull(BE::AttributeHashtable attributes) : base(attributes)
        {
        }

		/// <summary>
		/// Keyed by ADTPush's constants, so these answers describe the push record only, even where
		/// ADTResultDetailsIsNull has checks with the same names.
		/// </summary>
		public System.Boolean AssessmentNumber
		{
			get { return (m_Attributes[ADTPush.Attribute.AssessmentNumber].Value == null); }
		}
		public System.Boolean ClaimReferenceNumber
		{
			get { return (m_Attributes[ADTPush.Attribute.ClaimReferenceNumber].Value == null); }
		}
		public System.Boolean Created
		{
			get { return (m_Attributes[ADTPush.Attribute.Created].Value == null); }
		}
		public System.Boolean Modified
		{
			get { return (m_Attributes[ADTPush.Attribute.Modified].Value == null); }
		}
		public System.Boolean PushStatus
		{
			get { return (m_Attributes[ADTPush.Attribute.PushStatus].Value == null); }
		}
		public System.Boolean WAN
		{
			get { return (m_Attributes[ADTPush.Attribute.WAN].Value == null); }
		}
	}

	[Serializable]
    public class ADTResultIsNull : IsNullHelper
	{
        public ADTResultIsNull(BE::AttributeHashtable attributes)
            : base(attributes)
        {
        }

		/// <summary>
		/// Eleven independent checks, each reading exactly one entry. A combined condition, such as
		/// an executed action together with a sent report, has to be built by the caller from
		/// separate checks.
		/// </summary>
		public System.Boolean ActionExecuted
		{
			get { return (m_Attributes[ADTResult.Attribute.ActionExecuted].Value == null); }
		}
		public System.Boolean Created
		{
			get { return (m_Attributes[ADTResult.Attribute.Created].Value == null); }
		}
		public System.Boolean Message
		{
			get { return (m_Attributes[ADTResult.Attribute.Message].Value == null); }
		}
		public System.Boolean Modified
		{
			get { return (m_Attributes[ADTResult.Attribute.Modified].Value == null); }
		}
		public System.Boolean ReportSent
		{
			get { return (m_Attributes[ADTResult.Attribute.ReportSent].Value == null); }
		}
		public System.Boolean RunTimeActionExecuted
		{
			get { return (m_Attributes[ADTResult.Attribute.RunTimeActionExecuted].Value == null); }
		}
		public System.Boolean RunTimeReportSent
		{
			get { return (m_Attributes[ADTResult.Attribute.RunTimeReportSent].Value == null); }
		}
		public System.Boolean SucceedActionExecuted
		{
			get { return (m_Attributes[ADTResult.Attribute.SucceedActionExecuted].Value == null); }
		}
		public System.Boolean SucceedReportSent
		{
			get { return (m_Attributes[ADTResult.Attribute.SucceedReportSent].Value == null); }
		}
		public System.Boolean TypeAudit
		{
			get { return (m_Attributes[ADTResult.Attribute.TypeAudit].Value == null); }
		}
		public System.Boolean ValidRecord
		{
			get { return (m_Attributes[ADTResult.Attribute.ValidRecord].Value == null); }
		}
	}

	[Serializable]
    public class ADTResultDetailsIsNull : IsNullHelper
	{
        public ADTResultDetailsIsNull(BE::AttributeHashtable attributes)
            : base(attributes)
        {
		}

		public System.Boolean Action
		{
			get { return (m_Attributes[ADTResultDetails.Attribute.Action].Value == null); }
		}
		/// <summary>
		/// Reads the ADTResultDetails constant, not the ADTPush one used by the check of the same
		/// name.
		/// </summary>
		public System.Boolean AssessmentNumber
		{
			get { return (m_Attributes[ADTResultDetails.Attribute.AssessmentNumber].Value == null); }
		}
		public System.Boolean ClaimReferenceNumber
		{
			get { return (m_Attributes[ADTResultDetails.Attribute.ClaimReferenceNumber].Value == null); }
		}
		public System.Boolean Created
		{
			get { return (m_Attributes[ADTResultDetails.Attribute.Created].Value == null); }
		}
		public System.Boolean MessageAction
		{
			get { return (m_Attributes[ADTResultDetails.Attribute.MessageAction].Value == null); }
		}
		public System.Boolean Modified
		{
			get { return (m_Attributes[ADTResultDetails.Attribute.Modified].Value == null); }
		}
		public System.Boolean Succeed
		{
			get { return (m_Attributes[ADTResultDetails.Attribute.Succeed].Value == null); }
		}
		public System.Boolean WAN
		{
			get { return (m_Attributes[ADTResultDetails.Attribute.WAN].Value == null); }
		}
    }

    [Serializable]
    public class AeeActiveSessionIsNull : IsNullHelper
    {
        public AeeActiveSessionIsNull(BE::AttributeHashtable attributes)
            : base(attributes)
        {
        }

        public System.Boolean ClientInformation
        {
            get { return (m_Attributes[AeeActiveSession.Attribute.ClientInformation].Value == null); }
        }
        public System.Boolean ClientIP
        {
            get { return (m_Attributes[AeeActiveSession.Attribute.ClientIP].Value == null); }
        }
        public System.Boolean DateCreated
        {
            get { return (m_Attributes[AeeActiveSession.Attribute.DateCreated].Value == null); }
        }
        public System.Boolean LastAccessed
        {
            get { return (m_Attributes[AeeActiveSession.Attribute.LastAccessed].Value == null); }
        }
        /// <summary>
        /// Because this property is named System, an expression inside this class that starts with
        /// System. binds to the property rather than the namespace. The System.Boolean return types
        /// still compile because type names are resolved separately. New expression code in this
        /// class needs global::System to reach the namespace.
        /// </summary>
        public System.Boolean System
        {
            get { return (m_Attributes[AeeActiveSession.Attribute.System].Value == null); }
        }
        public System.Boolean Token
        {
            get { return (m_Attributes[AeeActiveSession.Attribute.Token].Value == null); }
        }
        public System.Boolean TokenExpDate
        {
            get { return (m_Attributes[AeeActiveSession.Attribute.TokenExpDate].Value == null); }
        }
    }
}
