/*
 * Runs Oracle stored procedures through an OraclePersistence and turns their results into
 * DataTables, out values or INPQueueCalc objects, and it also maps status rows to InpartStatusEnum
 * values and prices. Each query method follows the same order: open the connection, build a
 * stored-procedure command on the connection that OpenConnection returns, bind inputs and a
 * ref-cursor or scalar outputs, run it, wrap any failure in PackageInpartNetException, and close
 * the connection in finally. LoadINPQueueCalc is the row mapper that GetINPQueueCalcList calls
 * once per reader row. GetPrice takes the status that GetInpartStatus derives from the same row.
 */
using System;
using System.Collections.Generic;

using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural.InpartPackage;
using Garvidor.Enterprise.Entities;
using System.Data;
using System.Data.SqlClient;
using Oracle.DataAccess.Client;


namespace Garvidor.Enterprise.Architectural.InpartPackage
{
    /// <summary>
    /// Stateless helpers; the caller owns the OraclePersistence, and every call leaves its
    /// connection closed through CloseConnection whether it succeeds or fails.
    /// </summary>
    public static class InpartNet
    {

        public static DataTable GetInpartAssessment(string wan, OraclePersistence inPersistence) 
            {
            DataTable assessmentList = new DataTable();

            inPersistence.OpenConnection();
            try
            {
                // The output ref cursor named Assessments is what the adapter reads, so the
                // table's columns are whatever that cursor selects.
                OracleCommand oCommand = new OracleCommand("InpartPackage.GetInpartAssessment", inPersistence.OpenConnection().OracleConnection);
                oCommand.CommandType = CommandType.StoredProcedure;

                OracleParameter pWAN = oCommand.Parameters.Add(new OracleParameter("inWAN", OracleDbType.NVarchar2));
                pWAN.Value = wan;

                OracleParameter cAssessment = oCommand.Parameters.Add("Assessments", OracleDbType.RefCursor);
                cAssessment.Direction = ParameterDirection.Output;

                OracleDataAdapter dap = new OracleDataAdapter(oCommand);
                // Fill opens the ref cursor returned by the procedure and loads all of its rows,
                // so an empty result yields a DataTable with no rows rather than null.
                dap.Fill(assessmentList);

            }
            catch (Exception e)
            {
                // Any provider or argument error, including one raised before the command runs,
                // reaches callers only as PackageInpartNetException with the original as its inner
                // cause.
                throw new PackageInpartNetException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
            return assessmentList;
        }

        
        public static DataTable GetValidParts(System.Guid assessmentObid, OraclePersistence inPersistence)
        {
            DataTable validParts = new DataTable();

            inPersistence.OpenConnection();
            try
            {
                OracleCommand oCommand = new OracleCommand("InpartPackage.GetValidParts", inPersistence.OpenConnection().OracleConnection);
                oCommand.CommandType = CommandType.StoredProcedure;

                OracleParameter pAssessmentKey = oCommand.Parameters.Add(new OracleParameter("inAssessmentKey", OracleDbType.Raw));
                // The Guid is bound as RAW using ToByteArray's byte order; LoadINPQueueCalc
                // rebuilds Guids from RAW columns with the matching Guid(byte[]) constructor, so
                // keys round-trip between the two.
                pAssessmentKey.Value = assessmentObid.ToByteArray();

                OracleParameter cValidParts = oCommand.Parameters.Add("ValidParts", OracleDbType.RefCursor);
                cValidParts.Direction = ParameterDirection.Output;

                OracleDataAdapter dap = new OracleDataAdapter(oCommand);
                dap.Fill(validParts);

            }
            catch (Exception e)
            {
                throw new PackageInpartNetException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }

            return validParts;
        }

        /// <summary>
        /// Runs a procedure with no cursor and returns three scalar outputs. The out values are
        /// only assigned on success; on failure the wrapped exception propagates instead.
        /// </summary>
        public static void GetInsurerRepairerRelationInfo(System.Guid assessmentId, string rfcBodyShop, OraclePersistence inPersistence, out int error, out int repairerType, out string modelcode)
        {

            DataTable validParts = new DataTable();

            inPersistence.OpenConnection();
            try
            {
                OracleCommand oCommand = new OracleCommand("GENERALFUNCTIONS.GetInsurerRepairerRelation", inPersistence.OpenConnection().OracleConnection);
                oCommand.CommandType = CommandType.StoredProcedure;

                OracleParameter pAssessmentId = oCommand.Parameters.Add(new OracleParameter("inASSESSMENTID", OracleDbType.Raw));
                pAssessmentId.Value = assessmentId.ToByteArray();

                OracleParameter pRfc = oCommand.Parameters.Add(new OracleParameter("inRFC", OracleDbType.NVarchar2));
                pRfc.Value = rfcBodyShop;
                
                OracleParameter pError = oCommand.Parameters.Add(new OracleParameter("outRepairerError", OracleDbType.Int32));
                pError.Direction = ParameterDirection.Output;

                OracleParameter pRepairerType = oCommand.Parameters.Add(new OracleParameter("outREPAIRERTYPE", OracleDbType.Int32));
                pRepairerType.Direction = ParameterDirection.Output;

                OracleParameter pModelCode = oCommand.Parameters.Add(new OracleParameter("outMODELCODE", OracleDbType.NVarchar2));
                // An NVarchar2 output parameter needs a size to hold the returned text, so model
                // codes longer than ten characters cannot be received in full.
                pModelCode.Size = 10;
                pModelCode.Direction = ParameterDirection.Output;

                oCommand.ExecuteNonQuery();

                // The error code is read from the provider value's text form and parsed, so a
                // non-numeric or null error output fails here and is wrapped like any other
                // failure.
                error = Convert.ToInt32(pError.Value.ToString());
                // Ten is the fallback repairer type. For example, if the procedure leaves
                // outREPAIRERTYPE null, its text is "null", the test below fails and repairerType
                // stays 10; if it returns 3, repairerType becomes 3.
                repairerType = 10;
                if (pRepairerType.Value.ToString() != "null") repairerType = Convert.ToInt32(pRepairerType.Value.ToString());

                // "ALL" is the fallback model code, kept whenever the output's text is "null".
                modelcode = "ALL";
                if (pModelCode.Value.ToString() != "null") modelcode = pModelCode.Value.ToString();
            }
            catch (Exception e)
            {
                throw new PackageInpartNetException(e);
            }

            finally
            {
                inPersistence.CloseConnection();
            }
        }

        public static List<INPQueueCalc> GetINPQueueCalcList(OraclePersistence inPersistence)
        {
            inPersistence.OpenConnection();
            List<INPQueueCalc> list = new List<INPQueueCalc>();
            try
            {
                OracleCommand oCommand = new OracleCommand("InpartPackage.GetInpQueueCalcList", inPersistence.OpenConnection().OracleConnection);
                oCommand.CommandType = CommandType.StoredProcedure;

                OracleParameter cInpQueueCalcList = oCommand.Parameters.Add("InpQueueCalcList", OracleDbType.RefCursor);
                cInpQueueCalcList.Direction = ParameterDirection.Output;

                // The reader reads the ref-cursor output bound above and is disposed before the
                // connection is closed in finally.
                using (OracleDataReader dr = oCommand.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        list.Add(LoadINPQueueCalc(dr));
                    }
                }
            }
            catch (Exception e)
            {
                // If the persistence is inside a transaction, it is aborted before rethrowing. An
                // error from Abort itself is swallowed so that the wrapped exception still carries
                // the original failure.
                try
                {
                    if (inPersistence.IsInTransaction())
                    {
                        inPersistence.Abort();
                    }
                }
                catch
                {
                }
                throw new PackageInpartNetException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
            return list;
        }

        /// <summary>
        /// Maps the reader's current row; the caller must have advanced it with Read. Each column
        /// falls back to a default when it holds DBNull: Guid.Empty for keys, DateTime.MinValue for
        /// dates, 0 for status and retry count, and an empty string for text.
        /// </summary>
        public static INPQueueCalc LoadINPQueueCalc(OracleDataReader objReader)
        {
            INPQueueCalc inpQueue = new INPQueueCalc();

            // RAW key columns arrive as byte arrays and become Guids; a null OBID leaves the
            // object with Guid.Empty as its identity.
            inpQueue.OID.OBID = objReader["OBID"] != System.DBNull.Value ? new Guid((byte[])objReader["OBID"]) : Guid.Empty;
            inpQueue.Assessment_FK = objReader["ASSESSMENT_FK"] != System.DBNull.Value ? new Guid((byte[])objReader["ASSESSMENT_FK"]) : Guid.Empty;
            inpQueue.CreatedDate = !objReader.IsDBNull(objReader.GetOrdinal("CREATEDDATE")) ? objReader.GetDateTime(objReader.GetOrdinal("CREATEDDATE")) : DateTime.MinValue;
            // The status column is unboxed straight to the enum, so a null status becomes the enum
            // member with value 0.
            inpQueue.QueueStatus = (AGTPushStatusEnum)(objReader["QUEUESTATUS_FK"] != System.DBNull.Value ? (AGTPushStatusEnum)objReader["QUEUESTATUS_FK"] : 0);
            inpQueue.WAN = objReader["WAN"] != System.DBNull.Value ? objReader["WAN"].ToString() : String.Empty;
            inpQueue.AssessmentNumber = objReader["ASSESSMENTNUMBER"] != System.DBNull.Value ? objReader["ASSESSMENTNUMBER"].ToString() : String.Empty;
            inpQueue.ClaimReferenceNumber = objReader["CLAIMREFERENCENUMBER"] != System.DBNull.Value ? objReader["CLAIMREFERENCENUMBER"].ToString() : String.Empty;
            inpQueue.Modified = !objReader.IsDBNull(objReader.GetOrdinal("MODIFIED")) ? objReader.GetDateTime(objReader.GetOrdinal("MODIFIED")) : DateTime.MinValue;
            inpQueue.RetryCount = objReader["RETRYCOUNT"] != System.DBNull.Value ? (int)objReader["RETRYCOUNT"] : 0;

            return inpQueue;
        }

        /// <summary>
        /// Derives the display status from a row. A null IDSTATUS defers to the numeric text in
        /// StatusInpart, cast directly to the enum; otherwise the IDSTATUS code is translated by
        /// the switch below.
        /// </summary>
        public static InpartStatusEnum GetInpartStatus(DataRow row)
        {

            InpartStatusEnum inpartStatus;
            if (row["IDSTATUS"] == DBNull.Value)
            {
                inpartStatus = (InpartStatusEnum)Convert.ToInt32(row["StatusInpart"].ToString());
            }
            else
            {
                switch (Convert.ToInt32(row["IDSTATUS"]))
                {
                    // Codes 1 and 3 both mean the request is still waiting.
                    case(1):
                        inpartStatus = InpartStatusEnum.Waiting;
                        break;
                    case (3):
                        inpartStatus = InpartStatusEnum.Waiting;
                        break;

                    // Code 2 depends on the status type. For example, STATUSTYPEDESC
                    // "AUD_STATUSTYPE_QUOTATION" with STATUS "AUD_QUOTATIONSTATUS_CANCELLED" gives
                    // Cancelled, a quotation with any other STATUS gives Waiting, and any other
                    // type gives Negotiated.
                    case(2):
                        if (row["STATUSTYPEDESC"].ToString() == "AUD_STATUSTYPE_QUOTATION")
                        {
                            inpartStatus = InpartStatusEnum.Waiting;
                            if(row["STATUS"].ToString() == "AUD_QUOTATIONSTATUS_CANCELLED")
                                inpartStatus = InpartStatusEnum.Cancelled;
                        }
                        else
                            inpartStatus = InpartStatusEnum.Negotiated;                                        
                        break;

                    case (4):                        
                        inpartStatus = InpartStatusEnum.Faxed;
                        break;

                    case(5):
                        inpartStatus = InpartStatusEnum.InProcess;
                        break;

                    case (6):
                        inpartStatus = InpartStatusEnum.Paid;
                        break;

                    case(7) :
                    case (8):
                        inpartStatus = InpartStatusEnum.Claim;
                        break;
                        
                    case (10):
                        inpartStatus = InpartStatusEnum.Error;
                        break;

                    case (11):
                        inpartStatus = InpartStatusEnum.Cancelled;
                        break;

                    case (12):
                        inpartStatus = InpartStatusEnum.NoStatusAvailable;
                        break;


                    // Any code not listed, such as 9 or 13, becomes Undefined instead of raising
                    // an error.
                    default:
                        inpartStatus = InpartStatusEnum.Undefined;
                        break;
                }
            }
            return inpartStatus;
        }

        /// <summary>
        /// The price is zero for Cancelled and NoStatusAvailable, so those rows add nothing to
        /// totals. For any other status, the PRICE column is unboxed as a double and must be
        /// non-null.
        /// </summary>
        public static double GetPrice(DataRow oRow, InpartStatusEnum inpartStatus)
        {
            if (inpartStatus == InpartStatusEnum.Cancelled || inpartStatus == InpartStatusEnum.NoStatusAvailable)
                return 0;
            else
                return (double)oRow["PRICE"];
            
        }


        public static void GetInfoInsurerRepairerRelationInfo(System.Guid ownerId, System.Guid bodyShopId, OraclePersistence inPersistence, out DataTable insurerRepairerRelation)
        {
            // The out table is created before any database call, so it is already assigned and
            // empty if the procedure later fails.
            insurerRepairerRelation = new DataTable("InsurerRepairerRelation");

            // Here the command is built before the try block, so an exception from OpenConnection
            // at this point propagates without being wrapped and without reaching the
            // CloseConnection in finally.
            OracleCommand oCommand = new OracleCommand("GENERALFUNCTIONS.InfoInsurerRepairerRelation", inPersistence.OpenConnection().OracleConnection);
            try
            {
                oCommand.CommandType = CommandType.StoredProcedure;

                oCommand.Parameters.Add(new OracleParameter("inINSURERID", OracleDbType.Raw)).Value = ownerId.ToByteArray();
                oCommand.Parameters.Add(new OracleParameter("inBODYSHOPID", OracleDbType.Raw)).Value = bodyShopId.ToByteArray();
                // The insurer and body shop Guids are bound as RAW, and the procedure returns its
                // rows through result_cursor, which the adapter below loads into the named table.
                oCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

              
                OracleDataAdapter dap = new OracleDataAdapter(oCommand);
                dap.Fill(insurerRepairerRelation);

             }
            catch (Exception e)
            {
                throw new PackageInpartNetException(e);
            }

            finally
            {
                inPersistence.CloseConnection();
            }

           }

    }

}
