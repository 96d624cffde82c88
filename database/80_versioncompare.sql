-- 054 VersionCompareServer: the key a snapshot's version is loaded by (assessment, branch, the snapshot's time as
-- yyyymmddhhmissffffff), read from the snapshot table of 50_architectural.sql.
CREATE FUNCTION documentcommands.getcompositekeyforsnapshotid(insnapshotid bytea, OUT outobid bytea, OUT outbranchid integer,
    OUT outdvc varchar)
LANGUAGE sql AS $$
    SELECT documentid, branchid, to_char(dvc, 'YYYYMMDDHH24MISSUS') FROM assessmentsnapshot WHERE vid = insnapshotid
$$;

-- The version list (GetAvailableVersions) reads the assessment and its estimate as versioned tables; here they are not
-- versioned, so each branch that a snapshot of the document has sees the one row, valid at all times.
CREATE VIEW h_assessment AS
    SELECT a.*, s.branchid, timestamp '-infinity' AS dvc, timestamp 'infinity' AS dvs
    FROM assessment a JOIN (SELECT DISTINCT documentid, branchid FROM assessmentsnapshot) s ON s.documentid = a.obid;
CREATE VIEW h_damageestimate AS
    SELECT d.obid, d.estimatedescription, a.obid AS assessment_fk, a.branchid, a.dvc, a.dvs
    FROM damageestimate d JOIN h_assessment a ON a.damageestimate_fk = d.obid OR d.assessment_fk = a.obid;
CREATE TABLE authorisationstatusenum (id integer PRIMARY KEY, description varchar(100));
-- Oracle's DECODE with one search value and a default (HEXTORAW is in 52_commontools.sql).
CREATE FUNCTION decode(text, text, integer, integer) RETURNS integer LANGUAGE sql IMMUTABLE AS
    $$ SELECT CASE WHEN $1 = $2 THEN $3 ELSE $4 END $$;
