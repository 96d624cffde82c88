using System;

using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;

using Garvidor.Enterprise.Entities;

using System.Data;
using Oracle.DataAccess.Client;

namespace Garvidor.Enterprise.Architectural
{
    public partial class DocumentCommands
    {
        /// <summary> 
        /// Retrieves the Company OBID associated with the CompanyOptions of the specified company. 
        /// </summary> 
        public static object GetCompanyOptionsAttribute(Guid inCompanyId, string inAttributeName, OraclePersistence inPersistence)
        {
            inPersistence.OpenConnection();

            try
            {
                // Check if CompOptions doc exists and has a valid Company assoc 
                EntityList compOptsList;
                compOptsList = inPersistence.Search("Company_FK = :OBID", null,
                    typeof(AeeCompanyOptions), null, new string[] { "OBID" }, new object[] { inCompanyId.ToByteArray() }, 0);

                if (compOptsList == null || compOptsList.Count != 1) throw new DocumentCommandsException(String.Format("Invalid number of CompanyOptions records found.  Expected 1, returned {0}", compOptsList == null ? 0 : compOptsList.Count));

                AeeCompanyOptions companyOptions = compOptsList[0] as AeeCompanyOptions;

                return ((DocumentEntity)companyOptions).Associated["Company"].AssociationKey.OBID;
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary> 
        /// Retrieves the Assessment and Snapshot OID's for the supplied snapshot. 
        /// </summary> 
        public static OID GetCompositeKeyForSnapshotId(Guid inSnapshotId, OraclePersistence inPersistence)
        {
            OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS.GETCOMPOSITEKEYFORSNAPSHOTID", inPersistence.OpenConnection().OracleConnection);
            OID retOID = null;

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                // inSnapshotOBID - the snapshot to retrieve the OBID's of the snapshot and assessment record for
                OracleParameter sourceInSnapshotOBIDParam = cmd.Parameters.Add(new OracleParameter("INSNAPSHOTID", OracleDbType.Raw));
                sourceInSnapshotOBIDParam.Value = inSnapshotId.ToByteArray();

                // outAssessmentOBID - returned OBID of the Assessment record 
                OracleParameter outAssessmentOBIDParam = cmd.Parameters.Add(new OracleParameter("OUTOBID", OracleDbType.Raw));
                outAssessmentOBIDParam.Direction = ParameterDirection.Output;
                outAssessmentOBIDParam.Size = 16;

                // outAssessmentBranchID - returned BranchID of the Assessment record 
                OracleParameter outAssessmentBranchIDParam = cmd.Parameters.Add(new OracleParameter("OUTBRANCHID", OracleDbType.Int32));
                outAssessmentBranchIDParam.Size = 22;
                outAssessmentBranchIDParam.Direction = ParameterDirection.Output;

                // outAssessmentDVC - returned DVC of the Assessment record 
                OracleParameter outAssessmentDVCParam = cmd.Parameters.Add(new OracleParameter("OUTDVC", OracleDbType.Varchar2));
                outAssessmentDVCParam.Direction = ParameterDirection.Output;
                outAssessmentDVCParam.Size = 8000;

                cmd.ExecuteNonQuery();

                Guid assessmentOBID = ((Oracle.DataAccess.Types.INullable)outAssessmentOBIDParam.Value).IsNull ? Guid.Empty : new Guid(((Oracle.DataAccess.Types.OracleBinary)outAssessmentOBIDParam.Value).Value);
                int branchID = Convert.ToInt32(outAssessmentBranchIDParam.Value.ToString());
                string dvc = outAssessmentDVCParam.Value.ToString();

                retOID = new OID(assessmentOBID, branchID);
                retOID.DateTime = DataConversions.OracleTimestampStringToDateTime(dvc);
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }

            return retOID;
        }

