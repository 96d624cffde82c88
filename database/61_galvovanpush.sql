-- GalvoVanPush_NET (036/041 through 040's PackageGalvoVanPushNet): a push queued on the AGTPush table (60_business.sql)
-- with the company, rule group and work provider it was raised for.
CREATE SCHEMA IF NOT EXISTS galvovanpush_net;
CREATE FUNCTION galvovanpush_net.addgalvovanpush(inassessmentnumber varchar, inclaimreferencenumber varchar, increated timestamp,
    inmodified timestamp, inpushstatus integer, inwan varchar, inaeebusrole bytea, inaeerulegroup bytea, inworkprovider bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO agtpsh (obid, assessmentnumber, claimreferencenumber, created, modified, pushstatus, retrycount, wan,
        aeebusrole_fk, aeerulegroup_fk, workprovider_fk)
    VALUES (uuid_send(gen_random_uuid()), inassessmentnumber, inclaimreferencenumber, increated,
        inmodified, inpushstatus, 0, inwan, inaeebusrole, inaeerulegroup, inworkprovider)
$$;
