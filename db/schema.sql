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
-- Look-up keys (NewLookUpKey) start at 100000: what users make (a report made with New, ...) is theirs, and ids below 100000
-- are the system's own (031 ReportInformation locks and refuses to delete them, the report list lists RecordID >= 100000).
CREATE SEQUENCE lookup_key START 100000;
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

-- Also read and written by 028 (module management):
CREATE TABLE IF NOT EXISTS user_settings (recordid integer NOT NULL, keycode varchar(50) NOT NULL, keyvalue varchar(1000));
CREATE TABLE IF NOT EXISTS hosp_lookup (recordid integer NOT NULL, regionid integer, usercode varchar(50), validatecode varchar(50), userdescription varchar(200));

-- Chart tools (017) and submission files (001): chart locks and audits, institution settings, file-create history.

-- CPI_Record: cAccessChartHospitalLink (HospitalID), cAccessChartMergeFlag (IsMerge), cAccessChartPatientID
-- (ChartNumber, RegionID, HospitalID), cSaveChartManageMotherChart (MothersChart).
ALTER TABLE cpi_record ADD COLUMN IF NOT EXISTS chartnumber  varchar(50);
ALTER TABLE cpi_record ADD COLUMN IF NOT EXISTS regionid     bigint;
ALTER TABLE cpi_record ADD COLUMN IF NOT EXISTS hospitalid   bigint;
ALTER TABLE cpi_record ADD COLUMN IF NOT EXISTS ismerge      integer;
ALTER TABLE cpi_record ADD COLUMN IF NOT EXISTS motherschart bigint;
-- VH_Record.HospitalID: cAccessVisitHospitalLinkCount, FetchPatientVisitList.
ALTER TABLE vh_record ADD COLUMN IF NOT EXISTS hospitalid bigint;
-- VH_Visit: cAccessVisitDuplicateCount / cAccessRelocateDuplicateCount (VisitDate, VisitTime), FetchPatientVisitList.
ALTER TABLE vh_visit ADD COLUMN IF NOT EXISTS visitdate         timestamp;
ALTER TABLE vh_visit ADD COLUMN IF NOT EXISTS visittime         varchar(10);
ALTER TABLE vh_visit ADD COLUMN IF NOT EXISTS dischargetime     varchar(10);
ALTER TABLE vh_visit ADD COLUMN IF NOT EXISTS encounternumber   varchar(50);
ALTER TABLE vh_visit ADD COLUMN IF NOT EXISTS encountersequence varchar(10);
ALTER TABLE vh_visit ADD COLUMN IF NOT EXISTS batchyear         integer;
ALTER TABLE vh_visit ADD COLUMN IF NOT EXISTS batchperiod       varchar(4);
-- VH_Status: FetchPatientVisitList (IsValid, FileCreateDate), the file-create layouts (IsValid, IsCustomValid, IsComplete).
ALTER TABLE vh_status ADD COLUMN IF NOT EXISTS isvalid        bigint;
ALTER TABLE vh_status ADD COLUMN IF NOT EXISTS iscustomvalid  bigint;
ALTER TABLE vh_status ADD COLUMN IF NOT EXISTS iscomplete     bigint;
ALTER TABLE vh_status ADD COLUMN IF NOT EXISTS filecreatedate varchar(10);

-- CPI_ChartLocked: a row locks a chart after a merge/relocate (cSaveChartManageAuditChart inserts it when the profile
-- switch LockForMergeRelocate is set; cAccessChartLock: any row for RecordID = locked).
CREATE TABLE cpi_chartlocked (
    recordid  bigint NOT NULL,
    mergeid   varchar(40),
    targetid  bigint
);
CREATE INDEX cpi_chartlocked_recordid ON cpi_chartlocked (recordid);

-- CPI_BabyCharts: mother/baby chart links moved by cSaveChartManageBabyChart.
CREATE TABLE cpi_babycharts (
    recordid   bigint NOT NULL,
    babychart  bigint
);

-- AUD_ChartManageCPI / AUD_ChartManageVisit: merge/unmerge audits (cSaveChartManageAuditChart, cSaveChartManageAuditVisit,
-- cFetchAuditMergeCPI, cFetchAuditMergeVisit, cFetchUnMergeChartList, cSaveUnMergeStatusUndo). AuditID is a Guid written as text.
CREATE TABLE aud_chartmanagecpi (
    auditid            varchar(40) NOT NULL,
    sourcepatientid    bigint,
    sourcechartnumber  varchar(50),
    targetpatientid    bigint,
    targetchartnumber  varchar(50),
    clonepatientid     bigint,
    masterchart        bigint,
    codernumber        integer,
    undostate          integer,
    auditdate          timestamp,
    managetype         integer
);
CREATE TABLE aud_chartmanagevisit (
    auditid   varchar(40) NOT NULL,
    recordid  bigint,
    cloneid   bigint,
    filetype  integer
);

-- FetchPatientVisitList(@SourcePatientID, @TargetPatientID): the visits of both patients, one row per visit, in the column
-- order cVisitElements.AddElement reads by index (0 RecordID .. 20 BatchPeriod). HospitalLink/AppLink are display texts.
-- IsFile is Y/N, as its readers take it (031 VisitList offers a visit for resubmission when it starts with "Y", 017
-- cChartManageMerge asks "Merge Review Records Confirm" when it parses as true): Y for the status codes of a visit already in a
-- submission file, the ones the chart tools count as such (017 cAccessVisitFileCreateCount: 2082, 4002, 4003, 5152, 6152).
CREATE FUNCTION fetchpatientvisitlist(sourcepatientid integer, targetpatientid integer)
RETURNS TABLE (recordid bigint, apptype integer, appid integer, hospitalid bigint, patientid bigint,
               hospitallink varchar, applink varchar, institutionnumber integer,
               visitdate timestamp, visittime varchar, admitdate timestamp, admittime varchar,
               dischargedate timestamp, dischargetime varchar, encounternumber varchar, encountersequence varchar,
               isvalid bigint, isfile varchar, filedate varchar, batchyear integer, batchperiod varchar)
LANGUAGE sql AS $$
    SELECT r.recordid, r.apptype, r.appid, r.hospitalid, r.patientid,
           COALESCE(r.hospitalid::varchar, ''), COALESCE(r.appid::varchar, ''), v.institutionnumber,
           v.visitdate, v.visittime, v.admitdate, v.admittime, v.dischargedate, v.dischargetime,
           v.encounternumber, v.encountersequence,
           s.isvalid, CASE WHEN COALESCE(s.isfilecreate, 0) IN (2082, 4002, 4003, 5152, 6152) THEN 'Y' ELSE 'N' END::varchar,
           s.filecreatedate, v.batchyear, v.batchperiod
    FROM vh_record r
    LEFT JOIN vh_visit v ON v.recordid = r.recordid
    LEFT JOIN vh_status s ON s.recordid = r.recordid
    WHERE r.patientid IN (sourcepatientid, targetpatientid) AND COALESCE(r.isprofile, 0) = 0
    ORDER BY r.patientid, v.visitdate, r.recordid
$$;

-- FetchVisitHistoryFull(@patientID, @userID, @DateFormat) (031 cGetVisitLIstCJRR, the list fCJRRAbstractList shows when a
-- CJRR record is linked): the patient's abstracts a CJRR record can link to (DAD, SDS, NACRS, the modules cCompareCJRR
-- reads), RecordID first, the dates in the user's SQL date style (cCommonMethods.GetSQLDateFormat).
CREATE FUNCTION fetchvisithistoryfull(patientid integer, userid integer, dateformat integer)
RETURNS TABLE (recordid bigint, appid integer, hospitalid bigint, institutionnumber integer, admitdate text, admittime varchar,
               dischargedate text, dischargetime varchar, visitdate text)
