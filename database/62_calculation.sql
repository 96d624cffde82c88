-- 048/050 calculation service: the history kept of each calculation (entity CalculationHistory: its input, Output-90
-- and billing data), written through the DSL_NET package's INSERT procedure.
CREATE SCHEMA IF NOT EXISTS dsl_net;
CREATE TABLE calculationhistory (obid bytea PRIMARY KEY, assessmentnumber varchar(8), batchid varchar(14), billingdata bytea,
    calcid varchar(4), calculationtype integer, dateofcalculation timestamp, dateofexport timestamp, inputdata bytea,
    issend integer, machinename varchar(16), originator varchar(8), output90data bytea, sequence integer, sessionid bytea,
    snapshotid bytea, zendarexsourcehistory_fk bytea);
CREATE FUNCTION dsl_net.insertcalculationhistory(inobid bytea, inassessmentnumber varchar, inbatchid varchar, inbillingdata bytea,
    incalcid varchar, incalculationtype double precision, indateofcalculation timestamp, indateofexport timestamp,
    ininputdata bytea, inissend double precision, inmachinename varchar, inoriginator varchar, inoutput90data bytea,
    insequence double precision, insessionid bytea, insnapshotid bytea, inzendarexsourcehistory bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO calculationhistory VALUES (inobid, inassessmentnumber, inbatchid, inbillingdata, incalcid, incalculationtype,
        indateofcalculation, indateofexport, ininputdata, inissend, inmachinename, inoriginator, inoutput90data, insequence,
        insessionid, insnapshotid, inzendarexsourcehistory)
$$;
