-- 050's engine (LanteTro) path: the look-ups it reads before and after the engine call (cross-charge customer
-- numbers by station code).
CREATE TABLE masterlist_stationcode (obid bytea PRIMARY KEY, aeebusrole_fk bytea, stationcode_fk bytea);
