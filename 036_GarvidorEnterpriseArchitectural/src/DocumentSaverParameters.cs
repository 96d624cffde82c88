/*
 * Declares the options, sources, versioning actions and outcomes of a document save, plus the
 * value-type bundle of inputs for one save.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Architectural {
    public enum DocumentSaverMode {
        SaveNewAssessment,
        UsePoorMansVersioning,
        UseRichMansVersioning
    }

    public enum DocumentSaverSources {
        None,
        BackOfficeInstruction,
        HubReceive,
        OnlineUpload,
        OfflineUpload,
        HistoricalUpload,
        ArchiveRestore,
        Create,
        Copy,
        Import,
        Migration,
        CopyToExistingAssessment,
        // 042's names for the sources of its imports
        LorbeRex = BackOfficeInstruction,
        ReceiveImporter = HubReceive,
        ExternalReceive = HubReceive,
        External = HubReceive,
        DataImportService = Import,
        Importer = Import,
        // the kinds of estimate 045 saves
        Estimate = 12,
        LiabilityEstimate = 13,
        LiabilityWorkshopEstimate = 14,
        EstimateWorkshop = 15,
        EstimateSalvage = 16,
        Accessory = 17,
    }

    /// <summary>
    /// Enumerates the available versioning actions
    /// </summary>
    public enum VersionAction {
        Normal = 0,
        Snapshot = 1,
        SnapshotNew = 2,
        Branch = 3,
        BranchNew = 4,
        Except = 5,
        Special = 6
    }

    public enum DocumentSaverResult {
        Ok,
        AssessmentAlreadyExists,
        // The name the data importers (061) give Ok.
        Success = Ok,
        // the results 045 tests for
        LockLost = 2,
        Error = 3,
    }

    /// <summary>
    /// As a struct it is copied on assignment; a default instance has no document and Source None.
    /// </summary>
    public struct DocumentSaverParameters {
        public EntityDocument DocumentToSave;
        public string TerminalId;
        public DocumentSaverSources Source;
        public string SaverDescription;
        public Guid LockingSession;
        public Guid PreviousSnapshotId;
    }


}
