-- 036 document savers: the assessment summary that an assessment is found by (number, originator) before it is saved.
CREATE TABLE assessmentsummary (obid bytea, assessmentnumber varchar(20), boireference varchar(50), businessversioncount integer,
    completeddate timestamp, copieddate timestamp, copiedfrom varchar(50), creationdate timestamp, eventcreatedcode varchar(50),
    firstcalc varchar(50), isnewlyreceived integer, lastupdateddate timestamp, originator varchar(20), sendtotrace integer,
    sinplacelat double precision, sinplacelong double precision, state_fk integer, userrequestcreated varchar(100), userstatus integer,
    wan varchar(20), lorberexlog_fk bytea, assessment_fk bytea, currentworker_fk bytea, envolcurrentwkr_fk bytea, sendby_fk bytea,
    assignedto_fk bytea);
-- and the archive it is looked for in when it is not in the summary
CREATE TABLE assessmentarchive (obid bytea, assessmentnumber varchar(20), firstarchiveddate timestamp,
    mostrecentarchiveddate timestamp, originator varchar(20), archiveinstance_fk bytea, archiveretrievalhistory_fk bytea);
-- a document registered by DOCUMENTCOMMANDS_NET.ACQUIRELOCK gets its summary row at once
CREATE FUNCTION assessmentsummary_create() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO assessmentsummary (obid, assessment_fk, creationdate, lastupdateddate)
    VALUES (uuid_send(gen_random_uuid()), NEW.obid, localtimestamp, localtimestamp);
    RETURN NEW;
END $$;
CREATE TRIGGER assessmentsummary_create AFTER INSERT ON aeedocument FOR EACH ROW EXECUTE FUNCTION assessmentsummary_create();
-- the summary follows the assessment as it is written
CREATE FUNCTION assessmentsummary_keep() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    UPDATE assessmentsummary SET assessmentnumber = NEW.assessmentnumber, originator = NEW.originator, wan = NEW.wan,
        state_fk = NEW.state_fk, lastupdateddate = localtimestamp WHERE assessment_fk = NEW.obid;
    RETURN NEW;
END $$;
CREATE TRIGGER assessmentsummary_keep AFTER INSERT OR UPDATE ON assessment FOR EACH ROW EXECUTE FUNCTION assessmentsummary_keep();
-- the assessment's authorisation, versioned like the other assessment parts
CREATE TABLE h_authorisation (obid bytea, branchid integer, approvedate timestamp, authnotes text, authorisationcode text, authorisationdate timestamp, authorisationstatus_fk integer, authorisationtime timestamp, declinedate timestamp, declinenotes text, declinereason_fk integer, engineerreference text, repairsauthorised_fk integer, wfstatus_fk bytea, authreason_fk bytea, authdocument_fk bytea, dvc timestamp, dvs timestamp);
CREATE FUNCTION dsl_net.insertauthorisation(inobid bytea, inbranchid integer, inapprovedate timestamp, inauthnotes text, inauthorisationcode text, inauthorisationdate timestamp, inauthorisationstatus double precision, inauthorisationtime timestamp, indeclinedate timestamp, indeclinenotes text, indeclinereason double precision, inengineerreference text, inrepairsauthorised double precision)
RETURNS void LANGUAGE sql AS $$ INSERT INTO h_authorisation (obid, branchid, approvedate, authnotes, authorisationcode, authorisationdate, authorisationstatus_fk, authorisationtime, declinedate, declinenotes, declinereason_fk, engineerreference, repairsauthorised_fk, dvc, dvs) VALUES (inobid, inbranchid, inapprovedate, inauthnotes, inauthorisationcode, inauthorisationdate, inauthorisationstatus, inauthorisationtime, indeclinedate, indeclinenotes, indeclinereason, inengineerreference, inrepairsauthorised, clock_timestamp(), 'infinity') $$;
CREATE FUNCTION dsl_net.updateauthorisation(inobid bytea, inbranchid integer, inapprovedate timestamp, inauthnotes text, inauthorisationcode text, inauthorisationdate timestamp, inauthorisationstatus double precision, inauthorisationtime timestamp, indeclinedate timestamp, indeclinenotes text, indeclinereason double precision, inengineerreference text, inrepairsauthorised double precision)
RETURNS void LANGUAGE sql AS $$ UPDATE h_authorisation SET dvs = clock_timestamp() WHERE obid = inobid AND branchid = inbranchid AND dvs > clock_timestamp(); INSERT INTO h_authorisation (obid, branchid, approvedate, authnotes, authorisationcode, authorisationdate, authorisationstatus_fk, authorisationtime, declinedate, declinenotes, declinereason_fk, engineerreference, repairsauthorised_fk, dvc, dvs) VALUES (inobid, inbranchid, inapprovedate, inauthnotes, inauthorisationcode, inauthorisationdate, inauthorisationstatus, inauthorisationtime, indeclinedate, indeclinenotes, indeclinereason, inengineerreference, inrepairsauthorised, clock_timestamp(), 'infinity') $$;
