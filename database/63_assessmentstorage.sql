-- 045 AssessmentStorageCommon: the authorisation rules of a work provider (approval by amount). A rule set
-- (RuleType AuthorisationRule) holds rule groups through RuleSetGroup, each group its rules; the rules are tried in
-- sequence. A rule set holds its work provider's key (the job's query binds it as raw hex). Each
-- link has its key column on both sides (the persistence joins through one of them).
CREATE SCHEMA IF NOT EXISTS logicalengine_net;
CREATE TABLE aeeruleset (obid bytea PRIMARY KEY, datakey varchar(50), description varchar(255), ruletype_fk integer,
    workprovider_fk bytea, wfrules_fk bytea, rulesetfeatures_fk bytea, rulesetgroup_fk bytea);
CREATE FUNCTION logicalengine_net.insertaeeruleset(inobid bytea, indatakey text, indescription text, inruletype double precision,
    inwfrules bytea, inrulesetfeatures bytea, inworkprovider bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO aeeruleset (obid, datakey, description, ruletype_fk, wfrules_fk, rulesetfeatures_fk, workprovider_fk)
    VALUES (inobid, indatakey, indescription, inruletype, inwfrules, inrulesetfeatures, inworkprovider) $$;
CREATE FUNCTION logicalengine_net.updateaeeruleset(inobid bytea, indatakey text, indescription text, inruletype double precision,
    inwfrules bytea, inrulesetfeatures bytea, inworkprovider bytea)
RETURNS void LANGUAGE sql AS $$ UPDATE aeeruleset SET datakey = indatakey, description = indescription, ruletype_fk = inruletype,
    wfrules_fk = inwfrules, rulesetfeatures_fk = inrulesetfeatures, workprovider_fk = inworkprovider WHERE obid = inobid $$;
CREATE TABLE rulesetgroup (obid bytea PRIMARY KEY, aeeruleset_fk bytea, aeerulegroup_fk bytea, adtaudit_fk bytea, adtpush_fk bytea,
    adtresultdetails_fk bytea, adtaudithistory_fk bytea);
CREATE TABLE aeerulegroup (obid bytea PRIMARY KEY, description varchar(255), preprocessor text, aeerule_fk bytea,
    companytransrulegroup_fk bytea, rulesetgroup_fk bytea, agthistory_fk bytea, rulegroupaction_fk bytea, rulegroupfeatures_fk bytea,
    rulegroupreport_fk bytea, agtpush_fk bytea, ruleresultfailed_fk bytea, ruleresultpassed_fk bytea);
CREATE TABLE aeerule (obid bytea PRIMARY KEY, aeebusrole bytea, authorisationstatus integer, description varchar(255),
    expression varchar(2000), locked integer, sequence integer, variabletype varchar(30), aeerulegroup_fk bytea);
-- and the role relations, where an approval after a rejection finds the parent role of its requester
CREATE TABLE aeebusrolerelations (obid bytea, canseeuserfilters integer, isadministrator integer, reltype text, parent_fk bytea,
    child_fk bytea);

-- 035 DocumentCommands.UpdateParkedAssessment: a saved version parked or not (the snapshot and its summary)
CREATE FUNCTION documentcommands.updateassessmentparked(insnapshotid bytea, inparked integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE assessmentsnapshot SET parked = inparked WHERE vid = insnapshotid;
    UPDATE snapshotassessmentsummary SET parked = inparked WHERE obid = insnapshotid
$$;
