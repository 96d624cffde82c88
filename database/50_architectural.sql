-- The architectural parts 001 and 033-041: the packages their jobs call (DOCUMENTCOMMANDS(_NET),
-- WorkFlowPackage_NET, AEE_DREP*, LORBEREX(_NET), NORRORIO_NET_COMMANDS, InpartPackage,
-- PKGBATCHPROCESS_NET, PKGVEHICLEPROCESS_NET, VALDETIA_REST) and the tables they read and write,
-- written from what the callers pass and read.
CREATE SCHEMA IF NOT EXISTS documentcommands;
CREATE SCHEMA IF NOT EXISTS documentcommands_net;
CREATE SCHEMA IF NOT EXISTS workflowpackage_net;
CREATE SCHEMA IF NOT EXISTS drep_net;
CREATE SCHEMA IF NOT EXISTS lorberex;
CREATE SCHEMA IF NOT EXISTS lorberex_net;
CREATE SCHEMA IF NOT EXISTS inpartpackage;
CREATE SCHEMA IF NOT EXISTS pkgbatchprocess_net;
CREATE SCHEMA IF NOT EXISTS pkgvehicleprocess_net;
CREATE SCHEMA IF NOT EXISTS valdetia_rest;

-- 035 DocumentCommands: server date, document locks (one row a document; a lock is its session)
CREATE FUNCTION documentcommands.getserverdate(OUT outserverdate timestamp) LANGUAGE sql AS $$ SELECT localtimestamp(0) $$;

CREATE TABLE aeedocument (obid bytea PRIMARY KEY, lockingsession bytea, ischeckedout integer NOT NULL DEFAULT 0, locktime timestamp);

-- DocumentLockStatus: 0 a document never stored (new), 1 free and now locked for the session, 2 held by the same session,
-- 3 locked by another. A new document gets its summary row (ASSESSMENTSUMMARY, 62), which the savers read before they write
CREATE FUNCTION documentcommands_net.acquirelock(inobid bytea, insessionid bytea, inischeckout integer, OUT outacquirelockresult integer)
LANGUAGE plpgsql AS $$
DECLARE d aeedocument;
BEGIN
    SELECT * INTO d FROM aeedocument WHERE obid = inobid FOR UPDATE;
    IF NOT FOUND THEN
        INSERT INTO assessmentsummary (obid, assessment_fk, creationdate) SELECT uuid_send(gen_random_uuid()), inobid, localtimestamp
         WHERE NOT EXISTS (SELECT 1 FROM assessmentsummary WHERE assessment_fk = inobid);
        outacquirelockresult := 0;
    ELSIF d.lockingsession = insessionid THEN outacquirelockresult := 2;
    ELSIF d.lockingsession IS NOT NULL THEN outacquirelockresult := 3;
    ELSE
        UPDATE aeedocument SET lockingsession = insessionid, ischeckedout = inischeckout, locktime = localtimestamp WHERE obid = inobid;
        outacquirelockresult := 1;
    END IF;
END $$;

CREATE FUNCTION documentcommands_net.releaselock(inobid bytea, insessionid bytea, inerrorondifferentsession integer)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    IF inerrorondifferentsession = 1 AND EXISTS (SELECT 1 FROM aeedocument WHERE obid = inobid AND lockingsession <> insessionid) THEN
        RAISE EXCEPTION 'The document is locked by another session';
    END IF;
    UPDATE aeedocument SET lockingsession = NULL, ischeckedout = 0, locktime = NULL
     WHERE obid = inobid AND (lockingsession = insessionid OR inerrorondifferentsession = 0);
END $$;

