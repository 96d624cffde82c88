/*
 * Builds ADO.NET DataSets and DataTables for assessments, attachments, inpart data, repairer
 * lists, salvage check lists, notifications, events and reports, using stored-procedure wrappers
 * on PackageSylaRia. Most multi-table extractors first read a relations table. Each of its rows
 * names a section's TABLENAME, NAMESPACE and PROCEDURENAME. The extractor loads one DataTable per
 * row and, where a row has a PARENTTABLE, links tables with a nested DataRelation keyed by
 * PRIMARYKEY and FOREIGNKEY. Every public method except GetAssessmentObidFromWan opens the
 * connection of the given persistence, which must be an OraclePersistence, builds a PackageSylaRia
 * on it, and closes the connection in a finally block. Failures are rethrown as new exceptions
 * built from the original message alone.
 */
using System;

using System.Collections.Generic;


using System.Data;


using Garvidor.Common.Persistence;

using Garvidor.Enterprise.Database;

using Garvidor.Enterprise.Architectural;

using Garvidor.Enterprise.Architectural.LorsaFen.Components;

using Garvidor.Enterprise.Architectural.LorsaFen;

using System.Reflection;


using Garvidor.Common.Bll;



using Garvidor.Enterprise.LorbeRexPlugin;

using Garvidor.Enterprise.Architectural.SylaRia;

using Garvidor.Enterprise.Business.ServerReports;
using Garvidor.Common.TestPerformance;

using Garvidor.Enterprise.Common;

using Garvidor.Enterprise.Architectural.Notifications.Components;
using System.Linq;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Extract

