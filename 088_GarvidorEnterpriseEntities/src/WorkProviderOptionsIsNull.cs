/*
 * Gives one read-only flag per work-provider option, each true when that option's entry in the
 * attribute table has a null Value. The table is handed in once through the constructor and kept
 * by the IsNullHelper base as m_Attributes. Every getter then does its own lookup under a key
 * spelled exactly like the property name. Nothing is stored here, so a flag read after the table
 * changes shows the new state. The flags only tell null from not null and never look at what a
 * value means.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class WorkProviderOptionsIsNull: IsNullHelper
	{
		#region Constructor

        /// <summary>
        /// Does nothing beyond passing the table to the base; every getter depends on that table.
        /// </summary>
        public WorkProviderOptionsIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}
		
		#endregion Constructor

        #region Public Properties

        public bool AllowAssessmentCreation
        {
            // A stored false is still a value, so this returns false for it; only null gives true.
            get { return (m_Attributes["AllowAssessmentCreation"].Value == null); }
        }

        public bool AttachmentMaxCount
        {
            // A limit of 0 is a value, not null, so this reads false for it.
            get { return (m_Attributes["AttachmentMaxCount"].Value == null); }
        }

        public bool AttachmentMaxSize
        {
            get { return (m_Attributes["AttachmentMaxSize"].Value == null); }
        }

        public bool AttachmentRestrictMime
        {
            // AttachmentRestrictMime and AttachmentRestrictType are separate keys, checked
            // independently.
            get { return (m_Attributes["AttachmentRestrictMime"].Value == null); }
        }

        public bool AttachmentRestrictType
        {
            get { return (m_Attributes["AttachmentRestrictType"].Value == null); }
        }

        public bool AuthLevel
        {
            get { return (m_Attributes["AuthLevel"].Value == null); }
        }

        public bool AutoName
        {
            get { return (m_Attributes["AutoName"].Value == null); }
        }

        public bool BSPrefix
        {
            // BSPrefix and UseBSPrefix are separate keys, so a null prefix tells nothing about the
            // UseBSPrefix entry.
            get { return (m_Attributes["BSPrefix"].Value == null); }
        }

        public bool LabelAdminA
        {
            // Each of the four admin labels is its own key, from LabelAdminA through LabelAdminD.
            get { return (m_Attributes["LabelAdminA"].Value == null); }
        }

        public bool LabelAdminB
        {
            get { return (m_Attributes["LabelAdminB"].Value == null); }
        }

        public bool LabelAdminC
        {
            get { return (m_Attributes["LabelAdminC"].Value == null); }
        }

        public bool LabelAdminD
        {
            get { return (m_Attributes["LabelAdminD"].Value == null); }
        }

        public bool MandateVINRegSearch
        {
            get { return (m_Attributes["MandateVINRegSearch"].Value == null); }
        }

        public bool ManualEstimateEnabled
        {
            get { return (m_Attributes["ManualEstimateEnabled"].Value == null); }
        }

        public bool PearlescentUpliftPcnt
        {
            // A percentage of 0 is a value, so this reads false; only a missing, null Value reads
            // true.
            get { return (m_Attributes["PearlescentUpliftPcnt"].Value == null); }
        }

        public bool PearlRateEditAllowed
        {
            // The key is PearlRateEditAllowed, without the "escent" of PearlescentUpliftPcnt.
            get { return (m_Attributes["PearlRateEditAllowed"].Value == null); }
        }

        public bool ReferenceSequence
        {
            get { return (m_Attributes["ReferenceSequence"].Value == null); }
        }

        public bool SignatureEnabled
        {
            get { return (m_Attributes["SignatureEnabled"].Value == null); }
        }

        public bool UseAuthLevel
        {
            // Checks only the UseAuthLevel entry and is independent of the AuthLevel check above.
            get { return (m_Attributes["UseAuthLevel"].Value == null); }
        }

        public bool UseBSPrefix
        {
            get { return (m_Attributes["UseBSPrefix"].Value == null); }
        }

        public bool UserType
        {
            get { return (m_Attributes["UserType"].Value == null); }
        }

        public bool WriteOffIndEnabled
        {
            get { return (m_Attributes["WriteOffIndEnabled"].Value == null); }
        }

        public bool WriteOffPercentage
        {
            // Like PearlescentUpliftPcnt, a stored 0 reads false here and only null reads true.
            get { return (m_Attributes["WriteOffPercentage"].Value == null); }
        }

       #endregion Public Properties
	}
}