LANGUAGE sql AS $$
    SELECT r.recordid, r.appid, r.hospitalid, v.institutionnumber, tsql_style(v.admitdate, dateformat), v.admittime,
           tsql_style(v.dischargedate, dateformat), v.dischargetime, tsql_style(v.visitdate, dateformat)
    FROM vh_record r
    LEFT JOIN vh_visit v ON v.recordid = r.recordid
    WHERE r.patientid = fetchvisithistoryfull.patientid AND COALESCE(r.isprofile, 0) = 0 AND COALESCE(r.isdelete, 0) = 0
      AND r.appid IN (10000, 20000, 30000, 30001, 30002, 30003)
    ORDER BY v.visitdate DESC, r.recordid DESC
$$;

-- 001 FileCreate: institution settings and elements (cSelect/Save/DeleteInstitutionSetting -> sequence numbers of the
-- submission files "DAD_Submit_Sequence_<inst><year>" ...; cSelect/Save/DeleteInstitutionElement -> CIHIDirectory,
-- BatchClosed_<year>_<period>, CIHIYear, CIHIPeriod) and the file-create history (cSaveFileCreateHistory).
CREATE TABLE inst_settings (
    recordid  bigint NOT NULL,
    keycode   varchar(100) NOT NULL,
    keyvalue  varchar(1000)
);
CREATE TABLE inst_elements (
    recordid  bigint NOT NULL,
    keycode   varchar(100) NOT NULL,
    keyvalue  varchar(1000)
);
CREATE TABLE vh_filecreatehistory (
    recordid     bigint NOT NULL,
    type         integer,
    processdate  varchar(10),
    processtime  varchar(5),
    userid       integer
);

-- Module management (028): hospital licence keys, region/hospital/institution lookups, user module operations and settings, field layouts, string resources, log-in tracking.
CREATE TABLE hosp_cdkey (recordid integer NOT NULL, cdkey varchar(200), productkey varchar(200));

