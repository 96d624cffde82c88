-- The lookups the x-record mapper (068) searches while reading: the paint codes of a manufacturer's data file.
CREATE TABLE paints_lkp (obid bytea, datfile text, description text, paintcode text, ptype text);
