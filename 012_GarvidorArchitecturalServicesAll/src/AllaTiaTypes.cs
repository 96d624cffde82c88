/*
 * The AllaTia client's own small types that its classes use: the outcome of an update handler,
 * the decisions kept in the history files, and the progress states of downloads.
 */
using System;
using Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS;

namespace Garvidor.Architectural.Services.AllaTia.Client
{
	/// <summary>
	/// Applies one downloaded update; UpdateManager asks each registered handler in turn.
	/// </summary>
	public interface IUpdateHandler
	{
		bool CanHandleContent(UpdateInfoDataObject Update, string ComponentName);
		UpdateResult HandleUpdate(UpdateInfoDataObject Update, string DatFilename, UpdateManager Manager);
		void Rollback(UpdateInfoDataObject Update, string DatFilename, UpdateManager Manager);
	}

	public enum UpdateResult
	{
		Unknown,
		Applied,
		Failed
	}

	/// <summary>
	/// Filter takes a combination of decisions, so the members are flags.
	/// </summary>
	[Flags]
	public enum MaintItemDecision
	{
		New = 1,
		Accepted = 2,
		Rejected = 4
	}

	public enum MaintItemType
	{
		Uninitialised,
		Update,
		Message
	}

	public enum ProgressState
	{
		NotStarted,
		StartNewPart,
		CompletePart,
		Complete,
		ErrorInCommsRetrying,
		ErrorInCommsFatal,
		Aborted
	}

	public enum ProgressUpdateType
	{
		StartNewFile,
		InterimProgress,
		FileCompleted,
		AllFilesCompleted,
		Aborted,
		Failed,
		Retrying,
		// the names the ClaimsCentre client reads for the start and the end of a component's downloads
		Started = StartNewFile,
		Ended = AllFilesCompleted
	}
}

namespace Garvidor.Architectural.Framework.Compression
{
}
