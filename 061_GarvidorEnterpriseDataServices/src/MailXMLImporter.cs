/*
 * Saves a mail document through a MailDocumentSaver and returns the id it gets back. Unlike the
 * other mail importers, it takes only a ready EntityDocument and never parses text. It does no
 * connection or transaction handling, and it refuses updates.
 */
using System;

using Garvidor.Common;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.DataServices;

namespace Garvidor.Enterprise.DataServices
{
    /// <summary>
    /// Chosen by the factory for Mail_XML, and therefore also for its alias MailDocument.
    /// </summary>
    [ImporterDataTypeSupported( ImporterDataType.Mail_XML )]
    public class MailXMLImporter : IDataImporter
    {
        #region - IDataImporter Implementation-

            public bool ApplyAuditCheck { get; set; }
            public bool ChangeWfStatus { get; set; } 

            public DocumentSaverResult ImportData(object DataKey,
               OraclePersistence PersistMechanism,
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
                StoredData = null;

                // A string of XML is rejected here, as is null, so callers must build the document
                // first.
                if (!(Data is EntityDocument))
                    throw new DataImporterException("Data must be be of type EntityDocument.  Passed in type = " + (Data == null ? "null" : Data.GetType().ToString()) );

                try
                {
                    // This value cannot be null after the check above, because is returns false
                    // for null.
                    EntityDocument theEntity = Data as EntityDocument;

                    // The as cast gives null when PersistMechanism is not an AEPersistence.
                    DocumentSaver docSaver = new MailDocumentSaver(PersistMechanism as Garvidor.Enterprise.Database.AEPersistence);

                    DocumentSaverParameters parameters = new DocumentSaverParameters();
                    parameters.DocumentToSave = theEntity;
                    parameters.SaverDescription = SaverDescription;
                    parameters.Source = Source;
                    parameters.TerminalId = null;
                    parameters.LockingSession = LockingSessionId;
                    parameters.PreviousSnapshotId = PreviousSnapshot;

                    Guid returnedId = Guid.Empty;

                    // The result passes back unchanged, and only a thrown exception is turned into
                    // a DataImporterException.
                    retVal = docSaver.Execute(parameters, out returnedId);

                    // StoredData stays null, so only the id goes back.
                    StoredDataKey = returnedId;
                }
                catch (Exception Ex)
                {
                    throw new DataImporterException(Ex);
                }

                return retVal;
            }

            public DocumentSaverResult UpdateData(object DataKey,
               OraclePersistence PersistMechanism,
               object Data,
               DocumentSaverSources Source,
               string SaverDescription,
               Guid LockingSessionId,
               Guid PreviousSnapshot,
               out object StoredDataKey,
               out object StoredData)
            {
                // Mail documents cannot be updated through this importer, and the
                // NotSupportedException is thrown as is.
                throw new NotSupportedException();
            }
        #endregion
    }
}
