/*
 * Imports a salvage-part confirmation message into the assessment that requested it. ImportData
 * replaces the base session check. After validating the arguments and the message envelope, it
 * opens a data-service session for the company named in the header's Originator; that session
 * replaces m_sessionId and sets m_sessionOwner. It then runs DoImport inside an explicit
 * transaction. DoImport finds the assessment through the SEG transaction id in the body and
 * updates the matching salvage parts' statuses. It may also move the vehicle's salvage into
 * reservation, recalculate the parts saving, mark the snapshot summary unread and log receipt
 * through the ticketing helper. Any exception aborts the transaction and reaches the caller.
 */
using System;
using System.Text;
using Garvidor.Common;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Database;
using Garvidor.Architectural.Services.Ticketing;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Server.Common;
using System.IO;
using Garvidor.Enterprise.Common;

namespace Garvidor.Enterprise.LorbeRex.Importers
{
    public sealed class SalvageMessageImporter:MessageImporterBase
    {
        #region overridden methods MessageImporterBase
        /// <summary>
        /// Unlike the base version, the caller's sessionId only has to be non-empty; the session
        /// used for the import is created from the message itself.
        /// </summary>
        public override ImportResultEnum ImportData( Guid sessionId, string terminalId, Stream dataToImport, ImportSourceEnum dataSource, out Guid snapshotId, out string errors )
        {
            snapshotId = Guid.Empty;
            errors = String.Empty;
            AxTrace.TraceEnter();

            if( sessionId == Guid.Empty )
            {
                AxTrace.Trace( "The sessionId argument is an empty Guid." );
                errors = "The sessionId argument is an empty Guid.";
                return ImportResultEnum.Error;
            }
            if( String.IsNullOrEmpty( terminalId ) )
            {
                AxTrace.Trace( "The terminalId argument is null or an empty string." );
                errors = "The terminalId argument is null or an empty string.";
                return ImportResultEnum.Error;
            }
            if( dataToImport == null || ( dataToImport.CanSeek && dataToImport.Length == 0 ) )
            {
                AxTrace.Trace( "The dataToImport argument is null or has a length of 0." );
                errors = "The dataToImport argument is null or has a length of 0.";
                return ImportResultEnum.Error;
            }
            if( dataToImport.CanSeek == false )
            {
                AxTrace.Trace( "The dataToImport stream is not seekable." );
                errors = "The dataToImport stream is not seekable.";
                return ImportResultEnum.Error;
            }

            this.m_sessionId = sessionId;
            this.m_terminalId = terminalId;
            m_message = this.ReadMessageStream( dataToImport );
            this.m_dataSource = dataSource;

            ImportResultEnum result = ImportResultEnum.Completed;
            AEPersistence persistence = null;

            try
            {
                AxTrace.TraceVerbose( "Reading the stream into an XmlDocument." );
                m_message = this.ReadMessageStream( dataToImport );
                AxTrace.TraceVerbose( "Validating message xml content." );
                // Fills m_header and m_body, so it must come before the Originator check, which
                // reads m_header.
                this.ValidateMessage();

                AxTrace.TraceVerbose( "Validating BOIRefence string for invalid characters." );

                // A missing Originator node also ends up here, because the header sets Originator
                // to String.Empty in that case.
                if( m_header.Originator == String.Empty )
                {
                    throw new BODataImporterException( @"Originator node of the message header is empty, unable to determine what company this message originated from." );
                }
                AxTrace.TraceVerbose( "Creating a new data service session." );

                LogonData logonData = null;

                // Any return code other than Error counts as success. The out argument overwrites
                // m_sessionId, so the persistence below runs under the new session rather than the
                // one that was passed in.
                if(UserServices.CreateDataServiceSession( m_header.Originator, out m_sessionId, 
                                                out logonData  ) != ReturnCode.Error )
                {
                    m_sessionOwner = logonData.AeeBusRole;

                   // Created only after the session exists; until then persistence stays null,
                   // which the catch and finally blocks test for.
                   persistence = new AEPersistence( m_sessionId );

                    persistence.OpenConnection();

                    persistence.Enlist( EnlistMethodEnum.Explicit );
                    AxTrace.TraceVerbose( "Doing import...." );
                    result = this.DoImport( persistence, out snapshotId, out errors );
                    // Commit follows DoImport whatever result it returns, so an Error reported
                    // without an exception still commits the changes made so far.
                    persistence.Commit();
                }
                else
                {
                    AxTrace.Trace("Unable to create a DataService session.");
                    result = ImportResultEnum.Error;
                    errors = "Unable to create a DataService session.";
                }
            }
            catch( Exception)
            {
                // Persistence may be null, when the failure came before the session was created,
                // or it may be open without a transaction.
                if( persistence != null && persistence.IsInTransaction() )
                    persistence.Abort();

                //bubble up this exception
                throw;
            }
            finally
            {
                // Disposing here covers both success and failure, and also covers the case where
                // Commit or Abort threw.
                if( persistence != null )
                    persistence.Dispose();
            }

            return result;
        }
        #endregion
        #region overriden methods MessageImporterBase