-- GetLockDetails: a lock is its session (the lock's id), the session's user holds it; its time as yyyymmddhh24missffffff
CREATE FUNCTION documentcommands_net.getlockdetails(inobid bytea, OUT outuserlockid bytea, OUT outaeebusrole_fk bytea,
    OUT outaeebusroledescription varchar, OUT outlocktimestamp varchar, OUT outaeebusroletype integer, OUT outischeckedout integer)
LANGUAGE sql AS $$
    SELECT d.lockingsession, s.aeebusrole_fk, r.description::varchar, to_char(d.locktime, 'YYYYMMDDHH24MISSUS'), r.aeebusroletype_fk, d.ischeckedout
      FROM (SELECT inobid AS obid) k LEFT JOIN aeedocument d ON d.obid = k.obid AND d.lockingsession IS NOT NULL
      LEFT JOIN aeesessionhistory s ON s.obid = d.lockingsession LEFT JOIN aeebusrole r ON r.obid = s.aeebusrole_fk
$$;
-- the company of a session (its AeeSessionHistory row)
CREATE FUNCTION documentcommands.getcompanyidfromsessionid(insessionid bytea, OUT outcompanyid bytea) LANGUAGE sql AS $$
    SELECT company_fk FROM aeesessionhistory WHERE obid = insessionid LIMIT 1
$$;

-- snapshots of a document (entity AssessmentSnapshot) and the branch numbering over them
CREATE TABLE assessmentsnapshot (vid bytea PRIMARY KEY, assessmentdata text, branchid integer, closed integer, criticalchanges integer,
    documentid bytea, documenttype_fk integer, dvc timestamp, dvs timestamp, parked integer);
CREATE FUNCTION documentcommands.getnextbranchid(inobid bytea, OUT outbranchid integer) LANGUAGE sql AS $$
    SELECT coalesce(max(branchid), 0) + 1 FROM assessmentsnapshot WHERE documentid = inobid
$$;
CREATE FUNCTION documentcommands.getlatestsnapshotidforobid(inobid bytea, OUT outsnapshotid bytea) LANGUAGE sql AS $$
    SELECT vid FROM assessmentsnapshot WHERE documentid = inobid ORDER BY branchid DESC, dvc DESC LIMIT 1
$$;

-- creation numbering: the terminal a user creates a work provider's assessments under, and the last number given
CREATE TABLE wpusersequence (busroleid bytea, wpcode integer, prefix varchar(10), terminalid varchar(8), lastsequence integer NOT NULL DEFAULT 0);
CREATE FUNCTION documentcommands_net.getnextwpusersequencenumber(inbusroleid bytea, inwpcode integer, inprefix varchar,
    OUT outterminalid varchar, OUT outsequencenumber integer)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE wpusersequence SET lastsequence = lastsequence + 1
     WHERE busroleid = inbusroleid AND wpcode = inwpcode AND prefix IS NOT DISTINCT FROM inprefix
    RETURNING terminalid, lastsequence INTO outterminalid, outsequencenumber;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'No terminal for the user and work provider %', inwpcode;
    END IF;
END $$;

-- searches: the assessment numbers of the assessments whose vehicle has the registration, or whose claim has the
-- reference, one a line (tables of the entity parts)
CREATE FUNCTION documentcommands_net.searchbyregnumber(inregistration varchar, OUT outresponsedata text) LANGUAGE sql AS $$
    SELECT string_agg(DISTINCT a.assessmentnumber, E'\n') FROM assessment a JOIN h_vehicle v ON v.assessment_fk = a.obid
     WHERE v.registration = inregistration
$$;
CREATE FUNCTION documentcommands_net.searchbyclaimreference(inclaimreference varchar, OUT outresponsedata text) LANGUAGE sql AS $$
    SELECT string_agg(DISTINCT a.assessmentnumber, E'\n') FROM assessment a JOIN h_claim c ON c.obid = a.claim_fk
     WHERE c.claimreferencenumber = inclaimreference
$$;
-- searches: the assessment numbers of the assessments whose vehicle has the VIN, one a line (tables of the entity parts)
CREATE FUNCTION documentcommands_net.searchbyvin(invin varchar, OUT outresponsedata text) LANGUAGE plpgsql AS $$
BEGIN
    SELECT string_agg(DISTINCT a.assessmentnumber, E'\n') INTO outresponsedata
      FROM assessment a JOIN h_vehicle v ON v.assessment_fk = a.obid WHERE v.vin = invin;
END $$;

-- 037 EventLogger: AeeEventLog and its arguments (package DSL_NET, made by 011's file); the log holds the key of its
-- argument (a shared link's source holds it), an argument holds none (its link back is shared too)
CREATE TABLE aeeeventlog (obid bytea PRIMARY KEY, aeeeventtype_fk integer, eventdatetime timestamp, eventtimestamp timestamp,
    snapshotid bytea, aeeeventlogarguments_fk bytea, aeesession_fk bytea);
CREATE TABLE aeeeventlogarguments (obid bytea PRIMARY KEY, argumentname varchar(255), argumentvalue varchar(1024), sequencenumber integer,
    aeeeventlog_fk bytea);
CREATE FUNCTION dsl_net.insertaeeeventlog(inobid bytea, inaeeeventtype integer, ineventdatetime timestamp, ineventtimestamp timestamp,
    insnapshotid bytea, inaeesession bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO aeeeventlog VALUES (inobid, inaeeeventtype, ineventdatetime, ineventtimestamp, insnapshotid, NULL, inaeesession) $$;
CREATE FUNCTION dsl_net.insertaeeeventlogarguments(inobid bytea, inargumentname varchar, inargumentvalue varchar, insequencenumber integer, inaeeeventlog bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO aeeeventlogarguments VALUES (inobid, inargumentname, inargumentvalue, insequencenumber, inaeeeventlog) $$;

-- 034 DataRepository: import batches and their data (package DREP_Net)
CREATE TABLE drep_import_batch (obid bytea PRIMARY KEY, dataimportstatus_fk integer, hubclientmachine varchar(255), hubclientthreadid varchar(255),
    hubconnectionend timestamp, hubconnectionstart timestamp, hubconnectionstatus_fk integer, importclientmachine varchar(255),
    importclientthread varchar(255), importend timestamp, importstart timestamp, terminalid varchar(8), drep_import_data_fk bytea, company_fk bytea, session_fk bytea);
CREATE TABLE drep_import_data (obid bytea PRIMARY KEY, aee_datatype varchar(255), creationdate timestamp, data bytea, drep_status_fk integer,
    hub_datatype varchar(255), importendtime timestamp, importstarttime timestamp, sequencenumber integer, statisticsrecorded integer,
    storeddatakey bytea, terminalid varchar(8), drep_import_log_fk bytea, batch_fk bytea);
CREATE FUNCTION drep_net.insertdrep_import_batch(inobid bytea, indataimportstatus integer, inhubclientmachine varchar, inhubclientthreadid varchar,
    inhubconnectionend timestamp, inhubconnectionstart timestamp, inhubconnectionstatus integer, inimportclientmachine varchar,
    inimportclientthread varchar, inimportend timestamp, inimportstart timestamp, interminalid varchar, indrep_import_data bytea, incompany bytea, insession bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO drep_import_batch VALUES (inobid, indataimportstatus, inhubclientmachine, inhubclientthreadid,
    inhubconnectionend, inhubconnectionstart, inhubconnectionstatus, inimportclientmachine, inimportclientthread, inimportend, inimportstart,
    interminalid, indrep_import_data, incompany, insession) $$;
CREATE FUNCTION drep_net.updatedrep_import_batch(inobid bytea, indataimportstatus integer, inhubclientmachine varchar, inhubclientthreadid varchar,
    inhubconnectionend timestamp, inhubconnectionstart timestamp, inhubconnectionstatus integer, inimportclientmachine varchar,
    inimportclientthread varchar, inimportend timestamp, inimportstart timestamp, interminalid varchar, indrep_import_data bytea, incompany bytea, insession bytea)
RETURNS void LANGUAGE sql AS $$ UPDATE drep_import_batch SET dataimportstatus_fk = indataimportstatus, hubclientmachine = inhubclientmachine,
    hubclientthreadid = inhubclientthreadid, hubconnectionend = inhubconnectionend, hubconnectionstart = inhubconnectionstart,
    hubconnectionstatus_fk = inhubconnectionstatus, importclientmachine = inimportclientmachine, importclientthread = inimportclientthread,
    importend = inimportend, importstart = inimportstart, terminalid = interminalid, drep_import_data_fk = indrep_import_data,
    company_fk = incompany, session_fk = insession WHERE obid = inobid $$;
CREATE FUNCTION drep_net.insertdrep_import_data(inobid bytea, inaee_datatype varchar, increationdate timestamp, indata bytea, indrep_status integer,
    inhub_datatype varchar, inimportendtime timestamp, inimportstarttime timestamp, insequencenumber integer, instatisticsrecorded integer,
    instoreddatakey bytea, interminalid varchar, indrep_import_log bytea, inbatch bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO drep_import_data VALUES (inobid, inaee_datatype, increationdate, indata, indrep_status, inhub_datatype,
    inimportendtime, inimportstarttime, insequencenumber, instatisticsrecorded, instoreddatakey, interminalid, indrep_import_log, inbatch) $$;
CREATE FUNCTION drep_net.updatedrep_import_data(inobid bytea, inaee_datatype varchar, increationdate timestamp, indata bytea, indrep_status integer,
    inhub_datatype varchar, inimportendtime timestamp, inimportstarttime timestamp, insequencenumber integer, instatisticsrecorded integer,
    instoreddatakey bytea, interminalid varchar, indrep_import_log bytea, inbatch bytea)
RETURNS void LANGUAGE sql AS $$ UPDATE drep_import_data SET aee_datatype = inaee_datatype, creationdate = increationdate, data = indata,
    drep_status_fk = indrep_status, hub_datatype = inhub_datatype, importendtime = inimportendtime, importstarttime = inimportstarttime,
    sequencenumber = insequencenumber, statisticsrecorded = instatisticsrecorded, storeddatakey = instoreddatakey, terminalid = interminalid,
    drep_import_log_fk = indrep_import_log, batch_fk = inbatch WHERE obid = inobid $$;

-- 040 WorkFlowPackage_NET: the status transitions that offer an event type (the EventType entity's table), the
-- transactions logged, the company and user models
CREATE TABLE wfeventrule (sourcestatus bytea, company bytea, workprovidercode integer, eventtype bytea);
CREATE TABLE wftransaction (assessment_fk bytea, aeebusrole_fk bytea, eventtype_fk bytea, createddate timestamp DEFAULT localtimestamp);
CREATE TABLE wfcompanymodel (companyid bytea, externalcode varchar(20), companyname varchar(80), model varchar(40));
CREATE TABLE wfusermodel (userid bytea, loginname varchar(60), username varchar(80), companyid bytea, model varchar(40));

CREATE FUNCTION workflowpackage_net.inserttransactions(inassessment_fk bytea, inaeebusrole bytea, ineventtype bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO wftransaction (assessment_fk, aeebusrole_fk, eventtype_fk) VALUES (inassessment_fk, inaeebusrole, ineventtype) $$;
CREATE FUNCTION workflowpackage_net.geteventsforcompany(insourcestatus bytea, incompanyid bytea, insessionid bytea)
RETURNS TABLE (obid bytea, code text, eventname text, description text, eventtype integer) LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY SELECT e.obid, e.code::text, e.eventname::text, e.description::text, e.eventtype_fk FROM eventtype e
        JOIN wfeventrule r ON r.eventtype = e.obid WHERE r.sourcestatus = insourcestatus AND r.company = incompanyid ORDER BY e.code;
END $$;
CREATE FUNCTION workflowpackage_net.getcompanymodelfromid(incompanyid bytea)
RETURNS SETOF wfcompanymodel LANGUAGE sql AS $$ SELECT * FROM wfcompanymodel WHERE companyid = incompanyid $$;
CREATE FUNCTION workflowpackage_net.getusermodel(inloginname varchar)
RETURNS SETOF wfusermodel LANGUAGE sql AS $$ SELECT * FROM wfusermodel WHERE loginname = inloginname $$;

-- a workflow status change: the target snapshot takes the status (the source's when none is given)
ALTER TABLE assessmentsnapshot ADD COLUMN wfstatus_fk bytea;
CREATE FUNCTION workflowpackage_net.updatewfstatus(insourcesnapshotid bytea, intargetsnapshotid bytea, inwfstatusid bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE assessmentsnapshot SET wfstatus_fk = coalesce(inwfstatusid, (SELECT wfstatus_fk FROM assessmentsnapshot WHERE vid = insourcesnapshotid))
     WHERE vid = intargetsnapshotid
$$;

-- 038 InpartPackage: Inpart orders of an assessment and the calculation queue
CREATE TABLE inp_order (obid bytea PRIMARY KEY, wan varchar(20), assessmentnumber varchar(40), partnumber varchar(40), description varchar(255),
    price double precision, idstatus integer, statusinpart integer, inp_vehicle_fk bytea, inp_bodyshop_fk bytea, inpartprocesslog_fk bytea, inp_sinister_fk bytea);
CREATE TABLE inpqueuecalc (obid bytea PRIMARY KEY, assessment_fk bytea, createddate timestamp, queuestatus_fk integer, wan varchar(20),
    assessmentnumber varchar(40), claimreferencenumber varchar(40), modified timestamp, retrycount integer);
CREATE FUNCTION inpartpackage.getinpartassessment(inwan varchar)
RETURNS SETOF inp_order LANGUAGE sql AS $$ SELECT * FROM inp_order WHERE wan = inwan ORDER BY partnumber $$;
CREATE FUNCTION inpartpackage.getinpqueuecalclist()
RETURNS SETOF inpqueuecalc LANGUAGE sql AS $$ SELECT * FROM inpqueuecalc WHERE queuestatus_fk = 0 ORDER BY createddate $$;

-- 033 LorsaFen: batch processes and their records, service orders by WAN, vehicles and their claims
CREATE TABLE batchprocess (obid bytea PRIMARY KEY, company_fk bytea, createddate timestamp, emailforconfirmation varchar(255),
    finalprocdate timestamp, initialprocdate timestamp, procorigin_fk bytea, procstatus_fk bytea, proctarget_fk bytea);
CREATE TABLE batchrecord (obid bytea PRIMARY KEY, assessmentnumber varchar(40), claimreferencenumber varchar(40), dateofincident varchar(20),
    errors bytea, insuredname varchar(80), insuredsurname varchar(80), policynumber varchar(40), processeddate timestamp,
    registration varchar(20), telcontact varchar(40), vin varchar(20), yearmanufacture varchar(4), batchprocess_fk bytea, procstatus_fk bytea);
CREATE FUNCTION pkgbatchprocess_net.insertbatchprocess(inobid bytea, incompany_fk bytea, increateddate timestamp, inemailforconfirmation varchar,
    infinalprocdate timestamp, ininitialprocdate timestamp, inprocorigin bytea, inprocstatus bytea, inproctarget bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO batchprocess VALUES (inobid, incompany_fk, increateddate, inemailforconfirmation, infinalprocdate,
    ininitialprocdate, inprocorigin, inprocstatus, inproctarget) $$;
CREATE FUNCTION pkgbatchprocess_net.updatebatchprocess(inobid bytea, incompany_fk bytea, increateddate timestamp, inemailforconfirmation varchar,
    infinalprocdate timestamp, ininitialprocdate timestamp, inprocorigin bytea, inprocstatus bytea, inproctarget bytea)
RETURNS void LANGUAGE sql AS $$ UPDATE batchprocess SET company_fk = incompany_fk, createddate = increateddate,
    emailforconfirmation = inemailforconfirmation, finalprocdate = infinalprocdate, initialprocdate = ininitialprocdate,
    procorigin_fk = inprocorigin, procstatus_fk = inprocstatus, proctarget_fk = inproctarget WHERE obid = inobid $$;
CREATE FUNCTION pkgbatchprocess_net.insertbatchrecord(inobid bytea, inassessmentnumber varchar, inclaimreferencenumber varchar,
    indateofincident varchar, inerrors bytea, ininsuredname varchar, ininsuredsurname varchar, inpolicynumber varchar, inprocesseddate timestamp,
    inregistration varchar, intelcontact varchar, invin varchar, inyearmanufacture varchar, inbatchprocess bytea, inprocstatus bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO batchrecord VALUES (inobid, inassessmentnumber, inclaimreferencenumber, indateofincident, inerrors,
    ininsuredname, ininsuredsurname, inpolicynumber, inprocesseddate, inregistration, intelcontact, invin, inyearmanufacture, inbatchprocess,
    inprocstatus) $$;

CREATE TABLE serviceorder (wan varchar(20) PRIMARY KEY, ordernumber varchar(20), repairer varchar(80), phase varchar(40), promiseddate timestamp);
CREATE FUNCTION valdetia_rest.getserviceorderinfo(inwan varchar)
RETURNS SETOF serviceorder LANGUAGE sql AS $$ SELECT * FROM serviceorder WHERE wan = inwan $$;
-- a service order's repair phases, inventory, contacts and the images taken in a phase
CREATE TABLE serviceorderphase (obid bytea PRIMARY KEY, wan varchar(20), phase varchar(40), startdate timestamp, enddate timestamp, closed integer);
CREATE TABLE serviceorderinventory (wan varchar(20), item varchar(80), quantity integer, comments varchar(255));
CREATE TABLE serviceordercontact (wan varchar(20), contacttype varchar(40), name varchar(80), phone varchar(40), email varchar(255));
CREATE TABLE serviceorderimage (obid bytea PRIMARY KEY, wan varchar(20), phase_fk bytea, filename varchar(255), createddate timestamp, image bytea);
CREATE FUNCTION valdetia_rest.getserviceorderphases(inwan varchar)
RETURNS SETOF serviceorderphase LANGUAGE sql AS $$ SELECT * FROM serviceorderphase WHERE wan = inwan ORDER BY startdate $$;
CREATE FUNCTION valdetia_rest.getserviceorderinventory(inwan varchar)
RETURNS SETOF serviceorderinventory LANGUAGE sql AS $$ SELECT * FROM serviceorderinventory WHERE wan = inwan ORDER BY item $$;
CREATE FUNCTION valdetia_rest.getserviceordercontacts(inwan varchar)
RETURNS SETOF serviceordercontact LANGUAGE sql AS $$ SELECT * FROM serviceordercontact WHERE wan = inwan ORDER BY contacttype $$;
CREATE FUNCTION valdetia_rest.getsoimagelist(inwan varchar, inphaseid bytea)
RETURNS TABLE (obid bytea, filename varchar, createddate timestamp) LANGUAGE sql AS $$
    SELECT obid, filename, createddate FROM serviceorderimage WHERE wan = inwan AND phase_fk = inphaseid ORDER BY createddate
$$;
CREATE FUNCTION valdetia_rest.getsoimage(inwan varchar, inimageid bytea)
RETURNS TABLE (obid bytea, filename varchar, image bytea) LANGUAGE sql AS $$
    SELECT obid, filename, image FROM serviceorderimage WHERE wan = inwan AND obid = inimageid
$$;

CREATE TABLE vehicle (idauto integer PRIMARY KEY, licenseplate varchar(20), vin varchar(20), manufacturer varchar(40), model varchar(40), year integer);
CREATE TABLE vehicleclaim (idauto integer, assessmentnumber varchar(40), assessmentyear integer, claimreferencenumber varchar(40));
CREATE FUNCTION pkgvehicleprocess_net.getvehicles(inlicenseplate varchar, invin varchar)
RETURNS SETOF vehicle LANGUAGE sql AS $$
    SELECT * FROM vehicle WHERE (inlicenseplate IS NULL OR licenseplate = inlicenseplate) AND (invin IS NULL OR vin = invin)
       AND (inlicenseplate IS NOT NULL OR invin IS NOT NULL) ORDER BY idauto
$$;
CREATE FUNCTION pkgvehicleprocess_net.getvehicleclaims(inidauto integer, inassessmentyear integer)
RETURNS SETOF vehicleclaim LANGUAGE sql AS $$
    SELECT * FROM vehicleclaim WHERE idauto = inidauto AND (inassessmentyear IS NULL OR assessmentyear = inassessmentyear)
$$;

-- 001 PackageSylaRia: the back-office lock (on the documents above), section reads with their XML names, the vehicle catalogue
-- BackOfficeLockStatus: 0 acquired, 1 released, 2 resumed, 3 locked by other, 4 no such assessment, 6 a release by another session
CREATE FUNCTION lorberex_net.acquirebackofficelock(inassessmentid bytea, insessionid bytea, isonlinecheckout integer, OUT aquirelockresult integer)
LANGUAGE sql AS $$
    SELECT CASE WHEN NOT EXISTS (SELECT 1 FROM aeedocument WHERE obid = inassessmentid) THEN 4
        ELSE (SELECT CASE r WHEN 1 THEN 0 ELSE r END
            FROM documentcommands_net.acquirelock(inassessmentid, insessionid, CASE isonlinecheckout WHEN 1 THEN -1 ELSE 0 END) AS r) END
$$;
CREATE FUNCTION lorberex_net.releasebackofficelock(inassessmentid bytea, insessionid bytea, inerrorondifferentsession integer,
    OUT releaselockresult integer)
LANGUAGE plpgsql AS $$
DECLARE d aeedocument;
BEGIN
    SELECT * INTO d FROM aeedocument WHERE obid = inassessmentid FOR UPDATE;
    IF NOT FOUND THEN releaselockresult := 4;
    ELSIF d.lockingsession IS DISTINCT FROM insessionid AND inerrorondifferentsession = 1 THEN releaselockresult := 6;
    ELSE
        UPDATE aeedocument SET lockingsession = NULL, ischeckedout = 0, locktime = NULL WHERE obid = inassessmentid;
        releaselockresult := 1;
    END IF;
END $$;

-- assessment search over the assessment tables of the entity parts; an event code matches a logged workflow transaction
CREATE FUNCTION lorberex.searchassessment(inassessmentnumber varchar, inclaimreferencenumber varchar, inregistration varchar, inwan varchar,
    ineventcode varchar, invin varchar, invin2 varchar, ininidate timestamp, inenddate timestamp)
RETURNS TABLE (obid bytea, assessmentnumber text, wan text, registration text, vin text, creationdate timestamp) LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY SELECT a.obid, a.assessmentnumber::text, a.wan::text, v.registration::text, v.vin::text, a.creationdate
      FROM assessment a LEFT JOIN h_vehicle v ON v.assessment_fk = a.obid LEFT JOIN h_claim c ON c.obid = a.claim_fk
     WHERE (inassessmentnumber IS NULL OR a.assessmentnumber = inassessmentnumber)
       AND (inclaimreferencenumber IS NULL OR c.claimreferencenumber = inclaimreferencenumber)
       AND (inregistration IS NULL OR v.registration = inregistration)
       AND (inwan IS NULL OR a.wan = inwan)
       AND (invin IS NULL OR v.vin = invin) AND (invin2 IS NULL OR v.vin2 = invin2)
       AND (ininidate IS NULL OR a.creationdate >= ininidate) AND (inenddate IS NULL OR a.creationdate <= inenddate)
       AND (ineventcode IS NULL OR EXISTS (SELECT 1 FROM wftransaction t JOIN eventtype e ON e.obid = t.eventtype_fk
                                            WHERE t.assessment_fk = a.obid AND e.code = ineventcode))
     ORDER BY a.assessmentnumber;
END $$;

CREATE TABLE lorberexsection (documentid bytea, sectionname varchar(40), fieldname varchar(40), fieldvalue varchar(4000));
CREATE TABLE lorberexfieldname (fieldname varchar(40), xmlname varchar(60));
INSERT INTO lorberexfieldname VALUES ('fieldname', 'Name'), ('fieldvalue', 'Value');
CREATE FUNCTION lorberex.getassessmentsection(indocumentid bytea)
RETURNS TABLE (fieldname varchar, fieldvalue varchar) LANGUAGE sql AS $$
    SELECT fieldname, fieldvalue FROM lorberexsection WHERE documentid = indocumentid ORDER BY fieldname
$$;
CREATE FUNCTION lorberex.gettablefieldsxmlstandardnames()
RETURNS TABLE (fieldname varchar, xmlname varchar) LANGUAGE sql AS $$ SELECT fieldname, xmlname FROM lorberexfieldname $$;

CREATE TABLE ammanufacturer (obid bytea PRIMARY KEY, country varchar(3), datecreated timestamp, dateupdated timestamp,
    manufacturercode varchar(10), description varchar(80));
CREATE TABLE ammodel (obid bytea PRIMARY KEY, ammanufacturer_fk varchar(32), country varchar(3), datecreated timestamp,
    dateupdated timestamp, modelcode varchar(10), description varchar(80));
-- and a model's versions, parts and equipment
CREATE TABLE amversion (obid bytea PRIMARY KEY, ammodel_fk varchar(32), country varchar(3), datecreated timestamp,
    dateupdated timestamp, versioncode varchar(10), description varchar(80));
CREATE TABLE amparts (obid bytea PRIMARY KEY, ammodel_fk varchar(32), country varchar(3), datecreated timestamp,
    dateupdated timestamp, position varchar(10), referencecode varchar(20), description varchar(80));
CREATE TABLE amequipment (obid bytea PRIMARY KEY, ameqgroup_fk varchar(32), ammodel_fk varchar(32), country varchar(3),
    datecreated timestamp, dateupdated timestamp, equipmentcode varchar(10), description varchar(80));

-- 035 GetWANForNewCase: the next WAN sequence number, then its row under the case's country (entity WANSequence)
CREATE TABLE wanseq (obid bytea PRIMARY KEY DEFAULT uuid_send(gen_random_uuid()), countrycode char(2), currentsequence integer);
CREATE FUNCTION documentcommands_net.getcurrentwanseq(OUT currentsequence integer) LANGUAGE sql AS $$
    SELECT coalesce(max(w.currentsequence), 0) + 1 FROM wanseq w $$;
CREATE FUNCTION documentcommands_net.insertwansequence(incountrycode char, innextsequence integer) RETURNS void LANGUAGE sql AS $$
    INSERT INTO wanseq (countrycode, currentsequence) VALUES (incountrycode, innextsequence) $$;
