-- 009 LorbeRex: the data type, queue, transform, system and company definitions (entities of
-- Garvidor.Architectural.LorbeRex.Entities, written through the DSL_NET package). Tables are named after the
-- entity, columns after its attributes (enums as <name>_fk, flags as -1/0) and the keys its associations hold.
CREATE SCHEMA IF NOT EXISTS dsl_net;

CREATE TABLE xsltransformdefinition (obid bytea PRIMARY KEY, description varchar(255), name varchar(25), transform text,
    version varchar(25), datatypedefinition_fk bytea);
CREATE TABLE datatypedefqueuedef (obid bytea PRIMARY KEY, queuedefinition_fk bytea);
CREATE TABLE datatypedefinition (obid bytea PRIMARY KEY, category_fk integer, datatype varchar(255), donotprocess integer,
    handlertype varchar(255), messageenvelopetype varchar(255), messagetemplate text, processingorder integer, ticketable integer,
    xsltransformdefinition_fk bytea, companyconfiguration_fk bytea, datatypedefqueuedef_fk bytea);
CREATE TABLE queuedefinition (obid bytea PRIMARY KEY, connectionstring varchar(255), name varchar(255),
    schedulenextruntime timestamp, schedulerunmachine varchar(255), companyconfiguration_fk bytea, datatypedefqueuedef_fk bytea, queueprovidertype_fk bytea);
CREATE TABLE queueprovidertype (obid bytea PRIMARY KEY, typestring varchar(255), queuedefinition_fk bytea);
CREATE TABLE systemdefinition (obid bytea PRIMARY KEY, systemname varchar(255), companyconfiguration_fk bytea);
-- CompanyDefinition shares its table with the AuthDB's entity of that name (30_authdb.sql): one database here.
ALTER TABLE companydefinition ADD COLUMN companyconfiguration_fk bytea;
CREATE TABLE companyconfiguration (obid bytea PRIMARY KEY, sequencenumber integer, companydefinition_fk bytea,
    datatypedefinition_fk bytea, systemdefinition_fk bytea, queuedefinition_fk bytea);
CREATE TABLE exporthistory (obid bytea PRIMARY KEY, dataexportid varchar(255), dateofexport timestamp, rawdata bytea);

