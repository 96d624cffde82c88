/*
 * Declares plain enums naming a saver's outcome, mode, source and version action, and a struct
 * that bundles what one save carries: the document, terminal id, source, a description, a locking
 * session id and the previous snapshot id.
 */
using Garvidor.Common.BaseEntities;
using System;

namespace WorkFlowSaver
{
    public enum DocumentSaverResult
    {
        Ok,
        AssessmentAlreadyExists
    }
    public enum DocumentSaverMode
    {
        SaveNewAssessment,
        UsePoorMansVersioning,
        UseRichMansVersioning
    }

    public enum DocumentSaverSources
    {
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
        Migration
    }

    public enum VersionAction
    {

        Normal,
        Snapshot,
        SnapshotNew,
        Branch,
        BranchNew,
        Except,
        Special
    }

    /// <summary>
    /// Being a struct with public fields, it is copied whenever it is passed or assigned by value.
    /// </summary>
    public struct DocumentSaverParameters
    {
        public EntityDocument DocumentToSave;
        public string TerminalId;
        public DocumentSaverSources Source;
        public string SaverDescription;
        public Guid LockingSession;
        public Guid PreviousSnapshotId;
    }
}
