-- Entities of the entity parts (010, 017, 018, 019, 043), each written through its package's INSERT/UPDATE
-- procedures. Tables are named after the entity, columns after its attributes (enums as <name>_fk, flags as
-- -1/0); the procedures take in<attribute> and in<role> for each foreign key.
CREATE SCHEMA valdetia;
CREATE SCHEMA dsl_audit;
CREATE SCHEMA cyrinia;
CREATE SCHEMA dsl_drepg;
CREATE SCHEMA axcentral_net;

-- 017 ValdeTia
CREATE TABLE atrdocumenttype (obid bytea PRIMARY KEY, code varchar(5), description varchar(80), enabled integer, atrdocbycompany_fk bytea);
CREATE FUNCTION valdetia.insertatrdocumenttype(inobid bytea, incode varchar, indescription varchar, inenabled double precision,
    inatrdocbycompany bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO atrdocumenttype VALUES (inobid, incode, indescription, inenabled, inatrdocbycompany) $$;
CREATE FUNCTION valdetia.updateatrdocumenttype(inobid bytea, incode varchar, indescription varchar, inenabled double precision,
    inatrdocbycompany bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE atrdocumenttype SET code = incode, description = indescription, enabled = inenabled,
        atrdocbycompany_fk = inatrdocbycompany WHERE obid = inobid
$$;

-- 018 Audit
CREATE TABLE auditterminalmapping (obid bytea PRIMARY KEY, inboundterminalid varchar(8), aliasterminalid varchar(8));
CREATE FUNCTION dsl_audit.insertauditterminalmapping(inobid bytea, ininboundterminalid varchar, inaliasterminalid varchar)
RETURNS void LANGUAGE sql AS $$ INSERT INTO auditterminalmapping VALUES (inobid, ininboundterminalid, inaliasterminalid) $$;
CREATE FUNCTION dsl_audit.updateauditterminalmapping(inobid bytea, ininboundterminalid varchar, inaliasterminalid varchar)
RETURNS void LANGUAGE sql AS $$
    UPDATE auditterminalmapping SET inboundterminalid = ininboundterminalid, aliasterminalid = inaliasterminalid WHERE obid = inobid
$$;

-- 019 CyriNia
CREATE TABLE ampaintmaterial (obid bytea PRIMARY KEY, basevalue double precision, codaxconv varchar(2), manufacturercode varchar(2));
CREATE FUNCTION cyrinia.insertampaintmaterial(inobid bytea, inbasevalue double precision, incodaxconv varchar, inmanufacturercode varchar)
RETURNS void LANGUAGE sql AS $$ INSERT INTO ampaintmaterial VALUES (inobid, inbasevalue, incodaxconv, inmanufacturercode) $$;
CREATE FUNCTION cyrinia.updateampaintmaterial(inobid bytea, inbasevalue double precision, incodaxconv varchar, inmanufacturercode varchar)
RETURNS void LANGUAGE sql AS $$
    UPDATE ampaintmaterial SET basevalue = inbasevalue, codaxconv = incodaxconv, manufacturercode = inmanufacturercode WHERE obid = inobid
$$;

-- 010 DREPG
CREATE TABLE drepg_parameter (obid bytea PRIMARY KEY, key varchar(2000), value varchar(2000), valuelarge text, drepg_data_fk bytea);
CREATE FUNCTION dsl_drepg.insertdrepg_parameter(inobid bytea, inkey varchar, invalue varchar, invaluelarge text, indrepg_data bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO drepg_parameter VALUES (inobid, inkey, invalue, invaluelarge, indrepg_data) $$;
CREATE FUNCTION dsl_drepg.updatedrepg_parameter(inobid bytea, inkey varchar, invalue varchar, invaluelarge text, indrepg_data bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE drepg_parameter SET key = inkey, value = invalue, valuelarge = invaluelarge, drepg_data_fk = indrepg_data WHERE obid = inobid
$$;

-- 043 AXCentral
CREATE TABLE centralqueue (obid bytea PRIMARY KEY, assessment_fk bytea, createddate timestamp, processed integer, user_fk bytea);
CREATE FUNCTION axcentral_net.insertcentralqueue(inobid bytea, inassessment_fk bytea, increateddate timestamp, inprocessed double precision, inuser_fk bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO centralqueue VALUES (inobid, inassessment_fk, increateddate, inprocessed, inuser_fk) $$;
CREATE FUNCTION axcentral_net.updatecentralqueue(inobid bytea, inassessment_fk bytea, increateddate timestamp, inprocessed double precision, inuser_fk bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE centralqueue SET assessment_fk = inassessment_fk, createddate = increateddate, processed = inprocessed, user_fk = inuser_fk WHERE obid = inobid
$$;
