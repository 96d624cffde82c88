-- What 060's legacy rendering engine reads besides the report definitions (60_reports.sql): the assessment
-- types a work provider offers, which the assessment reports list.
CREATE TABLE workproviderassessmenttype (obid bytea PRIMARY KEY, active integer, assessmenttype_fk integer, description varchar(255),
    numorder integer, workprovider_fk bytea);

-- The general configuration values (e.g. 'TML', the hours a report adds to the server's times), which 060's
-- engines read by code.
CREATE TABLE generalconfigurations (obid bytea PRIMARY KEY, begindate timestamp, code varchar(255), countrycode varchar(3),
    currentvalue varchar(255), description varchar(1000), enddate timestamp, ntc_header varchar(255));
