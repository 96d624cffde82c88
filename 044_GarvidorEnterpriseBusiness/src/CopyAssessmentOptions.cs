/*
 * Holds the settings CopyAssessment reads: replacement identifiers, a work provider, behaviour
 * switches with their defaults, and InclusionOptions, a bit set whose helper properties each test
 * one bit.
 */
using System;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// Includes options pertaining to the copying of assessments.
    /// </summary>
    public class CopyAssessmentOptions
    {
        public string NewAssessmentNumber = null;
        public string NewClaimReferenceNumber = null;
        public string NewPlateNumber = null;
        /// <summary>
        /// DateTime.MinValue means no date was given, and the copy then keeps its last-updated
        /// date.
        /// </summary>
        public DateTime UpdatedDate = DateTime.MinValue;

        public string NewOriginator = null;
        public string CustomerNumber = null;
        public WorkProvider NewWorkProvider = null;
        public string NewWorkProviderCode = null;
        public bool MarkClosed { get; set; }
        
        /// <summary>
        /// Set to true if the Copy Assessment is called to refresh an Exchange or Expire to overwrite 
        /// an existing assessment file.  If this flag is set, the InclusionOptions will be ignored.
        /// </summary>
        public bool CopyToExistingAssessment { get; set; }

        /// <summary>
        /// The values are bits that combine with |; All is 15, the sum of the four non-zero bits.
        /// </summary>
        public enum InclusionOptionsEnum
        {
            Minimum = 0,
            IncludeRepairDetails = 1,
            IncludeImages = 2,
            IncludeMails = 4,
            IncludeAttachments = 8,
            All = 15
        }

        /// <summary>
        /// Minimum (0) has no bits set, so by default repair details are excluded and the copy
        /// skips Repair along with the other skippable associations.
        /// </summary>
        public InclusionOptionsEnum InclusionOptions = InclusionOptionsEnum.Minimum;
        /// <summary>
        /// By default a copy is marked unread, its transmission flag is zeroed, its user status is
        /// dropped, its state is set to Partial and its authorisation is reset to Initial.
        /// </summary>
        public bool MarkUnread = true;
        public bool ZeroTransmissionFlag = true;
        public bool IncludeUserStatus = false;
        public bool SetStatePartial = true;
        public bool SetAuthorisationInitial = true;


        #region InclusionOptions Helper Properties
        public bool IncludeMinimum
        {
            get { return (InclusionOptions & CopyAssessmentOptions.InclusionOptionsEnum.Minimum) == 0; }
        }
        
        public bool IncludeRepairDetails
        {
            // Each helper masks its own bit. For example, InclusionOptions 9 gives true for repair
            // details and attachments and false for images and mails.
            get { return (InclusionOptions & CopyAssessmentOptions.InclusionOptionsEnum.IncludeRepairDetails) == CopyAssessmentOptions.InclusionOptionsEnum.IncludeRepairDetails; }
        }

        public bool IncludeImages
        {
            get { return (InclusionOptions & CopyAssessmentOptions.InclusionOptionsEnum.IncludeImages) == CopyAssessmentOptions.InclusionOptionsEnum.IncludeImages; }
        }

        public bool IncludeMails
        {
            get { return (InclusionOptions & CopyAssessmentOptions.InclusionOptionsEnum.IncludeMails) == CopyAssessmentOptions.InclusionOptionsEnum.IncludeMails; }
        }

        public bool IncludeAttachments
        {
            get { return (InclusionOptions & CopyAssessmentOptions.InclusionOptionsEnum.IncludeAttachments) == CopyAssessmentOptions.InclusionOptionsEnum.IncludeAttachments; }
        }

        public bool IncludeAll
        {
            // True only when all four bits are set, so 7 or 14 give false.
            get { return (InclusionOptions & CopyAssessmentOptions.InclusionOptionsEnum.All) == CopyAssessmentOptions.InclusionOptionsEnum.All; }
        }

        #endregion
    }
}
