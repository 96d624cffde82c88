-- FentaRel download back end (007 ADPersistance, DSL package AEDownLoader): the files of each
-- model that the Sync service lists, and the download sessions with their statistics.
CREATE SCHEMA aedownloader;

CREATE TABLE aedownloader.modelfile (
    filekey          varchar(36) PRIMARY KEY,
    countrycode      varchar(10) NOT NULL,
    manufacturercode varchar(50) NOT NULL,
    modelnumber      varchar(50) NOT NULL,
    filename         varchar(255) NOT NULL,
    -- the client's folder for the file: WTB, OffData, RepairTip or VehicleData
    clientpath       varchar(20) NOT NULL,
    -- the version folder under the country's folder that holds the file
    lastversion      varchar(50) NOT NULL
);

CREATE TABLE aedownloader.downloadsession (
    sessionid            varchar(36) PRIMARY KEY,
    startdate            timestamp NOT NULL,
    enddate              timestamp,
    userid               varchar(100),
    username             varchar(200),
    workstationname      varchar(100),
    companyid            varchar(100),
    companyname          varchar(200),
    downloadedfilescount integer,
    downloadedfilenames  text,
    downloadedbytes      bigint,
    transferspeed        bigint,
    transferduration     bigint,
    totalduration        bigint
);

-- One model: Mexico, manufacturer VW, model 1234, version 1.
INSERT INTO aedownloader.modelfile VALUES
    ('6f1c2a60-0d5e-4b8e-9a51-0c7b9e2d4a01', 'MX', 'VW', '1234', '1234.wtb', 'WTB', '1'),
    ('6f1c2a60-0d5e-4b8e-9a51-0c7b9e2d4a02', 'MX', 'VW', '1234', '1234.dtb', 'OffData', '1'),
    ('6f1c2a60-0d5e-4b8e-9a51-0c7b9e2d4a03', 'MX', 'VW', '1234', '1234.ars', 'RepairTip', '1'),
    ('6f1c2a60-0d5e-4b8e-9a51-0c7b9e2d4a04', 'MX', 'VW', '1234', '1234.d3d', 'VehicleData', '1');
