-- What the Oracle persistence layer (075 OPConnection, OraclePersistence) calls on every database:
-- Oracle's DUAL, the session tagging procedure SetClientInfo and DBMS_APPLICATION_INFO.
-- The client info of a session shows as its application_name in pg_stat_activity.
CREATE VIEW dual AS SELECT 'X'::varchar(1) AS dummy;

CREATE FUNCTION setclientinfo(insessionid bytea) RETURNS void LANGUAGE sql AS
$$ SELECT set_config('application_name', encode(insessionid, 'hex'), false) $$;

CREATE SCHEMA dbms_application_info;
CREATE FUNCTION dbms_application_info.set_client_info(client_info text) RETURNS void LANGUAGE sql AS
$$ SELECT set_config('application_name', client_info, false) $$;
