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

-- Sign-in (004 LORLANIX.LogIn): the tables its SQL reads and writes.
-- Readers: LoginElements.Build (USER_Authenticate, USER_Profile, USER_Elements, W3_Elements, USER_RegionLink/REGN_Elements,
-- USER_HospitalLink/HOSP_Elements), cVersion.CreateInstance (W3_Version), LoginEntryPoint.StartWinRecs (W3_Version.Version).
-- Writers: cSaveUserPasswordAttempt (PasswordAttempt), cTEMP_UpdateNewUserPassword (UserPasswordNew),
-- cSaveChangePassword (PasswordAttempt=0, UserPassword, UserPasswordNew if present; USER_Elements FirstPasswordAccess='False'),
-- LoginElements.ConvertToEncryptNew (USER_Elements NTAuthPassN).
-- Casts in the code: (int)Rows[0]["RecordID"] and (int)Rows[0]["PasswordAttempt"] -> these must come back as integer (Int32),
-- also through coalesce(PasswordAttempt, 0). Everything else is read with ToString().

CREATE TABLE user_authenticate (
    recordid            integer PRIMARY KEY,
    username            varchar(50) NOT NULL,
    userpassword        varchar(200),          -- cEncryptionOld.Encrypt(password), base64 text (see note)
    userpasswordnew     varchar(200),          -- cEncryptionNew.Encrypt(password); written by cTEMP_UpdateNewUserPassword on first good login
    passwordattempt     integer DEFAULT 0,     -- failed attempts; set to attempts+1 on a wrong password, 0 on success/change
    passwordchangedays  integer DEFAULT 0,
    passwordexpirydate  timestamp              -- NULL = never (query then returns '2199/04/01'); read as convert(varchar(20), x, 111)
);

CREATE TABLE user_profile (
    recordid   integer PRIMARY KEY,            -- same id as user_authenticate.recordid (inner join)
    lastname   varchar(50),
    firstname  varchar(50),
    userdescription varchar(100),
    validfrom  timestamp,                      -- getdate() must lie between validfrom and validto, else the password counts as expired
    validto    timestamp
);

CREATE TABLE user_elements (                   -- per-user key/values: FirstPasswordAccess ('True'/'False'), NTAuth1..9 / NTAuthPass1..9, SkipLoginScreen
    recordid  integer NOT NULL,
    keycode   varchar(50) NOT NULL,
    keyvalue  varchar(1000)
);

CREATE TABLE w3_elements (                     -- global password rules, read through "if object_id(N'W3_Elements') is null ... else exec sp_executesql N'...'"
    recordid  integer,
    keycode   varchar(50) NOT NULL,
    keyvalue  varchar(1000)
);

CREATE TABLE user_regionlink   (recordid integer NOT NULL, regionlink integer NOT NULL);
CREATE TABLE regn_elements     (recordid integer NOT NULL, keycode varchar(50) NOT NULL, keyvalue varchar(1000));
CREATE TABLE user_hospitallink (recordid integer NOT NULL, hospitallink integer NOT NULL);
CREATE TABLE hosp_elements     (recordid integer NOT NULL, keycode varchar(50) NOT NULL, keyvalue varchar(1000));


-- Password rules (global). Keys read: AllowPasswordAttempts, PasswordMinimumSize, PasswordStartAlpha, PasswordSpecialCharacter,
-- PasswordNumericCharacter, PasswordAlphaCharacter, PasswordLowerCase, PasswordUpperCase, PasswordSamePrevious,
-- PasswordSameUserName, PasswordSameFirstName, PasswordSameLastName. Integers as text, booleans 'True'/'False' (cCommonMethods.ParseBoolean).
INSERT INTO w3_elements (recordid, keycode, keyvalue) VALUES
 (1,'AllowPasswordAttempts','5'), (2,'PasswordMinimumSize','8'), (3,'PasswordStartAlpha','True'),
 (4,'PasswordSpecialCharacter','True'), (5,'PasswordNumericCharacter','True'), (6,'PasswordAlphaCharacter','True'),
 (7,'PasswordLowerCase','True'), (8,'PasswordUpperCase','True'), (9,'PasswordSamePrevious','False'),
 (10,'PasswordSameUserName','True'), (11,'PasswordSameFirstName','True'), (12,'PasswordSameLastName','True');
-- One sign-in user. RecordID must not be 1 for the attempt lock-out to apply (InitCheckPasswordAttempts skips userID 1).
-- Password storage: LoginEntryPoint.LoginForm_Authenticate sets TryPasswordOld = cEncryptionOld.Encrypt(typed) and
-- TryPasswordNew = cEncryptionNew.Encrypt(typed); cInitCheckAuthenticateUser compares them with UserPassword / UserPasswordNew
-- (reversible Rijndael/AES with the placeholder keys, base64 text; no hash). ChangePasswordForm saves through cSaveChangePassword.

-- Records (VH_*, CPI_*): the columns the jobs read and write so far.
CREATE TABLE vh_record (
    recordid   bigint PRIMARY KEY,
    patientid  bigint,
    linkid     bigint,
    apptype    integer,
    appid      integer,
    isprofile  integer NOT NULL DEFAULT 0,
    isdelete   integer NOT NULL DEFAULT 0,
    iscurrent  integer NOT NULL DEFAULT 0,
    usercode   varchar(50)
);
CREATE TABLE vh_status (
    recordid      bigint PRIMARY KEY,
    iscorrect     bigint,
    isfilecreate  bigint
);
CREATE TABLE vh_visit (
    recordid           bigint PRIMARY KEY,
    institutionnumber  integer,
    admitdate          timestamp,
    admittime          varchar(10),
    dischargedate      timestamp
);
CREATE TABLE cpi_record (
    recordid  bigint PRIMARY KEY
);

-- Locks (009 cRecordLock, cBatchLock and the CIHI batch checks).
CREATE TABLE lock_record (
    userid    integer NOT NULL,
    apptype   integer NOT NULL,
    recordid  bigint  NOT NULL,
    state     integer NOT NULL
);
CREATE INDEX lock_record_apptype_recordid ON lock_record (apptype, recordid);

-- LOCK_Batch: cBatchLock Insert/Delete/Clear/Check/List, cBatchRecordLockCheck, cBatchRecordLockList, cUserLogInTrack.
--   @userID Int32, @moduleType Int32 (AppType = eModuleType value), @careType String(50) ('', 'B', 'B-C', 'B-D', 'B-E', 'B-E-O',
--   'A-C19' ...), @submitType String(50) ('0'..'3'), @institution Int32, @dateFrom/@dateTo DateTime (sent as date text);
--   cBatchRecordLockList compares DateFrom <= @visitDate (sent as a String parameter) and DateTo >= @visitDate.
CREATE TABLE lock_batch (
    userid             integer NOT NULL,
    apptype            integer NOT NULL,
    caretype           varchar(50) NOT NULL DEFAULT '',
    submittype         varchar(50) NOT NULL DEFAULT '',
    institutionnumber  integer NOT NULL,
    datefrom           timestamp NOT NULL,
    dateto             timestamp NOT NULL
);

