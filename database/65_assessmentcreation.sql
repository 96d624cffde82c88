-- 035 DocumentCommands for 045's creation of an assessment from XML and by clone (package AssessmentCreation)
CREATE SCHEMA IF NOT EXISTS assessmentcreation;
CREATE SCHEMA IF NOT EXISTS workflowpackage_net;

-- the rates a company's new assessments start from (entities RateDefinition, RateDetails), read by FixedRates
CREATE TABLE ratedefinition (obid bytea PRIMARY KEY, isactive integer, name varchar(50), company_fk bytea);
CREATE TABLE ratedetails (obid bytea PRIMARY KEY, labourrate double precision, labourrate1 double precision, labourrate2 double precision,
    labourrate3 double precision, labourrate4 double precision, labourrate5 double precision, paintrate double precision,
    paintrate1 double precision, ratedefinition_fk bytea);

-- ValidateBeforeCreate: the reasons (045 CreateAssessmentBase.ValidateCodeError) a new assessment may not be created, each
-- followed by a comma; the WAN of the assessment that already has the number
CREATE FUNCTION assessmentcreation.validatebeforecreate(inassessmentnumber varchar, inclaimreferencenumber varchar, incompanycode varchar,
    incompanycodeassigned varchar, inassigneduser varchar, invalclaimsnumber integer, inpoolassigned varchar,
    OUT outresult varchar, OUT outserverdate timestamp, OUT outwan varchar)
LANGUAGE plpgsql AS $$
DECLARE company bytea;
BEGIN
    outresult := '';
    outserverdate := localtimestamp;
    SELECT s.wan INTO outwan FROM assessmentsummary s WHERE upper(s.assessmentnumber) = inassessmentnumber LIMIT 1;
    IF FOUND THEN outresult := outresult || '1,'; END IF;
    IF invalclaimsnumber <> 0 AND EXISTS (SELECT 1 FROM h_claim WHERE upper(claimreferencenumber) = inclaimreferencenumber) THEN
        outresult := outresult || '3,';
    END IF;
    SELECT company_fk INTO company FROM aeecompanyoptions WHERE upper(companycode) = coalesce(nullif(incompanycodeassigned, ''), incompanycode);
    IF company IS NULL AND coalesce(incompanycodeassigned, '') <> '' THEN
        outresult := outresult || '4,';
    ELSIF coalesce(inassigneduser, '') <> '' AND NOT EXISTS (SELECT 1 FROM aeebusrole WHERE login_name = inassigneduser AND company_fk = company) THEN
        outresult := outresult || '5,';
    END IF;
    IF coalesce(inpoolassigned, '') <> '' AND NOT EXISTS (SELECT 1 FROM aeebusrole WHERE aeebusroletype_fk = 1 AND company_fk = company
        AND inpoolassigned IN (login_name, description)) THEN
        outresult := outresult || '7,';
    END IF;
END $$;

