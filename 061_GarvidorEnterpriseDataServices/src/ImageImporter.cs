/*
 * Stores an image supplied as a Stream through ImageSaver and returns the new image id as the
 * stored key. Only ImportData does any work, and UpdateData refuses. No document is built and no
 * stored data is returned.
 */
using System;

using Garvidor.Enterprise.Database;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural;


namespace Garvidor.Enterprise.DataServices
{
    /// <summary>
    /// Selected by the factory for ImporterDataType.Image.
    /// </summary>
    [ImporterDataTypeSupported( ImporterDataType.Image )]
    public class ImageImporter : IDataImporter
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

                // Any Stream subtype passes, for example a MemoryStream or a FileStream, while
                // null fails the test.
                if (!(data is System.IO.Stream))
                {
                    // This is thrown before the try, so a type error reaches callers as an
                    // ArgumentException naming the data parameter, not as a DataImporterException.
                    throw new ArgumentException("The data argument is expected to be of type Stream. Passed in type = " + (data == null ? "null" : data.GetType().ToString()), "data");
                }

                Guid imageId;
                
                try
                {
                    ImageSaver dataSaver = new ImageSaver( persistMechanism as AEPersistence );
                    // The id comes back through an out Guid and becomes storedDataKey, and
                    // storedData stays null.
                    retVal = dataSaver.Execute(data as System.IO.Stream, out imageId);

                    storedDataKey = imageId;
                }
                catch (Exception Ex)
                {
                    // Failures from the ImageSaver constructor or from Execute are wrapped in a
                    // DataImporterException.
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
                // Images cannot be updated through this importer, and this exception is not
                // wrapped.
                throw new NotSupportedException(  );
            }

        #endregion
    }
}
