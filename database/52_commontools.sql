-- 080 CommonTools: the summary and snapshot views its look-ups read (T_ASSESSMENTSUMMARY, T_ASSESSMENTSNAPSHOT,
-- T_SNAPSHOTASSESSMENTSUMMARY) and the insurer/repairer relation, in their plainest form: tables holding the columns
-- the callers read.
CREATE TABLE t_assessmentsummary (assessment_fk bytea, wan varchar(20), secure_company_fk bytea, currentworker_fk bytea);
CREATE TABLE t_assessmentsnapshot (vid bytea, documentid bytea, secure_company_fk bytea);
CREATE TABLE t_snapshotassessmentsummary (snapshotid bytea, documentid bytea, claimreferencenumber varchar(50), secure_company_fk bytea);
CREATE TABLE insurerrepairer (insurer_fk bytea, repairer_fk bytea);
-- Oracle's NVL and HEXTORAW, which the given SQL uses, for every part below; HEXTORAW also takes a raw value bound in
-- its text form (\x...), as 054 binds one.
CREATE FUNCTION hextoraw(text) RETURNS bytea LANGUAGE sql IMMUTABLE AS
    $$ SELECT decode(CASE WHEN left($1, 2) = '\x' THEN substr($1, 3) ELSE $1 END, 'hex') $$;
CREATE FUNCTION nvl(a anycompatible, b anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE AS $$ SELECT coalesce(a, b) $$;
-- company features (063 FeaturesByCompanyResolver, read by 080's calculation settings and VIN length): a feature's
-- definition and its value for one company (AEEBUSROLE_FK) or for all (AEEBUSROLE_FK null)
CREATE TABLE IF NOT EXISTS features (obid bytea PRIMARY KEY, code varchar(100), comments text, country varchar(10), isactive integer,
    ispublic integer, name varchar(200), variabletype varchar(50));
CREATE TABLE IF NOT EXISTS featuresbycompany (obid bytea PRIMARY KEY, customdata varchar(500), isactive integer, features_fk bytea,
    aeebusrole_fk bytea);
-- 080 ReportUtilities.Save: the report headers of an assessment (entity ReportHeader, package Reports_NET); the
-- assessment key of a snapshot is 80_versioncompare.sql's DOCUMENTCOMMANDS.GETCOMPOSITEKEYFORSNAPSHOTID.
CREATE SCHEMA IF NOT EXISTS reports_net;
CREATE TABLE IF NOT EXISTS reportheader (obid bytea PRIMARY KEY, assessment_fk bytea, comments varchar(1024), creationdate timestamp,
    deletiondate timestamp, originalfilename varchar(512), sequencenumber integer, reportcontent_fk bytea);
CREATE OR REPLACE FUNCTION reports_net.insertreportheader(inobid bytea, inassessment_fk bytea, incomments varchar, increationdate timestamp,
    indeletiondate timestamp, inoriginalfilename varchar, insequencenumber double precision)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO reportheader VALUES (inobid, inassessment_fk, incomments, increationdate, indeletiondate, inoriginalfilename, insequencenumber,
        NULL)
$$;
CREATE TABLE IF NOT EXISTS reportcontent (obid bytea PRIMARY KEY, creationdate timestamp, data text, reporttype_fk integer, reportheader_fk bytea);
CREATE OR REPLACE FUNCTION reports_net.insertreportcontent(inobid bytea, increationdate timestamp, indata text, inreporttype double precision, inreportheader bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO reportcontent VALUES (inobid, increationdate, indata, inreporttype, inreportheader) $$;
