/*
 * Saves or updates an assessment document inside one database transaction and hands back both the
 * stored id and the document serialised again as XML. ImportData and UpdateData each open the
 * connection, begin a transaction and rebuild the document from text with tracing switched off. If
 * that rebuild throws, they clean the LocalNote content and try once more. They then run an
 * AssessmentDocumentSaver and commit. Any failure aborts the open transaction and is rethrown
 * wrapped, and the connection is closed on every path that got past OpenConnection.
 */
using System;

using Garvidor.Common;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Architectural;

namespace Garvidor.Enterprise.DataServices
{
    [ImporterDataTypeSupported(ImporterDataType.Assessment_XML)]
    public class AssessmentXMLImporter : IDataImporter
    {
        #region - IDataImporter Implementation-

            /// <summary>
            /// Copied into the saver's AuditWFRule before each save or update.
            /// </summary>
            public bool ApplyAuditCheck { get; set; }
            /// <summary>
            /// Copied into the saver by ImportData only.
            /// </summary>
            public bool ChangeWfStatus { get; set;}

            public DocumentSaverResult ImportData(object DataKey,
               OraclePersistence Persistence,
               object Data,
               DocumentSaverSources Source,
               string SaverDescription,
               Guid LockingSessionId,
               Guid PreviousSnapshot,
               out object StoredDataKey,
               out object StoredData)
            {
                DocumentSaverResult retVal = DocumentSaverResult.Success;
                StoredDataKey = null;

                // Null fails both is tests and is rejected here, before the connection is opened.
                if ( (!(Data is string )) && (!(Data is EntityDocument)) )
                    throw new DataImporterException( "Data must be be of type string or entitydocument.  Passed in type = " + (Data == null ? "null" :  Data.GetType().ToString()) );

                // This call sits outside the try, so an exception from opening is not wrapped and
                // the finally that closes the connection does not run.
                Persistence.OpenConnection();
                try
                {
                    // Begins the transaction that the Commit or the Abort below ends.
                    Persistence.Enlist(EnlistMethodEnum.Begin);

                    EntityDocument theAssessment;
                    try
                    {
                        try
                        {
                            // Removed exception error logging 
                            AxTrace.SetTraceLevel(System.Diagnostics.TraceLevel.Off);

                            // Tracing is off for this first attempt only, because the finally
                            // below restores it before any LocalNote retry. An EntityDocument is
                            // used as passed, since a cast makes no copy.
                            if (Data is string)
                                theAssessment = DataImporterHelpers.ReconstructDocumentFromString(Data as string);
                            else
                                theAssessment = (EntityDocument)Data;
                        }
                        finally
                        {
                            // The level is restored from the ServerLogDiagnostics setting, not
                            // from whatever level was in force before the call.
                            string stringTraceLevel = Enterprise.Common.EnterpriseConfig.GetStringValue(Enterprise.Common.ConfigurationValue.ServerLogDiagnostics, false);
                            // Parsing ignores case, so "warning" and "Warning" both give
                            // TraceLevel.Warning. A value that does not parse makes Enum.Parse
                            // throw, and that exception reaches the catch below just like a failed
                            // rebuild.
                            System.Diagnostics.TraceLevel traceLevel = (System.Diagnostics.TraceLevel)Enum.Parse(typeof(System.Diagnostics.TraceLevel), stringTraceLevel, true);
                            AxTrace.SetTraceLevel(traceLevel);
                        }
                    }
                    catch (Exception)
                    {
                        // Could be data corupted by Local Notes LocalNote tag defined on first attribute and not the first one of LocalNote list container, try to clean data before reconstructing the document
                        if (Data is string)
                        {
                            // Only text input gets a second attempt: the cleaned text is rebuilt
                            // once more, now with tracing at its configured level. If this attempt
                            // also throws, the outer catch aborts the transaction.
                            string cleanSedData = Entities.LocalNote.CleanLocalNotes(Data as string);
                            theAssessment = DataImporterHelpers.ReconstructDocumentFromString(cleanSedData);
                        }
                        else
                        {
                            // An EntityDocument cannot be cleaned, so its failure goes straight to
                            // the outer catch.
                            throw;
                        }                        
                    }

                    // The as cast gives null for a persistence object that is not an
                    // AEPersistence.
                    DocumentSaver docSaver = new AssessmentDocumentSaver(Persistence as Garvidor.Enterprise.Database.AEPersistence );    

                    docSaver.AuditWFRule = ApplyAuditCheck;

                    docSaver.ChangeWfStatus = ChangeWfStatus;

                    DocumentSaverParameters parameters = new DocumentSaverParameters();
                    parameters.DocumentToSave = theAssessment;
                    parameters.SaverDescription = SaverDescription;
                    parameters.Source = Source;
                    // TerminalId is null for every import through this class, while the locking
                    // session and previous snapshot come straight from the caller.
                    parameters.TerminalId = null;
                    parameters.LockingSession = LockingSessionId;
                    parameters.PreviousSnapshotId = PreviousSnapshot;

                    Guid returnedId = Guid.Empty;

                    // Execute runs inside the open transaction. Its result is returned as is, and
                    // the commit below runs whatever result it reports.
                    retVal = docSaver.Execute(parameters, out returnedId);

                    StoredDataKey = returnedId;

                    // The document is serialised after Execute returns and before Commit, so a
                    // packaging failure also aborts the saved changes.
                    string packagedDocument = DataImporterHelpers.PackageDocument(theAssessment);
                    StoredData = packagedDocument;

                    Persistence.Commit();
                }
                catch (Exception Ex)
                {
                    // Abort is skipped when no transaction is open. A failure from the helpers is
                    // already a DataImporterException and is wrapped a second time here.
                    if (Persistence.IsInTransaction()) Persistence.Abort();
                    throw new DataImporterException(Ex);
                }
                finally
                {
                    // Runs after either Commit or Abort and closes the connection opened above.
                    Persistence.CloseConnection();
                }
                return retVal;
            }

