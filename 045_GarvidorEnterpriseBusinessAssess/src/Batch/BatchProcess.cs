/*
 * Records batch runs in the database at two levels: a process row for one run, and record rows for
 * single entries that point to a process and a status by identifier. Each method builds a fresh
 * EditorialPersistence and hands it, with its arguments, to a static PackageBatch call, then
 * returns that call's boolean result unchanged. The insert methods create the new row identifier
 * themselves and return it through an out parameter, so a caller can insert a process and then
 * pass its identifier as processObid when inserting records. No connection or state is kept
 * between calls.
 */
using System;
using Garvidor.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Persistence.OraclePersistence;
using Garvidor.Persistence.XmlPersistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Entities.Utilities;
using Garvidor.Enterprise.Features;
using Garvidor.Enterprise.Architectural.XmlCommands;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Enumerations;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Functionality;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.FileExtractors;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.FileValidator;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.FileHeaderValidator;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Logic;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Validator;
using Garvidor.Architectural.WFAssignedTo.Core;
using Garvidor.Architectural.WFAssignedTo.Core.Functionality;
using Garvidor.Soltarex.Business;
using Garvidor.Soltarex.Entities;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Architectural.SavePolicies;
using Garvidor.Soltarex.BridgePlugin;
using Garvidor.Enterprise.Architectural.WorkFlowNet;
using Garvidor.Enterprise.Business.ServerReports;
using Garvidor.GalvoVan.Api;
using Garvidor.Soltarex.Contracts;
using Garvidor.Enterprise.Architectural.LorsaFen;
using Garvidor.Enterprise.Architectural.LorsaFen.Batch;
using Oracle.DataAccess.Client;
using Garvidor.Soltarex.EventNotificationService;



namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Batch
{
    /// <summary>
    /// Has no fields, so each call stands alone and does not depend on earlier calls.
    /// </summary>
    public class BatchProcess
    {
        /// <summary>
        /// Insert process level.
        /// </summary>
        /// <remarks></remarks>
        public bool InsertProcess(Guid? aeeBusRoleObid, DateTime? createDate, string emailConfirmation, DateTime? finalProcessDate, DateTime? initialProcessDate, Guid? processOriginObid, Guid? processTargetObid, Guid? processStatusObid, out Guid obid)
        {
            bool result = false;
            // The identifier comes from Guid.NewGuid here, not from the database, and is assigned
            // before the try so the out parameter is set before any database work starts.
            obid = Guid.NewGuid();
            try
            {
                Garvidor.Enterprise.Architectural.LorsaFen.EditorialPersistence w = new Garvidor.Enterprise.Architectural.LorsaFen.EditorialPersistence();
                // Status is passed before target, the reverse of this method's own parameter
                // order, so the positions must stay matched if either signature changes.
                result = PackageBatch.InsertBatchProcess(obid, aeeBusRoleObid, createDate, emailConfirmation, finalProcessDate, initialProcessDate, processOriginObid, processStatusObid, processTargetObid, w);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The result is false only when PackageBatch returns false, because any exception goes
            // back to the caller instead.
            return result;
        }

        /// <summary>
        /// Update process level.
        /// </summary>
        /// <remarks></remarks>
        public bool UpdateProcess(System.Guid obid, System.Nullable<System.Guid> aeeBusRoleObid, System.Nullable<System.DateTime> createDate, string emailConfirmation, System.Nullable<System.DateTime> finalProcessDate, System.Nullable<System.DateTime> initialProcessDate, System.Nullable<System.Guid> processOriginObid, System.Nullable<System.Guid> processTargetObid, System.Nullable<System.Guid> processStatusObid)
        {
            bool result = false;
            try
            {
                Garvidor.Enterprise.Architectural.LorsaFen.EditorialPersistence w = new Garvidor.Enterprise.Architectural.LorsaFen.EditorialPersistence();
                // Status and target are swapped here in the same way as in InsertProcess. The row
                // is chosen by obid, and every other value is passed along, nulls included.
                result = PackageBatch.UpdateBatchProcess(obid, aeeBusRoleObid, createDate, emailConfirmation, finalProcessDate, initialProcessDate, processOriginObid, processStatusObid, processTargetObid, w);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Insert record leveL.
        /// </summary>
        /// <remarks></remarks>
        public bool InsertRecord(string assessmentNumber, string claimReferenceNumber, string dateOfIncident, byte[] errors, string insuredName, string insuredSureName, string policyNumber, System.DateTime processDate, string registration, string telephoneContact, string vin, string yearManufacture, Guid processObid, Guid processStatusObid, out Guid obid)
        {
            bool result = false;
            // As in InsertProcess, the record identifier is created here. processObid ties the
            // record to a process row, such as one created by InsertProcess.
            obid = Guid.NewGuid();
            try
            {
                Garvidor.Enterprise.Architectural.LorsaFen.EditorialPersistence w = new Garvidor.Enterprise.Architectural.LorsaFen.EditorialPersistence();
                // errors is passed on as a raw byte array, and this method neither builds nor
                // checks its content.
                result = PackageBatch.InsertBatchRecord(obid, assessmentNumber, claimReferenceNumber, dateOfIncident, errors, insuredName, insuredSureName, policyNumber, processDate, registration, telephoneContact, vin, yearManufacture, processObid, processStatusObid, w);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
    }

}
