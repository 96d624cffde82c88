-- What 060's legacy rendering engine reads besides the report definitions (60_reports.sql): the assessment
-- types a work provider offers, which the assessment reports list.
CREATE TABLE workproviderassessmenttype (obid bytea PRIMARY KEY, active integer, assessmenttype_fk integer, description varchar(255),
    numorder integer, workprovider_fk bytea);
