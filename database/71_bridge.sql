-- 042 LorbeRex bridge: the queue jobs of AEE_SCHEDULER, the receive and import procedures of AEE_DREP/AEE_DREP_NET
-- over 034's DREP batch tables (50_architectural.sql) and the data types DREP imports.
-- Oracle's RAWTOHEX (HEXTORAW is in 52_commontools.sql)
CREATE FUNCTION rawtohex(bytea) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT upper(encode($1, 'hex')) $$;
CREATE FUNCTION newraw() RETURNS bytea LANGUAGE sql AS $$ SELECT decode(replace(gen_random_uuid()::text, '-', ''), 'hex') $$;

ALTER TABLE drep_import_data ADD COLUMN IF NOT EXISTS details text;

-- the data types and the order in which they are imported
CREATE TABLE drep_datatype (datatype varchar(255), category varchar(20), donotprocess integer, processingorder integer);
INSERT INTO drep_datatype VALUES ('MSGTYPE_MAIL', 'IMPORT', 0, 1), ('MSGTYPE_IND_INSTRMAIL_CB', 'IMPORT', 0, 2),
    ('MSGTYPE_MAIL_EXT', 'IMPORT', 0, 3), ('MSGTYPE_MAIL_INTADV', 'IMPORT', 0, 4), ('MSGTYPE_MAIL_ADMIN', 'IMPORT', 0, 5),
    ('MSGTYPE_MAIL_SUPPLEMENTARY_APPROVAL', 'IMPORT', 0, 6), ('MSGTYPE_MAIL_SAXIF', 'IMPORT', 0, 7),
    ('MSGTYPE_SALVAGE_CONF', 'IMPORT', 0, 8);

-- a queue job: the MQ queue of a terminal whose messages a receive thread loads into a DREP batch; a job is handed to
-- one thread at a time, the one waiting longest first
CREATE SCHEMA aee_scheduler;
CREATE TABLE aee_queuework (obid bytea PRIMARY KEY, company_fk bytea, terminalid varchar(8), queuename varchar(48),
    queuemanager varchar(48), connectionstring varchar(255), channelname varchar(255), runmachine varchar(255), runthread varchar(255),
    status_fk integer, importbatch_fk bytea, exportbatch_fk bytea, laststart timestamp, lastend timestamp);
CREATE FUNCTION aee_scheduler.getqueuework(inmachinename varchar, inthreadid varchar, OUT outjobid bytea, OUT outqueuename varchar,
    OUT outqueuemanager varchar, OUT outcompany varchar, OUT outterminalid varchar, OUT outconnectionstring varchar,
    OUT outchannelname varchar)
LANGUAGE sql AS $$
    UPDATE aee_queuework SET runmachine = inmachinename, runthread = inthreadid, laststart = localtimestamp
    WHERE obid = (SELECT obid FROM aee_queuework WHERE runmachine IS NULL ORDER BY lastend NULLS FIRST LIMIT 1 FOR UPDATE SKIP LOCKED)
    RETURNING obid, queuename, queuemanager, rawtohex(company_fk), terminalid, connectionstring, channelname
$$;
CREATE FUNCTION aee_scheduler.finishqueuework(injobid bytea, instatus integer, inimportbatch_fk bytea, inexportbatch_fk bytea,
    OUT outdata bytea)
LANGUAGE sql AS $$
    UPDATE aee_queuework SET runmachine = NULL, runthread = NULL, lastend = localtimestamp, status_fk = instatus,
        importbatch_fk = inimportbatch_fk, exportbatch_fk = inexportbatch_fk
    WHERE obid = injobid RETURNING ''::bytea
$$;
CREATE FUNCTION aee_scheduler.resetschedulesformachine(inmachinename varchar) RETURNS void LANGUAGE sql AS $$
    UPDATE aee_queuework SET runmachine = NULL, runthread = NULL WHERE runmachine = inmachinename
$$;

-- receive: a batch a queue job, a data row a message; ids go in and out as hex text
CREATE SCHEMA aee_drep;
CREATE SCHEMA aee_drep_net;
-- the session is the terminal's: its owner is the role working at the terminal (MASTERLIST_TERMINALID -> TERMINALID), its
-- company the queue job's, else the role's (a company role is its own company)
CREATE FUNCTION aee_drep.getsessionidforterminalid(interminalid varchar, OUT outsessionid varchar) LANGUAGE sql AS $$
    INSERT INTO aeesessionhistory (obid, clientinformation, starttime, company_fk, aeebusrole_fk)
    SELECT newraw(), 'LorbeRex ' || interminalid, localtimestamp,
        coalesce((SELECT company_fk FROM aee_queuework WHERE terminalid = interminalid LIMIT 1), r.company_fk, r.obid), r.obid
    FROM (SELECT 1) one LEFT JOIN (SELECT r.* FROM masterlist_terminalid m JOIN terminalid t ON t.masterterminalid_fk = m.obid JOIN aeebusrole r ON r.terminalid_fk = t.obid
        WHERE m.terminalid = interminalid LIMIT 1) r ON true
    RETURNING rawtohex(obid)
