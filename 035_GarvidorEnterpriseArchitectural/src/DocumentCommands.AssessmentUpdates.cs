/*
 * Static helpers on the partial DocumentCommands class that read and update assessment, snapshot
 * and lock data in an Oracle database. Most of them call a stored procedure through an
 * OracleCommand built on the connection from the supplied OraclePersistence; the summary and
 * snapshot attribute helpers instead load an entity, change one value and save it back. Guid keys
 * are sent as RAW byte arrays from Guid.ToByteArray, and booleans are sent as numeric flags. The
 * methods keep no state of their own: every call opens the connection it needs, and a finally
 * block or else branch calls CloseConnection. Failures inside the try blocks are rethrown wrapped
 * in DocumentCommandsException.
 */
namespace Garvidor.Enterprise.Architectural
{
	#region IMPORTS

	using System;
	using Garvidor.Common;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.Persistence;
	using Garvidor.Enterprise.Entities;
	using Oracle.DataAccess.Client;
	
	#endregion

	public partial class DocumentCommands
	{
		#region public commands and functions

		/// <summary>
		/// Runs DOCUMENTCOMMANDS.GETNEXTWORKPROVIDERREF for the given business-role id and
		/// workprovider id, and hands the reference the procedure produces back through the out
		/// parameter.
		/// </summary>
		public static void GetNextWorkproviderReferenceNumber(Guid inAeeBusRoleOBID,Guid inWorkproviderOBID,out string outworkproviderReferenceNumber, OraclePersistence inPersistence)
		{
			// C# requires an out parameter to be assigned before any normal return, so it starts
			// as an empty string until the procedure's output is read.
			outworkproviderReferenceNumber = "";
			try
			{
				// The command is built inside the try, so a failure while opening the connection
				// is also wrapped and is still followed by CloseConnection.
				OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS.GETNEXTWORKPROVIDERREF", inPersistence.OpenConnection().OracleConnection);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				// ODP.NET binds parameters by position unless BindByName is turned on, so the
				// order of these Add calls has to match the procedure's signature. The parameter
				// names are not matched against it.
				OracleParameter param = cmd.Parameters.Add(new OracleParameter("INAEEBUSROLEID", OracleDbType.Raw));     
				// ToByteArray stores the first three Guid groups in little-endian order, so these
				// bytes must match how the RAW keys were written to the database.
				param.Value	= inAeeBusRoleOBID.ToByteArray();

				param = cmd.Parameters.Add(new OracleParameter("INWORKPROVIDERID", OracleDbType.Raw)); 
				param.Value	= inWorkproviderOBID.ToByteArray();

				param = cmd.Parameters.Add(new OracleParameter("OUTWORPROVIDERREF", OracleDbType.Varchar2));
				// A Varchar2 output parameter needs a Size; 50 is the buffer length set aside for
				// the returned reference.
				param.Size = 50;
				param.Direction = System.Data.ParameterDirection.Output;
				cmd.ExecuteNonQuery();
				// At this point param refers to the output parameter, because it was the last one
				// assigned to the variable.
				outworkproviderReferenceNumber = param.Value.ToString();
			}
			catch(Exception ex)
			{
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				inPersistence.CloseConnection();  
			}
		}

		/// <summary>
		/// Returns the full workstation version string that
		/// DOCUMENTCOMMANDS.GETWORKSTATIONVERSIONNUMBER writes to its output parameter for the
		/// given OBID.
		/// </summary>
		public static string GetWorkstationVersionNumber(Guid inOBID,OraclePersistence inPersistence)
		{
			string workstationVersionNumber = null;
			// The command and connection are created before the try, so an error raised while
			// opening the connection reaches the caller as it is, without the wrapper.
			OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS.GETWORKSTATIONVERSIONNUMBER", inPersistence.OpenConnection().OracleConnection);
			try
			{
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				OracleParameter Param1 = cmd.Parameters.Add(new OracleParameter("INOBID",OracleDbType.Raw));     
				Param1.Value	= inOBID.ToByteArray();

				OracleParameter wsvn = cmd.Parameters.Add(new OracleParameter("OUTFULLWKSTNVERSIONNUMBER", OracleDbType.Varchar2));
				wsvn.Direction	= System.Data.ParameterDirection.Output; 
				// The 8000-character buffer gives the full version string room; Value is read only
				// after ExecuteNonQuery has filled it in.
				wsvn.Size = 8000;
				cmd.ExecuteNonQuery();
				workstationVersionNumber = wsvn.Value.ToString();
			}
			catch(Exception ex)
			{
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				inPersistence.CloseConnection();  
			}
			return workstationVersionNumber;
		}

