-- 080 AssessmentUtilities.GetWorkProviderRowDefinitions / GetCompanyRowDefinitions: the header, supplier header and
-- footer rows that a work provider (or company) prints at the top and foot of its RDLC reports (060's RDLC engine),
-- with the columns the persistence's searches read.
CREATE TABLE workproviderheader (obid bytea PRIMARY KEY, reg integer, reportcode varchar(24), aeebusrole_fk bytea, workprovider_fk bytea,
    workproviderrowdefinition_fk bytea);
CREATE TABLE workproviderrowdefinition (obid bytea PRIMARY KEY, field varchar(150), image bytea, orden integer, align_fk integer,
    textsize_fk integer, textstyle_fk integer, valuetype_fk integer, workproviderheader_fk bytea);
CREATE TABLE supplierheader (obid bytea PRIMARY KEY, reg integer, reportcode varchar(24), workprovider_fk bytea, supplierrowdefinition_fk bytea);
CREATE TABLE supplierrowdefinition (obid bytea PRIMARY KEY, field varchar(150), orden integer, align_fk integer, textsize_fk integer,
    textstyle_fk integer, valuetype_fk integer, supplierheader_fk bytea);
CREATE TABLE workproviderfooter (obid bytea PRIMARY KEY, reg integer, reportcode varchar(24), workprovider_fk bytea,
    workproviderfootrowdefenition_fk bytea);
CREATE TABLE workproviderfootrowdefenition (obid bytea PRIMARY KEY, field varchar(150), orden integer, align_fk integer, valuetype_fk integer, workproviderfooter_fk bytea);
