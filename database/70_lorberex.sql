-- 009 LorbeRex: the data type, queue, transform, system and company definitions (entities of
-- Garvidor.Architectural.LorbeRex.Entities, written through the DSL_NET package). Tables are named after the
-- entity, columns after its attributes (enums as <name>_fk, flags as -1/0) and the keys its associations hold.
CREATE SCHEMA IF NOT EXISTS dsl_net;

CREATE TABLE xsltransformdefinition (obid bytea PRIMARY KEY, description varchar(255), name varchar(25), transform text,
    version varchar(25));
CREATE TABLE datatypedefqueuedef (obid bytea PRIMARY KEY);
CREATE TABLE datatypedefinition (obid bytea PRIMARY KEY, category_fk integer, datatype varchar(255), donotprocess integer,
    handlertype varchar(255), messageenvelopetype varchar(255), messagetemplate text, processingorder integer, ticketable integer,
    xsltransformdefinition_fk bytea, companyconfiguration_fk bytea, datatypedefqueuedef_fk bytea);
CREATE TABLE queuedefinition (obid bytea PRIMARY KEY, connectionstring varchar(255), name varchar(255),
    schedulenextruntime timestamp, schedulerunmachine varchar(255), companyconfiguration_fk bytea, datatypedefqueuedef_fk bytea);
CREATE TABLE queueprovidertype (obid bytea PRIMARY KEY, typestring varchar(255), queuedefinition_fk bytea);
CREATE TABLE systemdefinition (obid bytea PRIMARY KEY, systemname varchar(255), companyconfiguration_fk bytea);
-- CompanyDefinition shares its table with the AuthDB's entity of that name (30_authdb.sql): one database here.
ALTER TABLE companydefinition ADD COLUMN companyconfiguration_fk bytea;
CREATE TABLE companyconfiguration (obid bytea PRIMARY KEY, sequencenumber integer, companydefinition_fk bytea,
    datatypedefinition_fk bytea, systemdefinition_fk bytea, queuedefinition_fk bytea);
CREATE TABLE exporthistory (obid bytea PRIMARY KEY, dataexportid varchar(255), dateofexport timestamp, rawdata bytea);

CREATE FUNCTION dsl_net.insertdatatypedefinition(inobid bytea, incategory double precision, indatatype varchar,
    indonotprocess double precision, inhandlertype varchar, inmessageenvelopetype varchar, inmessagetemplate text,
    inprocessingorder double precision, inticketable double precision, inxsltransformdefinition bytea,
    incompanyconfiguration bytea, indatatypedefqueuedef bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO datatypedefinition VALUES (inobid, incategory, indatatype, indonotprocess, inhandlertype, inmessageenvelopetype,
        inmessagetemplate, inprocessingorder, inticketable, inxsltransformdefinition, incompanyconfiguration, indatatypedefqueuedef)
$$;
CREATE FUNCTION dsl_net.insertqueuedefinition(inobid bytea, inconnectionstring varchar, inname varchar,
    inschedulenextruntime timestamp, inschedulerunmachine varchar, incompanyconfiguration bytea, indatatypedefqueuedef bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO queuedefinition VALUES (inobid, inconnectionstring, inname, inschedulenextruntime, inschedulerunmachine,
        incompanyconfiguration, indatatypedefqueuedef)
$$;
CREATE FUNCTION dsl_net.insertqueueprovidertype(inobid bytea, intypestring varchar, inqueuedefinition bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO queueprovidertype VALUES (inobid, intypestring, inqueuedefinition) $$;
CREATE FUNCTION dsl_net.updatecompanyconfiguration(inobid bytea, insequencenumber double precision)
RETURNS void LANGUAGE sql AS $$ UPDATE companyconfiguration SET sequencenumber = insequencenumber WHERE obid = inobid $$;
