-- The report definitions that the report parts (051, 054/055, 059, 060) read from the editorial database:
-- a definition per report code, its element with its templates (SystemReport) and its style sheet, joined
-- the way the persistence joins their associations.
CREATE TABLE reportdefinition (obid bytea PRIMARY KEY, datelastupdated timestamp, description varchar(50),
    minclientversion varchar(10), renderingengine varchar(10), reportcode varchar(24), reporttype_fk integer,
    system_fk integer, rulegroupreport_fk bytea, reportelement_fk bytea, reportstylesheet_fk bytea, workprovider_fk bytea);
CREATE TABLE reportelement (obid bytea PRIMARY KEY, sequencenumber integer, systemreport_fk bytea, reportdefinition_fk bytea);
CREATE TABLE systemreport (obid bytea PRIMARY KEY, bodytemplate text, description text, footertemplate text,
    headertemplate text, minclientversion varchar(10), reportcode varchar(24), system_fk integer, reportelement_fk bytea);
CREATE TABLE reportstylesheet (obid bytea PRIMARY KEY, description varchar(255), sheetcode varchar(15), stylesheet text,
    reportdefinition_fk bytea);

-- The block codes that the assessment reports describe, and the report sections each one prints in (051).
CREATE TABLE validblockcode (obid bytea PRIMARY KEY, blockcode integer, description varchar(50), incompatibilitycode varchar(50),
    isdiscount integer, valuetype varchar(20), rateblockcodes_fk bytea, vblockcode_sectrep_fk bytea, blockcodegroup_fk bytea);
CREATE TABLE vblockcode_sectrep (obid bytea PRIMARY KEY, sectionreport_fk integer, validblockcode_fk bytea);
