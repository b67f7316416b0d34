-- Stand-in (stubs/SqlClient): the T-SQL functions and operators that the code's SQL uses, as PostgreSQL functions.
-- Loaded into every database the stand-in serves (db/setup-db.sh runs it before db/schema.sql).

CREATE OR REPLACE FUNCTION getdate() RETURNS timestamp LANGUAGE sql STABLE AS $$ SELECT localtimestamp(3) $$;
CREATE OR REPLACE FUNCTION getutcdate() RETURNS timestamp LANGUAGE sql STABLE AS $$ SELECT (now() AT TIME ZONE 'utc')::timestamp(3) $$;
CREATE OR REPLACE FUNCTION newid() RETURNS uuid LANGUAGE sql VOLATILE AS $$ SELECT gen_random_uuid() $$;
CREATE OR REPLACE FUNCTION len(value text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT length(rtrim(value)) $$;
CREATE OR REPLACE FUNCTION len(value anyelement) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT length(rtrim(value::text)) $$;
CREATE OR REPLACE FUNCTION datalength(value anyelement) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT octet_length(value::text) $$;
CREATE OR REPLACE FUNCTION space(n integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT repeat(' ', n) $$;
CREATE OR REPLACE FUNCTION replicate(value text, n integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT repeat(value, greatest(n, 0)) $$;
CREATE OR REPLACE FUNCTION quotename(value text) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT '[' || replace(value, ']', ']]') || ']' $$;
CREATE OR REPLACE FUNCTION charindex(find text, within text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT strpos(within, find) $$;
CREATE OR REPLACE FUNCTION charindex(find text, within text, start integer) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN strpos(substr(within, greatest(start, 1)), find) = 0 THEN 0 ELSE strpos(substr(within, greatest(start, 1)), find) + greatest(start, 1) - 1 END $$;
CREATE OR REPLACE FUNCTION isnumeric(value text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN value ~ '^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$' THEN 1 ELSE 0 END $$;
CREATE OR REPLACE FUNCTION isnumeric(value numeric) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT CASE WHEN value IS NULL THEN 0 ELSE 1 END $$;
CREATE OR REPLACE FUNCTION isdate(value text) RETURNS integer LANGUAGE plpgsql IMMUTABLE AS $$
BEGIN
    IF value IS NULL OR btrim(value) = '' THEN RETURN 0; END IF;
    PERFORM value::timestamp;
    RETURN 1;
EXCEPTION WHEN others THEN
    RETURN 0;
END $$;
CREATE OR REPLACE FUNCTION isdate(value timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT CASE WHEN value IS NULL THEN 0 ELSE 1 END $$;
CREATE OR REPLACE FUNCTION object_id(name text) RETURNS oid LANGUAGE sql STABLE AS $$
    SELECT to_regclass(lower(regexp_replace(replace(replace(name, '[', ''), ']', ''), '^(dbo\.)', '', 'i')))::oid $$;
CREATE OR REPLACE FUNCTION object_id(name text, kind text) RETURNS oid LANGUAGE sql STABLE AS $$
    SELECT coalesce(object_id(name), (SELECT p.oid FROM pg_proc p WHERE p.proname = lower(name) LIMIT 1)) $$;
CREATE OR REPLACE FUNCTION year(value timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT extract(year FROM value)::integer $$;
CREATE OR REPLACE FUNCTION month(value timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT extract(month FROM value)::integer $$;
CREATE OR REPLACE FUNCTION day(value timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT extract(day FROM value)::integer $$;

CREATE OR REPLACE FUNCTION tsql_unit(part text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE lower(part)
        WHEN 'yy' THEN 'year' WHEN 'yyyy' THEN 'year' WHEN 'year' THEN 'year'
        WHEN 'qq' THEN 'quarter' WHEN 'q' THEN 'quarter' WHEN 'quarter' THEN 'quarter'
        WHEN 'mm' THEN 'month' WHEN 'm' THEN 'month' WHEN 'month' THEN 'month'
        WHEN 'dd' THEN 'day' WHEN 'd' THEN 'day' WHEN 'day' THEN 'day' WHEN 'dy' THEN 'doy' WHEN 'dayofyear' THEN 'doy'
        WHEN 'wk' THEN 'week' WHEN 'ww' THEN 'week' WHEN 'week' THEN 'week' WHEN 'dw' THEN 'dow' WHEN 'weekday' THEN 'dow'
        WHEN 'hh' THEN 'hour' WHEN 'hour' THEN 'hour' WHEN 'mi' THEN 'minute' WHEN 'n' THEN 'minute' WHEN 'minute' THEN 'minute'
        WHEN 'ss' THEN 'second' WHEN 's' THEN 'second' WHEN 'second' THEN 'second'
        ELSE lower(part) END $$;
CREATE OR REPLACE FUNCTION dateadd(part text, n numeric, value timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE tsql_unit(part)
        WHEN 'quarter' THEN value + make_interval(months => 3 * n::integer)
        WHEN 'doy' THEN value + make_interval(days => n::integer)
        WHEN 'dow' THEN value + make_interval(days => n::integer)
        WHEN 'week' THEN value + make_interval(weeks => n::integer)
        ELSE value + (n::text || ' ' || tsql_unit(part))::interval END $$;
CREATE OR REPLACE FUNCTION datediff(part text, first timestamp, second timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE tsql_unit(part)
        WHEN 'year' THEN extract(year FROM second)::integer - extract(year FROM first)::integer
        WHEN 'quarter' THEN (extract(year FROM second)::integer * 4 + extract(quarter FROM second)::integer) - (extract(year FROM first)::integer * 4 + extract(quarter FROM first)::integer)
        WHEN 'month' THEN (extract(year FROM second)::integer * 12 + extract(month FROM second)::integer) - (extract(year FROM first)::integer * 12 + extract(month FROM first)::integer)
        WHEN 'week' THEN ((second::date - extract(dow FROM second)::integer) - (first::date - extract(dow FROM first)::integer)) / 7
        WHEN 'hour' THEN floor(extract(epoch FROM date_trunc('hour', second) - date_trunc('hour', first)) / 3600)::integer
        WHEN 'minute' THEN floor(extract(epoch FROM date_trunc('minute', second) - date_trunc('minute', first)) / 60)::integer
        WHEN 'second' THEN floor(extract(epoch FROM date_trunc('second', second) - date_trunc('second', first)))::integer
        ELSE second::date - first::date END $$;
CREATE OR REPLACE FUNCTION datepart(part text, value timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE tsql_unit(part) WHEN 'dow' THEN extract(dow FROM value)::integer + 1 ELSE date_part(tsql_unit(part), value)::integer END $$;
CREATE OR REPLACE FUNCTION datename(part text, value timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE tsql_unit(part) WHEN 'month' THEN trim(to_char(value, 'Month')) WHEN 'dow' THEN trim(to_char(value, 'Day'))
        ELSE date_part(tsql_unit(part), value)::integer::text END $$;

-- CONVERT(varchar, value, style): the date styles the code uses.
CREATE OR REPLACE FUNCTION tsql_style(value timestamp, style integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT to_char(value, CASE style
        WHEN 1 THEN 'MM/DD/YY' WHEN 101 THEN 'MM/DD/YYYY' WHEN 3 THEN 'DD/MM/YY' WHEN 103 THEN 'DD/MM/YYYY'
        WHEN 10 THEN 'MM-DD-YY' WHEN 110 THEN 'MM-DD-YYYY' WHEN 11 THEN 'YY/MM/DD' WHEN 111 THEN 'YYYY/MM/DD'
        WHEN 5 THEN 'DD-MM-YY' WHEN 105 THEN 'DD-MM-YYYY'
        WHEN 12 THEN 'YYMMDD' WHEN 112 THEN 'YYYYMMDD' WHEN 8 THEN 'HH24:MI:SS' WHEN 108 THEN 'HH24:MI:SS'
        WHEN 106 THEN 'DD Mon YYYY' WHEN 107 THEN 'Mon DD, YYYY' WHEN 23 THEN 'YYYY-MM-DD'
        WHEN 120 THEN 'YYYY-MM-DD HH24:MI:SS' WHEN 20 THEN 'YYYY-MM-DD HH24:MI:SS' WHEN 121 THEN 'YYYY-MM-DD HH24:MI:SS.MS'
        WHEN 126 THEN 'YYYY-MM-DD"T"HH24:MI:SS.MS' WHEN 114 THEN 'HH24:MI:SS:MS' WHEN 14 THEN 'HH24:MI:SS:MS'
        ELSE 'Mon DD YYYY HH12:MIAM' END) $$;
CREATE OR REPLACE FUNCTION tsql_style(value text, style integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN isdate(value) = 1 THEN tsql_style(value::timestamp, style) ELSE value END $$;
CREATE OR REPLACE FUNCTION tsql_style(value numeric, style integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT value::text $$;

-- FORMAT(datetime, pattern) (TSql.cs sends it as tsql_format, PostgreSQL's format being another function): the .NET date
-- pattern's parts as to_char's.
CREATE OR REPLACE FUNCTION tsql_format(value timestamp, pattern text) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT to_char(value, replace(replace(replace(replace(replace(pattern, 'yyyy', 'YYYY'), 'dd', 'DD'), 'HH', 'HH24'), 'mm', 'MI'), 'ss', 'SS')) $$;

-- '+' between strings concatenates, as in T-SQL.
DO $$ BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
        CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
    END IF;
    IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'varchar'::regtype AND oprright = 'varchar'::regtype) THEN
        CREATE FUNCTION tsql_concat(a varchar, b varchar) RETURNS varchar LANGUAGE sql IMMUTABLE AS 'SELECT a || b';
        CREATE OPERATOR + (LEFTARG = varchar, RIGHTARG = varchar, FUNCTION = tsql_concat);
    END IF;
END $$;

-- Text (or varchar) given for a datetime: as SQL Server, an empty or blank text is 1900-01-01 (which the code reads back as an empty date);
-- other text is read as PostgreSQL reads a timestamp. The cast is implicit, as SQL Server converts text to datetime in
-- assignments and comparisons alike. The stand-in sends an empty text parameter as text (SqlParameter.ToNpgsql).
CREATE OR REPLACE FUNCTION tsql_datetime(value text) RETURNS timestamp LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN btrim(value) = '' THEN timestamp '1900-01-01' ELSE timestamp_in(value::cstring, 0, -1) END $$;
-- ISNULL(column, ''): the empty text as the column's type takes it (a datetime's 1900-01-01, an integer's 0), as SQL Server converts it.
CREATE OR REPLACE FUNCTION tsql_empty(value anyelement) RETURNS anyelement LANGUAGE plpgsql STABLE AS $$
DECLARE result ALIAS FOR $0; BEGIN result := ''::text; RETURN result; END $$;
-- Likewise an empty text stored into an integer column is 0.
CREATE OR REPLACE FUNCTION tsql_integer(value text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN btrim(value) = '' THEN 0 ELSE int4in(value::cstring) END $$;
CREATE OR REPLACE FUNCTION tsql_bigint(value text) RETURNS bigint LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN btrim(value) = '' THEN 0 ELSE int8in(value::cstring) END $$;
-- And an integer compared with an empty text (an empty parameter, which the stand-in sends as text) compares with 0.
CREATE OR REPLACE FUNCTION tsql_integer_equals(left_value integer, right_value text) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$
    SELECT left_value = tsql_integer(right_value) $$;
DO $$ BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_cast WHERE castsource = 'text'::regtype AND casttarget = 'timestamp'::regtype) THEN
        CREATE CAST (text AS timestamp) WITH FUNCTION tsql_datetime(text) AS IMPLICIT;
    END IF;
    IF NOT EXISTS (SELECT 1 FROM pg_cast WHERE castsource = 'varchar'::regtype AND casttarget = 'timestamp'::regtype) THEN
        CREATE CAST (varchar AS timestamp) WITH FUNCTION tsql_datetime(text) AS IMPLICIT;
    END IF;
    IF NOT EXISTS (SELECT 1 FROM pg_cast WHERE castsource = 'text'::regtype AND casttarget = 'integer'::regtype) THEN
        CREATE CAST (text AS integer) WITH FUNCTION tsql_integer(text) AS ASSIGNMENT;
    END IF;
    IF NOT EXISTS (SELECT 1 FROM pg_cast WHERE castsource = 'text'::regtype AND casttarget = 'bigint'::regtype) THEN
        CREATE CAST (text AS bigint) WITH FUNCTION tsql_bigint(text) AS ASSIGNMENT;
    END IF;
    IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '=' AND oprleft = 'integer'::regtype AND oprright = 'text'::regtype) THEN
        CREATE OPERATOR = (LEFTARG = integer, RIGHTARG = text, FUNCTION = tsql_integer_equals);
    END IF;
END $$;

-- SQL Server's logins, database users and roles, answered from PostgreSQL's own: a login is a role that may log in (holding
-- CONNECT SQL), a database user a role granted CONNECT on this database (its owner is dbo), db_datareader a role that reads every
-- table made here.
-- sp_grantdbaccess, sp_addrolemember and sp_revokedbaccess make and take those grants (and return 0, success, as SQL Server's do).
DO $$ BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'db_datareader') THEN CREATE ROLE db_datareader; END IF;
END $$;
ALTER DEFAULT PRIVILEGES IN SCHEMA public GRANT SELECT ON TABLES TO db_datareader;
CREATE SCHEMA IF NOT EXISTS sys;
CREATE OR REPLACE VIEW sys.server_principals AS
    SELECT oid::integer AS principal_id, rolname::varchar AS name, CASE WHEN rolcanlogin THEN 'SQL_LOGIN' ELSE 'SERVER_ROLE' END AS type_desc FROM pg_roles;
CREATE OR REPLACE VIEW sys.server_permissions AS
    SELECT oid::integer AS grantee_principal_id, 'GRANT'::varchar AS state_desc, 'CONNECT SQL'::varchar AS permission_name FROM pg_roles WHERE rolcanlogin;
CREATE OR REPLACE VIEW sys.database_principals AS
    SELECT r.oid::integer AS principal_id, (CASE WHEN r.oid = d.datdba THEN 'dbo' ELSE r.rolname END)::varchar AS name,
           CASE WHEN r.rolcanlogin THEN 'SQL_USER' ELSE 'DATABASE_ROLE' END AS type_desc
    FROM pg_roles r JOIN pg_database d ON d.datname = current_database()
    WHERE r.rolname = 'db_datareader' OR r.oid = d.datdba
       OR EXISTS (SELECT 1 FROM aclexplode(d.datacl) a WHERE a.grantee = r.oid AND a.privilege_type = 'CONNECT');
CREATE OR REPLACE VIEW sys.sysusers AS SELECT principal_id AS uid, name FROM sys.database_principals;
CREATE OR REPLACE VIEW sys.database_role_members AS
    SELECT roleid::integer AS role_principal_id, member::integer AS member_principal_id FROM pg_auth_members;
CREATE OR REPLACE FUNCTION sp_grantdbaccess(loginame text, name_in_db text DEFAULT NULL) RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE format('GRANT CONNECT ON DATABASE %I TO %I', current_database(), loginame);
    RETURN 0;
END $$;
CREATE OR REPLACE FUNCTION sp_addrolemember(rolename text, membername text) RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE format('GRANT %I TO %I', rolename, membername);
    RETURN 0;
END $$;
CREATE OR REPLACE FUNCTION sp_revokedbaccess(name_in_db text) RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE format('REVOKE ALL ON ALL TABLES IN SCHEMA public FROM %I', name_in_db);
    EXECUTE format('REVOKE db_datareader FROM %I', name_in_db);
    EXECUTE format('REVOKE CONNECT ON DATABASE %I FROM %I', current_database(), name_in_db);
    RETURN 0;
END $$;