CREATE FUNCTION dsl_net.insertdatatypedefinition(inobid bytea, incategory double precision, indatatype varchar,
    indonotprocess double precision, inhandlertype varchar, inmessageenvelopetype varchar, inmessagetemplate text,
    inprocessingorder double precision, inticketable double precision,
    incompanyconfiguration bytea, indatatypedefqueuedef bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO datatypedefinition VALUES (inobid, incategory, indatatype, indonotprocess, inhandlertype, inmessageenvelopetype,
        inmessagetemplate, inprocessingorder, inticketable, NULL, incompanyconfiguration, indatatypedefqueuedef)
$$;
CREATE FUNCTION dsl_net.insertqueuedefinition(inobid bytea, inconnectionstring varchar, inname varchar,
    inschedulenextruntime timestamp, inschedulerunmachine varchar, incompanyconfiguration bytea, indatatypedefqueuedef bytea, inqueueprovidertype bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO queuedefinition VALUES (inobid, inconnectionstring, inname, inschedulenextruntime, inschedulerunmachine,
        incompanyconfiguration, indatatypedefqueuedef, inqueueprovidertype)
$$;
CREATE FUNCTION dsl_net.insertqueueprovidertype(inobid bytea, intypestring varchar, inqueuedefinition bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO queueprovidertype VALUES (inobid, intypestring, inqueuedefinition) $$;
CREATE FUNCTION dsl_net.updatecompanyconfiguration(inobid bytea, insequencenumber double precision, incompanydefinition bytea, indatatypedefinition bytea, insystemdefinition bytea, inqueuedefinition bytea)
RETURNS void LANGUAGE sql AS $$ UPDATE companyconfiguration SET sequencenumber = insequencenumber, companydefinition_fk = incompanydefinition, datatypedefinition_fk = indatatypedefinition, systemdefinition_fk = insystemdefinition, queuedefinition_fk = inqueuedefinition WHERE obid = inobid $$;

-- 047 BackOffice: the back-office queues of a company (company_fk null: the queue of that type for every company),
-- handed out by BACKOFFICEINTEGRATION.GETEXPORTDETAILS/GETIMPORTDETAILS for the company of the caller's session;
-- each export hands out the next message number of its queue; a queue with no transforms hands out an empty list.
CREATE SCHEMA backofficeintegration;
CREATE TABLE backofficequeue (obid bytea PRIMARY KEY, company_fk bytea, queuetype integer, connection varchar(255),
    channelname varchar(255), queuemanager varchar(255), queuename varchar(255), transformlist varchar(4000), messageid integer DEFAULT 0);
CREATE FUNCTION backofficeintegration.queuefor(insessionid bytea, inqueuetype integer) RETURNS bytea LANGUAGE sql AS $$
    SELECT q.obid FROM backofficequeue q WHERE q.queuetype = inqueuetype
        AND (q.company_fk IS NULL OR q.company_fk = (SELECT s.company_fk FROM aeesessionhistory s WHERE s.obid = insessionid))
    ORDER BY q.company_fk IS NULL LIMIT 1
$$;
CREATE FUNCTION backofficeintegration.getexportdetails(insessionid bytea, ingetnextmessageid integer, inqueuetype integer,
    OUT outconnection varchar, OUT outchannelname varchar, OUT outqueuemanager varchar, OUT outqueuename varchar,
    OUT outtransformlist varchar, OUT outmessageid integer)
LANGUAGE sql AS $$
    UPDATE backofficequeue SET messageid = messageid + ingetnextmessageid
    WHERE obid = backofficeintegration.queuefor(insessionid, inqueuetype)
    RETURNING connection, channelname, queuemanager, queuename, coalesce(transformlist, ''), messageid
$$;
CREATE FUNCTION backofficeintegration.getimportdetails(insessionid bytea, inmessagetypeidentifier varchar, inqueuetype integer,
    OUT outconnection varchar, OUT outchannelname varchar, OUT outqueuemanager varchar, OUT outqueuename varchar)
LANGUAGE sql AS $$
    SELECT connection, channelname, queuemanager, queuename FROM backofficequeue
    WHERE obid = backofficeintegration.queuefor(insessionid, inqueuetype)
$$;

-- 047 LorbeRexLogger: the log of the back-office messages (entities LorbeRexLog, LorbeRexLogDetail; DSL_NET).
CREATE TABLE lorberexlog (obid bytea PRIMARY KEY, assessmentnumber varchar(8), boireference varchar(255),
    claimreferencenumber varchar(50), dateallocated timestamp, datecompleted timestamp, datecreated timestamp, datequeued timestamp,
    exportedxml text, importedxml text, logtext text, originator varchar(8), registration varchar(30), lorberexlogdetail_fk bytea, assessmentsummary_fk bytea);
CREATE TABLE lorberexlogdetail (obid bytea PRIMARY KEY, datereceived timestamp, datesent timestamp, errorcode integer, logtext text,
    networkto varchar(8), lorberexlog_fk bytea);
CREATE FUNCTION dsl_net.insertlorberexlog(inobid bytea, inassessmentnumber varchar, inboireference varchar,
    inclaimreferencenumber varchar, indateallocated timestamp, indatecompleted timestamp, indatecreated timestamp,
    indatequeued timestamp, inexportedxml text, inimportedxml text, inlogtext text, inoriginator varchar, inregistration varchar, inassessmentsummary bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO lorberexlog VALUES (inobid, inassessmentnumber, inboireference, inclaimreferencenumber, indateallocated,
        indatecompleted, indatecreated, indatequeued, inexportedxml, inimportedxml, inlogtext, inoriginator, inregistration,
        NULL, inassessmentsummary)
$$;
CREATE FUNCTION dsl_net.updatelorberexlog(inobid bytea, inassessmentnumber varchar, inboireference varchar,
    inclaimreferencenumber varchar, indateallocated timestamp, indatecompleted timestamp, indatecreated timestamp,
    indatequeued timestamp, inexportedxml text, inimportedxml text, inlogtext text, inoriginator varchar, inregistration varchar, inassessmentsummary bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE lorberexlog SET assessmentnumber = inassessmentnumber, boireference = inboireference,
        claimreferencenumber = inclaimreferencenumber, dateallocated = indateallocated, datecompleted = indatecompleted,
        datecreated = indatecreated, datequeued = indatequeued, exportedxml = inexportedxml, importedxml = inimportedxml,
        logtext = inlogtext, originator = inoriginator, registration = inregistration, lorberexlogdetail_fk = NULL, assessmentsummary_fk = inassessmentsummary
    WHERE obid = inobid
$$;
-- a log's details, saved with it (each detail holds its log's key)
CREATE FUNCTION dsl_net.insertlorberexlogdetail(inobid bytea, indatereceived timestamp, indatesent timestamp, inerrorcode integer,
    inlogtext text, innetworkto varchar, inlorberexlog bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO lorberexlogdetail VALUES (inobid, indatereceived, indatesent, inerrorcode, inlogtext, innetworkto, inlorberexlog) $$;
