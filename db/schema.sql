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


-- Services (019 host, 025 HL7 listener, 012 HL7 queue worker): the queue, its audit, and the worker binaries.
CREATE TABLE hl7_queue (
    recordid     bigserial PRIMARY KEY,
    listendate   timestamp NOT NULL,
    messagetext  text NOT NULL
);

-- hl7_audit: 012 QueueWorkerContext SaveAuditTable inserts (parameter sizes as given), PurgeAuditTable deletes by ProcessedTime,
--   ProcessMergeHL7AuditPatientIDCommand updates PatientID.
CREATE TABLE hl7_audit (
    recordid           bigserial PRIMARY KEY,
    queueid            bigint,
    listendate         timestamp,
    messagetext        text,
    processedtime      timestamp,
    hl7event           varchar(10),
    processevent       varchar(10),
    servername         varchar(255),
    domainname         varchar(255),
    username           varchar(255),
    batchid            bigint,
    notes              text,
    patientid          bigint,
    abstractid         bigint,
    regionid           varchar(50),
    hospitalid         varchar(50),
    institutionnumber  varchar(50),
    chartnumber        varchar(50),
    admitdate          varchar(50),
    admittime          varchar(50),
    dischargedate      varchar(50),
    dischargetime      varchar(50),
    encounternumber    varchar(50)
);

-- w3_imagedata: 019 ServiceInstaller reads "select top 1 ImageData from W3_ImageData where ID = @ID and [Version] = @Version"
--   (@ID varchar(50) = binary key from 002 ImageType, e.g. 'listener-service', 'queue-service', 'autobatch-service', 'wrclient';
--    @Version varchar(12) = version.ToString(4)); ImageData is a zip of the worker's bin files, read as byte[].
CREATE TABLE w3_imagedata (
    id         varchar(50) NOT NULL,
    version    varchar(12) NOT NULL,
    imagedata  bytea,
    PRIMARY KEY (id, version)
);

-- Assembly store (022/010: NET_Assemblies) and provider maintenance (027): EF Core models; the SQL Server catalog views
-- (sys.tables, sys.schemas) that the given table check reads.
CREATE TABLE net_assemblies (
    id       serial PRIMARY KEY,
    data     bytea NOT NULL,
    name     text NOT NULL,
    version  text NOT NULL
);

-- 022/010 AssemblyManager.TableExists runs this T-SQL (given SQL, through a plain DbCommand):
--   SELECT 1 AS Value FROM sys.tables AS T INNER JOIN sys.schemas AS S ON T.schema_id = S.schema_id
--   WHERE S.Name = 'dbo' AND T.Name = 'NET_Assemblies'
-- so the SQL Server catalog views it reads: the public schema answers to 'dbo', names compare without case (citext),
-- as SQL Server's default collation does. No row -> the code calls CreateTables.
CREATE EXTENSION IF NOT EXISTS citext;
CREATE SCHEMA IF NOT EXISTS sys;
CREATE VIEW sys.schemas AS
    SELECT (CASE WHEN nspname = 'public' THEN 'dbo' ELSE nspname::text END)::citext AS name, oid::integer AS schema_id
    FROM pg_catalog.pg_namespace;
CREATE VIEW sys.tables AS
    SELECT relname::citext AS name, relnamespace::integer AS schema_id
    FROM pg_catalog.pg_class WHERE relkind IN ('r', 'p');

-- 027 ProviderMaintenanceService (ProviderServiceDbContext). Writers: TryValidate inserts/updates prvdr_lookup through EF
-- (recordid = max + 1, set by the code), inserts prvdr_interchange and inserts/updates lu_providerservicelist with raw SQL.
-- Readers: lu_providerservice_interchange (service code -> lu_providerservices.recordid), lu_maintenance (service Type by
-- ValidateCode/ValidateDescription; LookUpID 'DefaultPrvdrServ' rows 'Other Service 1'/'Other Service 2').
CREATE TABLE prvdr_lookup (                     -- Provider
    recordid             integer PRIMARY KEY,
    regionid             integer,
    hospitalid           integer,
    filterlink           varchar(50),
    usercode             varchar(50),
    validatecode         varchar(50),
    userdescription      varchar(255),
    validatedescription  varchar(255),
    lookupnote           varchar(255),
    validfrom            timestamp,
    validto              timestamp,
    lorlanix             integer,
    w2code               integer,
    interfaceout         varchar(50)
);

CREATE TABLE prvdr_interchange (                -- ProviderInterchange (keyless): interface code -> provider
    recordid         integer NOT NULL,
    interchangecode  varchar(50) NOT NULL
);

CREATE TABLE lu_providerservices (              -- SupportedService
    recordid             integer PRIMARY KEY,
    regionid             integer,
    hospitalid           integer,
    filterlink           varchar(50),
    usercode             varchar(50),
    validatecode         varchar(50),
    userdescription      varchar(255),
    validatedescription  varchar(255),
    lookupnote           varchar(255),
    validfrom            timestamp,
    validto              timestamp,
    lorlanix             integer,
    w2code               integer,
    w2codei              integer,
    w2codea              integer,
    interfaceout         varchar(50)
);

