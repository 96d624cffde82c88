-- 053 UserServices: the AE tables its logons, sessions and data-service sessions read and write, and the
-- functions of the packages it calls (ADMIN_NET entity procedures, AE_USERSERVICES, AMC_SERVICES).

CREATE TABLE aeecompanyoptions (obid bytea, activationdate timestamp, allmailnonaxavailable integer, archiveafter integer, archiveonlycompleted integer, attachmentmaxcount integer, attachmentmaxsize integer, bridgeemailenabled integer, bridgeemailreplyto integer, buscategory_fk integer, companycode text, companyname text, companyprefix text, companytype_fk integer, defaultvaluationguide_fk integer, disableexpressarchiveaccess integer, disablereceiveparking integer, enablecopybackforauth integer, enablecopybackfortotloss integer, enablevaluationref integer, externalcode text, groupcreation integer, legalcertificate text, maxcalculationoffline integer, maxdaysoffline integer, maxloginretryattempts integer, passwordexpirynotification integer, passwordvalidity integer, reassignaction_fk integer, status_fk integer, tmissubscriber integer, usezendarexvinregsearch integer, usecompanyonauthoritynote integer, useinternalsend integer, usesoftwareupdates integer, workprovidercode integer, workprovidername text, company_fk bytea, defaultcurrency_fk bytea, wfdefinition_fk bytea, standardfilterset_fk bytea);

CREATE TABLE aeeactivesession (obid bytea, clientinformation text, clientip text, datecreated timestamp, lastaccessed timestamp, system_fk integer, token text, tokenexpdate timestamp, aeebusrole_fk bytea, company_fk bytea, sso_aeeactivesession_fk bytea);
CREATE FUNCTION admin_net.insertaeeactivesession(inobid bytea, inclientinformation text, inclientip text, indatecreated timestamp, inlastaccessed timestamp, insystem double precision, intoken text, intokenexpdate timestamp, insso_aeeactivesession bytea, inaeebusrole bytea, incompany bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO aeeactivesession (obid, clientinformation, clientip, datecreated, lastaccessed, system_fk, token, tokenexpdate, sso_aeeactivesession_fk, aeebusrole_fk, company_fk) VALUES (inobid, inclientinformation, inclientip, indatecreated, inlastaccessed, insystem, intoken, intokenexpdate, insso_aeeactivesession, inaeebusrole, incompany) $$;
CREATE FUNCTION admin_net.updateaeeactivesession(inobid bytea, inclientinformation text, inclientip text, indatecreated timestamp, inlastaccessed timestamp, insystem double precision, intoken text, intokenexpdate timestamp, insso_aeeactivesession bytea, inaeebusrole bytea, incompany bytea)
RETURNS void LANGUAGE sql AS $$ UPDATE aeeactivesession SET clientinformation = inclientinformation, clientip = inclientip, datecreated = indatecreated, lastaccessed = inlastaccessed, system_fk = insystem, token = intoken, tokenexpdate = intokenexpdate, sso_aeeactivesession_fk = insso_aeeactivesession, aeebusrole_fk = inaeebusrole, company_fk = incompany WHERE obid = inobid $$;
CREATE FUNCTION admin_net.deleteaeeactivesession(inobid bytea)
RETURNS void LANGUAGE sql AS $$ DELETE FROM aeeactivesession WHERE obid = inobid $$;

-- The versions of the client's motor API that the server supports; the logon wants the client's at least at the newest.
CREATE TABLE changeshistory (motorapiversion text, changedate timestamp, description text);

-- A company's licence for a system, with its seat count (022 AdminServices refuses a logon to a company without one).
CREATE TABLE systemlicense (obid bytea, dategranted timestamp, numberoflicenses integer, system_fk integer, company_fk bytea);

-- What a desktop logon reads beside the user: the user's terminal and its customer number, the company's currency
-- and work providers, the global settings and the VAT rate.
CREATE TABLE masterlist_terminalid (obid bytea, pelrilorname text, dateadded timestamp, hexid text, ispelriloraddress integer, terminalid text, terminalidstatus_fk integer, terminalid_fk bytea, siteid_fk bytea, customernumber_fk bytea, auditentry_terminalid_fk bytea);
CREATE TABLE masterlist_customernumber (obid bytea, addressline1 text, addressline2 text, addressline3 text, addressline4 text, customernumber text, dateadded timestamp);
CREATE TABLE aeebusrole_workprovider (aeebusrole_fk bytea, workprovider_fk bytea);
CREATE TABLE systemsetting (obid bytea, setting_fk integer, system_fk integer, value text);
CREATE TABLE genericconfig (obid bytea, data text, name text);
CREATE TABLE workprovideroptions (obid bytea, allowassessmentcreation integer, attachmentmaxcount integer, attachmentmaxsize integer, attachmentrestrictmime text, attachmentrestricttype text, authlevel integer, autoname integer, bsprefix text, labeladmina text, labeladminb text, labeladminc text, labeladmind text, mandatevinregsearch integer, manualestimateenabled integer, pearlescentupliftpcnt double precision, pearlrateeditallowed integer, referencesequence integer, signatureenabled integer, useauthlevel integer, usebsprefix integer, writeoffindenabled integer, writeoffpercentage double precision, usertype_fk integer, logondata_fk bytea, workprovider_fk bytea);

-- Oracle's RAWTOGUID as the given SQL uses it (063 FeaturesByCompanyResolver): the raw key as hex text.
CREATE FUNCTION rawtoguid(raw bytea) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT upper(encode(raw, 'hex')) $$;
