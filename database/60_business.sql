-- What the business parts 003, 027/070 and 079 keep in the database.
-- 003 PelveVo: the AGTPush queue (entity AGTPush, DSL package GalvoVan_NET).
CREATE SCHEMA IF NOT EXISTS galvovan_net;
CREATE TABLE agtpsh (obid bytea PRIMARY KEY, assessmentnumber varchar(8), claimreferencenumber varchar(50), created timestamp,
    modified timestamp, processed timestamp, pushstatus integer, requestxml text, retrycount integer, wan varchar(20), aeebusrole_fk bytea, aeerulegroup_fk bytea, workprovider_fk bytea);
CREATE FUNCTION galvovan_net.insertagtpush(inobid bytea, inassessmentnumber varchar, inclaimreferencenumber varchar, increated timestamp,
    inmodified timestamp, inprocessed timestamp, inpushstatus double precision, inrequestxml text, inretrycount double precision,
    inwan varchar, inaeebusrole bytea, inaeerulegroup bytea, inworkprovider bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO agtpsh VALUES (inobid, inassessmentnumber, inclaimreferencenumber, increated, inmodified, inprocessed, inpushstatus,
        inrequestxml, inretrycount, inwan, inaeebusrole, inaeerulegroup, inworkprovider)
$$;

-- 079 CaseInfoNET: the CaseInfo database's assessment XML store, its version keys and the allocation request.
-- V_TRANSACTIONS (the AE database's transactions of an assessment) is read for the count that goes into the key.
CREATE TABLE v_transactions (obid bytea, assessment_fk bytea);
CREATE SCHEMA caseinfocommands;
CREATE SCHEMA caseinfo_allocation;
CREATE TABLE caseinfo_assessmentdatasource (assessmentid bytea, assessmentnumber varchar(50), assessmentxml text, versionkey varchar(250),
    exported timestamp, allocated timestamp);
CREATE TABLE caseinfo_exception (assessmentid bytea, assessmentnumber varchar(50), message text, processid integer, logged timestamp);
CREATE FUNCTION caseinfocommands.insertassessmentdatasource(inassessmentid bytea, inassessmentnumber varchar, inassessmentxml text,
    inassessmentverkey varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO caseinfo_assessmentdatasource (assessmentid, assessmentnumber, assessmentxml, versionkey, exported)
    VALUES (inassessmentid, inassessmentnumber, inassessmentxml, inassessmentverkey, LOCALTIMESTAMP)
$$;
-- the key of the latest export; NDF when the assessment was never exported
CREATE FUNCTION caseinfocommands.getassessmentversionkeyinfo(inassessmentid bytea, inassessmentnumber varchar, OUT outversionkeyinfo varchar)
LANGUAGE sql AS $$
    SELECT coalesce((SELECT versionkey FROM caseinfo_assessmentdatasource WHERE assessmentid = inassessmentid
        AND assessmentnumber = inassessmentnumber ORDER BY exported DESC LIMIT 1), 'NDF')
$$;
CREATE FUNCTION caseinfocommands.logcaseinfoexception(inassessmentid bytea, inassessmentnumber varchar, inmessage text, inprocessid integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO caseinfo_exception VALUES (inassessmentid, inassessmentnumber, inmessage, inprocessid, LOCALTIMESTAMP)
$$;
CREATE FUNCTION caseinfo_allocation.allocateoverallcaseinformation(assessmentid bytea, assessmentnumber varchar)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    UPDATE caseinfo_assessmentdatasource d SET allocated = LOCALTIMESTAMP
    WHERE d.assessmentid = allocateoverallcaseinformation.assessmentid AND d.assessmentnumber = allocateoverallcaseinformation.assessmentnumber;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'no case information exported for assessment %', allocateoverallcaseinformation.assessmentnumber;
    END IF;
END
$$;

-- 027/070 MUAssign: a company's assignment rules (MUACOMPANY -> MUARULE -> MUAEXPRESSION, whose LHS/RHS may point
-- at sub-expressions), the business roles each rule assigns to (MUARULERESULTS), and the assessments a role owns,
-- counted for its workload (HEXTORAW and NVL in 52_commontools.sql).
CREATE TABLE muacompany (obid bytea PRIMARY KEY, company_fk bytea, catchall_fk bytea, muarule_fk bytea);
CREATE TABLE muarule (obid bytea PRIMARY KEY, muacompany_fk bytea, description text, ruleorder integer);
CREATE TABLE muaexpression (obid bytea PRIMARY KEY, muarule_fk bytea, exprorder integer, description text, expressiontype integer,
    casesensitive integer, comparison integer, operation integer, lhsfield text, lhsvalue text, rhsfield text, rhsvalue text,
    rhslist text, lhs_fk bytea, rhs_fk bytea);
CREATE TABLE muaruleresults (obid bytea PRIMARY KEY, muarule_fk bytea, aeebusrole_fk bytea);

-- 003 PelveVo: a rule group's push actions (RuleGroupAction) and, for each insurer, the web service that receives
-- them (AGTPushConfigINS) with its binding and credentials (AGTPushConfigHDR).
CREATE TABLE rulegroupaction (obid bytea PRIMARY KEY, action_fk integer, enabled integer, system_fk integer, aeerulegroup_fk bytea,
    agtpushconfigftp_fk bytea, agtpushconfigins_fk bytea);
CREATE TABLE agtpushconfighdr (obid bytea PRIMARY KEY, clientcredentials text, endpointpassword varchar(255), endpointuser varchar(255),
    isrest integer, networkcredential text, wsbinding text, agtpushconfigins_fk bytea);
CREATE TABLE agtpushconfigins (obid bytea PRIMARY KEY, isvaldetiacompany integer, isvalidconfiguration integer, message varchar(255),
    methodname varchar(255), servicename varchar(255), typewebservices_fk integer, urlcompany varchar(2000), rulegroupaction_fk bytea,
    aeebusrole_fk bytea, agtpushconfighdr_fk bytea);