CREATE TABLE lu_providerservice_interchange (   -- ServiceInterchange (keyless): service interface code -> lu_providerservices
    recordid         integer NOT NULL,
    interchangecode  varchar(50) NOT NULL
);

CREATE TABLE lu_providerservicelist (           -- OfferedService (keyless): services offered by a provider
    providerid         integer NOT NULL,
    hospitalid         integer,
    occurrence         integer NOT NULL,
    providerserviceid  integer NOT NULL,
    type               integer,
    moduletype         integer,
    validfrom          timestamp,
    validto            timestamp,
    w2code             integer,
    w2codei            integer,
    w2codea            integer
);

CREATE TABLE lu_maintenance (                   -- LU_Maintenance (general look-up codes; RecordID is the key)
    recordid             integer PRIMARY KEY,
    regionid             integer,
    hospitalid           integer,
    filterlink           varchar(50) NOT NULL DEFAULT '',
    validfrom            timestamp,
    validto              timestamp,
    lookupid             varchar(50),
    usercode             varchar(50) NOT NULL DEFAULT '',
    validatecode         varchar(50) NOT NULL DEFAULT '',
    userdescription      varchar(255) NOT NULL DEFAULT '',
    validatedescription  varchar(255) NOT NULL DEFAULT '',
    lookupnote           varchar(255) NOT NULL DEFAULT '',
    interfaceout         varchar(50) NOT NULL DEFAULT ''
);

-- The sign-in user: WINRECS, password 'Winrecs#2026' (cipher text computed with the program's own cEncryptionOld;
-- the first good sign-in fills userpasswordnew through cTEMP_UpdateNewUserPassword).
INSERT INTO user_authenticate (recordid, username, userpassword, passwordattempt) VALUES (2, 'WINRECS', 'B1Pw3bzLBaS9TgwWozHoeA==', 0);
INSERT INTO user_profile (recordid, lastname, firstname, userdescription, validfrom, validto) VALUES (2, 'User', 'WinRecs', 'WinRecs User', '2000-01-01', '2199-12-31');
INSERT INTO user_elements (recordid, keycode, keyvalue) VALUES (2, 'FirstPasswordAccess', 'False');

-- Reports (034 launch report, 035 report scheduler): report lookups, distribution (schedule), viewer audit.
CREATE TABLE lu_reports (
    recordid             integer PRIMARY KEY,
    regionid             integer,
    hospitalid           integer,
    filterlink           integer,
    usercode             varchar(50) NOT NULL DEFAULT '',
    validatecode         varchar(50) NOT NULL DEFAULT '',
    userdescription      varchar(255) NOT NULL DEFAULT '',  -- the report's name (mail subject in 035)
    validatedescription  varchar(255) NOT NULL DEFAULT '',
    validfrom            timestamp,
    validto              timestamp,
    reportpath           varchar(500),                       -- the report file
    appid                integer,
    roleid               integer,
    emailformat          integer,                            -- lu_maintenance.recordid; its validatecode is the export format (PDF, DOC, XLS, XML, RTF, HTML)
    autolaunch           integer,
    autolaunchload       integer,
    interfaceout         integer,                            -- > 0: an interface report (035 shows Y)
    autolaunchsave       integer,
    institutionnumber    integer
);

CREATE TABLE lu_reports_regionlink   (recordid integer NOT NULL, regionlink integer NOT NULL);
CREATE TABLE lu_reports_hospitallink (recordid integer NOT NULL, hospitallink integer NOT NULL);

CREATE TABLE lu_reportdistribution (
    recordid           integer NOT NULL,                     -- lu_reports.recordid
    occurrence         integer NOT NULL,
    hospitalid         integer,                              -- 0/NULL: every hospital
    emailaddress       varchar(500),                         -- recipients separated by ';'
    printers           varchar(255),
    printcopy          integer,
    frequencyschedule  integer,                              -- lu_maintenance.recordid
    frequencydaymonth  integer,                              -- lu_maintenance.recordid
    frequencydayweek   integer,                              -- lu_maintenance.recordid
    frequencyhourday   integer,                              -- lu_maintenance.recordid
    frequencytime      varchar(10),                          -- HH:mm
    lastprintdate      timestamp,
    PRIMARY KEY (recordid, occurrence)
);

CREATE TABLE aud_reportviewer (
    reportname      varchar(255),
    userid          integer,
    reportdate      timestamp,
    reportsql       varchar(7000),
    actiontype      varchar(10),                             -- View, Print, Mail, Refresh
    actionlocation  varchar(255)
);

-- Also read/written here and already requested by 028 (/tmp/requests/db-028.sql); kept only if that file is not applied:
CREATE TABLE IF NOT EXISTS user_settings (recordid integer NOT NULL, keycode varchar(50) NOT NULL, keyvalue varchar(1000));
CREATE TABLE IF NOT EXISTS hosp_lookup (recordid integer NOT NULL, regionid integer, usercode varchar(50), validatecode varchar(50), userdescription varchar(200));
