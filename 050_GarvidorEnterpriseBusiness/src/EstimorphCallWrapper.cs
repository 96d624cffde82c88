/*
 * Stores every argument for ZendarexSourceManager.PerformSubstitution at construction, so the call
 * can start later through RunThread. RunThread is a parameterless void method, which matches a
 * thread-start delegate. The wrapper keeps references to the caller's objects and adds no logic of
 * its own.
 */
using System;
using System.IO;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
	public class EstimorphCallWrapper
	{
		private ZendarexSourceManager _zendarexSource;
		private Guid _sessionID;
		private Guid _snapshotID;
		private ZendarexSourceFilterResultEnum _filterResult;
		private AssessmentDocument _document;
		private MemoryStream _outputStream;
		private LanteTroEngine _adEngine;

		public EstimorphCallWrapper(ZendarexSourceManager zendarexSource, Guid sessionID, Guid snapshotID, ZendarexSourceFilterResultEnum filterResult, AssessmentDocument document, MemoryStream outputStream, LanteTroEngine adEngine)
		{
			_zendarexSource = zendarexSource;
			_sessionID = sessionID;
			_snapshotID = snapshotID;
			_filterResult = filterResult;
			_document = document;
			_outputStream = outputStream;
			_adEngine = adEngine;
		}

		public void RunThread()
		{
			_zendarexSource.PerformSubstitution(_sessionID, _snapshotID, _filterResult, _document, _outputStream, _adEngine);
		}

	}
}
