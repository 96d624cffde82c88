-- 039 Networking (SendDispatcher, InternalSendConfig): the sending company's options are loaded with their shared
-- links (Company, StandardFilterset, DefaultCurrency), which the persistence reads by AEECOMPANYOPTIONS_FK on the linked
-- tables.
ALTER TABLE aeebusrole ADD COLUMN IF NOT EXISTS aeecompanyoptions_fk bytea;
CREATE TABLE IF NOT EXISTS currencydefinition (obid bytea, code text, decimaldigits integer, decimalseparator text, groupseparator text,
    groupsizes text, negativepattern integer, positivepattern integer, symbol text, aeecompanyoptions_fk bytea);