-- 028 sign-in profile (cCoreController.Initialize -> cUserFactory.Create, cProfileFactory.Create, cModuleOperationsFactory.Create).
-- cUserFactory reads USER_Profile with these extra columns (RoleID 0 = the user's own RecordID; IsAdmin/SensitvityLevel parsed as enums).
ALTER TABLE user_profile ADD COLUMN regionid integer, ADD COLUMN hospitalid integer, ADD COLUMN roleid integer, ADD COLUMN isadmin integer,
  ADD COLUMN chartprefix varchar(20), ADD COLUMN sensitvitylevel integer, ADD COLUMN middlename varchar(50), ADD COLUMN codernumber varchar(20),
  ADD COLUMN usercode varchar(50);
-- User Profile's Find and New lists (cUserQuerySearch, cUserQueryNew) leave out the profiles flagged LORLANIX = 1; null for the shipped users.
ALTER TABLE user_profile ADD COLUMN lorlanix integer;
-- The user's modules: one row per AppID (an eModuleID number); operation columns hold the access code read by cUserModuleOperation.
CREATE TABLE user_moduleoperations (recordid integer NOT NULL, appid integer NOT NULL, read integer, new integer, edit integer,
  delete integer, purge integer, print integer, submit integer, correct integer);
ALTER TABLE user_settings ADD COLUMN IF NOT EXISTS recordid integer;
ALTER TABLE user_settings ADD COLUMN IF NOT EXISTS keycode varchar(50);
ALTER TABLE user_settings ADD COLUMN IF NOT EXISTS keyvalue varchar(1000);
-- Profile (cProfileFactory): client, regions (at least one row required), hospitals (at least one row required), institutions.
CREATE TABLE clnt_lookup (recordid integer NOT NULL);
CREATE TABLE regn_lookup (recordid integer NOT NULL, usercode varchar(50), validatecode varchar(50), userdescription varchar(200),
  validatedescription varchar(200), lookupnote varchar(1000), validfrom timestamp, validto timestamp, interfaceout varchar(50));
CREATE TABLE regn_interchange (recordid integer NOT NULL, interchangecode varchar(50));
CREATE TABLE regn_message (recordid integer NOT NULL, privacymessage varchar(4000));
ALTER TABLE hosp_lookup ADD COLUMN IF NOT EXISTS recordid integer;
ALTER TABLE hosp_lookup ADD COLUMN IF NOT EXISTS regionid integer;
ALTER TABLE hosp_lookup ADD COLUMN IF NOT EXISTS usercode varchar(50);
ALTER TABLE hosp_lookup ADD COLUMN IF NOT EXISTS validatecode varchar(50);
ALTER TABLE hosp_lookup ADD COLUMN IF NOT EXISTS userdescription varchar(200);
ALTER TABLE hosp_lookup ADD COLUMN IF NOT EXISTS validatedescription varchar(200);
ALTER TABLE hosp_lookup ADD COLUMN IF NOT EXISTS lookupnote varchar(1000);
ALTER TABLE hosp_lookup ADD COLUMN IF NOT EXISTS validfrom timestamp;
ALTER TABLE hosp_lookup ADD COLUMN IF NOT EXISTS validto timestamp;
ALTER TABLE hosp_lookup ADD COLUMN IF NOT EXISTS interfaceout varchar(50);
CREATE TABLE hosp_interchange (recordid integer NOT NULL, interchangecode varchar(50));
CREATE TABLE hosp_message (recordid integer NOT NULL, privacymessage varchar(4000));
CREATE TABLE inst_lookup (recordid integer NOT NULL, regionid integer, hospitalid integer, filterlink varchar(50), usercode varchar(50),
  validatecode varchar(50), userdescription varchar(200), validatedescription varchar(200), lookupnote varchar(1000),
  validfrom timestamp, validto timestamp, interfaceout varchar(50));
CREATE TABLE inst_interchange (recordid integer NOT NULL, interchangecode varchar(50));
ALTER TABLE inst_elements ADD COLUMN IF NOT EXISTS recordid integer;
ALTER TABLE inst_elements ADD COLUMN IF NOT EXISTS keycode varchar(50);
ALTER TABLE inst_elements ADD COLUMN IF NOT EXISTS keyvalue varchar(1000);
ALTER TABLE inst_settings ADD COLUMN IF NOT EXISTS recordid integer;
ALTER TABLE inst_settings ADD COLUMN IF NOT EXISTS keycode varchar(50);
ALTER TABLE inst_settings ADD COLUMN IF NOT EXISTS keyvalue varchar(1000);

-- Module fields (cModuleFactory -> cModule -> cFields: cFieldLookUpLayoutsFiller reads FLD_LookUpLayout (at least one row required),
-- cFieldsFiller reads FLD_Fields joined with FLD_UsersFields for AppID = module ID and UserID = the user's RoleID, ordered by SortOrder).
-- FieldKey = 'FK' || fieldid. Enum-coded columns hold the enum numbers.
CREATE TABLE fld_lookuplayout (recordid integer NOT NULL, refreshlookup integer, lookuptablename varchar(100), regiontablename varchar(100),
  hospitaltablename varchar(100), interchangetablename varchar(100), selectkeycolumn varchar(100), interchangecolumn varchar(100),
  recordkeycolumn varchar(100), filterlinkcolumn varchar(100), usercodecolumn varchar(100), userdescriptioncolumn varchar(100),
  validatecodecolumn varchar(100), validatedescriptioncolumn varchar(100), lookupnotecolumn varchar(100), validfromcolumn varchar(100),
  validtocolumn varchar(100), interfaceoutcolumn varchar(100), extraselect varchar(1000), listtablename varchar(100),
  listrecordkeycolumn varchar(100), listfilterlinkcolumn varchar(100));
CREATE TABLE fld_fields (fieldid integer NOT NULL, tablename varchar(100), columnname varchar(100), icode varchar(50), cihi_id varchar(50),
  cihi_header varchar(200), multipleindex integer, grouptype integer, groupimageindex integer, maindatatype integer, fielddatatype integer,
  fieldsize integer, decimalplace integer, lookuplayout integer, lookupid integer, lookupfilter integer, lookuplistfilter integer,
  fieldtrigger integer, accesslevel integer, needforuserdef integer, subappid integer, auditelement integer, skipmultsavecheck varchar(10));
CREATE TABLE fld_usersfields (appid integer NOT NULL, userid integer NOT NULL, fieldid integer NOT NULL, sortorder integer, groupid integer,
  userheader varchar(200), usernote varchar(1000), fieldstatus integer, fieldenabled integer, fieldvisible integer, defaultfield integer,
  defaultvalue varchar(200), inheritvalue integer, searchfield integer, recordinfofield integer, looksortcolumn varchar(100), looksortdirection integer);

-- Texts (009 cStringResourceFactory, set on the core control detail at sign-in; at least one row required). Key = LanguageID + RecordID.
CREATE TABLE w3_stringresource (languageid integer NOT NULL, recordid integer NOT NULL, stringvalue varchar(4000));
-- Visit-history column layouts (cVisitHistoryFieldsFiller at sign-in; may be empty).
CREATE TABLE fld_visithistory (userid integer NOT NULL, listtype integer NOT NULL, visitcolumnid varchar(50), header varchar(200), sortorder integer);
-- Written at sign-in by 009 code that cCoreController.Initialize calls: cUserLogInTrack.Insert (TRAC_CurrentLogIn) and cLogInAudit.Insert
-- (AUD_LogInAttempts). (DEF_CalculateDays_Login, the stored procedure cCalculateDaysLogin calls, is in db/seed/11_records.sql.)
CREATE TABLE trac_currentlogin (logid varchar(50) NOT NULL, userid integer NOT NULL, logintime timestamp);
CREATE TABLE aud_loginattempts (auditid varchar(50) NOT NULL, successful integer, username varchar(50), invalidpassword varchar(50),
  logintime timestamp, logouttime timestamp);

-- Client interfaces (011/013/015/008): layouts, mapping, HL7 event list, batch logs and export history.

CREATE TABLE bat_layoutlist (          -- one row per interchange layout (ILayoutSet)
    recordid            integer PRIMARY KEY,
    hospitalid          integer NOT NULL DEFAULT 0,
    layouttype          integer NOT NULL DEFAULT 0,      -- 011 LayoutType (FixedChartBI = 1 ... MIS_Batch_Job = 1000001)
    layoutname          varchar(100),
    moduleid            integer NOT NULL DEFAULT 0,      -- 007 eModuleID
    instituitonposition integer NOT NULL DEFAULT 0,      -- (sic) column name as selected
    layoutcheckid       integer NOT NULL DEFAULT 0,
    chartlayoutid       integer NOT NULL DEFAULT 0,
    postfillid          integer NOT NULL DEFAULT 0,      -- LayoutPostFillFactory number, 0 = none
    delimitcharacter    varchar(10),
    allowcreate         integer NOT NULL DEFAULT 0,
    allowupdate         integer NOT NULL DEFAULT 0,
    validationenabled   integer NOT NULL DEFAULT 0,
    batchoutscript      text,
    headerid            integer NOT NULL DEFAULT 0,
    footerid            integer NOT NULL DEFAULT 0,
    storeexporthistory  integer NOT NULL DEFAULT 0,
    comments            varchar(255)
);

CREATE TABLE bat_layout (              -- layout elements (one per mapped field)
    recordid        integer NOT NULL,                    -- bat_layoutlist.recordid
    ignore          integer NOT NULL DEFAULT 0,
    indexkey        varchar(100),
    fieldkey        varchar(50),
    occurrence      integer NOT NULL DEFAULT 1,
    position        integer NOT NULL DEFAULT 0,
    fieldlen        integer NOT NULL DEFAULT 0,
    textformat      integer NOT NULL DEFAULT 0,
    justification   integer NOT NULL DEFAULT 0,
    recodeid        integer NOT NULL DEFAULT 0,          -- 011 RecodeFactory number
    occurrencekey   integer NOT NULL DEFAULT 0,
    assignmentid    integer NOT NULL DEFAULT 0,
    isupdatable     integer NOT NULL DEFAULT 0,
    batchrepeat     integer NOT NULL DEFAULT 0,
    segment         varchar(10),
    setid           integer NOT NULL DEFAULT 0,
    fieldid         integer NOT NULL DEFAULT 0,
    fieldocc        integer NOT NULL DEFAULT 0,
    component       integer NOT NULL DEFAULT 0,
    subcomponent    integer NOT NULL DEFAULT 0,
    recodehl7       integer,                             -- HL7RecodeEnum number
    comments        varchar(255),
    repeatsupported integer NOT NULL DEFAULT 0
);

CREATE TABLE bat_layoutconditions (
    recordid       integer NOT NULL,
    conditiontype  integer,                              -- null reads as 1
    conditionindex integer NOT NULL DEFAULT 0,
    comments       varchar(255),
    indexkey       varchar(100),
    operationtype  integer NOT NULL DEFAULT 0,
    valuetype      integer NOT NULL DEFAULT 0,
    checkvalue     varchar(1000)
);

CREATE TABLE bat_layoutkeys (
    recordid      integer NOT NULL,
    fieldkey      varchar(100),
    occurrence    integer NOT NULL DEFAULT 1,
    sequence      integer NOT NULL DEFAULT 0,
    checkkey      integer NOT NULL DEFAULT 0,
    ignoreifblank integer NOT NULL DEFAULT 0,
    comments      varchar(255),
    hl7event      varchar(10)
);

CREATE TABLE bat_layoutcriteria (
    recordid      integer NOT NULL,
    fieldkey      varchar(50),
    betweensearch integer NOT NULL DEFAULT 0,
    recodeid      integer NOT NULL DEFAULT 0
);

CREATE TABLE bat_jobelements (         -- MIS batch job settings (RecordID 1000001)
    recordid integer NOT NULL,
    keycode  varchar(50),
    keyvalue varchar(255)
);

CREATE TABLE bat_exporthistorylog (
    auditid     serial PRIMARY KEY,
    layoutid    integer NOT NULL,
    batchid     bigint NOT NULL,
    logdatetime timestamp NOT NULL DEFAULT now()
);

CREATE TABLE bat_exporthistorylist (
    auditid    integer NOT NULL,
    exportedid bigint NOT NULL
);

CREATE TABLE aud_batchlog (
    batchid     integer NOT NULL,
    filename    varchar(255),
    logdatetime timestamp NOT NULL DEFAULT now(),
    userid      integer NOT NULL DEFAULT 0,
    chartcount  integer NOT NULL DEFAULT 0,
    visitcount  integer NOT NULL DEFAULT 0,
    recordcount integer NOT NULL DEFAULT 0
);

CREATE TABLE aud_batchinerrorlog (
    batchid      integer NOT NULL,
    layoutid     integer NOT NULL DEFAULT 0,
    messagetype  integer NOT NULL DEFAULT 0,
    messagetext  varchar(255),
    transmission varchar(7000),
    linenumber   integer NOT NULL DEFAULT 0,
    appid        integer NOT NULL DEFAULT 0,
    recordid     bigint NOT NULL DEFAULT 0,
    occurrence   integer NOT NULL DEFAULT 0,
    fieldid      varchar(50)
);

CREATE TABLE IF NOT EXISTS aud_operationaudit (
    auditid       uuid NOT NULL,
    moduletype    integer NOT NULL DEFAULT 0,
    appid         integer NOT NULL DEFAULT 0,
    recordid      bigint NOT NULL DEFAULT 0,
    userid        integer NOT NULL DEFAULT 0,
    successful    integer NOT NULL DEFAULT 0,
    operation     integer NOT NULL DEFAULT 0,
    operationtime timestamp NOT NULL DEFAULT now(),
    moduleowner   integer NOT NULL DEFAULT 0
);

-- HL7 converter (011 HL7/BIConvertor)
CREATE TABLE hl7_mapfieldlist (        -- select *: one HL7 source path per map field
    recordid     serial PRIMARY KEY,
    mapfield     varchar(100),                          -- MapFieldType name
    segment      varchar(10),
    setid        integer NOT NULL DEFAULT 0,
    fieldid      integer NOT NULL DEFAULT 0,
    fieldocc     integer NOT NULL DEFAULT 0,
    component    integer NOT NULL DEFAULT 0,
    subcomponent integer NOT NULL DEFAULT 0,
    recodehl7    integer NOT NULL DEFAULT 0             -- HL7RecodeEnum number
);

CREATE TABLE hl7_mappinglist (
    recordid            integer PRIMARY KEY,
    mappingtype         integer NOT NULL DEFAULT 0,
    moduleid            integer NOT NULL DEFAULT 0,
    institutionfieldkey varchar(100),
    mappingcheckid      integer NOT NULL DEFAULT 0,
    postfillid          integer NOT NULL DEFAULT 0,
    layoutid            integer NOT NULL DEFAULT 0
);

CREATE TABLE hl7_eventlist (
    regionid         integer NOT NULL DEFAULT 0,
    hospitalid       integer NOT NULL DEFAULT 0,
    eventid          varchar(10),
    eventdescription varchar(100),
    processevent     varchar(10),                       -- HL7EventType name
    eventrecode      varchar(50)                        -- HL7EventRecodeType name
);

CREATE TABLE hl7_crossreference (
    messagevalue   varchar(50),
    institutionmap varchar(50)
);

-- Workers (012 HL7 queue, 018 AutoBatch): the auto-batch list, interchange history, deficiency activity.
CREATE TABLE w3_autobatchlist (
    recordid           serial PRIMARY KEY,
    userdescription    varchar(255),
    batchfolder        varchar(1000),
    layouttype         integer NOT NULL DEFAULT 0,
    layoutid           integer NOT NULL DEFAULT 0,
    frequencyschedule  integer NOT NULL DEFAULT 0,
    frequencydaymonth  integer NOT NULL DEFAULT 0,
    frequencydayweek   integer NOT NULL DEFAULT 0,
    frequencytime      time,
    lastprocessdate    timestamp
);

-- 012 HL7 queue worker, beyond hl7_queue/hl7_audit (schema) and hl7_eventlist/hl7_mapfieldlist/... (db-011.sql):
-- vh_interchangehistory: 012 A44 (move account) inserts (RecordID, Occurrence, Type, ProcessDate 'yyyy/mm/dd', ProcessTime 'hh:mm',
--   UserID, W2Code, tAppType, BatchID); 001 file-create purges it by record.
CREATE TABLE vh_interchangehistory (
    recordid     bigint NOT NULL,
    occurrence   integer NOT NULL DEFAULT 1,
    type         integer,
    processdate  varchar(10),
    processtime  varchar(5),
    userid       bigint,
    w2code       varchar(50),
    tapptype     integer,
    batchid      bigint
);
-- def_activity, lu_def_status, lu_def_deficiencycode_interchange: 012 QueueWorkerContext FetchDeficiency (T03 end of deficiency)
--   selects up to 10 open deficiency activity ids of a record set by the code's interchange value (status validate code <> 'C').
CREATE TABLE def_activity (
    recordid  bigint NOT NULL,
    code      bigint,
    status    bigint
);
CREATE TABLE lu_def_status (
    recordid      bigint PRIMARY KEY,
    validatecode  varchar(10)
);
CREATE TABLE lu_def_deficiencycode_interchange (
    recordid         bigint NOT NULL,
    interchangecode  varchar(50)
);

-- Edit messages (009 cFetchMessageMasterList): the message master every edit-engine message is built from.
CREATE TABLE msg_messagelist (
    messagekey    varchar(50) PRIMARY KEY,
    apptype       varchar(20),
    messagetype   varchar(20),
    messagenumber varchar(50),
    messagetext   varchar(500)
);

-- 008 MIS batch job (MIS_BatchJob, run by BatchJobRunner for a layout of type MIS_Batch_Job): the columns it selects from
--   VH_Record/VH_Visit/VH_Status and its MIS code lookup.
ALTER TABLE vh_record ADD COLUMN IF NOT EXISTS regionid bigint;
ALTER TABLE vh_record ADD COLUMN IF NOT EXISTS chartnumber varchar(50);
ALTER TABLE vh_record ADD COLUMN IF NOT EXISTS isusersave integer;
ALTER TABLE vh_visit ADD COLUMN IF NOT EXISTS miscode bigint;
CREATE TABLE lu_miscodes (
    recordid      bigint PRIMARY KEY,
    validatecode  varchar(20),
    validfrom     timestamp,
    validto       timestamp
);

-- The accounts the programs sign in with and the rows cCoreController.Initialize loads for them: the client user (2), the HL7
-- queue worker (6, eLogInType.HL7) and the AutoBatch worker and batch jobs (7, eLogInType.Batch); one region and one hospital.
-- The hospital's licence row carries no key: the licence check refuses it, so no module is licensed (as without a purchase).
INSERT INTO user_authenticate (recordid, username, passwordattempt) VALUES (6, 'hl7', 0), (7, 'batch', 0);
INSERT INTO user_profile (recordid, lastname, firstname, roleid, regionid, hospitalid) VALUES (6, 'Queue', 'HL7', 0, 1, 1), (7, 'Batch', 'Auto', 0, 1, 1);
-- WINRECS is the site's administrator (IsAdmin 1, as the User Profile screen writes it): Options > Control File lists the
-- site's users only for an administrator (cControlFileQuerySearch).
UPDATE user_profile SET roleid = 0, regionid = 1, hospitalid = 1, isadmin = 1 WHERE recordid = 2;
INSERT INTO user_regionlink VALUES (2, 1), (6, 1), (7, 1);
INSERT INTO user_hospitallink VALUES (2, 1), (6, 1), (7, 1);
INSERT INTO user_moduleoperations (recordid, appid, read, new, edit, delete, purge, print, submit, correct) VALUES
  (2, 1, 1, 1, 1, 0, 0, 1, 0, 0), (2, 10000, 1, 1, 1, 0, 0, 1, 0, 0),
  (6, 1, 1, 1, 1, 0, 0, 1, 0, 0), (6, 10000, 1, 1, 1, 0, 0, 0, 0, 0),
  (7, 1, 1, 1, 1, 0, 0, 1, 0, 0), (7, 10000, 1, 1, 1, 0, 0, 0, 0, 0);
INSERT INTO regn_lookup (recordid, usercode, userdescription) VALUES (1, 'R1', 'Region one');
INSERT INTO hosp_lookup (recordid, regionid, usercode, userdescription) VALUES (1, 1, 'H1', 'Hospital one');
INSERT INTO hosp_cdkey (recordid, cdkey, productkey) VALUES (1, '', '');
INSERT INTO w3_stringresource VALUES (1, 5144, 'Record ID');

-- Record saves (028 cModule.Save): the update-history audit, the record's validation messages (009 cMessagesSaveCommands),
-- CPI_LastVisitDate (the patient's latest visit date into CPI_Admin), and the main lookup table the lookup cache (003) loads.
-- without it every record save of the HL7 queue / batch import fails and is rolled back)
create table if not exists aud_recordupdatehistory (moduleowner integer, moduletype integer, appid integer, recordid bigint, userid bigint, operationtime timestamp);
-- the record's validation messages (009 cMessagesSaveCommands, every record save: delete by RecordID + insert per message; columns as its inserts name them)
create table if not exists msg_messages (messageid uuid, batchkey uuid, recordid bigint, occurrencenumber integer, messagetype integer, messagekey varchar(100), messagenumber integer, messagetext varchar(2000), rulenumber varchar(50), ruletext varchar(2000));
create table if not exists msg_messagefields (messageid uuid, batchkey uuid, recordid bigint, fieldkey varchar(50), fieldname varchar(200), fieldvalue varchar(2000));
-- CPI_LastVisitDate(@recordID) (028 cSaveChartLastVisitDate, after every record save: "write last date in charts"): the patient's
-- latest visit date into CPI_Admin.LastVisitDate (the column 031's volume/chart searches read as [Last Visit Date]).
-- HealthCareNumber, HCNVersion, HCNProvince: the health card a visit's save writes back to its chart (028 cSaveChartDAD, the user's own module).
create table if not exists cpi_admin (recordid bigint not null primary key, lastvisitdate timestamp,
  healthcarenumber varchar, hcnversion varchar, hcnprovince bigint);
create or replace function cpi_lastvisitdate(recordid bigint) returns void language sql as $$
    update cpi_admin set lastvisitdate = (select max(v.visitdate) from vh_record r join vh_visit v on v.recordid = r.recordid
                                          where r.patientid = cpi_lastvisitdate.recordid)
    where cpi_admin.recordid = cpi_lastvisitdate.recordid $$;
-- the main lookup table the lookup cache (003) loads ("select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode,
-- UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut, LookUpID from LU_LookUps"); without it every
-- lookup field whose layout names LU_LookUps fails (NullReference in CachedLookUps.Searcher), e.g. 028 cDefaultChartVHST on every new visit.
-- Maintenance > Look Up writes a new code without FilterLink (0, as the shipped codes hold it, so a change writes back what it read;
-- PostgreSQL takes no '' for a number) and its Default Referred To box (DefaultValue) with every code.
create table if not exists lu_lookups (recordid bigint, regionid bigint, hospitalid bigint, filterlink bigint default 0, usercode varchar(50),
  validatecode varchar(50), userdescription varchar(200), validatedescription varchar(200), lookupnote varchar(1000),
  validfrom timestamp, validto timestamp, interfaceout varchar(50), lookupid integer, defaultvalue varchar(50));
-- The main lookup table's layout: modules load the lookup layouts when they open (at least one row required). Maintenance >
-- Look Up's module field nodes (MaintLookUpStandard) read it too: cMaintLookUpElements saves a code into LU_LookUps and its
-- interface values into the interchange table, with the code's LookUpID, as the caches read them (003 CachedTableQueries
-- "select RecordID, InterchangeCode, LookUpID from LU_LookUp_Interchange").
INSERT INTO fld_lookuplayout (recordid, refreshlookup, lookuptablename, regiontablename, hospitaltablename, interchangetablename,
  selectkeycolumn, interchangecolumn, recordkeycolumn, filterlinkcolumn, usercodecolumn, userdescriptioncolumn, validatecodecolumn,
  validatedescriptioncolumn, lookupnotecolumn, validfromcolumn, validtocolumn, interfaceoutcolumn, listtablename, listrecordkeycolumn,
  listfilterlinkcolumn)
  VALUES (1, 1, 'LU_LookUps', 'LU_LookUps', 'LU_LookUps', 'LU_LookUp_Interchange', 'RecordID', 'InterchangeCode', 'RecordID', '', 'UserCode',
  'UserDescription', 'ValidateCode', 'ValidateDescription', 'LookUpNote', 'ValidFrom', 'ValidTo', 'InterfaceOut', '', '', '');

-- The record search (009 cRecordSearcher) filters every base search table by its delete flag (IsDelete).
ALTER TABLE cpi_record ADD COLUMN IF NOT EXISTS isdelete integer NOT NULL DEFAULT 0;

-- The main window's Recent Records menu (031 cRecentMenuItemsFactory reads it, cRecentMenuItemsSaver rewrites it on close).
CREATE TABLE IF NOT EXISTS user_recentmenu (
    recordid    integer       NOT NULL,
    moduleid    integer       NOT NULL,
    recordkey   integer       NOT NULL,
    menucaption varchar(255),
    menuorder   integer       NOT NULL DEFAULT 0
);
CREATE INDEX IF NOT EXISTS ix_user_recentmenu_recordid ON user_recentmenu (recordid);

-- The edit-engine editor's tables (EditEngine, EEngineLogical, EEngineField controls, 033's window).
-- Columns from the statements in 032 cEEngineEdit/cEEngineLogical/cEEngineField (insert column lists), 031 cFetchEdit*List/cDeleteEdit*List,
-- cCheckConditionUse, cEMTAudit/cFetchEditHistory, 032 cRecordLockUDE, cFetchModuleFieldList/cFetchMultiFormFieldsList.
CREATE TABLE engn_edit (recordid bigint NOT NULL, regionid integer, hospitalid integer, moduleid integer, editname varchar(200), edittype integer,
  messagetext varchar(2000), ruletype integer, ruleid bigint, validfrom varchar(20), validto varchar(20), isdelete integer);
CREATE TABLE engn_logicalcondition (recordid bigint NOT NULL, regionid integer, hospitalid integer, moduleid integer, editname varchar(200),
  operatortype integer, isdelete integer, multipleindex integer);
CREATE TABLE engn_logicalrules (recordid bigint NOT NULL, ruletype integer, ruleid bigint);
CREATE TABLE engn_fieldcondition (recordid bigint NOT NULL, regionid integer, hospitalid integer, moduleid integer, editname varchar(200),
  field1 varchar(50), occtype1 integer, occurrence1 integer, operatortype integer, comparetype integer, field2 varchar(50), occtype2 integer,
  occurrence2 integer, betweenfrom varchar(200), betweento varchar(200), isdelete integer);
CREATE TABLE engn_fieldvalues (recordid bigint NOT NULL, fieldvalue varchar(200), fielddescription varchar(500), expressionvalue varchar(200)); -- expressionvalue: 031 cEditEngineExpressionElements (old editor)
-- record locks of the edit-engine records ("select [State] from [dbo].[LOCK_EditUDE] ... where [UserID] <> u and [RecordID] = r and [RuleType] = t")
CREATE TABLE lock_editude (userid bigint NOT NULL, ruletype integer NOT NULL, recordid bigint NOT NULL, state integer);
-- audit of edit-engine saves (cEMTAudit.Insert; read by cFetchEditHistory)
CREATE TABLE aud_emtoperation (auditid varchar(40) NOT NULL, engineruletype integer, appid integer, recordid bigint, userid bigint,
  successful integer, operation integer, operationtime timestamp);
-- the edit engine's field lists (032 cFetchModuleFieldList / cFetchMultiFormFieldsList: "from U_Fields f inner join U_UsersFields u on
-- f.FieldID = u.FieldID where DataType <> 100000 and f.IsGroup = 0 and f.FieldAccess <> 1 and u.FieldVisible <> 2 and u.AppID = a and
-- u.UserID = r ... order by SortOrder": DataType and SortOrder unqualified, so only U_UsersFields has them)
CREATE TABLE u_fields (fieldid integer NOT NULL, isgroup integer, fieldaccess integer);
CREATE TABLE u_usersfields (appid integer NOT NULL, userid bigint NOT NULL, fieldid integer NOT NULL, header_user varchar(200),
  multipleindex integer, datatype integer, fieldvisible integer, sortorder integer);

-- The record find (031 fFind -> 009 cRecordSearcher) joins the patient index's sensitivity level (LU_LookUps).
ALTER TABLE cpi_record ADD COLUMN IF NOT EXISTS sensitivitylevel bigint;
-- The database's date-text function dbo.ConvertToDateString(value, style) (purge/recover lists, look-up merge): a T-SQL CONVERT style.
CREATE OR REPLACE FUNCTION converttodatestring(value timestamp, style integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT tsql_style(value, style) $$;
CREATE OR REPLACE FUNCTION converttodatestring(value text, style integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT tsql_style(value, style) $$;
-- every record find is audited (009 cRecordSearcher.Audit), with the matching keys when the profile asks for it
CREATE TABLE IF NOT EXISTS aud_search (auditid bigint NOT NULL, moduletype integer, appid integer, userid integer, searchdate timestamp,
  searchsql varchar(8000));
CREATE TABLE IF NOT EXISTS aud_searchrecords (auditid bigint NOT NULL, recordid bigint);

-- the main window's dock manager (031 cDockWindowManager.Build -> DefaultDocking) builds the IRRS submit lists at start:
-- IRRS_SubmitCheckSubToolWindow (cFecthSubmitApproveIRRS: VH_Record.AssessmentType, VH_Visit.VisitNurseArea, LU_NurseAreas) and
-- IRRS_SubmitFailSubToolWindow (cFecthSubmitHistoryIRRS: IRRS_SubmitHistory). Build swallows the failure and leaves the later tool windows
-- unset, so closing the main window (cDockWindowManager.Save -> KeepSettings) throws NullReferenceException. Columns as the client reads them
-- (LU_NurseAreas as 003 CachedTableQueries.LookUpNurseAreasTable selects it, typed like LU_Maintenance).
ALTER TABLE vh_record ADD COLUMN IF NOT EXISTS assessmenttype bigint;
ALTER TABLE vh_visit ADD COLUMN IF NOT EXISTS visitnursearea bigint;
CREATE TABLE IF NOT EXISTS lu_nurseareas (
    recordid            integer      NOT NULL PRIMARY KEY,
    regionid            integer,
    hospitalid          integer,
    filterlink          varchar(50)  NOT NULL DEFAULT '',
    usercode            varchar(50)  NOT NULL DEFAULT '',
    validatecode        varchar(50)  NOT NULL DEFAULT '',
    userdescription     varchar(255) NOT NULL DEFAULT '',
    validatedescription varchar(255) NOT NULL DEFAULT '',
    lookupnote          varchar(255) NOT NULL DEFAULT '',
    validfrom           timestamp,
    validto             timestamp,
    interfaceout        varchar(50)  NOT NULL DEFAULT ''
);
CREATE TABLE IF NOT EXISTS irrs_submithistory (
    appid             integer,
    recordid          bigint,
    patientid         bigint,
    assessmenttype    bigint,
    dischargetype     bigint,
    visitdate         timestamp,
    institutionnumber integer,
    visitnursearea    bigint,
    submittype        bigint,
    processtype       bigint,
    pass              integer,
    transid           varchar(50),
    processdatetime   timestamp,
    userid            bigint
);
-- Data: the Modules menu (cModuleMenuItems) and the record actions read UserModuleOperations[module] for every module; the seed user
-- WINRECS (2) had rows for appid 1 and 10000 only, so the main window's start (cWinRecsScreenModuleMenu) threw NullReferenceException.
-- One row per eModuleID value (007 Enumerations.cs, values > 0), read only, for user 2 and for the batch user 7, who reads records
-- through the modules its layouts name (layout 3 through VisitHistory 2050000); the rows they have stay as they are.
INSERT INTO user_moduleoperations (recordid, appid, read, new, edit, delete, purge, print, submit, correct)
SELECT u, m, 1, 0, 0, 0, 0, 0, 0, 0 FROM unnest(ARRAY[2, 7]) AS u, unnest(ARRAY[1,200,201,202,401,10000,10001,20000,30000,30001,30002,30003,40000,50000,100000,100001,100002,100003,100004,200000,200001,200002,200003,200004,200005,200006,200007,200008,200009,200010,200011,300000,300001,300002,300003,300004,400000,410000,420000,600000,600001,600002,700000,700001,700002,700003,700004,700005,700015,900001,900002,900003,900004,900005,900006,900007,900008,900009,900010,900011,900012,900013,900015,900016,900017,900019,900020,900021,900025,900027,900028,900029,900030,900031,900032,900035,900038,900039,900041,900042,900043,900044,900045,900046,900047,900048,900049,900050,900051,900052,900053,900054,900055,900056,900058,900059,900060,900061,900062,900063,900064,900065,900066,900067,900068,900069,900070,900071,900072,900073,900074,900075,900076,900077,900078,900079,900080,900081,900082,900083,900084,900085,900086,900087,900088,900089,900090,900091,900092,900094,900095,900096,900097,900098,900099,900100,900101,900102,900103,900104,900105,900106,900107,900108,900109,900110,900111,900112,900113,900114,900115,900116,900117,900118,900119,900120,900121,900122,900123,900124,900125,900126,900127,900128,900129,900130,900131,900132,900133,900134,900135,900136,900137,900140,900141,900142,900143,900144,900145,900146,900147,900148,900153,900154,900155,900156,900157,900158,900159,900160,900165,900166,900167,900168,900169,900170,900171,900172,900173,900174,900175,900176,900177,900178,900179,900180,900181,900182,900183,900184,900185,900186,900187,900188,900189,900190,900191,900192,900193,900194,900195,900196,900197,900198,900199,900200,900201,900202,900203,900204,900205,900206,900207,900208,900209,900210,900211,900212,900213,900214,900215,900216,900217,900218,900219,900220,900221,900222,900223,900224,900225,900226,900227,900228,900229,900230,900231,900232,900233,900234,900235,900236,900237,900238,900239,900240,900241,900242,900243,900244,900245,900246,900247,900248,900249,900250,900251,900252,900256,900257,900258,900259,900260,900261,900262,900263,900264,900265,900266,900267,900268,900269,900270,900271,900272,900273,900274,900275,900276,900277,900278,900279,900280,900281,900282,900283,900284,900285,900287,900288,900289,900290,900291,900292,900293,900294,900295,900296,900297,900298,900299,900300,900301,900302,900303,900304,900305,900306,900307,900308,900309,900310,900311,900312,900313,900314,900315,900316,900317,900318,900320,900321,900322,900323,900324,900325,900326,900327,900328,900400,900401,900402,900403,900404,900410,900411,900412,900413,900414,900415,900416,900417,900418,900419,900420,900421,900422,900423,900424,900425,900430,900431,900432,900433,900434,900435,900436,900437,900440,900441,900442,900443,900444,900445,900450,900451,900452,900453,900454,900455,900456,900457,900458,900459,900460,900461,900462,900463,900464,900465,900466,900467,900468,900470,900471,900472,900473,900474,900475,900476,900477,900480,900481,900482,900483,900484,900485,900486,900487,900488,900489,900490,900491,900492,900493,900494,900495,900496,900497,900498,900499,900500,900510,900511,900512,900513,900514,1010000,1020000,1030000,1030001,1030002,1040000,1050000,1100000,1110000,1110001,1120000,1120001,1200000,1210000,1220000,1230000,1240000,1300000,1310000,1320000,1330000,1340000,1400000,1410000,1420000,2010000,2020000,2030000,2040000,2050000,2060000,2070000,2080000]) AS m
WHERE NOT EXISTS (SELECT 1 FROM user_moduleoperations o WHERE o.recordid = u AND o.appid = m);
-- The main window keeps the user's dock layout (031 cFetchDockLayout at start, cSaveDockLayout on close: delete + insert [RecordID],[XceedDock]
-- as a binary stream); without the table closing the main window throws SqlException (relation does not exist).
CREATE TABLE IF NOT EXISTS user_xceeddocklayout (
    recordid  integer NOT NULL,
    xceeddock bytea
);

-- Tools > Purge/Recover (PurgeRecover builds all its lists at once: cFecthDeleted_CPI/DAD/NACRS/VH/DEF/IRRS; any failing query
-- answers null and the window stops). Columns each query reads that the schema lacks (checked against winrecs at 17:10):
ALTER TABLE cpi_record ADD COLUMN IF NOT EXISTS deletereason varchar(255);
ALTER TABLE vh_record ADD COLUMN IF NOT EXISTS deletereason varchar(255);
ALTER TABLE vh_record ADD COLUMN IF NOT EXISTS universalepisodeidentifier varchar(50);
CREATE TABLE IF NOT EXISTS cpi_demographic (recordid bigint NOT NULL, lastname varchar(100), firstname varchar(100), middlename varchar(100));
CREATE TABLE IF NOT EXISTS vh_demographic (recordid bigint NOT NULL, lastname varchar(100), firstname varchar(100), middlename varchar(100));
CREATE TABLE IF NOT EXISTS dad_abstract (recordid bigint NOT NULL, batchyear integer, batchperiod bigint, batchnumber integer, abstractnumber integer);
CREATE TABLE IF NOT EXISTS nacrs_abstract (recordid bigint NOT NULL, batchyear integer, batchperiod bigint, abstractnumber integer);
CREATE TABLE IF NOT EXISTS irrs_visit (recordid bigint NOT NULL, batchyear integer, batchperiod bigint);
CREATE TABLE IF NOT EXISTS def_record (recordid bigint NOT NULL, patientid bigint, regionid bigint, hospitalid bigint, deficiencynumber varchar(50),
  isdelete integer, deletereason varchar(255));
CREATE TABLE IF NOT EXISTS def_demographic (recordid bigint NOT NULL, lastname varchar(100), firstname varchar(100));
-- Purge (031 cAuditPurge* and 028 cSavePurgeLog write one row per purged record before its tables are cleared; cPurgeDAD then deletes
-- the record from each table it names, VH_Profile (a profile's name, FK19996 ...) among them, as every other cPurge* class of 031 and 028
-- does for its module; the tables no field fills are kept empty).
CREATE TABLE IF NOT EXISTS aud_purge (moduletype integer, appid integer, recordid bigint, institutionnumber varchar(50), chartnumber varchar(50),
  fullname varchar(100), encounternumber varchar(50), encountersequence varchar(10), visitdate timestamp, visittime varchar(10), deleteuserid integer,
  deletecoder varchar(50), deletedate timestamp, deletetime timestamp, purgeuserid integer, purgecoder varchar(50), purgedate timestamp,
  purgetime timestamp, cihidatesent timestamp, batchyear varchar(10), batchperiod varchar(10), batchnumber varchar(10), abstractnumber varchar(10),
  iscomplete varchar(50), isvalid varchar(50), isfilecreate varchar(50), isfilecorrect varchar(50), deletereason varchar(255),
  universalepisodeidentifier varchar(50));
CREATE TABLE IF NOT EXISTS vh_profile (recordid bigint NOT NULL, profilename varchar(100));
DO $$ DECLARE t text; BEGIN
  FOREACH t IN ARRAY ARRAY['vh_cjrr_deleted', 'vh_cjrr_parts', 'dad_demographic', 'dad_admission', 'dad_calculated', 'dad_ancillary',
    'dad_cancerstaging', 'dad_basicoption', 'dad_mentalhealth', 'dad_blood', 'dad_reproductivecare', 'dad_death', 'dad_made_abstract',
    'dad_made_demographic', 'dad_made_obstetrical', 'dad_made_newborn', 'dad_made_transferservice', 'dad_userdefinedset1',
    'dad_userdefinedset2', 'dad_userdefinedset3', 'dad_userdefinedset4', 'dad_userdefinedset5',
    'cc_cancerstages', 'cc_collaboratestages', 'cc_demographic', 'cc_discharge', 'cc_healthcareprofessional', 'cc_recordinfo',
    'cc_referraldate', 'cc_userdefinedset1', 'cc_userdefinedset2', 'cc_userdefinedset3', 'cc_userdefinedset4', 'cc_userdefinedset5',
    'cjrrh_cement', 'cjrrh_userdefinedset1', 'cjrrh_userdefinedset2', 'cjrrh_userdefinedset3', 'cjrrh_userdefinedset4',
    'cjrrh_userdefinedset5', 'cjrrk_cement', 'cjrrk_userdefinedset1', 'cjrrk_userdefinedset2', 'cjrrk_userdefinedset3',
    'cjrrk_userdefinedset4', 'cjrrk_userdefinedset5', 'cpi_alerts', 'cpi_aliases', 'cpi_cancercare', 'cpi_chartlinks',
    'cpi_familyhistories', 'cpi_files', 'cpi_labhistories', 'cpi_riskfactors', 'cpi_terminal', 'cpi_userdefinedset1',
    'cpi_userdefinedset2', 'cpi_userdefinedset3', 'cpi_userdefinedset4', 'cpi_userdefinedset5', 'dad_intervention_replicate',
    'def_transfer', 'def_transfer_history', 'irrs_ancillary', 'irrs_basicoption', 'irrs_secc', 'irrs_secd', 'irrs_sece', 'irrs_secf',
    'irrs_secg', 'irrs_sech', 'irrs_seci', 'irrs_seci_diagnosis', 'irrs_secj', 'irrs_seck', 'irrs_secl', 'irrs_secm', 'irrs_secn',
    'irrs_secn_medication', 'irrs_seco', 'irrs_secp', 'irrs_secq', 'irrs_secs', 'irrs_userdefinedset1', 'irrs_userdefinedset2',
    'irrs_userdefinedset3', 'irrs_userdefinedset4', 'irrs_userdefinedset5', 'mhrs_ancillary', 'mhrs_basicoption', 'mhrs_diagnosis',
    'mhrs_dsm4i', 'mhrs_dsm4ii', 'mhrs_dsm5', 'mhrs_intervention', 'mhrs_legacy', 'mhrs_medication', 'mhrs_medicationdeleted', 'mhrs_seca',
    'mhrs_secaa', 'mhrs_secb', 'mhrs_secbb', 'mhrs_secc', 'mhrs_seccc', 'mhrs_secd', 'mhrs_secdd', 'mhrs_sece', 'mhrs_secf', 'mhrs_secg',
    'mhrs_sech', 'mhrs_seci', 'mhrs_secj', 'mhrs_seck', 'mhrs_secl', 'mhrs_secm', 'mhrs_secn', 'mhrs_seco', 'mhrs_secp', 'mhrs_secq',
    'mhrs_secr', 'mhrs_secs', 'mhrs_sect', 'mhrs_serviceinterupt', 'mhrs_userdefinedlookups', 'mhrs_userdefinednursearea',
    'mhrs_userdefinedset1', 'mhrs_userdefinedset2', 'mhrs_userdefinedset3', 'mhrs_userdefinedset4', 'mhrs_userdefinedset5',
    'nacrs_admission', 'nacrs_ancillary', 'nacrs_basicoption', 'nacrs_blood', 'nacrs_calculated', 'nacrs_cancercare',
    'nacrs_clinicaldecision', 'nacrs_death', 'nacrs_demographic', 'nacrs_injury', 'nacrs_intervention_replicate', 'nacrs_mentalhealth',
    'nacrs_radiation', 'nacrs_reproductivecare', 'nacrs_specialist', 'nacrs_systemicdrug', 'nacrs_userdefinedset1',
    'nacrs_userdefinedset2', 'nacrs_userdefinedset3', 'nacrs_userdefinedset4', 'nacrs_userdefinedset5', 'ocan_accommodation',
    'ocan_accommodationactions', 'ocan_accommodationlive', 'ocan_alcohol', 'ocan_basiceducation', 'ocan_benefits', 'ocan_childcare',
    'ocan_comments', 'ocan_commentsissues', 'ocan_communication', 'ocan_company', 'ocan_conditioncategories', 'ocan_conditiondisability',
    'ocan_conditiontreatment', 'ocan_consumer', 'ocan_consumercapacity', 'ocan_consumerdiscrimination', 'ocan_consumerimmigration',
    'ocan_consumerlegalissue', 'ocan_consumerlegalstatus', 'ocan_consumerother', 'ocan_daytimeactbarrier', 'ocan_daytimeactivities',
    'ocan_demographic', 'ocan_demographicphone', 'ocan_druglist', 'ocan_drugs', 'ocan_familydoctor', 'ocan_food', 'ocan_home',
    'ocan_intimaterelationship', 'ocan_medicationlist', 'ocan_miscode', 'ocan_money', 'ocan_otheraddiction', 'ocan_otheraddictiontype',
    'ocan_otherdependants', 'ocan_physicalhealth', 'ocan_psychiatrichistory', 'ocan_psychiatricsymptoms', 'ocan_psychiatrist',
    'ocan_psychologicaldistress', 'ocan_psychoticsymptoms', 'ocan_safetyothers', 'ocan_safetyself', 'ocan_safetyselfrisks',
    'ocan_selfcare', 'ocan_sexualexpression', 'ocan_summaryactions', 'ocan_summaryreferrals', 'ocan_systemdata', 'ocan_transport',
    'ocan_userdefinedlookups', 'ocan_userdefinednursearea', 'ocan_userdefinedset1', 'ocan_userdefinedset2', 'ocan_userdefinedset3',
    'ocan_userdefinedset4', 'ocan_userdefinedset5', 'roi_actions', 'roi_contact', 'roi_demographic', 'roi_invoice', 'roi_payments',
    'roi_userdefinedset1', 'roi_userdefinedset2', 'roi_userdefinedset3', 'roi_userdefinedset4', 'roi_userdefinedset5', 'sds_admission',
    'sds_ancillary', 'sds_basicoption', 'sds_blood', 'sds_calculated', 'sds_cancerstaging', 'sds_death', 'sds_demographic',
    'sds_made_abstract', 'sds_made_demographic', 'sds_made_newborn', 'sds_made_obstetrical', 'sds_made_transferservice',
    'sds_mentalhealth', 'sds_reproductivecare', 'sds_userdefinedset1', 'sds_userdefinedset2', 'sds_userdefinedset3', 'sds_userdefinedset4',
    'sds_userdefinedset5', 'valrefen_ancillary', 'valrefen_basicoption', 'valrefen_diagnosis', 'valrefen_fim_rpg',
    'valrefen_followupassess', 'valrefen_intervention', 'valrefen_rehabilitation', 'valrefen_serviceinterupt', 'valrefen_therapy',
    'valrefen_userdefinedlookups', 'valrefen_userdefinednursearea', 'valrefen_userdefinedset1', 'valrefen_userdefinedset2',
    'valrefen_userdefinedset3', 'valrefen_userdefinedset4', 'valrefen_userdefinedset5', 'vh_userdefinedset1', 'vh_userdefinedset2',
    'vh_userdefinedset3', 'vh_userdefinedset4', 'vh_userdefinedset5', 'vol_printqueue', 'vol_userdefinedset1', 'vol_userdefinedset2',
    'vol_userdefinedset3', 'vol_userdefinedset4', 'vol_userdefinedset5'] LOOP
    EXECUTE format('CREATE TABLE IF NOT EXISTS %I (recordid bigint NOT NULL)', t);
  END LOOP;
END $$;
-- 031 cPurgeIRRS deletes IRRS_SubmitMessages through IRRS_SubmitHistory's TransID; 028 cPurgeVOL deletes LOC_PullList by VolumeID.
CREATE TABLE IF NOT EXISTS irrs_submitmessages (recordid bigint NOT NULL, transid varchar(50));
CREATE TABLE IF NOT EXISTS loc_pulllist (volumeid bigint NOT NULL);

-- Tools > Database Update: the patches run (031 cFetchDatabaseUpdateAudit lists them, cCheckDatabaseUpdateAudit finds one by UpdateID,
-- cSaveDatabaseUpdateAudit writes one row per run).
CREATE TABLE IF NOT EXISTS aud_databaseupdate (updateid varchar(50) NOT NULL, updatename varchar(200), updatedescription varchar(1000),
  systemversion varchar(50), executiondate timestamp, userid bigint, filepath varchar(1000));

-- Tools > View Permission: each grant (Operation 1) and deny (2), Successful 1 or 2 (031 cAuditLog).
CREATE TABLE IF NOT EXISTS aud_setviewpermission (auditid uuid NOT NULL, userid bigint, successful integer, operation integer,
  operationtime timestamp, loginname varchar(128));
-- M_SetViewPermission(user, modules): the database user may read the tables of each module in the comma-separated list (031 cGrantAccess,
-- after the user was given database access and db_datareader): a module's tables are those named with its code and '_' (CPI_Record, ...).
CREATE OR REPLACE FUNCTION m_setviewpermission(username text, modulelist text) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE t text;
BEGIN
    FOR t IN SELECT c.relname FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
             WHERE n.nspname = 'public' AND c.relkind IN ('r', 'v')
               AND split_part(c.relname, '_', 1) IN (SELECT lower(btrim(m)) FROM unnest(string_to_array(modulelist, ',')) m) LOOP
        EXECUTE format('GRANT SELECT ON %I TO %I', t, username);
    END LOOP;
    RETURN 0;
END $$;