        /// <summary> 
        /// Retrieves the Assessment and Snapshot OID's for the supplied snapshot. 
        /// </summary> 
        public static OID GetCompositeKeyForAssessmentSnapshotId(Guid inSnapshotId, OraclePersistence inPersistence)
        {
            OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS_NET.GETCOMPOSITEKEYFORSNAPSHOT", inPersistence.OpenConnection().OracleConnection);
            OID retOID = null;

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                // inSnapshotOBID - the snapshot to retrieve the OBID's of the snapshot and assessment record for
                OracleParameter sourceInSnapshotOBIDParam = cmd.Parameters.Add(new OracleParameter("INSNAPSHOTID", OracleDbType.Raw));
                sourceInSnapshotOBIDParam.Value = inSnapshotId.ToByteArray();

                // outAssessmentOBID - returned OBID of the Assessment record 
                OracleParameter outAssessmentOBIDParam = cmd.Parameters.Add(new OracleParameter("OUTOBID", OracleDbType.Raw));
                outAssessmentOBIDParam.Direction = ParameterDirection.Output;
                outAssessmentOBIDParam.Size = 16;

                // outAssessmentBranchID - returned BranchID of the Assessment record 
                OracleParameter outAssessmentBranchIDParam = cmd.Parameters.Add(new OracleParameter("OUTBRANCHID", OracleDbType.Int32));
                outAssessmentBranchIDParam.Size = 22;
                outAssessmentBranchIDParam.Direction = ParameterDirection.Output;

                // outAssessmentDVC - returned DVC of the Assessment record 
                OracleParameter outAssessmentDVCParam = cmd.Parameters.Add(new OracleParameter("OUTDVC", OracleDbType.Varchar2));
                outAssessmentDVCParam.Direction = ParameterDirection.Output;
                outAssessmentDVCParam.Size = 8000;

                cmd.ExecuteNonQuery();

                Guid assessmentOBID = ((Oracle.DataAccess.Types.INullable)outAssessmentOBIDParam.Value).IsNull ? Guid.Empty : new Guid(((Oracle.DataAccess.Types.OracleBinary)outAssessmentOBIDParam.Value).Value);
                int branchID = Convert.ToInt32(outAssessmentBranchIDParam.Value.ToString());
                string dvc = outAssessmentDVCParam.Value.ToString();

                retOID = new OID(assessmentOBID, branchID);
                retOID.DateTime = DataConversions.OracleTimestampStringToDateTime(dvc);
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }

            return retOID;
        }

        /// <summary> 
        /// Retrieves the Assessment and Snapshot OID's for the specified Assessment Number (WAN). 
        /// </summary> 
        public static OID GetCompositeKeyForWAN(string inWAN, OraclePersistence inPersistence)
        {
            OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS.GETCOMPOSITEKEYFORWAN", inPersistence.OpenConnection().OracleConnection);
            OID retOID = null;

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                // inWAN - the assessment number to retrieve the OBID's of the snapshot and assessment record for
                OracleParameter inWANParam = cmd.Parameters.Add(new OracleParameter("INWAN", OracleDbType.Varchar2));
                inWANParam.Value = inWAN;

                // outAssessmentOBID - returned OBID of the Assessment record 
                OracleParameter outAssessmentOBIDParam = cmd.Parameters.Add(new OracleParameter("OUTOBID", OracleDbType.Raw));
                outAssessmentOBIDParam.Direction = ParameterDirection.Output;
                outAssessmentOBIDParam.Size = 16;

                // outAssessmentBranchID - returned BranchID of the Assessment record 
                OracleParameter outAssessmentBranchIDParam = cmd.Parameters.Add(new OracleParameter("OUTBRANCHID", OracleDbType.Int32));
                outAssessmentBranchIDParam.Size = 22;
                outAssessmentBranchIDParam.Direction = ParameterDirection.Output;

                // outAssessmentDVC - returned DVC of the Assessment record 
                OracleParameter outAssessmentDVCParam = cmd.Parameters.Add(new OracleParameter("OUTDVC", OracleDbType.Varchar2));
                outAssessmentDVCParam.Direction = ParameterDirection.Output;
                outAssessmentDVCParam.Size = 8000;

                cmd.ExecuteNonQuery();

                Guid assessmentOBID = ((Oracle.DataAccess.Types.INullable)outAssessmentOBIDParam.Value).IsNull ? Guid.Empty : new Guid(((Oracle.DataAccess.Types.OracleBinary)outAssessmentOBIDParam.Value).Value);
                int branchID = Convert.ToInt32(outAssessmentBranchIDParam.Value.ToString());
                string dvc = outAssessmentDVCParam.Value.ToString();

                retOID = new OID(assessmentOBID, branchID);
                retOID.DateTime = DataConversions.OracleTimestampStringToDateTime(dvc);
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }

