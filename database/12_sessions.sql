-- 069 AEPersistence and 085 CaseInfoAePersistence: the session rows (entity AeeSessionHistory) that
-- ForCompany finds by AEEBUSROLE_FK or writes through ADMIN_NET.INSERTAEESESSIONHISTORY.
CREATE SCHEMA admin_net;

CREATE TABLE aeesessionhistory (
    obid bytea PRIMARY KEY,
    clientinformation text,
    clientip varchar(15),
    endtime timestamp,
    starttime timestamp,
    system_fk integer,
    token varchar(2000),
    tokenexpdate timestamp,
    aeebusrole_fk bytea,
    company_fk bytea,
    attachmentheader_fk bytea,
    drep_import_batch_fk bytea,
    zendareximageheader_fk bytea,
    clientinformation_fk bytea,
    aeeeventlog_fk bytea,
    sso_aeesessionhistory_fk bytea
);

CREATE FUNCTION admin_net.insertaeesessionhistory(inobid bytea, inclientinformation text, inclientip varchar,
    inendtime timestamp, instarttime timestamp, insystem integer, intoken varchar, intokenexpdate timestamp,
    inattachmentheader bytea, indrep_import_batch bytea, inzendareximageheader bytea, inaeeeventlog bytea,
    insso_aeesessionhistory bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO aeesessionhistory (obid, clientinformation, clientip, endtime, starttime, system_fk, token, tokenexpdate,
        attachmentheader_fk, drep_import_batch_fk, zendareximageheader_fk, aeeeventlog_fk, sso_aeesessionhistory_fk)
    VALUES (inobid, inclientinformation, inclientip, inendtime, instarttime, insystem, intoken, intokenexpdate,
        inattachmentheader, indrep_import_batch, inzendareximageheader, inaeeeventlog, insso_aeesessionhistory)
$$;
