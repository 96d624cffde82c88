-- Business parts of issue 11 part A.
-- 003 PelveVo: the AGTPush queue (entity AGTPush, DSL package GalvoVan_NET).
CREATE SCHEMA IF NOT EXISTS galvovan_net;
CREATE TABLE agtpsh (obid bytea PRIMARY KEY, assessmentnumber varchar(8), claimreferencenumber varchar(50), created timestamp,
    modified timestamp, processed timestamp, pushstatus integer, requestxml text, retrycount integer, wan varchar(20));
CREATE FUNCTION galvovan_net.insertagtpush(inobid bytea, inassessmentnumber varchar, inclaimreferencenumber varchar, increated timestamp,
    inmodified timestamp, inprocessed timestamp, inpushstatus double precision, inrequestxml text, inretrycount double precision,
    inwan varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO agtpsh VALUES (inobid, inassessmentnumber, inclaimreferencenumber, increated, inmodified, inprocessed, inpushstatus,
        inrequestxml, inretrycount, inwan)
$$;