            return retOID;
        }

        /// <summary> 
        /// Retrieves the details of the current revision. 
        /// </summary> 
        public static void GetCurrentAssessmentDetails(Guid inOBID, out int outBranchId, out DateTime outDVC, OraclePersistence inPersistence)
        {
            OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS.GETCURRENTASSESSMENTDETAILS", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                // inOBID - the snapshot to retrieve the details for
                OracleParameter inOBIDParam = cmd.Parameters.Add(new OracleParameter("INOBID", OracleDbType.Raw));
                inOBIDParam.Value = inOBID.ToByteArray();

                // outAssessmentBranchID - returned BranchID of the Assessment record 
                OracleParameter outAssessmentBranchIDParam = cmd.Parameters.Add(new OracleParameter("OUTBRANCHID", OracleDbType.Double));
                outAssessmentBranchIDParam.Size = 22;
                outAssessmentBranchIDParam.Direction = ParameterDirection.Output;

                // outAssessmentDVC - returned DVC of the Assessment record 
                OracleParameter outAssessmentDVCParam = cmd.Parameters.Add(new OracleParameter("OUTDVC", OracleDbType.Varchar2));
                outAssessmentDVCParam.Direction = ParameterDirection.Output;
                outAssessmentDVCParam.Size = 8000;

                cmd.ExecuteNonQuery();

                outBranchId = Convert.ToInt32(outAssessmentBranchIDParam.Value.ToString());
                outDVC = DataConversions.OracleTimestampStringToDateTime(outAssessmentDVCParam.Value.ToString());
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        public static void GetDetailsForSnapshot(Guid inSnapshotId, ref string outAssessmentNumber, ref string outOriginator, OraclePersistence inPersistence)
        {
            outAssessmentNumber = null;
            outOriginator = null;

            OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS.GETDETAILSFORSNAPSHOT", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter inSnapshotIdParam = cmd.Parameters.Add(new OracleParameter("INSNAPSHOTID", OracleDbType.Raw));
                inSnapshotIdParam.Value = inSnapshotId.ToByteArray();

                OracleParameter outAssessmentNumberParam = cmd.Parameters.Add(new OracleParameter("OUTASSESSMENTNUMBER", OracleDbType.Varchar2));
                outAssessmentNumberParam.Direction = ParameterDirection.Output;
                outAssessmentNumberParam.Size = 8000;

                OracleParameter outOriginatorParam = cmd.Parameters.Add(new OracleParameter("OUTORIGINATOR", OracleDbType.Varchar2));
                outOriginatorParam.Direction = ParameterDirection.Output;
                outOriginatorParam.Size = 8000;

                cmd.ExecuteNonQuery();

                outAssessmentNumber = outAssessmentNumberParam.Value.ToString();
                outOriginator = outOriginatorParam.Value.ToString();
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary> 
        /// Retrieves the document type for the snapshot specified by the supplied primary key 
        /// </summary> 
        /// <param name="inSnapshotId">The Snapshot OBID to retrieve the type for.</param> 
        public static DocumentTypeEnum GetDocumentTypeOfSnapshot(Guid inSnapshotId, OraclePersistence inPersistence)
        {
            DocumentTypeEnum retType = DocumentTypeEnum.Uninitialised;

            inPersistence.OpenConnection();

            try
            {
                AssessmentSnapshot snapshot = inPersistence.Find(new OID(inSnapshotId), typeof(AssessmentSnapshot)) as AssessmentSnapshot;

                retType = snapshot.DocumentType;
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }

            return retType;
        }

        /// <summary>
        /// Retrieves the initial filename for WP Claims 
        /// </summary>
        /// <param name="inUserId">The User OBID</param>
        /// <param name="outOriginator">The Returned filename (without extension)</param>
        /// <returns>The filename without estimate type or extension </returns>
        public static void GetNextWPUserSequenceNumber(Guid inUserId, int inWPCode, string inPrefix, out string outOriginator, out int outSequenceNumber, OraclePersistence inPersistence)
        {
            OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS_NET.GetNextWPUserSequenceNumber", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter inBusRoleIDParam = cmd.Parameters.Add(new OracleParameter("INBUSROLEID", OracleDbType.Raw));
                inBusRoleIDParam.Value = inUserId.ToByteArray();

                OracleParameter inWPCodeParam = cmd.Parameters.Add(new OracleParameter("INWPCODE", OracleDbType.Int32));
                inWPCodeParam.Value = inWPCode;

                OracleParameter inPrefixParam = cmd.Parameters.Add(new OracleParameter("INPREFIX", OracleDbType.Varchar2));
                inPrefixParam.Value = inPrefix;

                OracleParameter outOriginatorParam = cmd.Parameters.Add(new OracleParameter("OUTTERMINALID", OracleDbType.Varchar2));
                outOriginatorParam.Direction = ParameterDirection.Output;
                outOriginatorParam.Size = 8000;

                OracleParameter outSequenceNumberParam = cmd.Parameters.Add(new OracleParameter("OUTSEQUENCENUMBER", OracleDbType.Int32));
                outSequenceNumberParam.Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                outOriginator = outOriginatorParam.Value.ToString();
                outSequenceNumber = (int)((Oracle.DataAccess.Types.OracleDecimal)outSequenceNumberParam.Value);
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException("Exception thrown during GetNextWPUserSequenceNumber", e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Retrieves the initial filename for WP Claims 
        /// </summary>
        /// <param name="inUserId">The User OBID</param>
        /// <param name="outOriginator">The Returned workstation terminal ID</param>
        /// <returns>The filename without estimate type or extension </returns>
        public static void GetInitialAssessmentDetails(Guid inUserId, out string outOriginator, 
            out string outAssessmentNumber, OraclePersistence inPersistence)
        {
            GetInitialAssessmentDetails(inUserId, -1, out outOriginator, out outAssessmentNumber, inPersistence);
        }

        /// <summary>
        /// Retrieves the initial filename for WP Claims 
        /// </summary>
        /// <param name="inUserId">The User OBID</param>
        /// <param name="outOriginator">The Returned workstation terminal ID</param>
        /// <returns>The filename without estimate type or extension </returns>
        public static void GetInitialAssessmentDetails(Guid inUserId, int inWorkproviderCode, out string outOriginator, 
            out string outAssessmentNumber, OraclePersistence inPersistence)
        {
            OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS.GETINITIALASSESSMENTDETAILS", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter inBusRoleIDParam = cmd.Parameters.Add(new OracleParameter("INBUSROLEID", OracleDbType.Raw));
                inBusRoleIDParam.Value = inUserId.ToByteArray();

                if (inWorkproviderCode != -1)
                {
                    OracleParameter inWorkproviderCodeParam = cmd.Parameters.Add(new OracleParameter("INWORKPROVIDERCODE", OracleDbType.Int32));
                    inWorkproviderCodeParam.Value = inWorkproviderCode;
                }

                OracleParameter outOriginatorParam = cmd.Parameters.Add(new OracleParameter("OUTTERMINALID", OracleDbType.Varchar2));
                outOriginatorParam.Direction = ParameterDirection.Output;
                outOriginatorParam.Size = 8000;

                OracleParameter outAssessmentNumberParam = cmd.Parameters.Add(new OracleParameter("OUTASSESSMENTNUMBER", OracleDbType.Varchar2));
                outAssessmentNumberParam.Direction = ParameterDirection.Output;
                outAssessmentNumberParam.Size = 8000;

                cmd.ExecuteNonQuery();

                outOriginator = outOriginatorParam.Value.ToString();
                outAssessmentNumber = outAssessmentNumberParam.Value.ToString();
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary> 
        /// Retrieves the initial details for a closing claim for WP 
        /// </summary> 
        /// <param name="inUserId">The User OBID</param>
        /// <param name="outClaimNumber">The Returned globally unique claim number for the claims</param> 
        /// <returns>Void </returns> 
        public static void GetInitialClaimDetails(Guid inUserId, out string outClaimNumber, OraclePersistence inPersistence)
        {
            OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS.GETINITIALCLAIMDETAILS", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter inBusRoleIDParam = cmd.Parameters.Add(new OracleParameter("INBUSROLEID", OracleDbType.Raw));
                inBusRoleIDParam.Value = inUserId.ToByteArray();

                OracleParameter outClaimNumberParam = cmd.Parameters.Add(new OracleParameter("OUTCLAIMNUMBER", OracleDbType.Varchar2));
                outClaimNumberParam.Direction = ParameterDirection.Output;
                outClaimNumberParam.Size = 8000;

                cmd.ExecuteNonQuery();

                outClaimNumber = outClaimNumberParam.Value.ToString();
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary> 
        /// Determines if the snapshot ID exists 
        /// </summary> 
        /// <param name="inSnapshotId">The Snapshot OBID to evaluate.</param> 
        /// <returns>true if the snapshot exists</returns> 
        public static bool DoesSnapshotIdExist(Guid inSnapshotId, DocumentTypeEnum DocumentType, OraclePersistence inPersistence)
        {
            inPersistence.OpenConnection();

            try
            {
                bool retVal = false;
                AssessmentSnapshot snapshot = inPersistence.Find(new OID(inSnapshotId), typeof(AssessmentSnapshot)) as AssessmentSnapshot;
                retVal = (snapshot != null && snapshot.DocumentType == DocumentType);

                return retVal;
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary> 
        /// Retrieves the latest snapshot OBID for the assessment of the supplied snapshot 
        /// </summary> 
        /// <param name="inSnapshotId">The Snapshot OBID to use in determining the latest snapshot to retrieve from the supplied Snapshot's Assessment</param> 
        /// <returns>The OBID of the most recent snapshot</returns> 
        public static Guid GetLatestSnapshotId(Guid inSnapshotId, OraclePersistence inPersistence)
        {
            AxTrace.TraceEnter();

            Guid retVal = Guid.Empty;

            OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS_NET.GETLATESTSNAPSHOTID", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter inSnapshotIdParam = cmd.Parameters.Add(new OracleParameter("INCURRENTSNAPSHOTID", OracleDbType.Raw));
                inSnapshotIdParam.Value = inSnapshotId.ToByteArray();

                OracleParameter latestSnapshotObidParam = cmd.Parameters.Add(new OracleParameter("OUTLATESTSNAPSHOTID", OracleDbType.Raw));
                latestSnapshotObidParam.Direction = ParameterDirection.Output;
                latestSnapshotObidParam.Size = 16;

                cmd.ExecuteNonQuery();

                retVal = ((Oracle.DataAccess.Types.INullable)latestSnapshotObidParam.Value).IsNull ? Guid.Empty : new Guid(((Oracle.DataAccess.Types.OracleBinary)latestSnapshotObidParam.Value).Value);
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }

            AxTrace.TraceExit();

            return retVal;
        }

        /// <summary> 
        /// Retrieves the latest snapshot OBID for supplied assessment or claim document 
        /// </summary> 
        public static Guid GetLatestSnapshotIdForOBID(Guid INOBID, OraclePersistence inPersistence)
        {
            Guid retVal = Guid.Empty;

            OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS.GETLATESTSNAPSHOTIDFOROBID", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter inSnapshotIdParam = cmd.Parameters.Add(new OracleParameter("INOBID", OracleDbType.Raw));
                inSnapshotIdParam.Value = INOBID.ToByteArray();

                OracleParameter latestSnapshotObidParam = cmd.Parameters.Add(new OracleParameter("OUTSNAPSHOTID", OracleDbType.Raw));
                latestSnapshotObidParam.Direction = ParameterDirection.Output;
                latestSnapshotObidParam.Size = 16;

                cmd.ExecuteNonQuery();

                retVal = ((Oracle.DataAccess.Types.INullable)latestSnapshotObidParam.Value).IsNull ? Guid.Empty : new Guid(((Oracle.DataAccess.Types.OracleBinary)latestSnapshotObidParam.Value).Value);
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }

            return retVal;

        }

        /// <summary> 
        /// Determines if the assessment of the supplied snapshot is currently checked out 
        /// </summary> 
        /// <param name="inOBID">The OBID of the assessment to determine the lock state of.</param> 
        /// <returns>true if the assessment is currently checked out</returns> 
        public static bool IsAssessmentCheckedOut(Guid inOBID, OraclePersistence inPersistence)
        {
            bool retVal = false;

            try
            {
                Guid outUserLockId;
                string outBusRoleDescription;
                DateTime outLockTime;
                AeeBusRoleTypeEnum outBusRoleType;
                Guid outAeeBusRole_Fk;
                bool outIsCheckedOut = false;

                GetLockDetails(inOBID, out outUserLockId, out outAeeBusRole_Fk,
                    out outBusRoleDescription, out outLockTime, out outBusRoleType, out outIsCheckedOut,
                    inPersistence);

                if (outAeeBusRole_Fk != Guid.Empty & outIsCheckedOut) retVal = true;
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }

            return retVal;
        }

        /// <summary> 
        /// Determines if the assessment of the supplied snapshot is currently locked online 
        /// </summary> 
        /// <param name="inOBID">The OBID of the assessment to determine the lock state of.</param> 
        /// <returns>true if the assessment is currently locked online</returns> 
        public static bool IsAssessmentLockedOnline(Guid inOBID, OraclePersistence inPersistence)
        {
            bool retVal = false;

            try
            {
                Guid outUserLockId;
                string outBusRoleDescription;
                DateTime outLockTime;
                AeeBusRoleTypeEnum outBusRoleType;
                Guid outAeeBusRole_Fk;
                bool outIsCheckedOut = false;

                GetLockDetails(inOBID, out outUserLockId, out outAeeBusRole_Fk,
                    out outBusRoleDescription, out outLockTime, out outBusRoleType, out outIsCheckedOut,
                    inPersistence);

                if (outAeeBusRole_Fk != Guid.Empty && !outIsCheckedOut ) retVal = true;
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }

            return retVal;
        }

        /// <summary> 
        /// Retrieves the lock details for the assessment specified. 
        /// </summary> 
        /// <param name="inOBID">The OBID of the Assessment to retrieve the lock details of</param> 
        /// <param name="outUserLockId">The OBID of the UserLock record for the specified assessment</param> 
        /// <param name="outAeeBusRole">The OBID of the business role holding the lock for the specified assessment</param> 
        /// <param name="outBusRoleDescription">The description of the business role holding the lock for the specified assessment</param> 
        /// <param name="outLockTime">The time that the lock was held since</param> 
        /// <param name="outBusRoleType">The type of business role holding the lock for the specified assessment</param> 
        /// <param name="outIsCheckedOut">Whether or not the assessment is checked out to an offline station</param>
        /// <returns>Void</returns> 
        public static void GetLockDetails(Guid inOBID, out Guid outUserLockId, out Guid outAeeBusRole,
            out string outBusRoleDescription, out DateTime outLockTime, out AeeBusRoleTypeEnum outBusRoleType,
            out bool outIsCheckedOut, OraclePersistence inPersistence)
        {
            OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS_NET.GETLOCKDETAILS", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter inOBIDParam = cmd.Parameters.Add(new OracleParameter("INOBID", OracleDbType.Raw));
                inOBIDParam.Value = inOBID.ToByteArray();

                OracleParameter outUserLockIdParam = cmd.Parameters.Add(new OracleParameter("OUTUSERLOCKID", OracleDbType.Raw));
                outUserLockIdParam.Direction = ParameterDirection.Output;
                outUserLockIdParam.Size = 16;

                OracleParameter outAeeBusRoleParam = cmd.Parameters.Add(new OracleParameter("OUTAEEBUSROLE_FK", OracleDbType.Raw));
                outAeeBusRoleParam.Direction = ParameterDirection.Output;
                outAeeBusRoleParam.Size = 16;

                OracleParameter outBusRoleDescriptionParam = cmd.Parameters.Add(new OracleParameter("OUTAEEBUSROLEDESCRIPTION", OracleDbType.Varchar2));
                outBusRoleDescriptionParam.Direction = ParameterDirection.Output;
                outBusRoleDescriptionParam.Size = 8000;

                OracleParameter outLockTimeParam = cmd.Parameters.Add(new OracleParameter("OUTLOCKTIMESTAMP", OracleDbType.Varchar2));
                outLockTimeParam.Direction = ParameterDirection.Output;
                outLockTimeParam.Size = 8000;

                OracleParameter outBusRoleTypeParam = cmd.Parameters.Add(new OracleParameter("OUTAEEBUSROLETYPE", OracleDbType.Decimal));
                outBusRoleTypeParam.Size = 22;
                outBusRoleTypeParam.Direction = ParameterDirection.Output;

                OracleParameter outIsCheckedOutParam = cmd.Parameters.Add(new OracleParameter("OUTISCHECKEDOUT", OracleDbType.Decimal));
                outIsCheckedOutParam.Size = 22;
                outIsCheckedOutParam.Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                outUserLockId = ((Oracle.DataAccess.Types.INullable)outUserLockIdParam.Value).IsNull ? Guid.Empty : new Guid(((Oracle.DataAccess.Types.OracleBinary)outUserLockIdParam.Value).Value);
                outAeeBusRole = ((Oracle.DataAccess.Types.INullable)outAeeBusRoleParam.Value).IsNull ? Guid.Empty : new Guid(((Oracle.DataAccess.Types.OracleBinary)outAeeBusRoleParam.Value).Value);
                outBusRoleDescription = outBusRoleDescriptionParam.Value.ToString();
                outLockTime = ((Oracle.DataAccess.Types.INullable)outLockTimeParam.Value).IsNull ? DateTime.MinValue : DataConversions.OracleTimestampStringToDateTime(outLockTimeParam.Value.ToString());
                outBusRoleType = ((Oracle.DataAccess.Types.INullable)outBusRoleTypeParam.Value).IsNull ? AeeBusRoleTypeEnum.Unknown : (AeeBusRoleTypeEnum)Enum.Parse(typeof(AeeBusRoleTypeEnum), outBusRoleTypeParam.Value.ToString());
                outIsCheckedOut = ((Oracle.DataAccess.Types.INullable)outIsCheckedOutParam.Value).IsNull || outIsCheckedOutParam.Value.ToString() == "0" ? false : true;
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary> 
        /// Determines if the assessment of the supplied snapshot is currently locked 
        /// </summary> 
        /// <param name="inOBID">The Snapshot OBID of the assessment to determine the lock state of.</param> 
        /// <returns>true if the assessment is currently locked</returns> 
        public static bool IsAssessmentLocked(Guid inOBID, OraclePersistence inPersistence)
        {
            bool retVal = false;

            try
            {
                Guid outUserLockId, outAeeBusRole;
                string outBusRoleDescription;
                DateTime outLockTime;
                AeeBusRoleTypeEnum outBusRoleType;
                bool outIsCheckedOut;

                GetLockDetails(inOBID, out outUserLockId, out outAeeBusRole,
                    out outBusRoleDescription, out outLockTime, out outBusRoleType, out outIsCheckedOut,
                    inPersistence);

                retVal = (outUserLockId != Guid.Empty);
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }

            return retVal;
        }

    }
}
