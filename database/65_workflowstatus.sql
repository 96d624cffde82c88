-- 045 ManageWorkFlow.ChangeStatus: the WorkFlowPackage_NET functions of a workflow status change, written from what
-- 040's PackageWorkFlowNet passes and reads. A work provider's workflow belongs to the company that handles it
-- (AEEBUSROLE_WORKPROVIDER) and has a workflow definition, as in GetWFDefinitionForWPCode.

-- the company that handles the work provider of this code and has a workflow definition: its key, definition and code
CREATE FUNCTION workflowpackage_net.determineifwphaswfd(inworkprovidercode integer,
    OUT outcompanyobid bytea, OUT outwfdefinition bytea, OUT outcompanycode varchar)
LANGUAGE sql AS $$
    SELECT w.aeebusrole_fk, w.obid, o.companycode::varchar FROM workprovider wp
      JOIN aeebusrole_workprovider bw ON bw.workprovider_fk = wp.obid
      JOIN wfdefinition w ON w.aeebusrole_fk = bw.aeebusrole_fk
      LEFT JOIN aeecompanyoptions o ON o.company_fk = w.aeebusrole_fk
     WHERE wp.code = inworkprovidercode LIMIT 1
$$;

-- a status change of an assessment: the source is the company that owns it and its latest snapshot; the target is the
-- company that handles its work provider, with that company's workflow definition. When the target is another company
-- the assessment is sent as a new one (no target assessment or snapshot yet).
CREATE FUNCTION workflowpackage_net.getchangestatusinformation(inassessmenid bytea, inrequestedbyid bytea,
    OUT outisrepairer integer, OUT outcreatenew integer, OUT outsourcecompaniid bytea, OUT outassessmentobidtosend bytea,
    OUT outcompanyidtosend bytea, OUT outwfdefinition bytea, OUT outsourcesnapshotid bytea, OUT outtargetsnapshotid bytea,
    OUT outreqcompanyid bytea)
LANGUAGE plpgsql AS $$
BEGIN
    SELECT a.owner_fk INTO outsourcecompaniid FROM assessment a WHERE a.obid = inassessmenid;
    SELECT w.aeebusrole_fk, w.obid INTO outcompanyidtosend, outwfdefinition FROM assessment a
      JOIN aeebusrole_workprovider bw ON bw.workprovider_fk = a.workprovider_fk
      JOIN wfdefinition w ON w.aeebusrole_fk = bw.aeebusrole_fk
     WHERE a.obid = inassessmenid LIMIT 1;
    outisrepairer := CASE WHEN EXISTS (SELECT 1 FROM aeecompanyoptions WHERE company_fk = outsourcecompaniid AND companytype_fk = 2) THEN 1 ELSE 0 END;
    outcreatenew := CASE WHEN outcompanyidtosend IS DISTINCT FROM outsourcecompaniid THEN 1 ELSE 0 END;
    outsourcesnapshotid := documentcommands.getlatestsnapshotidforobid(inassessmenid);
    IF outcreatenew = 0 THEN
        outassessmentobidtosend := inassessmenid;
        outtargetsnapshotid := outsourcesnapshotid;
    END IF;
    SELECT company_fk INTO outreqcompanyid FROM aeebusrole WHERE obid = inrequestedbyid;
END $$;

-- the event of a status change, recorded against the estimate's calculation at the assessment's branch
CREATE TABLE assessmenttypeevents (assessment_fk bytea, calculation_fk bytea, damageestimate_fk bytea, eventtype_fk bytea,
    branchid integer, requesteddate timestamp);
CREATE FUNCTION workflowpackage_net.updateassessmenttypeevents(inbranchid bigint, inassessment bytea, incalculation bytea,
    indamageestimate bytea, ineventtype bytea, inrequesteddate timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO assessmenttypeevents VALUES (inassessment, incalculation, indamageestimate, ineventtype, inbranchid, inrequesteddate)
$$;

-- the audit rules of a status change (ManageWorkFlow.GetAuditRules) are read with their rule groups' passed results
CREATE TABLE ruleresult (obid bytea PRIMARY KEY, value varchar(255), aeerulegroup_fk bytea);