{
    /// <summary>Provides functionality to extract assessment information.</summary>

    public class AssessmentDataExtractorEngine
    {
        #region private methods

        /// <summary>
        /// Returns the relations table that drives GetOverAllAssessmentInfo. Each row names a
        /// section table, its namespace and procedure, the ISREQUIRED and RELORDER flags, and
        /// optional PARENTTABLE, PRIMARYKEY, FOREIGNKEY and RELATIONNAME values used for linking.
        /// Any failure is rethrown as a plain Exception carrying only the message, so the original
        /// exception type and stack trace do not reach the caller.
        /// </summary>
        private DataTable GetAssessmentTableRelations(PackageSylaRia packageSylaRia)
        {
            DataTable assessmentTableRelations = new DataTable();
            try
            {
                

                // The package result replaces the empty table created above. That empty table is
                // never returned, because a failure throws instead.
                assessmentTableRelations = packageSylaRia.GetAssessmentTableRelations();
            }
            catch (Exception ex)
            {

                

                throw new Exception(ex.Message);
            }
            return assessmentTableRelations;
        }



        /// <summary>
        /// Same shape as GetAssessmentTableRelations, but reads the attachments relation set used
        /// by GetAssessmentAttachments. Those rows also carry an INFOTYPE column, which that method
        /// matches against 1 for images or 2 for attachments.
        /// </summary>
        private DataTable GetAssessmentTableRelationsForAttachments(PackageSylaRia packageSylaRia)
        {
            DataTable assessmentTableRelations = new DataTable();
            try
            {
                

                assessmentTableRelations = packageSylaRia.GetAssessmentAttachmentsTableRelations();
            }
            catch (Exception ex)
            {

                

                throw new Exception(ex.Message);
            }
            return assessmentTableRelations;
        }

        /// <summary>
        /// Inpart variant of the relation readers, with the same rethrow-by-message rule.
        /// </summary>
        private DataTable GetInpartTableRelations(PackageSylaRia packageSylaRia)
        {
            DataTable inpartTableRelations = new DataTable();
            try
            {
                

                //Replaced database access by sylaria objects.

                inpartTableRelations = packageSylaRia.GetInpartTableRelations();
            }
            catch (Exception ex)
            {

                

                throw new Exception(ex.Message);
            }
            return inpartTableRelations;
        }



        /// <summary>
        /// Links two tables that must already be in assmntDataSet: the parent column is found by
        /// prntTableName and prntColumn, the child column by chldTableName and chldColumn.
        /// DataTableCollection returns null for an unknown table name, so a missing table makes the
        /// lookup fail. The relation name must be unique in the DataSet, and both columns must
        /// share a data type, or the relation cannot be created.
        /// </summary>
        private void AddNewDataSetRelation(string relationName, string prntTableName, string prntColumn,

            string chldTableName, string chldColumn, ref DataSet assmntDataSet)
        {
            try
            {


                //Create a new relation between the dataSet DataTables.

                DataRelation objDataRlt =

                                    new DataRelation(relationName,

                                    assmntDataSet.Tables[prntTableName].Columns[prntColumn],

                                    assmntDataSet.Tables[chldTableName].Columns[chldColumn],

                                    false);

                // The false argument above creates no unique or foreign key constraints, so no
                // parent-child matching is enforced on the rows. Nested makes XML written from the
                // DataSet place child rows inside their parent row's element.
                objDataRlt.Nested = true;

                //Add the relation to the DataRelationCollection.

                assmntDataSet.Relations.Add(objDataRlt);

            }

            catch (Exception ex)
            {

                // A missing table or column or a duplicate relation name all end up here and leave
                // as a plain Exception with only the message.
                throw new Exception(ex.Message);
            }
        }

        #endregion



        /// <summary>Extract an Assessment's basic information.</summary>

        /// <param name="assessmentObid">Assessment's Object Id.</param>

        /// <param name="persistence">AEPersistence object.</param>

        /// <returns></returns>

        public DataSet GetOverAllAssessmentInfo(Guid assessmentObid, AEPersistence persistence)
        {

            // Replaced by the GetAssessmentTableRelations result; the name given here does not
            // survive.
            DataTable assessmentRelations = new DataTable("TableRelations");

            // Result container. Its DataSetName "Assessment" is the name the merged header and
            // body tables sit under, for example the root element when the DataSet is written as
            // XML.
            DataSet overAllAssessmentDs = new DataSet("Assessment");

            // Holds only the Header table, so the header stays outside the body relations and can
            // be merged ahead of the body.
            DataSet assessmentHeaderDs = new DataSet();

            DataSet assessmentBodyDs = new DataSet("Body");

            // Set from the latest snapshot lookup for each qualifying row. It stays Guid.Empty if
            // no row has ISREQUIRED "1" together with RELORDER 1.
            Guid billingValidationStepOBID = Guid.Empty;


            // Wraps the whole extraction in a PerformanceTesterCommon scope labelled with the
            // method name. Inner scopes label each step, and the per-table steps add the table
            // name to the label. The return statement sits outside this scope, so the scope is
            // disposed before the DataSet is handed back.
            using (PerformanceTesterCommon performance = new PerformanceTesterCommon("GetOverAllAssessmentInfo"))
            {


                // The finally block closes the persistence connection whether extraction succeeds
                // or throws. The casts need an OraclePersistence; any other AEPersistence fails
                // with InvalidCastException, which the catch turns into a plain Exception.
                try
                {


                    //Start Connection

                    ((OraclePersistence)persistence).OpenConnection();


                    //Replaced database access by sylaria objects.
                    PackageSylaRia packageBridgeNet = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);


                    //Get all the Table Relations for an Assessment (tableRelations is a DataTable) .

                    using (PerformanceTesterCommon testPerform = new PerformanceTesterCommon("GetAssessmentTableRelations"))
                    {

                        // Must run before both loops below, which walk its rows twice: first to
                        // load the tables, then to link them.
                        assessmentRelations = this.GetAssessmentTableRelations(packageBridgeNet);
                    }

                    //Get and add Assessment Header info in a new DataSource.

                    using (PerformanceTesterCommon testPerform = new PerformanceTesterCommon("GetAssessmentSingleSection"))
                    {

                        // Fetches the header with the fixed "Header" table name and the
                        // "GetMessageHeader" procedure, passing assessmentObid and Guid.Empty as
                        // the last two arguments.
                        assessmentHeaderDs.Tables.Add(packageBridgeNet.GetAssessmentSingleSection("Header", string.Empty,

                                                                  "LORBEREX", "GetMessageHeader",

                                                                  assessmentObid, Guid.Empty));
                    }

                    
                    //Get and add the Assessment body sections to a new DataSource (assessmentDs)

                    foreach (DataRow dr in assessmentRelations.Rows)
                    {
                        // First pass: loads one body table per qualifying relation row. The scope
                        // label calls ToString on TABLENAME, so it is built for every row,
                        // including rows that are skipped.
                        using (PerformanceTesterCommon testPerform = new PerformanceTesterCommon("GetAssessmentSingleSection TABLENAME = " + dr["TABLENAME"].ToString()))
                        {
                            // ISREQUIRED is compared as text with "1". RELORDER is unboxed as
                            // long, so that column must hold Int64 values or the cast throws. With
                            // RELORDER 1 the table loads with the latest snapshot id; above 1 it
                            // loads with assessmentObid; other rows are skipped. Example: rows
                            // (ISREQUIRED 1, RELORDER 1), (1, 3) and (0, 2) load two tables, the
                            // first keyed by snapshot id and the second by assessmentObid.
                            if (dr["ISREQUIRED"].ToString() == "1" && (long)dr["RELORDER"] == 1)
                            {
                                // The snapshot lookup runs again for every RELORDER 1 row, on the
                                // same persistence whose connection is open at this point.
                                billingValidationStepOBID = DocumentCommands.GetLatestSnapshotIdForOBID(assessmentObid, (OraclePersistence)persistence);

                                // Tables.Add throws if a table of the same name is already in
                                // assessmentBodyDs or if the returned table already belongs to
                                // another DataSet. Relation rows must therefore name distinct
                                // tables.
                                assessmentBodyDs.Tables.Add(packageBridgeNet.GetAssessmentSingleSection(
                                   dr["TABLENAME"].ToString(),
                                   dr["NAMESPACE"].ToString(),
                                   "LORBEREX",
                                   dr["PROCEDURENAME"].ToString(),
                                   billingValidationStepOBID
                                   )
                                    );
                            }
                            else if (dr["ISREQUIRED"].ToString() == "1" && (long)dr["RELORDER"] > 1)
                            {
                                // Same call as above, but keyed by the assessment id instead of
                                // the snapshot id.
                                assessmentBodyDs.Tables.Add(packageBridgeNet.GetAssessmentSingleSection(
                                   dr["TABLENAME"].ToString(),
                                   dr["NAMESPACE"].ToString(),
                                   "LORBEREX",
                                   dr["PROCEDURENAME"].ToString(),
                                   assessmentObid
                                   )
                                    );
                            }
                        }
                    }

                    //Add the relations among the new DataSource tables (Header and Body).

                    foreach (DataRow dr in assessmentRelations.Rows)
                    {

                        // This second pass runs only after every table is loaded, so a child row
                        // may come before its parent in the relations table. Rows with a null
                        // PARENTTABLE are roots and get no relation. Any row that has a
                        // PARENTTABLE, and its parent, must also have passed the first-pass
                        // filter, because tables are looked up by name here.
                        if (dr["PARENTTABLE"] != System.DBNull.Value)
                        {
                            // For a child table A with parent B, the label ends in "A---B".
                            using (PerformanceTesterCommon testPerform = new PerformanceTesterCommon("AddNewDataSetRelation TABLENAME-PARENTTABLE = " + dr["TABLENAME"].ToString() + "---" + dr["PARENTTABLE"].ToString()))
                            {

                                // Relations are added to the body DataSet only; the header table
                                // is never linked to the body tables.
                                AddNewDataSetRelation(dr["RELATIONNAME"].ToString(),

                                                dr["PARENTTABLE"].ToString(), dr["PRIMARYKEY"].ToString(),

                                                dr["TABLENAME"].ToString(), dr["FOREIGNKEY"].ToString(),

                                                ref assessmentBodyDs);
                            }
                        }

                    }



                    // Sets the XML namespace prefix of the body DataSet before it is merged.
                    assessmentBodyDs.Prefix = "BODY";

                    //Join the Header and Body Source DataSets

                    using (PerformanceTesterCommon testPerform = new PerformanceTesterCommon("overallAssessmentDS.Merge(assessmentHeaderDS)"))
                    {
                        // The merge copies the header schema and rows first. The next merge copies
                        // the body tables together with their relations, so the result is a single
                        // DataSet named "Assessment".
                        overAllAssessmentDs.Merge(assessmentHeaderDs);
                    }
                    using (PerformanceTesterCommon testPerform = new PerformanceTesterCommon("overallAssessmentDS.Merge(assessmentBodyDS)"))
                    {
                        overAllAssessmentDs.Merge(assessmentBodyDs);
                    }



                }

                catch (Exception ex)
                {

                    

                    // Rethrows with only the message; the finally block still runs before the
                    // exception leaves the method.
                    throw new Exception(ex.Message);
                }

                finally
                {


                    //Close Connection.

                    ((OraclePersistence)persistence).CloseConnection();
                }





            }
            // Reached only after both merges succeed; on any failure the method throws instead.
            return overAllAssessmentDs;

        }



        /// <summary>Extract the attachment and images datasets for an assessmeent</summary>

        /// <param name="assessmentObid">Assessment's Object Id.</param>

        /// <param name="persistence">AEPersistence object.</param>

        /// <returns></returns>

        public DataSet GetAssessmentAttachments(Guid assessmentObid, AEPersistence persistence, bool getImages, bool includeHeader)
        {

            // getImages sets both the result's DataSetName and the INFOTYPE value used to filter
            // relation rows. false gives "Attachments" with 2; true gives "Images" with 1.
            string datasetName = "Attachments";

            int infotype = 2;

            if (getImages)
            {

                datasetName = "Images";

                infotype = 1;


            }



            DataTable assessmentRelations = new DataTable("TableRelations");

            DataSet assessmentHeaderDs = new DataSet();

            DataSet assessmentBodyDs = new DataSet("Body");

            // Named after the chosen kind; for example, getImages true yields a DataSet named
            // "Images".
            DataSet overAllAssessmentDs = new DataSet(datasetName);

            Guid billingValidationStepOBID = Guid.Empty;

            try
            {


                //Start Connection

                ((OraclePersistence)persistence).OpenConnection();


                //Replaced database access by sylaria objects.

                PackageSylaRia packageBridgeNet = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);


                //Get all the Table Relations for an Assessment (tableRelations is a DataTable) .


                assessmentRelations = this.GetAssessmentTableRelationsForAttachments(packageBridgeNet);



                //Get and add Assessment Header info in a new DataSource.


                if (includeHeader)
                    assessmentHeaderDs.Tables.Add(packageBridgeNet.GetAssessmentSingleSection("Header", string.Empty,

                                                              "LORBEREX", "GetMessageHeader",

                                                              assessmentObid, Guid.Empty));


                //Get and add the Assessment body sections to a new DataSource (assessmentDs)

                foreach (DataRow dr in assessmentRelations.Rows)
                {

                    // INFOTYPE is unboxed as long and compared with the int infotype, so only rows
                    // of the requested kind load a table. Example: getImages false keeps rows with
                    // INFOTYPE 2 and ignores INFOTYPE 1. Unlike GetOverAllAssessmentInfo,
                    // ISREQUIRED and RELORDER are not read here, and every table is keyed by
                    // assessmentObid.
                    if ((long)dr["INFOTYPE"] == infotype)
                    {

                        // Duplicate table names among the kept rows make this Add throw.
                        assessmentBodyDs.Tables.Add(packageBridgeNet.GetAssessmentSingleSection(

                                                                 dr["TABLENAME"].ToString(),

                                                                 dr["NAMESPACE"].ToString(),

                                                                 "LORBEREX",

                                                                 dr["PROCEDURENAME"].ToString(),

                                                                 assessmentObid

                                                                 )

                                                          );

                    }

                }



                //Add the relations among the new DataSource tables (Header and Body).

                foreach (DataRow dr in assessmentRelations.Rows)
                {

                    // Uses the same INFOTYPE filter as the load pass, so relations link only
                    // tables that were loaded. A parent table must share its child's INFOTYPE for
                    // the lookup to succeed.
                    if (dr["PARENTTABLE"] != System.DBNull.Value && (long)dr["INFOTYPE"] == infotype)
                    {

                        AddNewDataSetRelation(dr["RELATIONNAME"].ToString(),

                                        dr["PARENTTABLE"].ToString(), dr["PRIMARYKEY"].ToString(),

                                        dr["TABLENAME"].ToString(), dr["FOREIGNKEY"].ToString(),

                                        ref assessmentBodyDs);

                    }

                }



                //Join the Header and Body Source DataSets

                if (includeHeader)
                    overAllAssessmentDs.Merge(assessmentHeaderDs);
                // When includeHeader is false the header was never fetched, so the result holds
                // only body tables. When it is true, the Header table is merged in ahead of the
                // body tables.
                overAllAssessmentDs.Merge(assessmentBodyDs);



            }

            catch (Exception ex)
            {

                

                throw new Exception(ex.Message);
            }

            finally
            {


                //Close Connection.

                ((OraclePersistence)persistence).CloseConnection();
            }





            return overAllAssessmentDs;

        }



        /// <summary>Extract Inpart Information for an assessment.</summary>

        /// <param name="assessmentObid">Assessment's Object Id.</param>

        /// <param name="persistence">AEPersistence object.</param>

        /// <returns></returns>

        public DataSet GetInpartInfo(Guid assessmentObid, AEPersistence persistence)
        {

            // Result named "InpartInfo". Each relation row adds one table and no relations are
            // created, so the tables stay unlinked.
            DataSet inpartInfo = new DataSet("InpartInfo");

            DataTable inpartTableRelations = new DataTable("InpartTableRelations");


            try
            {


                //Start Connection

                ((OraclePersistence)persistence).OpenConnection();

                //Replaced database access by sylaria objects.
                PackageSylaRia packageSylaRia = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);

                //Get all the Table Relations for an Inpart Information (inpartTableRelations is a DataTable) .

                inpartTableRelations = packageSylaRia.GetInpartTableRelations();

                // Makes one GetAssessmentSingleSection call per relation row, each keyed by
                // assessmentObid. An empty relations table yields an empty DataSet. Table names
                // must be distinct, or Tables.Add throws.
                foreach (DataRow dr in inpartTableRelations.Rows)
                {
                    inpartInfo.Tables.Add(packageSylaRia.GetAssessmentSingleSection(
                        dr["TABLENAME"].ToString(), dr["NAMESPACE"].ToString(),
                        "LORBEREX", dr["PROCEDURENAME"].ToString(), assessmentObid));

                }



            }

            catch (Exception ex)
            {

                

                // Wraps failures in an AssessmentServiceCommonException built from the message
                // alone, unlike the plain Exception used by the assessment and attachment
                // extractors.
                throw new AssessmentServiceCommonException(ex.Message);
            }
            finally
            {


                //Close Connection.

                ((OraclePersistence)persistence).CloseConnection();
            }



            return inpartInfo;



        }



        /// <summary>Extract Inpart Status Information for an assessment.</summary>

        /// <param name="assessmentObid">Assessment's Object Id.</param>

        /// <param name="persistence">AEPersistence object.</param>

        /// <returns></returns>

        public DataSet GetInpartStatusInfo(Guid assessmentObid, AEPersistence persistence)
        {

            // Same flow as GetInpartInfo, but driven by the status relation set and returning a
            // DataSet named "InpartStatusInfo".
            DataSet inpartInfo = new DataSet("InpartStatusInfo");

            DataTable inpartTableRelations = new DataTable("InpartStatusTableRelations");


            try
            {


                //Start Connection

                ((OraclePersistence)persistence).OpenConnection();




                //Replaced database access by sylaria objects.
                PackageSylaRia packageSylaRia = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);

                //Get all the Table Relations for an Inpart Status Information (inpartTableRelations is a DataTable) .

                inpartTableRelations = packageSylaRia.GetInpartStatusTableRelations();

                // Tables are added in the order of the relation rows.
                foreach (DataRow dr in inpartTableRelations.Rows)
                {
                    inpartInfo.Tables.Add(packageSylaRia.GetAssessmentSingleSection(
                        dr["TABLENAME"].ToString(), dr["NAMESPACE"].ToString(),
                        "LORBEREX", dr["PROCEDURENAME"].ToString(), assessmentObid));

                }



            }

            catch (Exception ex)
            {

                

                throw new AssessmentServiceCommonException(ex.Message);
            }
            finally
            {


                //Close Connection.

                ((OraclePersistence)persistence).CloseConnection();
            }



            return inpartInfo;



        }



        /// <summary>Extract Inpart Supplier Summary Information for an assessment.</summary>

        /// <param name="assessmentObid">Assessment's Object Id.</param>

        /// <param name="persistence">AEPersistence object.</param>

        /// <returns></returns>

        public DataSet GetInpartSupplierSummaryInfo(Guid assessmentObid, AEPersistence persistence)
        {

            // Supplier summary counterpart of GetInpartInfo; only the relation set and the DataSet
            // name differ.
            DataSet inpartInfo = new DataSet("InpartSupplierSummaryInfo");

            DataTable inpartTableRelations = new DataTable("InpartSupplierSummaryTableRelations");


            try
            {


                //Start Connection

                ((OraclePersistence)persistence).OpenConnection();


                //Replaced database access by sylaria objects.
                PackageSylaRia packageSylaRia = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);

                //Get all the Table Relations for an Inpart Supplier Summary Information (inpartTableRelations is a DataTable) .

                inpartTableRelations = packageSylaRia.GetInpartSupplierSummaryTableRelations();

                foreach (DataRow dr in inpartTableRelations.Rows)
                {
                    inpartInfo.Tables.Add(packageSylaRia.GetAssessmentSingleSection(
                        dr["TABLENAME"].ToString(), dr["NAMESPACE"].ToString(),
                        "LORBEREX", dr["PROCEDURENAME"].ToString(), assessmentObid));

                }



            }

            catch (Exception ex)
            {

                

                throw new AssessmentServiceCommonException(ex.Message);
            }
            finally
            {


                //Close Connection.

                ((OraclePersistence)persistence).CloseConnection();
            }


            return inpartInfo;



        }

        /// <summary>Extract Repairer list Information for a company.</summary>

        /// <param name="companyID">Company's Id.</param>

        /// <param name="persistence">AEPersistence object.</param>

        /// <returns></returns>

        public DataSet GetRepairerListInfo(Guid companyID, AEPersistence persistence)
        {

            // Repairer tables are keyed by companyID instead of an assessment id.
            DataSet repairerListInfo = new DataSet("RepairerListInfo");

            DataTable repairerListTableRelations = new DataTable("RepairerListTableRelations");


            try
            {


                //Start Connection

                ((OraclePersistence)persistence).OpenConnection();




                //Replaced database access by sylaria objects.
                PackageSylaRia packageSylaRia = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);

                //Get all the Table Relations for a repairer list (repairerListTableRelations is a DataTable) .

                repairerListTableRelations = packageSylaRia.GetRepairerListTableRelations();

                foreach (DataRow dr in repairerListTableRelations.Rows)
                {
                    // Uses GetRepairListSingleSection, passing companyID together with the
                    // "inCompanyFK" string as the last two arguments.
                    repairerListInfo.Tables.Add(packageSylaRia.GetRepairListSingleSection(
                        dr["TABLENAME"].ToString(), dr["NAMESPACE"].ToString(),
                        "LORBEREX", dr["PROCEDURENAME"].ToString(), companyID, "inCompanyFK"));

                    // Each relation is built inside the load loop, right after its child table is
                    // added. A row's PARENTTABLE must therefore have been loaded by an earlier
                    // row, or the table lookup fails. Example: rows [A, B with parent A] succeed,
                    // while rows [B with parent A, A] throw.
                    if (dr["PARENTTABLE"] != System.DBNull.Value)
                    {


                        // Because createConstraints is false, no unique or foreign key constraint
                        // is added, so parent-child matching is not enforced on the rows.
                        DataRelation relation = new DataRelation(dr["RELATIONNAME"].ToString(),
                                    repairerListInfo.Tables[dr["PARENTTABLE"].ToString()].Columns[dr["PRIMARYKEY"].ToString()],
                                    repairerListInfo.Tables[dr["TABLENAME"].ToString()].Columns[dr["FOREIGNKEY"].ToString()],
                                    false);


                        // Nesting places child rows inside their parent rows when the DataSet is
                        // written as XML.
                        relation.Nested = true;
                        repairerListInfo.Relations.Add(relation);

                    }

                }



            }

            catch (Exception ex)
            {

                

                throw new AssessmentServiceCommonException(ex.Message);
            }

            finally
            {


                //Close Connection.

                ((OraclePersistence)persistence).CloseConnection();
            }



            return repairerListInfo;



        }




        /// <summary>Extract Sallvage Checch list Information for an assessment</summary>

        /// <param name="assessmentObid">Assessment Object Id.</param>

        /// <param name="persistence">AEPersistence object.</param>

        /// <returns></returns>

        public DataSet GetSalvageCheckListInfo(Guid assessmentObid, AEPersistence persistence)
        {

            // Same shape as GetRepairerListInfo, but the sections load by assessmentObid through
            // GetAssessmentSingleSection.
            DataSet salvageCheckListInfo = new DataSet("SalvageCheckListInfo");

            DataTable salvageCheckListTableRelations = new DataTable("SalvageCheckListTableRelations");


            try
            {


                //Start Connection

                ((OraclePersistence)persistence).OpenConnection();




                //Replaced database access by sylaria objects.
                PackageSylaRia packageSylaRia = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);

                //Get all the Table Relations for a Salvage Check List (salvageCheckListTableRelations is a DataTable) .

                salvageCheckListTableRelations = packageSylaRia.GetSalvageCheckListTableRelations();

                foreach (DataRow dr in salvageCheckListTableRelations.Rows)
                {
                    salvageCheckListInfo.Tables.Add(packageSylaRia.GetAssessmentSingleSection(
                        dr["TABLENAME"].ToString(), dr["NAMESPACE"].ToString(),
                        "LORBEREX", dr["PROCEDURENAME"].ToString(), assessmentObid));

                    // Same ordering rule as the repairer list: a parent table must be loaded by an
                    // earlier row.
                    if (dr["PARENTTABLE"] != System.DBNull.Value)
                    {   


                        DataRelation relation = new DataRelation(dr["RELATIONNAME"].ToString(),
                                        salvageCheckListInfo.Tables[dr["PARENTTABLE"].ToString()].Columns[dr["PRIMARYKEY"].ToString()],
                                        salvageCheckListInfo.Tables[dr["TABLENAME"].ToString()].Columns[dr["FOREIGNKEY"].ToString()],
                                        false);


                        relation.Nested = true;
                        salvageCheckListInfo.Relations.Add(relation);

                    }

                }



            }

            catch (Exception ex)
            {

                

                throw new AssessmentServiceCommonException(ex.Message);
            }

            finally
            {


                //Close Connection.

                ((OraclePersistence)persistence).CloseConnection();
            }



            return salvageCheckListInfo;



        }

        /// <summary>Get Notifications</summary>

        /// <param name="companyID">Company Object Id.</param>



        public DataSet GetNotificationsInfo(Guid companyID, Guid featurByCompanyID, DateTime initialDate, DateTime endDate, AEPersistence persistence)
        {

            // Each notifications relation row adds one table, and no relations are created.
            DataSet notificationsInfo = new DataSet("NotificationsInfo");

            DataTable notificationsTableRelations = new DataTable("NotificationsTableRelations");


            try
            {


                //Start Connection

                ((OraclePersistence)persistence).OpenConnection();


                //Replaced database access by sylaria objects.
                PackageSylaRia packageSylaRia = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);


                //Get all the Table Relations for an Company Notifications (tableRelations is a DataTable) .

                notificationsTableRelations = packageSylaRia.GetNotificationsTableRelations();


                //Get and add each Notification Table.

                foreach (DataRow dr in notificationsTableRelations.Rows)
                {

                    // Every section receives the same companyID, featurByCompanyID and date range,
                    // passed through unchanged.
                    notificationsInfo.Tables.Add(packageSylaRia.GetNotificationsSingleSection(
                        dr["TABLENAME"].ToString(), dr["NAMESPACE"].ToString(),
                        "LORBEREX", dr["PROCEDURENAME"].ToString(), companyID, featurByCompanyID, initialDate, endDate));

                }





            }

            catch (Exception ex)
            {

                

                throw new AssessmentServiceCommonException(ex.Message);
            }


            finally
            {


                //Close Connection.

                ((OraclePersistence)persistence).CloseConnection();
            }



            return notificationsInfo;



        }

        /// <summary>
        /// Returns a DataSet named "EventsInfo". It holds a "DocId" parent table with one row per
        /// distinct DOCUMENTID found in the events, and the events table nested beneath it through
        /// "EventsRelation". The filters, the date range, the latest-only flag and the sort order
        /// all go straight to PackageSylaRia.GetEvents.
        /// </summary>
        public DataSet GetEventsInfo(string assessmentObid, string inAEEBusroleId, string inEvtTrnCode, DateTime iniReqDate, DateTime endReqDate, bool getLatestEvent, bool orderAscending, AEPersistence persistence)
        {
            var notificationEventsInfo = new DataSet("EventsInfo");
            // Replaced by the GetEvents result; the table added to the DataSet below is the
            // returned one.
            var notificationEventsTables = new DataTable("EventsTable");
            var notificationDocumentIdTable = new DataTable("DocId");
            // The parent key column is a string, so the events table's DOCUMENTID column must also
            // be a string for the relation below to be created.
            notificationDocumentIdTable.Columns.Add("DOCUMENTID", typeof(String));
            try
            {


                //Start Connection
                ((OraclePersistence)persistence).OpenConnection();
                //Replaced database access by sylaria objects.
                var packageSylaRia = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);

                //Get the events.
                notificationEventsTables = packageSylaRia.GetEvents(assessmentObid,
                    inAEEBusroleId, inEvtTrnCode, iniReqDate, endReqDate, getLatestEvent, orderAscending);

                // Distinct uses the anonymous type's value equality on the boxed DOCUMENTID
                // values, giving one entry per distinct value. Example: events with DOCUMENTID A,
                // A and B give two entries, A and B.
                var docIdList = notificationEventsTables.Rows.Cast<DataRow>().Select(dRow => new { DOCUMENTID = dRow["DOCUMENTID"] }).Distinct();
                foreach (var item in docIdList)
                {
                    // Each parent key is stored as a string with leading and trailing spaces
                    // trimmed.
                    notificationDocumentIdTable.Rows.Add(new object[] { item.DOCUMENTID.ToString().Trim() });
                }

                // The DocId table is added first and the events table second. Both must be in the
                // same DataSet before the relation is added.
                notificationEventsInfo.Tables.Add(notificationDocumentIdTable);
                notificationEventsInfo.Tables.Add(notificationEventsTables);
                //Add the relation between the document id and events tables.


                DataRelation relation = new DataRelation("EventsRelation",
                                notificationDocumentIdTable.Columns["DOCUMENTID"],
                                notificationEventsTables.Columns["DOCUMENTID"],
                                false);


                // Nesting places each event row under its document row in XML output. Because
                // createConstraints is false, no unique constraint is put on DOCUMENTID.
                relation.Nested = true;
                notificationEventsInfo.Relations.Add(relation);

            }

            catch (Exception ex)
            {

                

                throw new AssessmentServiceCommonException(ex.Message);
            }

            finally
            {


                //Close Connection.
                ((OraclePersistence)persistence).CloseConnection();
            }



            return notificationEventsInfo;
        }

        /// <summary>
        /// Single-query search. Every filter, including both VIN values and the date range, is
        /// passed unchanged to ExtractAssessmentInformation, and the returned table is handed back
        /// as it comes.
        /// </summary>
        public DataTable ExtractAssessementInformation(string assessmentNumber, string claimReferenceNumber,

              string registration, string WAN, string eventCode, string VIN, string VIN2, DateTime iniDate,

              DateTime endDate, AEPersistence persistence)
        {

            DataTable assessmentInformation = new DataTable();



            // Cast failures and query errors alike leave as a plain Exception carrying only the
            // message, after the finally block closes the connection.
            try
            {



                //Start Connection
                ((OraclePersistence)persistence).OpenConnection();



                //Replaced database access by sylaria objects.
                PackageSylaRia packageSylaRia = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);



                //Call the stored procedure.

                assessmentInformation = packageSylaRia.ExtractAssessmentInformation(assessmentNumber, claimReferenceNumber,

              registration, WAN, eventCode, VIN, VIN2, iniDate,

              endDate);




            }

            catch (Exception ex)
            {

                

                throw new Exception(ex.Message);
            }

            finally
            {


                //Close Connection.

                ((OraclePersistence)persistence).CloseConnection();
            }




            return assessmentInformation;



        }



        /// <summary>
        /// Same flow as ExtractAssessementInformation, but the filter carries a transaction code
        /// and the query is SearchAssessmentsByTransaction.
        /// </summary>
        public DataTable SearchAssessmentsByTransaction(string assessmentNumber, string claimReferenceNumber,

              string registration, string WAN, string transactionCode, string VIN, string VIN2, DateTime iniDate,

              DateTime endDate, AEPersistence persistence)
        {

            DataTable assessmentInformation = new DataTable();



            try
            {



                //Start Connection
                ((OraclePersistence)persistence).OpenConnection();



                //Replaced database access by sylaria objects.
                PackageSylaRia packageSylaRia = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);



                //Call the stored procedure.

                assessmentInformation = packageSylaRia.SearchAssessmentsByTransaction(assessmentNumber, claimReferenceNumber,

              registration, WAN, transactionCode, VIN, VIN2, iniDate,

              endDate);




            }

            catch (Exception ex)
            {

                

                throw new Exception(ex.Message);
            }

            finally
            {


                //Close Connection.

                ((OraclePersistence)persistence).CloseConnection();
            }




            return assessmentInformation;



        }

        /// <summary>
        /// Paged search: currentPage and pageRecords are passed to the package call, which also
        /// sets totalRecords. The method returns only after that call succeeds; if it fails, the
        /// method throws and no count is reported.
        /// </summary>
        public DataTable ExtractAssessementInformationPaginated(string assessmentNumber, string claimReferenceNumber, string registration,
            string WAN, string eventCode, Guid insurerId, Guid repairerId, DateTime iniDate, DateTime endDate,
            int currentPage, int pageRecords, out int totalRecords, AEPersistence persistence)
        {
            DataTable assessmentInformation = new DataTable();
            try
            {
                //Start Connection
                ((OraclePersistence)persistence).OpenConnection();
                //Replaced database access by sylaria objects.
                PackageSylaRia packageSylaRia = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);

                //Call the stored procedure.
                assessmentInformation = packageSylaRia.ExtractAssessmentInformationPaginated(assessmentNumber, claimReferenceNumber, WAN, eventCode, insurerId, repairerId,
                    iniDate, endDate, currentPage, pageRecords, out totalRecords);
            }
            catch (Exception ex)
            {
                
                throw new Exception(ex.Message);
            }
            finally
            {
                //Close Connection.
                ((OraclePersistence)persistence).CloseConnection();
            }
            return assessmentInformation;
        }

        /// <summary>
        /// Pre-assessment search that passes the policy, registration, WAN, VIN and WPId filters
        /// straight to ExtractPreAssessmentInformation.
        /// </summary>
        public DataTable ExtractPreAssessementInformation(string pAssessmentNumber, string pClaimReferenceNumber, string PPolicy,

              string PRegistration, string PWAN, string PVIN, Guid WPId, AEPersistence persistence)
        {

            DataTable assessmentInformation = new DataTable();



            try
            {



                //Start Connection
                ((OraclePersistence)persistence).OpenConnection();



                //Replaced database access by sylaria objects.
                PackageSylaRia packageSylaRia = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);



                //Call the stored procedure.

                assessmentInformation = packageSylaRia.ExtractPreAssessmentInformation(pAssessmentNumber, pClaimReferenceNumber, PPolicy,

                                PRegistration, PWAN, PVIN, WPId);




            }

            catch (Exception ex)
            {

                

                throw new Exception(ex.Message);
            }

            finally
            {


                //Close Connection.

                ((OraclePersistence)persistence).CloseConnection();
            }




            return assessmentInformation;



        }

        /// <summary>
        /// Returns a DataSet left with ADO.NET's default name "NewDataSet". It holds two header
        /// tables for the assessment: the image header first, then the attachment header.
        /// </summary>
        public DataSet ExtractAttachmentInformation(Guid assessmentObid, AEPersistence persistence)
        {

            DataSet attachmentHeader = new DataSet();

            // Both named tables here are replaced by the package results, so these names do not
            // reach the result.
            DataTable imageHeader = new DataTable("Images");

            DataTable docHeader = new DataTable("Attachments");

            try
            {


                //Start Connection
                ((OraclePersistence)persistence).OpenConnection();


                //Replaced database access by sylaria objects.
                PackageSylaRia packageSylaRia = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);


                //Call the stored procedure.

                imageHeader = packageSylaRia.GetAssessmentSingleSection("ImageHeader",

                                                          string.Empty, "Lorberex", "GetImageHeader",

                                                          assessmentObid);



                // Second header call on the same open connection, using "AttachmentHeader" and
                // "GetAttachmentHeader".
                docHeader = packageSylaRia.GetAssessmentSingleSection("AttachmentHeader",

                                                            string.Empty, "Lorberex", "GetAttachmentHeader",

                                                            assessmentObid);






                // Both tables are added only after both calls have succeeded; if either call
                // fails, nothing is returned.
                attachmentHeader.Tables.Add(imageHeader);

                attachmentHeader.Tables.Add(docHeader);


            }

            catch (Exception ex)
            {

                

                throw new Exception(ex.Message);
            }

            finally
            {


                //Close Connection.

                ((OraclePersistence)persistence).CloseConnection();
            }




            return attachmentHeader;



        }



        /// <summary>
        /// attachmentType selects the procedure: 1 reads image content and 2 reads attachment
        /// content, both by attachmentObid into a table named "Attachment".
        /// </summary>
        public DataTable ExtractSpecificAttachment(Guid attachmentObid, int attachmentType, AEPersistence persistence)
        {

            DataTable attachmentObject = new DataTable("Attachment");



            try
            {


                //Start Connection
                ((OraclePersistence)persistence).OpenConnection();


                //Replaced database access by sylaria objects.
                PackageSylaRia packageSylaRia = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);

                // Any other attachmentType skips both calls. The empty "Attachment" table created
                // above is then returned, after the connection has been opened and closed.
                if (attachmentType == 1)
                {
                    attachmentObject = packageSylaRia.GetAssessmentSingleSection("Attachment", string.Empty, "Lorberex",

                                                              "GetSpecificImageContent", attachmentObid);
                }
                else if (attachmentType == 2)
                {
                    attachmentObject = packageSylaRia.GetAssessmentSingleSection("Attachment", string.Empty, "Lorberex",

                                                             "GetSpecificAttachmentContent", attachmentObid);
                }



            }

            catch (Exception ex)
            {

                

                throw new Exception(ex.Message);
            }

            finally
            {


                //Close Connection.

                ((OraclePersistence)persistence).CloseConnection();
            }




            return attachmentObject;



        }



        /// <summary>
        /// Unlike the other extractors, this method neither opens nor closes a connection itself.
        /// The persistence, cast to OraclePersistence, is handed to the package call instead.
        /// </summary>
        public Guid GetAssessmentObidFromWan(string wan, AEPersistence persistence)
        {

            // Replaced by the lookup result; on failure the method throws rather than returning
            // Guid.Empty.
            Guid assessmentObid = Guid.Empty;

            //Replaced database access by sylaria objects.
            PackageSylaRia packageNet = new PackageSylaRia();

            try
            {

                

                assessmentObid = packageNet.GetAssessmentObidFromWan(wan, (OraclePersistence)persistence);

            }

            catch (Exception ex)
            {

                

                throw new Exception(ex.Message);
            }



            return assessmentObid;



        }



        /// <summary>
        /// Reads the calculation report for an assessment as a single table through
        /// GetAssessmentReport, using the "Report" table name and the "GetCalculationReport"
        /// procedure.
        /// </summary>
        public DataTable ExtractReport(Guid assessmentObid, AEPersistence persistence)
        {

            DataTable assessmentReport = new DataTable("Report");



            try
            {


                //Start Connection
                ((OraclePersistence)persistence).OpenConnection();


                //Replaced database access by sylaria objects.
                PackageSylaRia packageSylaRia = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);

                //Call the stored procedure.

                assessmentReport = packageSylaRia.GetAssessmentReport("Report", string.Empty, "Lorberex",

                                             "GetCalculationReport", assessmentObid);



            }

            catch (Exception ex)
            {

                

                throw new Exception(ex.Message);
            }

            finally
            {


                //Close Connection.

                ((OraclePersistence)persistence).CloseConnection();
            }




            return assessmentReport;



        }



        /// <summary>Extract an Assessment's Report Content Information.</summary>

        /// <param name="assessmentId">Assessment's Object Id.</param>

        /// <param name="persistence">AEPersistence object.</param>

        /// <param name="reportType">Report Type.</param>

        /// <returns></returns>

        public DataSet GetReportContent(Guid assessmentId, int reportType, AEPersistence persistence)
        {

            // Result named "ReportContent". Tables are loaded per relation row, and no relations
            // are created.
            DataSet reportInfo = new DataSet("ReportContent");

            DataTable reportTablesRelations = new DataTable("ReportContentTableRelations");


            try
            {


                //Start Connection
                ((OraclePersistence)persistence).OpenConnection();


                //Replaced database access by sylaria objects.
                PackageSylaRia packageSylaRia = new PackageSylaRia(((OraclePersistence)persistence).OpenConnection().OracleConnection);

                //Get all the Tables Relations for a Report (reportTablesRelations is a DataTable) .

                reportTablesRelations = packageSylaRia.GetReportContentTableRelations();
                foreach (DataRow dr in reportTablesRelations.Rows)
                {
                    // reportType is passed to every section call together with assessmentId, so a
                    // single call to this method returns all sections for one report type.
                    reportInfo.Tables.Add(packageSylaRia.GetReportContentSingleSection(
                        dr["TABLENAME"].ToString(), dr["NAMESPACE"].ToString(),
                        "LORBEREX", dr["PROCEDURENAME"].ToString(), assessmentId, reportType));

                }



            }

            catch (Exception ex)
            {

                

                throw new AssessmentServiceCommonException(ex.Message);
            }

            finally
            {


                //Close Connection.

                ((OraclePersistence)persistence).CloseConnection();
            }

            return reportInfo;
        }

    }

}
