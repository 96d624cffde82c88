-- The portal applications of the AuthDB (030 WELMELIOConfiguration): application definitions with their
-- descriptions and icons, application groups, and the users' group memberships, in the form of 30_authdb.sql.

CREATE TABLE appdefinition (
    obid bytea PRIMARY KEY,
    applicationinfourl varchar(512),
    applicationname varchar(32),
    applicationpath varchar(512),
    applicationtype_fk integer,
    applicationworkingdirectory varchar(512),
    isavailable integer,
    priority integer,
    appicon_fk bytea
);

CREATE FUNCTION authdsl.insertappdefinition(inobid bytea, inapplicationinfourl varchar(512), inapplicationname varchar(32), inapplicationpath varchar(512), inapplicationtype integer, inapplicationworkingdirectory varchar(512), inisavailable integer, inpriority integer, inappicon bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO appdefinition (obid, applicationinfourl, applicationname, applicationpath, applicationtype_fk, applicationworkingdirectory, isavailable, priority, appicon_fk)
    VALUES (inobid, inapplicationinfourl, inapplicationname, inapplicationpath, inapplicationtype, inapplicationworkingdirectory, inisavailable, inpriority, inappicon)
$$;

CREATE FUNCTION authdsl.updateappdefinition(inobid bytea, inapplicationinfourl varchar(512), inapplicationname varchar(32), inapplicationpath varchar(512), inapplicationtype integer, inapplicationworkingdirectory varchar(512), inisavailable integer, inpriority integer, inappicon bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE appdefinition SET applicationinfourl = inapplicationinfourl, applicationname = inapplicationname, applicationpath = inapplicationpath, applicationtype_fk = inapplicationtype, applicationworkingdirectory = inapplicationworkingdirectory, isavailable = inisavailable, priority = inpriority, appicon_fk = inappicon
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deleteappdefinition(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM appdefinition WHERE obid = inobid
$$;

CREATE TABLE appdescription (
    obid bytea PRIMARY KEY,
    contentsboxhtml text,
    label varchar(64),
    languageid varchar(20),
    tooltip varchar(255),
    appdefinition_fk bytea
);

CREATE FUNCTION authdsl.insertappdescription(inobid bytea, incontentsboxhtml text, inlabel varchar(64), inlanguageid varchar(20), intooltip varchar(255), inappdefinition bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO appdescription (obid, contentsboxhtml, label, languageid, tooltip, appdefinition_fk)
    VALUES (inobid, incontentsboxhtml, inlabel, inlanguageid, intooltip, inappdefinition)
$$;

CREATE FUNCTION authdsl.updateappdescription(inobid bytea, incontentsboxhtml text, inlabel varchar(64), inlanguageid varchar(20), intooltip varchar(255), inappdefinition bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE appdescription SET contentsboxhtml = incontentsboxhtml, label = inlabel, languageid = inlanguageid, tooltip = intooltip, appdefinition_fk = inappdefinition
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deleteappdescription(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM appdescription WHERE obid = inobid
$$;

CREATE TABLE appicon (
    obid bytea PRIMARY KEY,
    icondata bytea,
    iconformat varchar(25),
    appdefinition_fk bytea
);

CREATE FUNCTION authdsl.insertappicon(inobid bytea, inicondata bytea, iniconformat varchar(25), inappdefinition bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO appicon (obid, icondata, iconformat, appdefinition_fk)
    VALUES (inobid, inicondata, iniconformat, inappdefinition)
$$;

CREATE FUNCTION authdsl.updateappicon(inobid bytea, inicondata bytea, iniconformat varchar(25), inappdefinition bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE appicon SET icondata = inicondata, iconformat = iniconformat, appdefinition_fk = inappdefinition
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deleteappicon(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM appicon WHERE obid = inobid
$$;

CREATE TABLE appgroup (
    obid bytea PRIMARY KEY,
    groupname varchar(64)
);

CREATE FUNCTION authdsl.insertappgroup(inobid bytea, ingroupname varchar(64))
RETURNS void LANGUAGE sql AS $$
    INSERT INTO appgroup (obid, groupname)
    VALUES (inobid, ingroupname)
$$;

CREATE FUNCTION authdsl.updateappgroup(inobid bytea, ingroupname varchar(64))
RETURNS void LANGUAGE sql AS $$
    UPDATE appgroup SET groupname = ingroupname
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deleteappgroup(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM appgroup WHERE obid = inobid
$$;

CREATE TABLE appgroupmembership (
    obid bytea PRIMARY KEY,
    appdefinition_fk bytea,
    appgroup_fk bytea
);

CREATE FUNCTION authdsl.insertappgroupmembership(inobid bytea, inappdefinition bytea, inappgroup bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO appgroupmembership (obid, appdefinition_fk, appgroup_fk)
    VALUES (inobid, inappdefinition, inappgroup)
$$;

CREATE FUNCTION authdsl.updateappgroupmembership(inobid bytea, inappdefinition bytea, inappgroup bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE appgroupmembership SET appdefinition_fk = inappdefinition, appgroup_fk = inappgroup
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deleteappgroupmembership(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM appgroupmembership WHERE obid = inobid
$$;

CREATE TABLE usergroupmembership (
    obid bytea PRIMARY KEY,
    appgroup_fk bytea,
    userdefinition_fk bytea
);

CREATE FUNCTION authdsl.insertusergroupmembership(inobid bytea, inappgroup bytea, inuserdefinition bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO usergroupmembership (obid, appgroup_fk, userdefinition_fk)
    VALUES (inobid, inappgroup, inuserdefinition)
$$;

CREATE FUNCTION authdsl.updateusergroupmembership(inobid bytea, inappgroup bytea, inuserdefinition bytea)
RETURNS void LANGUAGE sql AS $$
    UPDATE usergroupmembership SET appgroup_fk = inappgroup, userdefinition_fk = inuserdefinition
    WHERE obid = inobid
$$;

CREATE FUNCTION authdsl.deleteusergroupmembership(inobid bytea)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM usergroupmembership WHERE obid = inobid
$$;