$$;
CREATE FUNCTION aee_drep.receive_createnewbatch(inhubclientmachine varchar, inhubclientthread varchar, interminalid varchar,
    insession_fk varchar, OUT outnewbatchid varchar)
LANGUAGE sql AS $$
    INSERT INTO drep_import_batch (obid, dataimportstatus_fk, hubclientmachine, hubclientthreadid, hubconnectionstart, terminalid, session_fk)
    VALUES (newraw(), 1, inhubclientmachine, inhubclientthread, localtimestamp, interminalid, hextoraw(insession_fk))
    RETURNING rawtohex(obid)
$$;
CREATE FUNCTION aee_drep_net.receive_adddatatobatch(inbatchid varchar, indatatype varchar, indata bytea, OUT outdataid varchar)
LANGUAGE sql AS $$
    INSERT INTO drep_import_data (obid, hub_datatype, creationdate, data, drep_status_fk, sequencenumber, terminalid, batch_fk)
    SELECT newraw(), indatatype, localtimestamp, indata, 0,
        (SELECT count(*) + 1 FROM drep_import_data WHERE batch_fk = hextoraw(inbatchid)), b.terminalid, b.obid
    FROM drep_import_batch b WHERE b.obid = hextoraw(inbatchid)
    RETURNING rawtohex(obid)
$$;
CREATE FUNCTION aee_drep.receive_batchloadcomplete(inbatchid varchar, instatus integer) RETURNS void LANGUAGE sql AS $$
    UPDATE drep_import_batch SET dataimportstatus_fk = instatus, hubconnectionend = localtimestamp WHERE obid = hextoraw(inbatchid)
$$;

-- import: a loaded batch goes to one importer thread; each data row gets its status, details and stored key
CREATE FUNCTION aee_drep.import_getbatchtoimport(inimportermachine varchar, inimporterthread varchar, OUT outbatchid varchar,
    OUT outterminalid varchar, OUT outsessionid varchar)
LANGUAGE sql AS $$
    UPDATE drep_import_batch SET importclientmachine = inimportermachine, importclientthread = inimporterthread, importstart = localtimestamp
    WHERE obid = (SELECT obid FROM drep_import_batch WHERE dataimportstatus_fk = 2 AND importstart IS NULL
        ORDER BY hubconnectionend LIMIT 1 FOR UPDATE SKIP LOCKED)
    RETURNING rawtohex(obid), terminalid, rawtohex(session_fk)
$$;
CREATE FUNCTION aee_drep.import_getdatatoimport(indataid varchar, OUT outhubdatatype varchar, OUT outdata bytea) LANGUAGE sql AS $$
    SELECT hub_datatype, data FROM drep_import_data WHERE obid = hextoraw(indataid)
$$;
CREATE FUNCTION aee_drep.import_setdataimportstatus(indataid varchar, inaeedatatype varchar, instatus integer, indetails varchar,
    instoreddatakey varchar)
RETURNS void LANGUAGE sql AS $$
    UPDATE drep_import_data SET aee_datatype = inaeedatatype, drep_status_fk = instatus, details = indetails,
        storeddatakey = hextoraw(instoreddatakey), importendtime = localtimestamp
    WHERE obid = hextoraw(indataid)
$$;
CREATE FUNCTION aee_drep.import_deletedataimportdata(indataid varchar, inaeedatatype varchar, instoreddatakey varchar)
RETURNS void LANGUAGE sql AS $$ UPDATE drep_import_data SET data = NULL WHERE obid = hextoraw(indataid) $$;
CREATE FUNCTION aee_drep.import_setbatchimportcomplete(inbatchid varchar, instatus integer) RETURNS void LANGUAGE sql AS $$
    UPDATE drep_import_batch SET dataimportstatus_fk = instatus, importend = localtimestamp WHERE obid = hextoraw(inbatchid)
$$;