		/// <summary>
		/// Passes a snapshot id and an accept or reject decision to
		/// DOCUMENTCOMMANDS.HANDLEPARKEDASSESSMENT. What happens to the parked assessment is
		/// decided inside the procedure.
		/// </summary>
		public static void HandleParkedAssessment(Guid inSnapshotId, bool inAcceptFlag, OraclePersistence inPersistence)
		{
			OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS.HANDLEPARKEDASSESSMENT", inPersistence.OpenConnection().OracleConnection);

			try
			{
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				OracleParameter param = cmd.Parameters.Add(new OracleParameter("INSNAPSHOTID", OracleDbType.Raw));     
				param.Value	= inSnapshotId.ToByteArray();

				param = cmd.Parameters.Add(new OracleParameter("INACCEPTFLAG", OracleDbType.Double)); 
				// The flag is sent as a numeric 1 or 0. A Size of 22 matches the largest internal
				// length of an Oracle NUMBER.
				param.Size = 22;
				param.Value	= (inAcceptFlag ? 1: 0);

				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				inPersistence.CloseConnection();  
			}
		}

		/// <summary>
		/// Same pattern as HandleParkedAssessment, but it calls
		/// DOCUMENTCOMMANDS.HANDLECLOSEDASSESSMENT with a closed flag of 1 or 0.
		/// </summary>
		public static void HandleClosedAssessment(Guid inSnapshotId, bool inIsClosed, OraclePersistence inPersistence)
		{
			OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS.HANDLECLOSEDASSESSMENT", inPersistence.OpenConnection().OracleConnection);

			try
			{
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				OracleParameter param = cmd.Parameters.Add(new OracleParameter("INSNAPSHOTID", OracleDbType.Raw));     
				param.Value	= inSnapshotId.ToByteArray();

				param = cmd.Parameters.Add(new OracleParameter("INISCLOSED", OracleDbType.Double)); 
				param.Size = 22;
				param.Value	= (inIsClosed ? 1 : 0);
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				inPersistence.CloseConnection();  
			}
		}

		/// <summary>
		/// Releases the lock held on INOBID by calling DOCUMENTCOMMANDS_NET.RELEASELOCK, a
		/// different package from most of the other calls here. It passes the locking session id
		/// and says whether a lock owned by another session should raise an error.
		/// </summary>
		public static void ReleaseLock(Guid INOBID, Guid inLockingSessionId, bool bRaiseErrorOnDifferentSession, OraclePersistence inPersistence)
		{
			OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS_NET.RELEASELOCK" ,inPersistence.OpenConnection().OracleConnection);
			try
			{
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				OracleParameter param = cmd.Parameters.Add(new OracleParameter("INOBID", OracleDbType.Raw)); 
				param.Value	= INOBID.ToByteArray();

				param = cmd.Parameters.Add(new OracleParameter("INSESSIONID", OracleDbType.Raw)); 
				param.Value	= inLockingSessionId.ToByteArray();

				// This flag is an Int32, not the Double with Size 22 used in the Handle methods.
				// Binding is positional, so the mixed-case name has no effect; only the order
				// matters.
				param = cmd.Parameters.Add(new OracleParameter("inErrorOnDifferentSession", OracleDbType.Int32)); 
				param.Value	= (bRaiseErrorOnDifferentSession ? 1 : 0);

				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				inPersistence.CloseConnection();  
			}
		}

