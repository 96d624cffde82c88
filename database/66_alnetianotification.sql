-- 078 AlneTia notification engine: the AO case location and compromise rows its repositories write (package AlneTia;
-- tables in 64_alnetia.sql), and Oracle's TRUNC of a date that its pending-notification searches use.
CREATE SCHEMA alnetia;
CREATE FUNCTION alnetia.insertaocaselocation(inobid bytea, inentrydate timestamp, inlastnotifdate timestamp, inlocationcode text,
    inlocationdaysallowed double precision, inlocationdaysleft double precision, inlocationdaysused double precision,
    invehiclelocation double precision, inwithdrawndate timestamp, inaoassessment bytea, inbscompany bytea, inlotcompany bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO aocaselocation (obid, entrydate, lastnotifdate, locationcode, locationdaysallowed, locationdaysleft, locationdaysused,
        vehiclelocation_fk, withdrawndate, aoassessment_fk, bscompany_fk, lotcompany_fk)
    VALUES (inobid, inentrydate, inlastnotifdate, inlocationcode, inlocationdaysallowed, inlocationdaysleft, inlocationdaysused,
        invehiclelocation, inwithdrawndate, inaoassessment, inbscompany, inlotcompany)
$$;
CREATE FUNCTION alnetia.updateaocaselocation(inobid bytea, inentrydate timestamp, inlastnotifdate timestamp, inlocationcode text,
    inlocationdaysallowed double precision, inlocationdaysleft double precision, inlocationdaysused double precision,
    invehiclelocation double precision, inwithdrawndate timestamp, inaoassessment bytea, inbscompany bytea, inlotcompany bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE aocaselocation SET entrydate = inentrydate, lastnotifdate = inlastnotifdate, locationcode = inlocationcode,
        locationdaysallowed = inlocationdaysallowed, locationdaysleft = inlocationdaysleft, locationdaysused = inlocationdaysused,
        vehiclelocation_fk = invehiclelocation, withdrawndate = inwithdrawndate, aoassessment_fk = inaoassessment,
        bscompany_fk = inbscompany, lotcompany_fk = inlotcompany
    WHERE obid = inobid
$$;
CREATE FUNCTION alnetia.updateaocompromise(inobid bytea, incompromisedate timestamp, incompromisetype double precision,
    inisactive double precision, inlastnotifdate timestamp, insalestype double precision, inaoassessment bytea, inregisteredby bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE aocompromise SET compromisedate = incompromisedate, compromisetype_fk = incompromisetype, isactive = inisactive,
        lastnotifdate = inlastnotifdate, salestype_fk = insalestype, aoassessment_fk = inaoassessment, registeredby_fk = inregisteredby
    WHERE obid = inobid
$$;
CREATE FUNCTION trunc(timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT date_trunc('day', $1) $$;
-- 045 AoWorkFlow.ChangeStatus: the event a status change logs on the case.
CREATE FUNCTION alnetia.insertaoevents(inobid bytea, inrequestedby text, inrequesteddate timestamp, inaoassessment bytea,
    ineventtype bytea, inaeebusrole bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO aoevents (obid, requestedby, requesteddate, aoassessment_fk, eventtype_fk, aeebusrole_fk)
    VALUES (inobid, inrequestedby, inrequesteddate, inaoassessment, ineventtype, inaeebusrole)
$$;
