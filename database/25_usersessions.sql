-- 053 session upkeep: the systems joined to a single sign-on session (SSO_AeeActiveSession, written through
-- ADMIN_NET; the persistence hands no key for its AeeActiveSession link yet, as with AEEACTIVESESSION), and the AMC_SERVICES procedures that refresh and end sessions.
CREATE TABLE sso_aeeactivesession (obid bytea, datecreated timestamp, lastaccessed timestamp, system_fk integer, aeeactivesession_fk bytea);
CREATE FUNCTION admin_net.insertsso_aeeactivesession(inobid bytea, indatecreated timestamp, inlastaccessed timestamp, insystem double precision, inaeeactivesession bytea DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$ INSERT INTO sso_aeeactivesession (obid, datecreated, lastaccessed, system_fk, aeeactivesession_fk) VALUES (inobid, indatecreated, inlastaccessed, insystem, inaeeactivesession) $$;

CREATE SCHEMA amc_services;
-- A session in use: its own and its joined system's last access.
CREATE FUNCTION amc_services.updatesessiontime(insessionid bytea, insystem integer)
RETURNS void LANGUAGE sql AS $$
UPDATE aeeactivesession SET lastaccessed = now() WHERE obid = insessionid;
UPDATE sso_aeeactivesession SET lastaccessed = now() WHERE aeeactivesession_fk = insessionid AND system_fk = insystem $$;
-- A session ends with the systems joined to it.
CREATE FUNCTION amc_services.deleteactivesession(insessionid bytea)
RETURNS void LANGUAGE sql AS $$
DELETE FROM sso_aeeactivesession WHERE aeeactivesession_fk = insessionid;
DELETE FROM aeeactivesession WHERE obid = insessionid $$;
-- All of a user's sessions of one system.
CREATE FUNCTION amc_services.deleteactivesessions(inuserid bytea, insystem integer)
RETURNS void LANGUAGE sql AS $$
DELETE FROM sso_aeeactivesession WHERE aeeactivesession_fk IN (SELECT obid FROM aeeactivesession WHERE aeebusrole_fk = inuserid AND system_fk = insystem);
DELETE FROM aeeactivesession WHERE aeebusrole_fk = inuserid AND system_fk = insystem $$;

-- 022 AdminServices: what an administrator does to a user is written to the audit log (AeeBusRoleAudit, through ADMIN_NET).
CREATE TABLE aeebusroleaudit (obid bytea, aeuser text, assessmentnumber text, componentcode text, description text, details text, entrydate timestamp, system_fk integer, winuser text, effector_fk bytea, affected_fk bytea);
CREATE FUNCTION admin_net.insertaeebusroleaudit(inobid bytea, inaeuser text, inassessmentnumber text, incomponentcode text, indescription text, indetails text, inentrydate timestamp, insystem double precision, inwinuser text, inaffected bytea, ineffector bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO aeebusroleaudit (obid, aeuser, assessmentnumber, componentcode, description, details, entrydate, system_fk, winuser, affected_fk, effector_fk) VALUES (inobid, inaeuser, inassessmentnumber, incomponentcode, indescription, indetails, inentrydate, insystem, inwinuser, inaffected, ineffector) $$;