		/// <summary>
		/// Convenience overload that always asks the procedure to raise an error when the lock
		/// belongs to a different session.
		/// </summary>
		public static void ReleaseLock(Guid INOBID, Guid inLockingSessionId, OraclePersistence inPersistence)
		{
			try
			{
				// if the lockingsession does not match the session id in the parameters then RAISE AN EXCEPTION
				ReleaseLock(INOBID, inLockingSessionId, true, inPersistence);
			}
			catch (Exception e)
			{
				// The inner overload already throws DocumentCommandsException, so a failure
				// arrives here wrapped twice: one DocumentCommandsException holding another.
				throw new DocumentCommandsException(e);
			}
		}

        /// <summary>
        /// Copies administrative fields from the assessment at the root of assmntDoc into the 32
        /// input parameters of ASSESSMENT_UTILITIES.UpdateAssessmentAdminInfo and runs it once. If
        /// a source field is marked null in its IsNull flags, the matching parameter is left
        /// without an assigned Value.
        /// </summary>
        public static void UpdateAssessmentAdminInformation(AssessmentDocument assmntDoc, OraclePersistence inPersistence)
		{
			Assessment assessment = new Assessment();

			OracleCommand cmd = new OracleCommand("ASSESSMENT_UTILITIES.UpdateAssessmentAdminInfo", inPersistence.OpenConnection().OracleConnection);
			cmd.CommandType					= System.Data.CommandType.StoredProcedure;
			// 3600 seconds gives the procedure up to one hour before the driver cancels the call.
			cmd.CommandTimeout				= 3600;
			// All parameters are declared first and then added in the block below. Because binding
			// is positional, the Add order, not these declarations, has to match the procedure's
			// parameter list.
			OracleParameter inWAN                     			= new OracleParameter("inWAN",         OracleDbType.Varchar2,    System.Data.ParameterDirection.Input );							
			OracleParameter inPOLICY                     		= new OracleParameter("inPOLICY",      OracleDbType.Varchar2,    System.Data.ParameterDirection.Input );							
			OracleParameter inENDORSMENT                 		= new OracleParameter("inENDORSMENT",  OracleDbType.Varchar2,    System.Data.ParameterDirection.Input );							
			OracleParameter inINSUREDNAME                		= new OracleParameter("inINSUREDNAME", OracleDbType.Varchar2,    System.Data.ParameterDirection.Input );							
			OracleParameter inINSUREDLASTNAME            		= new OracleParameter("inINSUREDLASTNAME", OracleDbType.Varchar2,System.Data.ParameterDirection.Input );							
			OracleParameter inACCIDENTDESCRIPTION        		= new OracleParameter("inACCIDENTDESCRIPTION", OracleDbType.Varchar2, System.Data.ParameterDirection.Input );							
			OracleParameter inPLATE                      		= new OracleParameter("inPLATE",       OracleDbType.Varchar2,    System.Data.ParameterDirection.Input );							
			OracleParameter inCLAIMADMINISTRATOR         		= new OracleParameter("inCLAIMADMINISTRATOR", OracleDbType.Varchar2, System.Data.ParameterDirection.Input );							
			OracleParameter inCONTACTPHONE               		= new OracleParameter("inCONTACTPHONE", OracleDbType.Varchar2,   System.Data.ParameterDirection.Input );							
			OracleParameter inYEAROFMANUFACTURE          		= new OracleParameter("inYEAROFMANUFACTURE", OracleDbType.Int32, System.Data.ParameterDirection.Input );							
			OracleParameter inCOMMERCIALVALUE            		= new OracleParameter("inCOMMERCIALVALUE", OracleDbType.Int32,  System.Data.ParameterDirection.Input );							
			OracleParameter inAFTERVATDEDUCTIBLE         		= new OracleParameter("inAFTERVATDEDUCTIBLE",OracleDbType.Int32,System.Data.ParameterDirection.Input );							
			OracleParameter inVIN                        		= new OracleParameter("inVIN", OracleDbType.Varchar2,            System.Data.ParameterDirection.Input );							
			OracleParameter inODOMETER                   		= new OracleParameter("inODOMETER", OracleDbType.Int32,        System.Data.ParameterDirection.Input );							
			OracleParameter inREFERENCE                  		= new OracleParameter("inREFERENCE", OracleDbType.Varchar2,      System.Data.ParameterDirection.Input );							
			OracleParameter inINSUREDAMOUNT              		= new OracleParameter("inINSUREDAMOUNT", OracleDbType.Int32,   System.Data.ParameterDirection.Input );							
			OracleParameter inVEHICLEADQUISITIONVALUE    		= new OracleParameter("inVEHICLEADQUISITIONVALUE", OracleDbType.Int32, System.Data.ParameterDirection.Input );							
			OracleParameter inLOCATION                   		= new OracleParameter("inLOCATION", OracleDbType.Varchar2,       System.Data.ParameterDirection.Input );							
			OracleParameter inACCIDENTDATE               		= new OracleParameter("inACCIDENTDATE", OracleDbType.Date,  System.Data.ParameterDirection.Input );							
			OracleParameter inENTEREDDATE                		= new OracleParameter("inENTEREDDATE", OracleDbType.Date,   System.Data.ParameterDirection.Input );							
			OracleParameter inDELIVERYPROMISEDATE        		= new OracleParameter("inDELIVERYPROMISEDATE", OracleDbType.Date,      System.Data.ParameterDirection.Input );							
			OracleParameter inFIRSTCONTACTDATE           		= new OracleParameter("inFIRSTCONTACTDATE", OracleDbType.Date, System.Data.ParameterDirection.Input );							
			OracleParameter inPOLICYISSUEDDATE           		= new OracleParameter("inPOLICYISSUEDDATE", OracleDbType.Date, System.Data.ParameterDirection.Input );							
			OracleParameter inPOLICYEXPIRYDATE           		= new OracleParameter("inPOLICYEXPIRYDATE", OracleDbType.Date, System.Data.ParameterDirection.Input );							
			OracleParameter inASSESSMENTTYPE             		= new OracleParameter("inASSESSMENTTYPE", OracleDbType.Int32, System.Data.ParameterDirection.Input );							
			OracleParameter inDEDUCMINAMOUNT             		= new OracleParameter("inDEDUCMINAMOUNT", OracleDbType.Int32, System.Data.ParameterDirection.Input );							
			OracleParameter inDEDUCINPCNT           			= new OracleParameter("inDEDUCINPCNT", OracleDbType.Int32, System.Data.ParameterDirection.Input );							
			OracleParameter inISDEDUCBEFVATINPCNT           	= new OracleParameter("inISDEDUCBEFVATINPCNT", OracleDbType.Int32, System.Data.ParameterDirection.Input );							
			OracleParameter inVIP          		= new OracleParameter("inVIP", OracleDbType.Int32, System.Data.ParameterDirection.Input );							
			OracleParameter inRENEWAL           = new OracleParameter("inRENEWAL", OracleDbType.Int32, System.Data.ParameterDirection.Input );							
			OracleParameter inDEPRECVALUE		= new OracleParameter("inDEPRECVALUE", OracleDbType.Int32, System.Data.ParameterDirection.Input );
			OracleParameter inISDEDUCBEFVATINFIXAMT				= new OracleParameter("inISDEDUCBEFVATINFIXAMT", OracleDbType.Int32, System.Data.ParameterDirection.Input );
																														
			cmd.Parameters.Add(inWAN);				          										
			cmd.Parameters.Add(inPOLICY);				       	    								
			cmd.Parameters.Add(inENDORSMENT);				        								
			cmd.Parameters.Add(inINSUREDNAME);				     	        						
			cmd.Parameters.Add(inINSUREDLASTNAME);		    			        					
			cmd.Parameters.Add(inACCIDENTDESCRIPTION);						        				
			cmd.Parameters.Add(inPLATE);					        								
			cmd.Parameters.Add(inCLAIMADMINISTRATOR);				        						
			cmd.Parameters.Add(inCONTACTPHONE);				        								
			cmd.Parameters.Add(inYEAROFMANUFACTURE);				        						
			cmd.Parameters.Add(inCOMMERCIALVALUE);				        							
			cmd.Parameters.Add(inAFTERVATDEDUCTIBLE);				        						
			cmd.Parameters.Add(inVIN);				 	        									
			cmd.Parameters.Add(inODOMETER);				      	 		    	        		
			cmd.Parameters.Add(inREFERENCE);				         	    	        			
			cmd.Parameters.Add(inINSUREDAMOUNT);				    		        				
			cmd.Parameters.Add(inVEHICLEADQUISITIONVALUE);	        					        		
			cmd.Parameters.Add(inLOCATION);				        	        						
			cmd.Parameters.Add(inACCIDENTDATE);	    			        							
			cmd.Parameters.Add(inENTEREDDATE);	    			        							
			cmd.Parameters.Add(inDELIVERYPROMISEDATE);		    								
			cmd.Parameters.Add(inFIRSTCONTACTDATE);		    									
			cmd.Parameters.Add(inPOLICYISSUEDDATE);		    									
			cmd.Parameters.Add(inPOLICYEXPIRYDATE);		   										
			cmd.Parameters.Add(inASSESSMENTTYPE);	         								
			cmd.Parameters.Add(inDEDUCMINAMOUNT);		    									
			cmd.Parameters.Add(inDEDUCINPCNT); 				        								
			cmd.Parameters.Add(inISDEDUCBEFVATINPCNT);	        							
			cmd.Parameters.Add(inVIP); 	     				        							
			cmd.Parameters.Add(inRENEWAL);	     				        							
			cmd.Parameters.Add(inDEPRECVALUE);	     				        						
			cmd.Parameters.Add(inISDEDUCBEFVATINFIXAMT);	     				        				

			// With a null document no command is executed, and the else branch closes the
			// connection that was opened when the command was built.
			if(assmntDoc != null)
			{
				// If the root is not an Assessment, the cast yields null and the next member
				// access throws NullReferenceException, which the catch wraps.
				assessment = assmntDoc.Root as Assessment;
				try
				{
					inWAN.							Value = assessment.WAN;
					// Reference, endorsement and claim administrator are always sent as empty
					// strings, whatever the document contains.
					inREFERENCE.					Value = string.Empty;

					// The IsNull flags mark optional values. For example, an assessment with no
					// AssessmentType leaves inASSESSMENTTYPE without an assigned Value.
					if( !assessment.IsNull.AssessmentType )
						inASSESSMENTTYPE.			Value = (int)assessment.AssessmentType;					

					inPOLICY.						Value = assessment.Policy.PolicyNumber;

					if( !assessment.Policy.IsNull.PolicyIssuedDate )
						inPOLICYISSUEDDATE.			Value = assessment.Policy.PolicyIssuedDate;				
					if( !assessment.Policy.IsNull.PolicyExpiryDate )
						inPOLICYEXPIRYDATE.			Value = assessment.Policy.PolicyExpiryDate;				
					if( !assessment.Policy.IsNull.Renewal )
						inRENEWAL.					Value = assessment.Policy.Renewal;					

					// InsuredAmount is assigned without an IsNull check, as are RepairEstCost and
					// IsDeducBefVatInPcnt below. Vehicle acquisition value is always sent as 0.
					inINSUREDAMOUNT.				Value = assessment.Claim.InsuredAmount;					
					inVEHICLEADQUISITIONVALUE.		Value = 0;												

					if( !assessment.Claim.IsNull.InspectionSite )
						inLOCATION.					Value = assessment.Claim.InspectionSite;				
					if( !assessment.Claim.IsNull.DateOfIncident )
						inACCIDENTDATE.				Value = assessment.Claim.DateOfIncident;				
					if( !assessment.Claim.IsNull.RepairStartDate )
						inENTEREDDATE.				Value = assessment.Claim.RepairStartDate;				
					if( !assessment.Claim.IsNull.RepairCompleteDate )
						inDELIVERYPROMISEDATE.		Value = assessment.Claim.RepairCompleteDate;				
					if( !assessment.Claim.IsNull.DateOfInspection )
						inFIRSTCONTACTDATE.			Value = assessment.Claim.DateOfInspection;				
							
					inENDORSMENT.					Value = string.Empty;
					// The commercial-value parameter is filled from the claim's repair estimate
					// cost.
					inCOMMERCIALVALUE.				Value = assessment.Claim.RepairEstCost;						
					inCLAIMADMINISTRATOR.			Value = string.Empty;

					if( !assessment.Claim.IsNull.DeducMinAmount )
						inDEDUCMINAMOUNT.			Value = assessment.Claim.DeducMinAmount;					
					if( !assessment.Claim.IsNull.DeducInPcnt )
						inDEDUCINPCNT.				Value = assessment.Claim.DeducInPcnt;					
					
					inISDEDUCBEFVATINPCNT.			Value = assessment.Claim.IsDeducBefVatInPcnt;						
					
					if( !assessment.Claim.IsNull.Vip )
						inVIP.						Value = assessment.Claim.Vip;							
					
					// The fixed deductible goes into inAFTERVATDEDUCTIBLE, and its before-VAT flag
					// is sent only together with it, when DeducInFixedAmount is present.
					if( !assessment.Claim.IsNull.DeducInFixedAmount )
					{
						inAFTERVATDEDUCTIBLE.		Value = assessment.Claim.DeducInFixedAmount;				
						inISDEDUCBEFVATINFIXAMT.	Value = assessment.Claim.IsDeducBefVatInFixAmt;						
					}

					// The insured's first name, surname and business telephone come from the POC
					// whose ContactType is Owner. With no POC entries, or no owner among them,
					// these three parameters stay unassigned.
					if(assessment.POC.Count > 0)
					{
						POC poc = (POC)assessment.POC.FindEntity("ContactType", ContactTypeEnum.Owner);						
						if(poc != null)
						{
							inINSUREDNAME.				Value = poc.ContactDetail.Name;
							inINSUREDLASTNAME.			Value = poc.ContactDetail.Surname;
							inCONTACTPHONE.				Value = poc.ContactDetail.TelBusiness;											
						}
					}

					if(assessment.Text.Count > 0)
					{
						// The accident description is taken from the Text entity of type
						// AccidentNotes, if one exists.
						Text txt = (Text)assessment.Text.FindEntity("TextType", TextTypeEnum.AccidentNotes);
						if(txt != null)
						{
							inACCIDENTDESCRIPTION.		Value = txt._Text;							
						}
					}				

					if( !assessment.Vehicle.IsNull.Registration )
						inPLATE.					Value = assessment.Vehicle.Registration;				
					if( !assessment.Vehicle.IsNull.YearManufacture )
						inYEAROFMANUFACTURE.		Value = assessment.Vehicle.YearManufacture;				
					if( !assessment.Vehicle.IsNull.VIN )
						inVIN.						Value = assessment.Vehicle.VIN;							
					if( !assessment.Vehicle.IsNull.Odometer )
						inODOMETER.					Value = assessment.Vehicle.Odometer;	
				
					if(!assessment.DamageEstimate.IsNull.DeprecValue)
						inDEPRECVALUE.				Value = assessment.DamageEstimate.DeprecValue;

					// Runs only after every available value has been copied. The finally block
					// closes the connection whether the call succeeds or fails.
					cmd.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					throw new DocumentCommandsException(ex);
				}
				finally
				{
					inPersistence.CloseConnection();  
				}
			}
			else
			{
				inPersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Finds the single AssessmentSummary whose Assessment_FK equals inOBID, sets the attribute
		/// named inAttributeName to inNewValue, and saves the entity through the same persistence
		/// object.
		/// </summary>
		public static void UpdateAssessmentSummaryAttribute(Guid inOBID, string inAttributeName, object inNewValue, OraclePersistence inPersistence)
		{
			inPersistence.OpenConnection();

			try
			{
				EntityList list;
				// The ":OBID" placeholder is paired with the "OBID" name and the Guid bytes at the
				// same position in the name and value arrays.
				list = inPersistence.Search("Assessment_FK = :OBID", null, typeof(AssessmentSummary), null, new string[]{"OBID"}, new object[]{inOBID.ToByteArray()}, 0);
				// Exactly one match is required. For example, two summaries for one assessment
				// give "Expected 1 AssessmentSummary record, received 2", and the catch below
				// wraps that message in a second DocumentCommandsException.
				if((list == null) || (list.Count != 1))
					throw new DocumentCommandsException("Expected 1 AssessmentSummary record, received " + (list==null ? 0 : list.Count));

				AssessmentSummary assmntSummary = list[0] as AssessmentSummary;
				assmntSummary.Attributes[inAttributeName].Value = inNewValue;
				
				inPersistence.SaveEntity(assmntSummary);
			}
			catch(Exception ex)
			{
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				inPersistence.CloseConnection();  
			}
		}

		/// <summary>
		/// Like UpdateAssessmentSummaryAttribute, but it changes the key of the association named
		/// inAssociationName instead of a plain attribute.
		/// </summary>
		public static void UpdateAssessmentSummaryAssociated(Guid inOBID, string inAssociationName, object inNewValue, OraclePersistence inPersistence)
		{
			inPersistence.OpenConnection();

			try
			{
				EntityList list;
				list = inPersistence.Search("Assessment_FK = :OBID", null, typeof(AssessmentSummary), null, new string[]{"OBID"}, new object[]{inOBID.ToByteArray()}, 0);
				if((list == null) || (list.Count != 1))
					throw new DocumentCommandsException("Expected 1 AssessmentSummary record, received " + (list==null ? 0 : list.Count));

				AssessmentSummary assmntSummary = list[0] as AssessmentSummary;
                // Only a Guid is accepted. It becomes an OID with a second argument of 0. Any
                // other type, including null, throws with the type name, or "null", in the
                // message.
                if (inNewValue is Guid )
				{
					OID oid = new OID((Guid)inNewValue,0);
					assmntSummary.Associated[inAssociationName].AssociationKey = oid;
				}
				else
					throw new DocumentCommandsException("Unable to handle NewValue of type " + (inNewValue==null ? "null" : inNewValue.GetType().Name) );
						
				inPersistence.SaveEntity(assmntSummary);
			}
			catch(Exception ex)
			{
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				inPersistence.CloseConnection();  
			}
		}


		/// <summary>
		/// Asks DOCUMENTCOMMANDS.UPDATEBUSINESSVERSIONCOUNT to update the business version count
		/// for the given assessment.
		/// </summary>
		public static void UpdateBusinessVersionCount(Guid inAssessmentOBID, OraclePersistence inPersistence)
		{
		    inPersistence.OpenConnection(); 
			try
			{
				// OpenConnection is called again here to build the command, after the call above,
				// and the finally block below makes a single CloseConnection call.
				OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS.UPDATEBUSINESSVERSIONCOUNT", inPersistence.OpenConnection().OracleConnection);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				OracleParameter param = cmd.Parameters.Add(new OracleParameter("INOBID", OracleDbType.Raw));     
				param.Value	= inAssessmentOBID.ToByteArray();
				cmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				inPersistence.CloseConnection();  
			}		
		}
	
		/// <summary>
		/// Loads the AssessmentSnapshot by id, sets the named attribute and saves it. Unlike the
		/// summary helpers, a missing snapshot is not an error: nothing is changed and no exception
		/// is raised.
		/// </summary>
		public static void UpdateAssessmentSnapshotAttribute(Guid inSnapshotId, string inAttributeName, object iNewValue, OraclePersistence inPersistence)
		{
			inPersistence.OpenConnection();

			try
			{
				AssessmentSnapshot snapshot = inPersistence.Find(new OID(inSnapshotId),typeof(Garvidor.Enterprise.Entities.AssessmentSnapshot)) as AssessmentSnapshot;
				if(snapshot != null)
				{
					snapshot.Attributes[inAttributeName].Value = iNewValue;
					inPersistence.SaveEntity(snapshot);
				}
			}
			catch(Exception ex)
			{
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				inPersistence.CloseConnection();  
			}
        }

		/// <summary>
		/// Returns the snapshot's Parked value. It also returns false when no snapshot with that id
		/// exists, so a false result does not tell a missing snapshot apart from one that is not
		/// parked.
		/// </summary>
		public static bool IsSnapshotIdParked(Guid inSnapshotId, OraclePersistence inPersistence)
		{
			bool isParked = false;
			inPersistence.OpenConnection();

			try
			{
                AssessmentSnapshot snapshot = inPersistence.Find(new OID(inSnapshotId), typeof(Garvidor.Enterprise.Entities.AssessmentSnapshot)) as AssessmentSnapshot;
				if(snapshot != null)
				{
					isParked = snapshot.Parked;
				}
			}
			catch(Exception ex)
			{
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				inPersistence.CloseConnection();  
			}
			return isParked;
		}

		
		/// <summary>
		/// Sends the snapshot id and the new state, cast to its integer enum value, to
		/// DOCUMENTCOMMANDS_NET.SETSNAPSHOTASSESSMENTSTATE. The connection object is kept so the
		/// command can be built inside the try.
		/// </summary>
		public static void SetSnapshotAssessmentState(Guid inSnapshotId, AssessmentStateEnum inState, OraclePersistence inPersistence)
		{
			OPConnection connection = inPersistence.OpenConnection();
			try
			{
				OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS_NET.SETSNAPSHOTASSESSMENTSTATE", connection.OracleConnection);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				OracleParameter param = cmd.Parameters.Add(new OracleParameter("InCurrentSnapshotID", OracleDbType.Raw));     
				param.Value	= inSnapshotId.ToByteArray();
				param = cmd.Parameters.Add(new OracleParameter("inNewStateValue", OracleDbType.Int32));
				param.Value	= (int)inState;
				cmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				inPersistence.CloseConnection();  
			}
		}

		/// <summary>
		/// Always sends 1 as the new parked value; this method has no way to clear the parked flag.
		/// </summary>
		public static void SetSnapshotParked(Guid inSnapshotId, OraclePersistence inPersistence)
		{
			OPConnection connection = inPersistence.OpenConnection();
			try
			{
				OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS_NET.SETSNAPSHOTPARKED", connection.OracleConnection);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				OracleParameter param = cmd.Parameters.Add(new OracleParameter("InCurrentSnapshotID", OracleDbType.Raw));     
				param.Value		= inSnapshotId.ToByteArray();
				param			= cmd.Parameters.Add(new OracleParameter("inNewParkedValue", OracleDbType.Int32));
				param.Value		= 1;
				cmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				inPersistence.CloseConnection();  
			}
		}

		/// <summary>
		/// Sets the snapshot's unread status through DOCUMENTCOMMANDS.UPDATEUNREADSTATUS, with
		/// entry and exit trace calls around the work.
		/// </summary>
		public static void UpdateUnreadStatus(Guid inSnapshotId, bool isUnread, OraclePersistence inPersistence)
		{
			AxTrace.TraceEnter();
			OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS.UPDATEUNREADSTATUS", inPersistence.OpenConnection().OracleConnection);
			try
			{
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				OracleParameter param = cmd.Parameters.Add(new OracleParameter("INSNAPSHOTID", OracleDbType.Raw));     
				param.Value	= inSnapshotId.ToByteArray();

				param		= cmd.Parameters.Add(new OracleParameter("INSTATUS", OracleDbType.Double)); 
				param.Size	= 22;
				// Unread is encoded as -1 and read as 0, unlike the 1 and 0 flags used in the
				// other calls in this class.
				param.Value	= (isUnread ? -1: 0);
				cmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				inPersistence.CloseConnection();  
			}
			// TraceExit runs only on success, because an exception from the try leaves the method
			// before this line.
			AxTrace.TraceExit();
		}
		#endregion public commands and functions
	
	}
}
