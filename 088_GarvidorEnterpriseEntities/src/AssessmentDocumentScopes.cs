/*
 * Defines eight serializable EntityDocument variants, each rooted at Assessment through
 * DocumentRootAttribute. They differ only in the (entity type, association name) pairs their
 * constructors pass to the inherited AddSkippableAssociation. Registration runs in the constructor
 * after the base constructor, so every instance of a variant carries the same list. Some variants
 * name associations on the root Assessment, and others name associations on child types such as
 * ZendarexImageHeader or ValidPart.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// The smallest variant registers one pair, and VersionCompare_Assessment and
    /// Copy_AssessmentDocument register that same pair too.
    /// </summary>
    [Serializable()]
    [DocumentRootAttribute(typeof(Entities.Assessment))]
    public class AssessmentDocumen_AeeSessionHistoryFix : EntityDocument
    {
        public AssessmentDocumen_AeeSessionHistoryFix()
            : base()
        {
            // Temp fix for history images containing null AeeSessionHistory
            AddSkippableAssociation(typeof(Entities.ZendarexImageHeader), "AeeSessionHistory");
        }
    }


    [Serializable()]
    [DocumentRootAttribute(typeof(Entities.Assessment))]
    public class VersionCompare_Assessment : EntityDocument
    {
        public VersionCompare_Assessment()
            : base()
        {
            // This is the longest list, with seventeen pairs. Most pairs name an association after
            // its own entity type. ZendarexImageHeader appears twice, for ZendarexImageContent and
            // for AeeSessionHistory.
            AddSkippableAssociation(typeof(Entities.ZendarexImageHeader), "ZendarexImageContent");
            AddSkippableAssociation(typeof(Entities.AttachmentHeader), "AttachmentContent");
            AddSkippableAssociation(typeof(Entities.LocalNote), "LocalNote");
            AddSkippableAssociation(typeof(Entities.NetworkOrigin), "NetworkOrigin");
            AddSkippableAssociation(typeof(Entities.POC), "POC");
            AddSkippableAssociation(typeof(Entities.Text), "Text");
            AddSkippableAssociation(typeof(Entities.CourtesyCar), "CourtesyCar");
            AddSkippableAssociation(typeof(Entities.ImpactDirection), "ImpactDirection");
            AddSkippableAssociation(typeof(Entities.Valuation), "Valuation");
            AddSkippableAssociation(typeof(Entities.Salvage), "Salvage");
            AddSkippableAssociation(typeof(Entities.ImpactArea), "ImpactArea");
            AddSkippableAssociation(typeof(Entities.VehicleCheck), "VehicleCheck");
            AddSkippableAssociation(typeof(Entities.Headers), "Headers");
            AddSkippableAssociation(typeof(Entities.CalculationCheck), "CalculationCheck");
            AddSkippableAssociation(typeof(Entities.ModelOption), "ModelOption");
            // ValidPart is registered under Parent rather than its own type name, and
            // Download_AssessmentDocument registers the same pair.
            AddSkippableAssociation(typeof(Entities.ValidPart), "Parent");
            AddSkippableAssociation(typeof(Entities.ZendarexImageHeader), "AeeSessionHistory");
	}
    }

    [Serializable()]
    [DocumentRootAttribute(typeof(Entities.Assessment))]
    public class Copy_AssessmentDocument : EntityDocument
    {
        public Copy_AssessmentDocument()
            : base()
        {
            // Both pairs target ZendarexImageHeader, and no association on the root Assessment is
            // registered here.
            AddSkippableAssociation(typeof(Entities.ZendarexImageHeader), "ZendarexImageContent");
            AddSkippableAssociation(typeof(Entities.ZendarexImageHeader), "AeeSessionHistory");
        }
    }

    [Serializable()]
    [DocumentRootAttribute(typeof(Entities.Assessment))]
    public class Archive_AssessmentVersion : EntityDocument
    {
        public Archive_AssessmentVersion()
            : base()
        {
            // These three pairs name associations on the root Assessment itself, and
            // Archive_HistoricalAssessmentVersion and Archive_MailMessage register exactly the
            // same three.
            AddSkippableAssociation(typeof(Entities.Assessment), "ZendarexImageHeader");
            AddSkippableAssociation(typeof(Entities.Assessment), "AttachmentHeader");
            AddSkippableAssociation(typeof(Entities.Assessment), "LocalNote");
        }
    }

    /// <summary>
    /// The class is marked Obsolete, so any reference to it compiles with a warning. It registers
    /// only the ZendarexImageContent pair that Copy_AssessmentDocument and
    /// VersionCompare_Assessment also register.
    /// </summary>
    [Serializable()]
    [DocumentRootAttribute(typeof(Entities.Assessment))]
    [Obsolete]
    public class Archive_CurrentAssessmentVersion : EntityDocument
    {
        public Archive_CurrentAssessmentVersion()
            : base()
        {
            AddSkippableAssociation(typeof(Entities.ZendarexImageHeader), "ZendarexImageContent");
        }
    }
    /// <summary>
    /// The class is marked Obsolete and registers the same three Assessment-level pairs as
    /// Archive_AssessmentVersion.
    /// </summary>
    [Serializable()]
    [DocumentRootAttribute(typeof(Entities.Assessment))]
    [Obsolete]
    public class Archive_HistoricalAssessmentVersion : EntityDocument
    {
        public Archive_HistoricalAssessmentVersion()
            : base()
        {
            AddSkippableAssociation(typeof(Entities.Assessment), "ZendarexImageHeader");
            AddSkippableAssociation(typeof(Entities.Assessment), "AttachmentHeader");
            AddSkippableAssociation(typeof(Entities.Assessment), "LocalNote");
        }
    }
    [Serializable()]
    [DocumentRootAttribute(typeof(Entities.Assessment))]
    public class Archive_MailMessage : EntityDocument
    {
        public Archive_MailMessage()
            : base()
        {
            AddSkippableAssociation(typeof(Entities.Assessment), "ZendarexImageHeader");
            AddSkippableAssociation(typeof(Entities.Assessment), "AttachmentHeader");
            AddSkippableAssociation(typeof(Entities.Assessment), "LocalNote");
        }
    }

    [Serializable()]
    [DocumentRootAttribute(typeof(Entities.Assessment))]
    public class Download_AssessmentDocument : EntityDocument
    {
        public Download_AssessmentDocument()
            : base()
        {
            // Like the Archive variants, this one names ZendarexImageHeader and AttachmentHeader
            // on Assessment, but it uses MailHeader in place of LocalNote and adds the ValidPart
            // Parent pair.
            AddSkippableAssociation(typeof(Entities.Assessment), "ZendarexImageHeader");
            AddSkippableAssociation(typeof(Entities.Assessment), "AttachmentHeader");
            AddSkippableAssociation(typeof(Entities.Assessment), "MailHeader");
            AddSkippableAssociation(typeof(Entities.ValidPart), "Parent");
        }
    }
}