-- CreateAssessmentInfo: what a new assessment of the insurer gets. The originator and number come from the numbering of the
-- creating (bridge) role; the assigned company by its code (else the insurer), the user by login and the pool (a group) in it;
-- the workflow definition is the insurer's and the initial status its first one
CREATE FUNCTION assessmentcreation.createinfo(inaeebusroleid bytea, ininsurancecompanyid bytea, inassigntocompany varchar,
    inassigneduser varchar, inpoolassigned varchar, OUT outnew_originator varchar, OUT outnewassessmentntnumber varchar,
    OUT outcurrentsequence integer, OUT outinternalreference varchar, OUT outinsurancewpcode integer, OUT outassigneduserid bytea,
    OUT outassignedcompanyid bytea, OUT outpoolid bytea, OUT outinitialstatus bytea, OUT outcustomernumber varchar,
    OUT outcurrentworkerti varchar, OUT outinsurerti varchar, OUT outcurrentworkersiteid varchar, OUT outinsurersiteid varchar,
    OUT outwfdefinitionid bytea, OUT outstatusdescription varchar)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE assessmentnumbering SET nextnumber = nextnumber + 1 WHERE aeebusrole_fk = inaeebusroleid
    RETURNING originator, lpad((nextnumber - 1)::text, 8, '0'), nextnumber - 1 INTO outnew_originator, outnewassessmentntnumber, outcurrentsequence;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'No assessment numbering for the creating role';
    END IF;
    outinternalreference := outnewassessmentntnumber;
    SELECT coalesce(max(w.code), 0) INTO outinsurancewpcode FROM workprovider w JOIN aeebusrole_workprovider bw ON bw.workprovider_fk = w.obid
     WHERE bw.aeebusrole_fk = ininsurancecompanyid;
    outassignedcompanyid := coalesce((SELECT company_fk FROM aeecompanyoptions WHERE upper(companycode) = upper(inassigntocompany) LIMIT 1),
        ininsurancecompanyid);
    SELECT obid INTO outassigneduserid FROM aeebusrole WHERE login_name = inassigneduser AND company_fk = outassignedcompanyid LIMIT 1;
    SELECT obid INTO outpoolid FROM aeebusrole WHERE aeebusroletype_fk = 1 AND company_fk = outassignedcompanyid
       AND inpoolassigned IN (login_name, description) LIMIT 1;
    SELECT obid INTO outwfdefinitionid FROM wfdefinition WHERE aeebusrole_fk = ininsurancecompanyid LIMIT 1;
    SELECT s.obid, s.description INTO outinitialstatus, outstatusdescription FROM wfstatus s JOIN wfstatustranslation t ON t.wfstatus_fk = s.obid
     WHERE t.wfdefinition_fk = outwfdefinitionid ORDER BY s.sequencestatus LIMIT 1;
    SELECT t.terminalid, s.siteid INTO outcurrentworkerti, outcurrentworkersiteid FROM aeebusrole r
      JOIN masterlist_terminalid t ON t.terminalid_fk = r.terminalid_fk LEFT JOIN masterlist_siteid s ON s.obid = t.siteid_fk
     WHERE r.obid = outassignedcompanyid LIMIT 1;
    SELECT t.terminalid, s.siteid INTO outinsurerti, outinsurersiteid FROM aeebusrole r
      JOIN masterlist_terminalid t ON t.terminalid_fk = r.terminalid_fk LEFT JOIN masterlist_siteid s ON s.obid = t.siteid_fk
     WHERE r.obid = ininsurancecompanyid LIMIT 1;
    SELECT externalcode INTO outcustomernumber FROM aeecompanyoptions WHERE company_fk = ininsurancecompanyid LIMIT 1;
END $$;

-- the rate cursor of CreateAssessmentInfo: the company's preset rate and its assessor-firm rate
CREATE FUNCTION assessmentcreation.createassessmentinfo(inaeebusroleid bytea, ininsurancecompanyid bytea, innotinferassnumonbridge integer,
    inuseasspreperwp integer, incountrycode varchar, inassigntocompany varchar, inassigneduser varchar, inpoolassigned varchar,
    OUT outnew_originator varchar, OUT outnewassessmentntnumber varchar, OUT outcurrentsequence integer, OUT ourrate refcursor,
    OUT outinternalreference varchar, OUT outinsurancewpcode integer, OUT outassigneduserid bytea, OUT outassignedcompanyid bytea,
    OUT outpoolid bytea, OUT outinitialstatus bytea, OUT outcustomernumber varchar, OUT outcurrentworkerti varchar, OUT outinsurerti varchar,
    OUT outcurrentworkersiteid varchar, OUT outinsurersiteid varchar, OUT outwfdefinitionid bytea, OUT outstatusdescription varchar)
LANGUAGE plpgsql AS $$
BEGIN
    SELECT * INTO outnew_originator, outnewassessmentntnumber, outcurrentsequence, outinternalreference, outinsurancewpcode,
        outassigneduserid, outassignedcompanyid, outpoolid, outinitialstatus, outcustomernumber, outcurrentworkerti, outinsurerti,
        outcurrentworkersiteid, outinsurersiteid, outwfdefinitionid, outstatusdescription
      FROM assessmentcreation.createinfo(inaeebusroleid, ininsurancecompanyid, inassigntocompany, inassigneduser, inpoolassigned);
    OPEN ourrate FOR SELECT p.obid AS presetrateobid, a.obid AS afrateobid, a.corrosionprotection, a.fixedpricepaintandmaterials,
        a.fixedsundryparts, a.labourrate, a.labourrate2, a.labourrate3, a.labourrate4, a.labourrate5, a.paintrate, a.paintrate2,
        a.labourvatrate, a.materialvatrate, a.overalldiscountpcnt, a.paintdiscount, a.paintindex, a.paintmatvatrate, a.panmechlabourdiscnt,
        a.partsdiscountpcnt, a.pearlescentupliftpcnt, a.sundrypartspcnt, a.taxrate1, a.taxrate2
      FROM afrate a JOIN presetrate p ON p.afrate_fk = a.obid WHERE a.company_obid = ininsurancecompanyid ORDER BY p.applicablefromdate DESC;
END $$;