-- 035 GetInitialAssessmentDetails, for a case the instruction mail importer creates: the originator (terminal) of the
-- user and the next assessment number it hands out
CREATE TABLE assessmentnumbering (aeebusrole_fk bytea, originator varchar(8), nextnumber integer);
CREATE FUNCTION documentcommands.getinitialassessmentdetails(inbusroleid bytea, OUT outterminalid varchar,
    OUT outassessmentnumber varchar)
LANGUAGE sql AS $$
    UPDATE assessmentnumbering SET nextnumber = nextnumber + 1 WHERE aeebusrole_fk = inbusroleid
    RETURNING originator, lpad((nextnumber - 1)::text, 8, '0')
$$;

-- 053 GetCompanyIdForTerminalId: the company of the role working at the terminal (a company role is its own company)
CREATE SCHEMA ae_userservices;
CREATE FUNCTION ae_userservices.getcompanyidforterminalid(interminalid varchar, OUT outdata varchar) LANGUAGE sql AS $$
    SELECT rawtohex(coalesce(r.company_fk, r.obid)) FROM masterlist_terminalid m JOIN terminalid t ON t.masterterminalid_fk = m.obid JOIN aeebusrole r ON r.terminalid_fk = t.obid
    WHERE m.terminalid = interminalid LIMIT 1
$$;

-- 034 Send_QueueSendRequest (AEE_DREP.SEND_ADDDATA): a send request of the importers (entities DREP_Send and
-- DREP_Send_Recipients), one recipient a request, for the data repository's sender to pick up
CREATE TABLE drep_send (obid bytea PRIMARY KEY, assessmentnumber varchar(8), completed_date timestamp, datakey bytea,
    datatype varchar(25), originator varchar(8), request_machine varchar(255), requested_date timestamp, resubmit_count integer,
    send_machine varchar(255), sender_assessment_fk bytea, sender_session_fk bytea, sendstatus integer, started_date timestamp,
    exporttype integer, creatorthreadid varchar(255), parent_request_fk bytea);
CREATE TABLE drep_send_recipients (obid bytea PRIMARY KEY, assignto text, date_added timestamp, drep_status integer, recipient text,
    recipient_datakey bytea, recipient_datereceived timestamp, recipient_dateread timestamp, recipient_sessionid bytea,
    resubmit_count integer, statisticsrecorded integer, drep_send_fk bytea);
CREATE FUNCTION aee_drep.send_adddata(inexporttype double precision, inparentdataid varchar, increatormachine varchar,
    increatorthreadid varchar, insession_fk varchar, inaeedatatype varchar, indatakey varchar, insenderassessmentobid varchar,
    inrecipientstring varchar, OUT outdataid varchar)
LANGUAGE sql AS $$
    WITH s AS (
        INSERT INTO drep_send (obid, exporttype, parent_request_fk, request_machine, creatorthreadid, sender_session_fk, datatype, datakey,
            sender_assessment_fk, requested_date, resubmit_count, sendstatus)
        VALUES (newraw(), inexporttype, hextoraw(inparentdataid), increatormachine, increatorthreadid, hextoraw(insession_fk), inaeedatatype,
            hextoraw(indatakey), hextoraw(insenderassessmentobid), localtimestamp, 0, 0)
        RETURNING obid)
    INSERT INTO drep_send_recipients (obid, date_added, drep_status, recipient, resubmit_count, drep_send_fk)
    SELECT newraw(), localtimestamp, 0, inrecipientstring, 0, s.obid FROM s
    RETURNING rawtohex(drep_send_fk)
$$;