        /// <summary>
        /// On success, returns Completed with errors set to "OK". An invalid header Reference, a
        /// missing transaction id or no matching assessment gives Error with a message and makes no
        /// changes. An exception during processing is rethrown after the result is set.
        /// </summary>
        protected override ImportResultEnum DoImport( OraclePersistence persistence, out Guid newDataId, out String errors )
        {
            newDataId = Guid.Empty;
            ImportResultEnum result = ImportResultEnum.Completed;
            errors = "OK";
            bool canCompleteSalvageCase = false;
            bool salvagePartNotComplete = true;
            AxTrace.TraceEnter();
           
            try
            {
                // A bad Reference is caught and turned into an Error result, which makes the
                // second block skip all processing.
                ValidateBOIReference( m_header.Reference );
            }
            catch( Exception e )
            {
                result = ImportResultEnum.Error;
                errors = string.Format("Exception parsing input XML data - {0}", e);
            }

            try
            {
                System.Diagnostics.Debug.Assert( this.m_sessionOwner != null, "m_sessionOwner is null" );
                
                    if( result == ImportResultEnum.Completed )
                    {
                        // The SEG transaction id from the body is the key that ties this message
                        // to the salvage parts it answers.
                        Guid transactionId = SEGSalvagePart.GetTransactionId( m_body.BodyXml );

                        if( transactionId == Guid.Empty )
                        {
                            result = ImportResultEnum.Error;
                            errors = "No transaction Id.";
                        }
                        else
                        {
                            // Selects the assessments that own at least one salvage part whose
                            // AUDASALVAGEID equals the transaction id, joining through damage
                            // estimate and repair.
                            StringBuilder where = new StringBuilder();
                            where.Append( "obid IN (SELECT a.obid FROM t_assessment a inner join t_damageestimate d on d.assessment_fk=a.obid" );
                            where.Append( " inner join t_repair r on d.obid=r.damageestimate_fk" );
                            where.Append( " inner join t_salvagepart s on r.obid=s.repair_fk Where AUDASALVAGEID = :REF)" );

                            // The Guid is converted with DataConversions.ConvertGuidToOracleRaw
                            // and uppercased before it is bound to :REF.
                            EntityQuery query = new EntityQuery( typeof( Assessment ),
                                                                where.ToString(),
                                                                new string[] { "REF" },
                                                                new object[] { DataConversions.ConvertGuidToOracleRaw( transactionId ).ToUpper() } );

                            EntityList assessmentList = persistence.ExecuteQuery( query );

                            if( assessmentList == null || assessmentList.Count == 0 )
                            {
                                result = ImportResultEnum.Error;
                                errors = string.Format( "No Assessment record found with a salvage part with audasalvage id (SEG Transaction Id) of {0}.", transactionId.ToString() );
                            }
                            else
                            {
                                if( assessmentList.Count > 0 )
                                {
                                    // Only the first matching assessment is used. Its snapshot id
                                    // and composite key load the full AssessmentDocument, whose
                                    // Root is the entity edited and saved below.
                                    Assessment assessment = assessmentList[ 0 ] as Assessment;
                                    Guid snapshotId = Garvidor.Enterprise.Architectural.DocumentCommands.GetSnapshotIdForAssessment( assessment.AssessmentNumber,
                                                                                                                                    assessment.Originator,
                                                                                                                                    persistence);
                                    OID compositeKey = Garvidor.Enterprise.Architectural.DocumentCommands.GetCompositeKeyForSnapshotId( snapshotId, persistence );

                                    AssessmentDocument assDocument = new AssessmentDocument();
                                    assDocument.Load( persistence, compositeKey );
                                    Assessment assessmentEntity = assDocument.Root as Assessment;

                                    // Holds one SEGSalvagePart for each part listed in the body.
                                    // If none are listed, no part status changes, but the
                                    // reservation check, recalculation and tagging below still
                                    // run.
                                    EntityList<SEGSalvagePart> segSalvageParts = SEGSalvagePart.FromSEGXml( m_body.BodyXml );

                                    if( segSalvageParts.Count > 0 )
                                    {
                                        foreach( Repair repair in assessmentEntity.DamageEstimate.Repair )
                                        {
                                            if( repair.SalvagePart != null )
                                            {
                                                foreach( SalvagePart salvagePart in repair.SalvagePart )
                                                {
                                                    // Only parts that belong to this transaction are
                                                    // touched. They are first set to Rejected and
                                                    // Expired, so a part without a usable answer is left
                                                    // in that state in memory.
                                                    if( salvagePart.ZendarexSalvageId == transactionId )
                                                    {
                                                        salvagePart.ConfirmationStatus = ( int )SalvagePartConfirmationStatus.Rejected;
                                                        salvagePart.SalvPartProcStatusEnum = SalvagePartProcessStatusEnum.Expired;

                                                        foreach( SEGSalvagePart segSalvagePart in segSalvageParts )
                                                        {
                                                            // The first SEG entry with the same PartId decides
                                                            // the part, and the break stops the search there.
                                                            if( salvagePart.PartId == segSalvagePart.PartId )
                                                            {
                                                                // When the SEG status is null, the part is neither
                                                                // updated nor saved here, and it keeps the
                                                                // Rejected/Expired values only in memory.
                                                                if( !segSalvagePart.IsNull.Status )
                                                                {
                                                                    // Mapping: Unknown keeps Expired (set again when
                                                                    // Indicator is EXPIRED); Accepted becomes Reserved
                                                                    // with ConfirmDate set to now; Rejected becomes
                                                                    // Rejected; any other status keeps the Expired
                                                                    // default.
                                                                    switch( segSalvagePart.Status )
                                                                    {
                                                                        case ( int )SalvagePartConfirmationStatus.Unknown:
                                                                            if( segSalvagePart.Indicator.ToUpper() == "EXPIRED" )
                                                                            {
                                                                                salvagePart.SalvPartProcStatusEnum = SalvagePartProcessStatusEnum.Expired;
                                                                            }
                                                                            break;

                                                                        case ( int )SalvagePartConfirmationStatus.Accepted:
                                                                            salvagePart.SalvPartProcStatusEnum = SalvagePartProcessStatusEnum.Reserved;
                                                                            salvagePart.ConfirmDate = DateTime.Now;
                                                                            break;
                                                                        case ( int )SalvagePartConfirmationStatus.Rejected:
                                                                            salvagePart.SalvPartProcStatusEnum = SalvagePartProcessStatusEnum.Rejected;
                                                                            break;
                                                                    }

                                                                    // ConfirmationStatus always takes the raw SEG
                                                                    // status, replacing the Rejected default, and the
                                                                    // part is saved with both statuses.
                                                                    salvagePart.ConfirmationStatus = segSalvagePart.Status;
                                                                    persistence.SaveEntity( salvagePart );
                                                                }
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    //checks if all salvage parts are reserved
                                    //and parts replacement type is in our case 'Salvage Part'
                                    foreach( Repair repair in assessmentEntity.DamageEstimate.Repair )
                                    {
                                        if( repair.SalvagePart != null )
                                        {
                                            foreach( SalvagePart salvagePart in repair.SalvagePart )
                                            {
                                                // canCompleteSalvageCase becomes true as soon as any
                                                // salvage-type part exists. salvagePartNotComplete
                                                // stays true only if every such part is Reserved,
                                                // judged on the in-memory values after the updates
                                                // above.
                                                if( salvagePart.ReplacementType == PartTypeEnum.SalvagePart )
                                                { 
                                                    canCompleteSalvageCase = true;
                                                    if( salvagePart.SalvPartProcStatusEnum != SalvagePartProcessStatusEnum.Reserved )
                                                        salvagePartNotComplete = false;
                                                }
                                            }
                                        }
                                    }

                                    // Example: two salvage-type parts, both Reserved, give true
                                    // and true, so the reservation is logged and the salvage moves
                                    // to InReservation. If one part is Rejected, or there are no
                                    // salvage-type parts, nothing happens here.
                                    if( salvagePartNotComplete && canCompleteSalvageCase )
                                    {
                                        EventLogger.LogEvent( AeeEventTypeEnum.SalvageReservation,
                                                              snapshotId,
                                                              persistence.SessionID,
                                                              "Salvage Reservation for Assessment",
                                                              ( assDocument.Root as Assessment ).AssessmentNumber );

                                        assessmentEntity.Vehicle.Salvage.SalvageProcessStatusEnum = SalvageProcessStatusEnum.InReservation;
                                        persistence.SaveEntity( assessmentEntity.Vehicle.Salvage );
                                    }


                                    //recalculate salvage parts saving
                                    Calculation dtsCalculationAfterTMCCalculation =
                                        assessmentEntity.DamageEstimate.Calculation.FindEntity( "CalculationType", CalculationTypeEnum.DTSCalculationAfterTMCCalculation );

                                    if( dtsCalculationAfterTMCCalculation != null )
                                    {
                                        if( dtsCalculationAfterTMCCalculation.GeneralCosts != null )
                                        {
                                            // Recomputed from the updated parts, but only when the
                                            // DTS-after-TMC calculation and its GeneralCosts both
                                            // exist.
                                            dtsCalculationAfterTMCCalculation.GeneralCosts.PartsSaving = assessmentEntity.CalculateSalvagePartsSaving();

                                            persistence.SaveEntity( dtsCalculationAfterTMCCalculation.GeneralCosts );
                                        }

                                    }

                                    //Update AET Tag 
                                    query = new EntityQuery( typeof( SnapshotAssessmentSummary ), "SNAPSHOTID = :SNAPSHOTID", new string[] { "SNAPSHOTID" }, new object[] { snapshotId.ToByteArray() } );
                                    // Reuses assessmentList for the summary rows of this snapshot;
                                    // UnRead is set on the first one found and saved.
                                    assessmentList = persistence.ExecuteQuery( query );
                                    if( assessmentList.Count > 0 )
                                    {
                                        SnapshotAssessmentSummary assessmentTagEntity = ( SnapshotAssessmentSummary )assessmentList[ 0 ];
                                        assessmentTagEntity.UnRead = true;
                                        persistence.SaveEntity( assessmentTagEntity );
                                    }

                                    // Reads TicketingProvider, which creates the default provider
                                    // if none was set.
                                    TicketingHelper.LogReceiptOfSalvageConfirmationMsg( persistence,
                                                                                        m_sessionOwner,
                                                                                        TicketingProvider,
                                                                                        assDocument );


                                }
                                else
                                {
                                    result = ImportResultEnum.Error;
                                    errors = string.Format( "Too many AssessmentSummary records found, count = {1} with a BOIReference (SEG Transaction Id) of {0}.", transactionId.ToString(), assessmentList.Count.ToString() );
                                }
                            }
                        }
                    }
                    AxTrace.TraceExit();
            }
            catch( Exception e )
            {
                // The result and errors are set, but the rethrow means the caller gets the
                // exception instead of them; ImportData then aborts the transaction.
                result = ImportResultEnum.Error;
                errors = string.Format( "error processing seg messade - Ex.Message {0} e.stacktrace {1} , XML {2}",e.Message  + e.GetBaseException().Message,e.StackTrace + e.GetBaseException().StackTrace,m_body.BodyXml);
                throw;
            }
            return result;
        }
        #endregion
    }
}
