-- 053 UserServices: the roles and permissions its user-access look-ups read, and the password history a
-- password change writes through ADMIN_NET.
CREATE TABLE permission (obid bytea, accessurl text, category_fk integer, code text, description text, isrequired integer, parentcode text, position integer, system_fk integer, aexpressmenu_fk bytea, parent_fk bytea, logondata_fk bytea);
CREATE TABLE aexpressmenu (obid bytea, description text, isactive integer, isasignedbydefault integer, ismain integer, isvisible integer, name text, position integer, system_fk integer, url text, aexpressmenu_fk bytea, aexpressrole_aemenu_fk bytea, permission_fk bytea, headermenu_fk bytea);
CREATE TABLE aexpressrole (obid bytea, companytype_fk integer, description text, isactive integer, isadmin integer, isdefault integer, name text, workprovider_fk bytea, visibilitybyrole_fk bytea, aexpressrole_aemenu_fk bytea, user_role_fk bytea, entities_permission_fk bytea, applicationpageaccess_fk bytea);
-- A user's roles, and the permissions given to a role or straight to a user.
CREATE TABLE user_role (aeebusrole_fk bytea, aexpressrole_fk bytea);
CREATE TABLE entities_permission (obid bytea, allow integer, permission_fk bytea, aexpressrole_fk bytea, user_fk bytea);
-- A role's control set: attributes of screen elements, each under a permission given to the role.
CREATE TABLE cselement (obid bytea, elementtype_fk integer, label text, parenturl text, selector text, system_fk integer);
CREATE TABLE csattributes (obid bytea, attributename text, attributevalue text, condition text, csdefinition_fk bytea, cselement_fk bytea, permission_fk bytea, entities_permission_fk bytea);
-- 022 AdminServices: the permissions that a user role type has in a system, which a user update reads.
CREATE TABLE permissiontype (obid bytea, busroletype_fk integer, issystemaccess integer, permission_fk integer, system_fk integer);

-- The persistence hands no key for the history row's AeeBusRole link (as with AEEACTIVESESSION), so aeebusrole_fk stays empty.
CREATE TABLE aeepasswordhistory (obid bytea, datecreated timestamp, password text, aeebusrole_fk bytea);
CREATE FUNCTION admin_net.insertaeepasswordhistory(inobid bytea, indatecreated timestamp, inpassword text, inaeebusrole bytea)
RETURNS void LANGUAGE sql AS $$ INSERT INTO aeepasswordhistory (obid, datecreated, password, aeebusrole_fk) VALUES (inobid, indatecreated, inpassword, inaeebusrole) $$;
