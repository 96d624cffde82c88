/*
 * Defines the contract that each importer class fulfils: two flags, plus ImportData and UpdateData
 * with the same parameters. Implementations put the saved id in StoredDataKey and may put
 * serialised data in StoredData. DataImporterFactory chooses the implementation by data type.
 */
using System;

using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural;

namespace Garvidor.Enterprise.DataServices
{
    public interface IDataImporter
    {
        bool ApplyAuditCheck { get; set; }

        bool ChangeWfStatus { get; set; }
        DocumentSaverResult ImportData(object DataKey,
               OraclePersistence PersistMechanism, 
               object Data, 
               DocumentSaverSources Source,
               string SaverDescription,
               Guid LockingSessionId,
               Guid PreviousSnapshot,
               out object StoredDataKey,
               out object StoredData);

        /// <summary>
        /// The mail and image importers throw NotSupportedException here, and the assessment
        /// importer is the one that updates.
        /// </summary>
        DocumentSaverResult UpdateData(object DataKey, 
                OraclePersistence PersistMechanism, 
                object Data, 
                DocumentSaverSources Source,
                string SaverDescription,
                Guid LockingSessionId,
                Guid PreviousSnapshot,
                out object StoredDataKey,
                out object StoredData);
    }
}
