-- 069 AEPersistence and 085 CaseInfoAePersistence: ForCompany finds a company's session row
-- (AeeSessionHistory, table and ADMIN_NET procedures in 21_assessment.sql) by AEEBUSROLE_FK, and
-- every read of a session selects its CLIENTINFORMATION_FK.
ALTER TABLE aeesessionhistory ADD COLUMN IF NOT EXISTS clientinformation_fk bytea;
