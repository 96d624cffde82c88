-- The AuthDB of 030/031 (user and company authentication): one table a persisted entity, named after
-- its class, with a column a attribute (enums as <NAME>_FK) and a <ROLE>_FK column a foreign key the
-- persistence writes; and the INSERT/UPDATE/DELETE procedures of the entities' DSL package, AUTHDSL
-- (connection string "DSL Package=AUTHDSL").
CREATE SCHEMA authdsl;

CREATE TABLE companydefinition (
    obid bytea PRIMARY KEY,
    companycode varchar(255),
    description varchar(255),
    maxloginretryattempts integer,
    passwordexpirynotification integer,
    passwordvalidity integer,
    status_fk integer,
    sessionhistory_fk bytea,
    auditlog_fk bytea,
    sessionhistoryextended_fk bytea
);

CREATE FUNCTION authdsl.insertcompanydefinition(inobid bytea, incompanycode varchar(255), indescription varchar(255), inmaxloginretryattempts integer, inpasswordexpirynotification integer, inpasswordvalidity integer, instatus integer, insessionhistory bytea, inauditlog bytea, insessionhistoryextended bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO companydefinition (obid, companycode, description, maxloginretryattempts, passwordexpirynotification, passwordvalidity, status_fk, sessionhistory_fk, auditlog_fk, sessionhistoryextended_fk)
    VALUES (inobid, incompanycode, indescription, inmaxloginretryattempts, inpasswordexpirynotification, inpasswordvalidity, instatus, insessionhistory, inauditlog, insessionhistoryextended)
$$;

CREATE FUNCTION authdsl.updatecompanydefinition(inobid bytea, incompanycode varchar(255), indescription varchar(255), inmaxloginretryattempts integer, inpasswordexpirynotification integer, inpasswordvalidity integer, instatus integer, insessionhistory bytea, inauditlog bytea, insessionhistoryextended bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE companydefinition SET companycode = incompanycode, description = indescription, maxloginretryattempts = inmaxloginretryattempts, passwordexpirynotification = inpasswordexpirynotification, passwordvalidity = inpasswordvalidity, status_fk = instatus, sessionhistory_fk = insessionhistory, auditlog_fk = inauditlog, sessionhistoryextended_fk = insessionhistoryextended
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deletecompanydefinition(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM companydefinition WHERE obid = inobid
$$;

CREATE TABLE companylicense (
    obid bytea PRIMARY KEY,
    applicationname varchar(100),
    changedby varchar(100),
    licensecount integer,
    validfrom timestamp,
    companydefinition_fk bytea
);

CREATE FUNCTION authdsl.insertcompanylicense(inobid bytea, inapplicationname varchar(100), inchangedby varchar(100), inlicensecount integer, invalidfrom timestamp, incompanydefinition bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO companylicense (obid, applicationname, changedby, licensecount, validfrom, companydefinition_fk)
    VALUES (inobid, inapplicationname, inchangedby, inlicensecount, invalidfrom, incompanydefinition)
$$;

CREATE FUNCTION authdsl.updatecompanylicense(inobid bytea, inapplicationname varchar(100), inchangedby varchar(100), inlicensecount integer, invalidfrom timestamp, incompanydefinition bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE companylicense SET applicationname = inapplicationname, changedby = inchangedby, licensecount = inlicensecount, validfrom = invalidfrom, companydefinition_fk = incompanydefinition
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deletecompanylicense(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM companylicense WHERE obid = inobid
$$;

CREATE TABLE userdefinition (
    obid bytea PRIMARY KEY,
    companycode varchar(255),
    creationdate timestamp,
    description varchar(512),
    email varchar(512),
    failedpwdanscount integer,
    failedpwdansstart timestamp,
    failedpwdcount integer,
    failedpwdwindowstart timestamp,
    firstname varchar(255),
    isapproved integer,
    islockedout integer,
    isonline integer,
    lastactivitydate timestamp,
    lastlockedoutdate timestamp,
    lastlogindate timestamp,
    lastname varchar(255),
    lastpasswordchangeddate timestamp,
    loginname varchar(255),
    password varchar(512),
    passwordanswer varchar(512),
    passwordquestion varchar(512),
    status_fk integer
);

CREATE FUNCTION authdsl.insertuserdefinition(inobid bytea, incompanycode varchar(255), increationdate timestamp, indescription varchar(512), inemail varchar(512), infailedpwdanscount integer, infailedpwdansstart timestamp, infailedpwdcount integer, infailedpwdwindowstart timestamp, infirstname varchar(255), inisapproved integer, inislockedout integer, inisonline integer, inlastactivitydate timestamp, inlastlockedoutdate timestamp, inlastlogindate timestamp, inlastname varchar(255), inlastpasswordchangeddate timestamp, inloginname varchar(255), inpassword varchar(512), inpasswordanswer varchar(512), inpasswordquestion varchar(512), instatus integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO userdefinition (obid, companycode, creationdate, description, email, failedpwdanscount, failedpwdansstart, failedpwdcount, failedpwdwindowstart, firstname, isapproved, islockedout, isonline, lastactivitydate, lastlockedoutdate, lastlogindate, lastname, lastpasswordchangeddate, loginname, password, passwordanswer, passwordquestion, status_fk)
    VALUES (inobid, incompanycode, increationdate, indescription, inemail, infailedpwdanscount, infailedpwdansstart, infailedpwdcount, infailedpwdwindowstart, infirstname, inisapproved, inislockedout, inisonline, inlastactivitydate, inlastlockedoutdate, inlastlogindate, inlastname, inlastpasswordchangeddate, inloginname, inpassword, inpasswordanswer, inpasswordquestion, instatus)
$$;

CREATE FUNCTION authdsl.updateuserdefinition(inobid bytea, incompanycode varchar(255), increationdate timestamp, indescription varchar(512), inemail varchar(512), infailedpwdanscount integer, infailedpwdansstart timestamp, infailedpwdcount integer, infailedpwdwindowstart timestamp, infirstname varchar(255), inisapproved integer, inislockedout integer, inisonline integer, inlastactivitydate timestamp, inlastlockedoutdate timestamp, inlastlogindate timestamp, inlastname varchar(255), inlastpasswordchangeddate timestamp, inloginname varchar(255), inpassword varchar(512), inpasswordanswer varchar(512), inpasswordquestion varchar(512), instatus integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE userdefinition SET companycode = incompanycode, creationdate = increationdate, description = indescription, email = inemail, failedpwdanscount = infailedpwdanscount, failedpwdansstart = infailedpwdansstart, failedpwdcount = infailedpwdcount, failedpwdwindowstart = infailedpwdwindowstart, firstname = infirstname, isapproved = inisapproved, islockedout = inislockedout, isonline = inisonline, lastactivitydate = inlastactivitydate, lastlockedoutdate = inlastlockedoutdate, lastlogindate = inlastlogindate, lastname = inlastname, lastpasswordchangeddate = inlastpasswordchangeddate, loginname = inloginname, password = inpassword, passwordanswer = inpasswordanswer, passwordquestion = inpasswordquestion, status_fk = instatus
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deleteuserdefinition(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM userdefinition WHERE obid = inobid
$$;

CREATE TABLE passwordhistory (
    obid bytea PRIMARY KEY,
    dateused timestamp,
    password varchar(512),
    userdefinition_fk bytea
);

CREATE FUNCTION authdsl.insertpasswordhistory(inobid bytea, indateused timestamp, inpassword varchar(512), inuserdefinition bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO passwordhistory (obid, dateused, password, userdefinition_fk)
    VALUES (inobid, indateused, inpassword, inuserdefinition)
$$;

CREATE FUNCTION authdsl.updatepasswordhistory(inobid bytea, indateused timestamp, inpassword varchar(512), inuserdefinition bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE passwordhistory SET dateused = indateused, password = inpassword, userdefinition_fk = inuserdefinition
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deletepasswordhistory(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM passwordhistory WHERE obid = inobid
$$;

CREATE TABLE roledefinition (
    obid bytea PRIMARY KEY,
    applicationname varchar(100),
    companycode varchar(20),
    rolename varchar(255)
);

CREATE FUNCTION authdsl.insertroledefinition(inobid bytea, inapplicationname varchar(100), incompanycode varchar(20), inrolename varchar(255))
RETURNS void LANGUAGE sql AS $$
    INSERT INTO roledefinition (obid, applicationname, companycode, rolename)
    VALUES (inobid, inapplicationname, incompanycode, inrolename)
$$;

CREATE FUNCTION authdsl.updateroledefinition(inobid bytea, inapplicationname varchar(100), incompanycode varchar(20), inrolename varchar(255))
RETURNS void LANGUAGE sql AS $$
    UPDATE roledefinition SET applicationname = inapplicationname, companycode = incompanycode, rolename = inrolename
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deleteroledefinition(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM roledefinition WHERE obid = inobid
$$;

CREATE TABLE rolemembership (
    obid bytea PRIMARY KEY,
    userdefinition_fk bytea,
    roledefinition_fk bytea
);

CREATE FUNCTION authdsl.insertrolemembership(inobid bytea, inuserdefinition bytea, inroledefinition bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO rolemembership (obid, userdefinition_fk, roledefinition_fk)
    VALUES (inobid, inuserdefinition, inroledefinition)
$$;

CREATE FUNCTION authdsl.updaterolemembership(inobid bytea, inuserdefinition bytea, inroledefinition bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE rolemembership SET userdefinition_fk = inuserdefinition, roledefinition_fk = inroledefinition
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deleterolemembership(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM rolemembership WHERE obid = inobid
$$;

CREATE TABLE auditlog (
    obid bytea PRIMARY KEY,
    auditaction_fk integer,
    details varchar(255),
    entrydate timestamp,
    changeduser_fk bytea,
    changedby_fk bytea,
    changedcompany_fk bytea
);

CREATE FUNCTION authdsl.insertauditlog(inobid bytea, inauditaction integer, indetails varchar(255), inentrydate timestamp, inchangeduser bytea, inchangedby bytea, inchangedcompany bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO auditlog (obid, auditaction_fk, details, entrydate, changeduser_fk, changedby_fk, changedcompany_fk)
    VALUES (inobid, inauditaction, indetails, inentrydate, inchangeduser, inchangedby, inchangedcompany)
$$;

CREATE FUNCTION authdsl.updateauditlog(inobid bytea, inauditaction integer, indetails varchar(255), inentrydate timestamp, inchangeduser bytea, inchangedby bytea, inchangedcompany bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE auditlog SET auditaction_fk = inauditaction, details = indetails, entrydate = inentrydate, changeduser_fk = inchangeduser, changedby_fk = inchangedby, changedcompany_fk = inchangedcompany
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deleteauditlog(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM auditlog WHERE obid = inobid
$$;

CREATE TABLE auditlogchange (
    obid bytea PRIMARY KEY,
    field_fk integer,
    newvalue varchar(255),
    oldvalue varchar(255),
    auditlog_fk bytea
);

CREATE FUNCTION authdsl.insertauditlogchange(inobid bytea, infield integer, innewvalue varchar(255), inoldvalue varchar(255), inauditlog bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO auditlogchange (obid, field_fk, newvalue, oldvalue, auditlog_fk)
    VALUES (inobid, infield, innewvalue, inoldvalue, inauditlog)
$$;

CREATE FUNCTION authdsl.updateauditlogchange(inobid bytea, infield integer, innewvalue varchar(255), inoldvalue varchar(255), inauditlog bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE auditlogchange SET field_fk = infield, newvalue = innewvalue, oldvalue = inoldvalue, auditlog_fk = inauditlog
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deleteauditlogchange(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM auditlogchange WHERE obid = inobid
$$;

CREATE TABLE sessionhistory (
    obid bytea PRIMARY KEY,
    module_fk integer,
    starttime timestamp,
    companydefinition_fk bytea,
    userdefinition_fk bytea
);

CREATE FUNCTION authdsl.insertsessionhistory(inobid bytea, inmodule integer, instarttime timestamp, incompanydefinition bytea, inuserdefinition bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO sessionhistory (obid, module_fk, starttime, companydefinition_fk, userdefinition_fk)
    VALUES (inobid, inmodule, instarttime, incompanydefinition, inuserdefinition)
$$;

CREATE FUNCTION authdsl.updatesessionhistory(inobid bytea, inmodule integer, instarttime timestamp, incompanydefinition bytea, inuserdefinition bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE sessionhistory SET module_fk = inmodule, starttime = instarttime, companydefinition_fk = incompanydefinition, userdefinition_fk = inuserdefinition
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deletesessionhistory(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM sessionhistory WHERE obid = inobid
$$;

CREATE TABLE sessionhistoryextended (
    obid bytea PRIMARY KEY,
    endtime timestamp,
    lastaccessed timestamp,
    module_fk integer,
    starttime timestamp,
    userdefinition_fk bytea,
    companydefinition_fk bytea
);

CREATE FUNCTION authdsl.insertsessionhistoryextended(inobid bytea, inendtime timestamp, inlastaccessed timestamp, inmodule integer, instarttime timestamp, inuserdefinition bytea, incompanydefinition bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO sessionhistoryextended (obid, endtime, lastaccessed, module_fk, starttime, userdefinition_fk, companydefinition_fk)
    VALUES (inobid, inendtime, inlastaccessed, inmodule, instarttime, inuserdefinition, incompanydefinition)
$$;

CREATE FUNCTION authdsl.updatesessionhistoryextended(inobid bytea, inendtime timestamp, inlastaccessed timestamp, inmodule integer, instarttime timestamp, inuserdefinition bytea, incompanydefinition bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE sessionhistoryextended SET endtime = inendtime, lastaccessed = inlastaccessed, module_fk = inmodule, starttime = instarttime, userdefinition_fk = inuserdefinition, companydefinition_fk = incompanydefinition
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deletesessionhistoryextended(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM sessionhistoryextended WHERE obid = inobid
$$;