-- the rate cursor of CreateAssessmentInfoNew: the rate details of the company's active rate definition
CREATE FUNCTION assessmentcreation.createassessmentinfonew(inaeebusroleid bytea, ininsurancecompanyid bytea, innotinferassnumonbridge integer,
    inuseasspreperwp integer, incountrycode varchar, inassigntocompany varchar, inassigneduser varchar, inpoolassigned varchar,
    OUT outnew_originator varchar, OUT outnewassessmentntnumber varchar, OUT outcurrentsequence integer, OUT ourrate refcursor,
    OUT outinternalreference varchar, OUT outinsurancewpcode integer, OUT outassigneduserid bytea, OUT outassignedcompanyid bytea,
    OUT outpoolid bytea, OUT outinitialstatus bytea, OUT outcustomernumber varchar, OUT outcurrentworkerti varchar, OUT outinsurerti varchar,
    OUT outcurrentworkersiteid varchar, OUT outinsurersiteid varchar, OUT outwfdefinitionid bytea, OUT outstatusdescription varchar)
LANGUAGE plpgsql AS $$
BEGIN
    SELECT * INTO outnew_originator, outnewassessmentntnumber, outcurrentsequence, outinternalreference, outinsurancewpcode,
        outassigneduserid, outassignedcompanyid, outpoolid, outinitialstatus, outcustomernumber, outcurrentworkerti, outinsurerti,
        outcurrentworkersiteid, outinsurersiteid, outwfdefinitionid, outstatusdescription
      FROM assessmentcreation.createinfo(inaeebusroleid, ininsurancecompanyid, inassigntocompany, inassigneduser, inpoolassigned);
    OPEN ourrate FOR SELECT d.obid, d.labourrate, d.labourrate1, d.labourrate2, d.labourrate3, d.labourrate4, d.labourrate5, d.paintrate,
        d.paintrate1
      FROM ratedetails d JOIN ratedefinition r ON r.obid = d.ratedefinition_fk WHERE r.company_fk = outassignedcompanyid AND r.isactive <> 0;
END $$;

-- GetCurrentWorkerAdminInfo: the company of the assigned role (a company role is its own company) and its site's contact
CREATE FUNCTION assessmentcreation.getcurrentworkeradmininfo(inassignedto bytea, OUT outcurrentworker bytea, OUT outadmininfo refcursor)
LANGUAGE plpgsql AS $$
BEGIN
    SELECT coalesce(company_fk, obid) INTO outcurrentworker FROM aeebusrole WHERE obid = inassignedto;
    OPEN outadmininfo FOR SELECT o.companytype_fk, c.emailaddress, s.externaltype, c.title, a.addressline1, a.addressline2, a.addressline3,
        a.addressline4, a.addressline5, c.firstname, a.postcode, c.surname, c.telbusiness, c.telfax, c.telhome, c.telmobile, c.telother,
        r.obid AS companyid
      FROM aeebusrole r JOIN aeecompanyoptions o ON o.company_fk = r.obid
      LEFT JOIN masterlist_terminalid t ON t.terminalid_fk = r.terminalid_fk LEFT JOIN masterlist_siteid s ON s.obid = t.siteid_fk
      LEFT JOIN contact c ON c.obid = s.contact_fk LEFT JOIN address a ON a.obid = s.address_fk
     WHERE r.obid = outcurrentworker;
END $$;

-- FinishAssessmentCreation: the created snapshot is taken out of parking, the assessment is assigned and given its
-- initial status; answers the assessment's key
CREATE FUNCTION assessmentcreation.finishassessmentcreation(insnapshotid bytea, inassignedto bytea, incompanyid bytea, ininitialstatus bytea,
    OUT outnewassessmentid bytea)
LANGUAGE plpgsql AS $$
DECLARE branch integer;
BEGIN
    SELECT documentid, branchid INTO outnewassessmentid, branch FROM assessmentsnapshot WHERE vid = insnapshotid;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'No snapshot for the new assessment';
    END IF;
    PERFORM documentcommands.updateassessmentparked(insnapshotid, 0);
    UPDATE assessmentsummary SET assignedto_fk = inassignedto
     WHERE assessment_fk = outnewassessmentid AND inassignedto <> '\x00000000000000000000000000000000'::bytea;
    IF ininitialstatus IS NOT NULL THEN
        UPDATE h_authorisation SET wfstatus_fk = ininitialstatus WHERE assessment_fk = outnewassessmentid AND branchid = branch;
        UPDATE snapshotassessmentsummary SET wfstatus_fk = ininitialstatus WHERE obid = insnapshotid;
    END IF;
END $$;

-- 040 PackageWorkFlowNet.SaveTransaction by the event type's code
CREATE FUNCTION workflowpackage_net.inserttransactionscode(inassessment_fk bytea, inaeebusrole bytea, ineventtypecode varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO wftransaction (assessment_fk, aeebusrole_fk, eventtype_fk) SELECT inassessment_fk, inaeebusrole, obid FROM eventtype WHERE code = ineventtypecode
$$;
