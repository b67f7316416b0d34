-- WinRecs database in PostgreSQL: the tables, views and stored procedures (as functions) that the jobs use, in their
-- plainest working form, and the rows the program needs to start. Names are unquoted (the SQL Server stand-in folds
-- [Names] to lower case); bit columns are integer, as the code compares them with 0 and 1.

-- Version row: compared with the LogIn assembly version (Directory.Build.props) at sign-in.
CREATE TABLE w3_version (
    majornum integer NOT NULL DEFAULT 0,
    minornum integer NOT NULL DEFAULT 0,
    buildnum integer NOT NULL DEFAULT 0,
    revision integer NOT NULL DEFAULT 0,
    version varchar(20) NOT NULL,
    fullversion varchar(50) NOT NULL DEFAULT '',
    build varchar(50) NOT NULL DEFAULT '',
    grouper varchar(50),
    codesmart varchar(50)
);
INSERT INTO w3_version (majornum, minornum, buildnum, revision, version, fullversion, build, grouper, codesmart)
VALUES (3, 26, 4, 31, '3.26.4.31', '3.26.4.31', '31', '2024', '');

-- Key procedures: each hands back a new key as its return value (NewChartNumber / NewEncounterNumber in an output).
CREATE SEQUENCE record_key START 1000;
CREATE SEQUENCE lookup_key START 1000;
CREATE SEQUENCE batch_key START 1000;
CREATE SEQUENCE chart_number START 100000;
CREATE SEQUENCE encounter_number START 100000;
CREATE FUNCTION newrecordkey() RETURNS bigint LANGUAGE sql AS $$ SELECT nextval('record_key') $$;
CREATE FUNCTION newlookupkey() RETURNS bigint LANGUAGE sql AS $$ SELECT nextval('lookup_key') $$;
CREATE FUNCTION newbatchkey() RETURNS bigint LANGUAGE sql AS $$ SELECT nextval('batch_key') $$;
CREATE FUNCTION newchartnumber(OUT newchart varchar) LANGUAGE sql AS $$ SELECT nextval('chart_number')::varchar $$;
CREATE FUNCTION newencounternumber(moduletype integer, institutionnumber integer, OUT newencounter varchar) LANGUAGE sql AS $$
    SELECT nextval('encounter_number')::varchar $$;
-- Grouper engine (024): the CACS grouping tables its calculators read.
create table tgrouper_cacs_logic (
    methodology_year int not null,
    logic_type_code varchar(1) not null,
    cacs_partition_code varchar(1) not null,
    branch_code varchar(3) not null,
    cacs_split1_code varchar(3) not null,
    cacs_split2_code varchar(3) not null,
    cacs_split3_code varchar(3) not null,
    cacs_split4_code varchar(3) not null,
    mac_code varchar(2),
    cacs_code varchar(4)
);
create table tgrouper_cacs_age_category_assign (
    methodology_year int not null,
    age_code varchar(1) not null,
    age_num int not null,
    cacs_age_category_code varchar(1)
);
create table tgrouper_cacs_base_riw (
    methodology_year int not null,
    cacs_code varchar(4) not null,
    cacs_age_category_code varchar(1) not null,
    cacs_anaesthetic_code varchar(1) not null,
    cacs_base_riw numeric(9,4)
);
create table tgrouper_prov_cacs_base_riw (
    methodology_year int not null,
    cacs_code varchar(4) not null,
    cacs_age_category_code varchar(1) not null,
    cacs_anaesthetic_code varchar(1) not null,
    prov_cacs_base_riw numeric(9,4)
);
create table tgrouper_cacs_cacs (
    methodology_year int not null,
    cacs_code varchar(4) not null,
    cacs_long_e_desc varchar(255)
);