            public DocumentSaverResult UpdateData(object DataKey,
               OraclePersistence Persistence,
               object Data,
               DocumentSaverSources Source,
               string SaverDescription,
               Guid LockingSessionId,
               Guid PreviousSnapshot,
               out object StoredDataKey,
               out object StoredData)
            {
                // Mirrors ImportData step for step, including the LocalNote fallback. It differs
                // only in calling Update instead of Execute and in not passing ChangeWfStatus on
                // to the saver.
                DocumentSaverResult retVal = DocumentSaverResult.Success;
                StoredDataKey = null;

                if ((!(Data is string)) && (!(Data is EntityDocument)))
                    throw new DataImporterException("Data must be be of type string or entitydocument.  Passed in type = " + (Data == null ? "null" : Data.GetType().ToString()));

                Persistence.OpenConnection();
                try
                {
                    Persistence.Enlist(EnlistMethodEnum.Begin);

                    EntityDocument theAssessment;
                    try
                    {
                        try
                        {
                            // Removed exception error logging
                            AxTrace.SetTraceLevel(System.Diagnostics.TraceLevel.Off);

                            if (Data is string)
                                theAssessment = DataImporterHelpers.ReconstructDocumentFromString(Data as string);
                            else
                                theAssessment = (EntityDocument)Data;
                        }
                        finally
                        {
                            string stringTraceLevel = Enterprise.Common.EnterpriseConfig.GetStringValue(Enterprise.Common.ConfigurationValue.ServerLogDiagnostics, false);
                            System.Diagnostics.TraceLevel traceLevel = (System.Diagnostics.TraceLevel)Enum.Parse(typeof(System.Diagnostics.TraceLevel), stringTraceLevel, true);
                            AxTrace.SetTraceLevel(traceLevel);
                        }
                    }
                    catch (Exception)
                    {
                        // Could be data corupted by Local Notes LocalNote tag defined on first attribute and not the first one of LocalNote list container, try to clean data before reconstructing the document
                        if (Data is string)
                        {
                            string cleanSedData = Entities.LocalNote.CleanLocalNotes(Data as string);
                            theAssessment = DataImporterHelpers.ReconstructDocumentFromString(cleanSedData);
                        }
                        else
                        {
                            throw;
                        }
                    }

                    DocumentSaver docSaver = new AssessmentDocumentSaver( Persistence as Garvidor.Enterprise.Database.AEPersistence );
                    // Only AuditWFRule is set here, so the saver's ChangeWfStatus keeps the
                    // saver's own default.
                    docSaver.AuditWFRule = ApplyAuditCheck;

                    DocumentSaverParameters parameters = new DocumentSaverParameters();
                    parameters.DocumentToSave = theAssessment;
                    parameters.SaverDescription = SaverDescription;
                    parameters.Source = Source;
                    parameters.TerminalId = null;
                    parameters.LockingSession = LockingSessionId;
                    parameters.PreviousSnapshotId = PreviousSnapshot;

                    Guid returnedId = Guid.Empty;

                    // Update hands back the id through an out Guid in the same way Execute does,
                    // and that id becomes StoredDataKey.
                    retVal = docSaver.Update(parameters, out returnedId);

                    StoredDataKey = returnedId;

                    // As in ImportData, the returned XML is taken from the document after the
                    // update and before Commit.
                    string packagedDocument = DataImporterHelpers.PackageDocument(theAssessment);
                    StoredData = packagedDocument;

                    Persistence.Commit();
                }
                catch (Exception Ex)
                {
                    if (Persistence.IsInTransaction()) Persistence.Abort();
                    throw new DataImporterException(Ex);
                }
                finally
                {
                    Persistence.CloseConnection();
                }
                return retVal;
            }
        #endregion
    }
}