-- 042 SalvageMessageImporter finds the case of a salvage confirmation over the current rows of the assessment, its
-- estimate, repairs and salvage parts (the part's salvage transaction id read as AUDASALVAGEID, hex text)
CREATE VIEW t_assessment AS SELECT * FROM assessment;
-- (an estimate's key to its assessment is the assessment's damageestimate_fk, which the save writes for a single composition)
CREATE VIEW t_damageestimate AS SELECT d.obid, coalesce(d.assessment_fk, a.obid) AS assessment_fk FROM damageestimate d
    LEFT JOIN assessment a ON a.damageestimate_fk = d.obid;
CREATE VIEW t_repair AS SELECT * FROM repair;
CREATE VIEW t_salvagepart AS SELECT s.*, rawtohex(s.zendarexsalvageid) AS audasalvageid FROM h_salvagepart s WHERE s.dvs = 'infinity';

-- 042 mail importers: a mail for a company's own terminal is assigned at once to the user its shortcut names
CREATE TABLE muashortcut (obid bytea PRIMARY KEY, receiverterminalid varchar(8), assignto_fk bytea);

-- 035 GetAssessmentOBIDForClaimRefNumber, for 042's SAXIF importer: the case of the sender (originator) with the claim
-- reference and other (calculation) reference
CREATE FUNCTION documentcommands.getassobidforclaimrefnumber(inclaimrefnumber varchar, inotherrefnumber varchar, inoriginator varchar,
    OUT outobid bytea)
LANGUAGE sql AS $$
    SELECT a.obid FROM assessment a JOIN h_claim c ON (c.obid = a.claim_fk OR c.assessment_fk = a.obid) AND c.dvs = 'infinity'
    WHERE c.claimreferencenumber = inclaimrefnumber AND c.otherreference = inotherrefnumber AND a.originator = inoriginator LIMIT 1
$$;

-- 042 SalvageMessageImporter finds a snapshot's summary by SNAPSHOTID: its key, as 035 finds it by the snapshot's id
ALTER TABLE snapshotassessmentsummary ADD COLUMN snapshotid bytea GENERATED ALWAYS AS (obid) STORED;
-- 088 Salvage (a vehicle's salvage, versioned), whose process status 042's salvage confirmation sets; written like 21_assessment.sql's tables
CREATE TABLE h_salvage (obid bytea, branchid integer, zendarexsalvageid bytea, bidsobtained_fk integer, cashinlieu double precision, cashinlieuflag integer, causeofdamage_fk integer, chargeswaived_fk integer, clearedfordisposal integer, dailystoragecharge double precision, dailystoragetba integer, datevalueagreed timestamp, hldgrginterested integer, hldgrgoffer double precision, keyholder_fk integer, liabilitycode_fk integer, maymovesalvage integer, networktosalvageagent integer, newforold_fk integer, ownerretainssalvage double precision, ownerretainssalvageflag integer, personaleffectspresent integer, preaccidentvalue double precision, recoverycharge double precision, recoverytba integer, salvageaction_fk integer, salvagecategory_fk integer, salvageprocessstatusenum_fk integer, salvagereference text, salvagevalue double precision, selectedvaluation_fk integer, sellingvehicle_fk integer, storagestartdate timestamp, totallossdetails_fk integer, totalstoragecharge double precision, totalstoragetba integer, valueagreed double precision, valueagreedflag integer, vehicleatinsured integer, vehicledriveable_fk integer, recovery_fk bytea, vehicle_fk bytea, dvc timestamp, dvs timestamp);
CREATE FUNCTION dsl_net.insertsalvage(inobid bytea, inbranchid integer, inzendarexsalvageid bytea, inbidsobtained double precision, incashinlieu double precision, incashinlieuflag double precision, incauseofdamage double precision, inchargeswaived double precision, inclearedfordisposal double precision, indailystoragecharge double precision, indailystoragetba double precision, indatevalueagreed timestamp, inhldgrginterested double precision, inhldgrgoffer double precision, inkeyholder double precision, inliabilitycode double precision, inmaymovesalvage double precision, innetworktosalvageagent double precision, innewforold double precision, inownerretainssalvage double precision, inownerretainssalvageflag double precision, inpersonaleffectspresent double precision, inpreaccidentvalue double precision, inrecoverycharge double precision, inrecoverytba double precision, insalvageaction double precision, insalvagecategory double precision, insalvageprocessstatusenum double precision, insalvagereference text, insalvagevalue double precision, inselectedvaluation double precision, insellingvehicle double precision, instoragestartdate timestamp, intotallossdetails double precision, intotalstoragecharge double precision, intotalstoragetba double precision, invalueagreed double precision, invalueagreedflag double precision, invehicleatinsured double precision, invehicledriveable double precision, inrecovery bytea, invehicle bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO h_salvage (obid, branchid, zendarexsalvageid, bidsobtained_fk, cashinlieu, cashinlieuflag, causeofdamage_fk, chargeswaived_fk, clearedfordisposal, dailystoragecharge, dailystoragetba, datevalueagreed, hldgrginterested, hldgrgoffer, keyholder_fk, liabilitycode_fk, maymovesalvage, networktosalvageagent, newforold_fk, ownerretainssalvage, ownerretainssalvageflag, personaleffectspresent, preaccidentvalue, recoverycharge, recoverytba, salvageaction_fk, salvagecategory_fk, salvageprocessstatusenum_fk, salvagereference, salvagevalue, selectedvaluation_fk, sellingvehicle_fk, storagestartdate, totallossdetails_fk, totalstoragecharge, totalstoragetba, valueagreed, valueagreedflag, vehicleatinsured, vehicledriveable_fk, recovery_fk, vehicle_fk, dvc, dvs) VALUES (inobid, inbranchid, inzendarexsalvageid, inbidsobtained, incashinlieu, incashinlieuflag, incauseofdamage, inchargeswaived, inclearedfordisposal, indailystoragecharge, indailystoragetba, indatevalueagreed, inhldgrginterested, inhldgrgoffer, inkeyholder, inliabilitycode, inmaymovesalvage, innetworktosalvageagent, innewforold, inownerretainssalvage, inownerretainssalvageflag, inpersonaleffectspresent, inpreaccidentvalue, inrecoverycharge, inrecoverytba, insalvageaction, insalvagecategory, insalvageprocessstatusenum, insalvagereference, insalvagevalue, inselectedvaluation, insellingvehicle, instoragestartdate, intotallossdetails, intotalstoragecharge, intotalstoragetba, invalueagreed, invalueagreedflag, invehicleatinsured, invehicledriveable, inrecovery, invehicle, clock_timestamp(), 'infinity') $$;
CREATE FUNCTION dsl_net.updatesalvage(inobid bytea, inbranchid integer, inzendarexsalvageid bytea, inbidsobtained double precision, incashinlieu double precision, incashinlieuflag double precision, incauseofdamage double precision, inchargeswaived double precision, inclearedfordisposal double precision, indailystoragecharge double precision, indailystoragetba double precision, indatevalueagreed timestamp, inhldgrginterested double precision, inhldgrgoffer double precision, inkeyholder double precision, inliabilitycode double precision, inmaymovesalvage double precision, innetworktosalvageagent double precision, innewforold double precision, inownerretainssalvage double precision, inownerretainssalvageflag double precision, inpersonaleffectspresent double precision, inpreaccidentvalue double precision, inrecoverycharge double precision, inrecoverytba double precision, insalvageaction double precision, insalvagecategory double precision, insalvageprocessstatusenum double precision, insalvagereference text, insalvagevalue double precision, inselectedvaluation double precision, insellingvehicle double precision, instoragestartdate timestamp, intotallossdetails double precision, intotalstoragecharge double precision, intotalstoragetba double precision, invalueagreed double precision, invalueagreedflag double precision, invehicleatinsured double precision, invehicledriveable double precision, inrecovery bytea, invehicle bytea)
RETURNS void LANGUAGE sql AS $$ UPDATE h_salvage SET dvs = clock_timestamp() WHERE obid = inobid AND branchid = inbranchid AND dvs > clock_timestamp(); INSERT INTO h_salvage (obid, branchid, zendarexsalvageid, bidsobtained_fk, cashinlieu, cashinlieuflag, causeofdamage_fk, chargeswaived_fk, clearedfordisposal, dailystoragecharge, dailystoragetba, datevalueagreed, hldgrginterested, hldgrgoffer, keyholder_fk, liabilitycode_fk, maymovesalvage, networktosalvageagent, newforold_fk, ownerretainssalvage, ownerretainssalvageflag, personaleffectspresent, preaccidentvalue, recoverycharge, recoverytba, salvageaction_fk, salvagecategory_fk, salvageprocessstatusenum_fk, salvagereference, salvagevalue, selectedvaluation_fk, sellingvehicle_fk, storagestartdate, totallossdetails_fk, totalstoragecharge, totalstoragetba, valueagreed, valueagreedflag, vehicleatinsured, vehicledriveable_fk, recovery_fk, vehicle_fk, dvc, dvs) VALUES (inobid, inbranchid, inzendarexsalvageid, inbidsobtained, incashinlieu, incashinlieuflag, incauseofdamage, inchargeswaived, inclearedfordisposal, indailystoragecharge, indailystoragetba, indatevalueagreed, inhldgrginterested, inhldgrgoffer, inkeyholder, inliabilitycode, inmaymovesalvage, innetworktosalvageagent, innewforold, inownerretainssalvage, inownerretainssalvageflag, inpersonaleffectspresent, inpreaccidentvalue, inrecoverycharge, inrecoverytba, insalvageaction, insalvagecategory, insalvageprocessstatusenum, insalvagereference, insalvagevalue, inselectedvaluation, insellingvehicle, instoragestartdate, intotallossdetails, intotalstoragecharge, intotalstoragetba, invalueagreed, invalueagreedflag, invehicleatinsured, invehicledriveable, inrecovery, invehicle, clock_timestamp(), 'infinity') $$;
