/*
 * Saves an interim advice mail, given as XML text or as an EntityDocument, through an
 * InterimAdviceMailDocumentSaver. The steps are a type check, parsing if the input is text, a
 * parameter bag, Execute, and then the id returned as storedDataKey. All exceptions inside the try
 * are wrapped as DataImporterException. Transaction control belongs to the caller, and UpdateData
 * throws NotSupportedException.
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
    /// Picked by DataImporterFactory when it is asked for InterimAdviceMail_XML.
    /// </summary>
    [ImporterDataTypeSupported( ImporterDataType.InterimAdviceMail_XML )]
    public class InterimAdviceMailXmlImporter : IDataImporter
    {
        #region - IDataImporter Implementation-

            public bool ApplyAuditCheck { get; set; }
            public bool ChangeWfStatus { get; set; }

            public DocumentSaverResult ImportData(object dataKey,
               OraclePersistence persistMechanism,
               object data,
               DocumentSaverSources source,
               string saverDescription,
               Guid lockingSessionId,
               Guid previousSnapshot,
               out object storedDataKey,
               out object storedData)
            {
                DocumentSaverResult retVal = DocumentSaverResult.Success;
                storedDataKey = null;
                storedData = null;

                // Null data fails both tests and gets "null" in the message rather than causing a
                // NullReferenceException from GetType.
                if ((!(data is string)) && (!(data is EntityDocument)))
                    throw new DataImporterException(string.Format("data must be be of type string or entitydocument. Passed in type = {0}", data == null ? "null" : data.GetType().FullName));

                try
                {
                    // Parse failures from the helper are already DataImporterExceptions. The catch
                    // below wraps them again, so the cause sits two levels deep in InnerException.
                    EntityDocument theAssessment = (data is string) ? DataImporterHelpers.ReconstructDocumentFromString(data as string) :
                        (data as EntityDocument);

                    // The as cast gives null when the persistence object is not an AEPersistence.
                    DocumentSaver docSaver = new InterimAdviceMailDocumentSaver(persistMechanism as Garvidor.Enterprise.Database.AEPersistence);
                    
                    DocumentSaverParameters parameters = new DocumentSaverParameters();
                    parameters.DocumentToSave = theAssessment;
                    parameters.SaverDescription = saverDescription;
                    parameters.Source = source;
                    parameters.TerminalId = null;
                    parameters.LockingSession = lockingSessionId;
                    parameters.PreviousSnapshotId = previousSnapshot;

                    // Guid.Empty is only a starting value, because Execute must assign the out
                    // argument before returning.
                    Guid returnedId = Guid.Empty;

                    retVal = docSaver.Execute(parameters, out returnedId);

                    // storedData is left null, and no XML is packaged back for this kind of mail.
                    storedDataKey = returnedId;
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
                throw new NotSupportedException();
            }

        #endregion
    }
}
