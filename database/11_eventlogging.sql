-- 011 EventLogger: application events and their details (entities ApplicationEvent, EventDetail),
-- written through the DSL_NET package's INSERT/UPDATE procedures.
CREATE SCHEMA dsl_net;

CREATE TABLE applicationevent (
    obid bytea PRIMARY KEY,
    jobtrackingid bytea,
    loggingapplication_fk integer,
    applicationarea varchar(25),
    eventsummary varchar(4000),
    eventdatetime timestamp,
    eventvisibility_fk integer,
    datakey bytea,
    userid bytea,
    companyid bytea,
    username varchar(25),
    companyname varchar(25),
    tracelevel_fk integer
);

CREATE TABLE eventdetail (
    obid bytea PRIMARY KEY,
    detailkey varchar(255),
    detailvalue varchar(4000),
    detailvaluelarge text,
    sequencenumber integer,
    applicationevent_fk bytea REFERENCES applicationevent(obid)
);

CREATE FUNCTION dsl_net.insertapplicationevent(inobid bytea, injobtrackingid bytea, inloggingapplication integer,
    inapplicationarea varchar, ineventsummary varchar, ineventdatetime timestamp, ineventvisibility integer,
    indatakey bytea, inuserid bytea, incompanyid bytea, inusername varchar, incompanyname varchar, intracelevel integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO applicationevent VALUES (inobid, injobtrackingid, inloggingapplication, inapplicationarea, ineventsummary,
        ineventdatetime, ineventvisibility, indatakey, inuserid, incompanyid, inusername, incompanyname, intracelevel)
$$;

CREATE FUNCTION dsl_net.updateapplicationevent(inobid bytea, injobtrackingid bytea, inloggingapplication integer,
    inapplicationarea varchar, ineventsummary varchar, ineventdatetime timestamp, ineventvisibility integer,
    indatakey bytea, inuserid bytea, incompanyid bytea, inusername varchar, incompanyname varchar, intracelevel integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE applicationevent SET jobtrackingid = injobtrackingid, loggingapplication_fk = inloggingapplication,
        applicationarea = inapplicationarea, eventsummary = ineventsummary, eventdatetime = ineventdatetime,
        eventvisibility_fk = ineventvisibility, datakey = indatakey, userid = inuserid, companyid = incompanyid,
        username = inusername, companyname = incompanyname, tracelevel_fk = intracelevel
    WHERE obid = inobid
$$;

CREATE FUNCTION dsl_net.inserteventdetail(inobid bytea, indetailkey varchar, indetailvalue varchar,
    indetailvaluelarge text, insequencenumber integer, inapplicationevent bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO eventdetail VALUES (inobid, indetailkey, indetailvalue, indetailvaluelarge, insequencenumber, inapplicationevent)
$$;
