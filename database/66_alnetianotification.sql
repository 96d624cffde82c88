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
-- 045 AoCreation.CreateCase: the AO case it opens, the creator and responsible users it assigns, and the
-- assessment's creation date it copies.
CREATE FUNCTION alnetia.insertaoassessment(inobid bytea,
    inaccidentcause text,
    inassessment_fk bytea,
    inassessmentnumber text,
    inassessmenttype double precision,
    inauthorizationdate timestamp,
    inbodyshopjoindate timestamp,
    incalculationdate timestamp,
    incalculationtotal double precision,
    incalculationtotaliva double precision,
    inclaimdate timestamp,
    inclaimtype double precision,
    increationdate timestamp,
    indoorsnumber double precision,
    inenginenumber text,
    ininspectiondate timestamp,
    inisuniqueowner double precision,
    inlastupdateddate timestamp,
    inlicensenumber text,
    inmanufacturer text,
    inmanufactureyear double precision,
    inmarketvalue double precision,
    inmodelname text,
    inmotortype text,
    inodometer double precision,
    inownerbusphone text,
    inownercellphone text,
    inowneremail text,
    inownerfirstname text,
    inownerhomephone text,
    inownerlastname text,
    inpolicynumber text,
    inpolicystatus text,
    inpolicytype text,
    inseatsnumber double precision,
    intransmissiontype double precision,
    invaluationnumber text,
    invalueremains double precision,
    invehiclecolor text,
    invehicletype text,
    invehicleversion text,
    invin text,
    inaocompromise bytea,
    inaoevents bytea,
    inaocaselog bytea,
    inaocaseauctionhist bytea,
    inaocaseimage bytea,
    inaocaseauction bytea,
    inaodemerit bytea,
    inaocasehistorical bytea,
    inaocasesale bytea,
    inaotransactions bytea,
    inaocaselocation bytea,
    inaocasecomments bytea,
    inaocaseattachment bytea,
    inaoassignedusers bytea,
    incompany bytea,
    inwfstatus bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO aoassessment (obid, accidentcause, assessment_fk, assessmentnumber, assessmenttype_fk, authorizationdate, bodyshopjoindate, calculationdate, calculationtotal, calculationtotaliva, claimdate, claimtype_fk, creationdate, doorsnumber, enginenumber, inspectiondate, isuniqueowner, lastupdateddate, licensenumber, manufacturer, manufactureyear, marketvalue, modelname, motortype, odometer, ownerbusphone, ownercellphone, owneremail, ownerfirstname, ownerhomephone, ownerlastname, policynumber, policystatus, policytype, seatsnumber, transmissiontype_fk, valuationnumber, valueremains, vehiclecolor, vehicletype, vehicleversion, vin, aocompromise_fk, aoevents_fk, aocaselog_fk, aocaseauctionhist_fk, aocaseimage_fk, aocaseauction_fk, aodemerit_fk, aocasehistorical_fk, aocasesale_fk, aotransactions_fk, aocaselocation_fk, aocasecomments_fk, aocaseattachment_fk, aoassignedusers_fk, company_fk, wfstatus_fk)
    VALUES (inobid, inaccidentcause, inassessment_fk, inassessmentnumber, inassessmenttype, inauthorizationdate, inbodyshopjoindate, incalculationdate, incalculationtotal, incalculationtotaliva, inclaimdate, inclaimtype, increationdate, indoorsnumber, inenginenumber, ininspectiondate, inisuniqueowner, inlastupdateddate, inlicensenumber, inmanufacturer, inmanufactureyear, inmarketvalue, inmodelname, inmotortype, inodometer, inownerbusphone, inownercellphone, inowneremail, inownerfirstname, inownerhomephone, inownerlastname, inpolicynumber, inpolicystatus, inpolicytype, inseatsnumber, intransmissiontype, invaluationnumber, invalueremains, invehiclecolor, invehicletype, invehicleversion, invin, inaocompromise, inaoevents, inaocaselog, inaocaseauctionhist, inaocaseimage, inaocaseauction, inaodemerit, inaocasehistorical, inaocasesale, inaotransactions, inaocaselocation, inaocasecomments, inaocaseattachment, inaoassignedusers, incompany, inwfstatus)
$$;
CREATE FUNCTION alnetia.insertaoassignedusers(inobid bytea, inrelationtype double precision, inassignedcase bytea, inassigneduser bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO aoassignedusers (obid, relationtype_fk, assignedcase_fk, assigneduser_fk) VALUES (inobid, inrelationtype, inassignedcase, inassigneduser)
$$;
CREATE FUNCTION documentcommands_net.getcreationdatebyasmtfk(inassessmentfk bytea, OUT outcreationdate timestamp) LANGUAGE sql AS $$
    SELECT creationdate FROM assessment WHERE obid = inassessmentfk
$$;
-- the calculation's extras, which 045's GetAssessment loads by the calculation's key
CREATE TABLE h_extra (obid bytea, branchid integer, amount double precision, amountindicator text, descriptiontext text, guidenumber integer, labourtext text, referencesequence integer, repairmethod_fk integer, calculation_fk bytea, dvc timestamp, dvs timestamp);
