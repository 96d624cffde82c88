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
        Importer = Import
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
    }

    public struct DocumentSaverParameters {
        public EntityDocument DocumentToSave;
        public string TerminalId;
        public DocumentSaverSources Source;
        public string SaverDescription;
        public Guid LockingSession;
        public Guid PreviousSnapshotId;
    }


}
