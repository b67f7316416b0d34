-- Maintenance. Provider: the tables a provider is read from and written to beside PRVDR_LookUp and PRVDR_Elements
-- (cProviderMaintenanceElements: Fill reads them all, Save deletes and re-inserts them), and the list of module types its Services
-- page offers (ProviderServices, a drop-down over LU_MaintProvServModuleType; sites add their own rows).
CREATE TABLE IF NOT EXISTS prvdr_unavailable (recordid integer NOT NULL, occurrence integer NOT NULL, typeid integer,
  validfrom timestamp, validto timestamp);
CREATE TABLE IF NOT EXISTS prvdr_recordnotes (recordid integer NOT NULL, occurrence integer NOT NULL, userid integer,
  notedatetime timestamp, note varchar(4000), fieldid integer);
CREATE TABLE IF NOT EXISTS lu_maintprovservmoduletype (recordid integer PRIMARY KEY, usercode varchar(50) NOT NULL DEFAULT '',
  userdescription varchar(255) NOT NULL DEFAULT '', validfrom timestamp, validto timestamp);

-- Maintenance > Look Up, a module's node (cFetchModuleLookUpList): the field definitions' look-up work area (a field's own
-- look-up screen) and the flag that keeps a field's look-up out of maintenance; unset, a field's look-up is listed by its LookUpID.
ALTER TABLE fld_fields ADD COLUMN IF NOT EXISTS lookupworkareatype integer, ADD COLUMN IF NOT EXISTS lookupignoremaint integer;
-- The release-of-information request's requester (FK2080302, ROI_Record.RequesterID) is a look-up of LU_ROI_Requesters (layout 304)
-- storing the requester's key, which 016 ROI_SetRequesterInformation reads; the ROI node lists it with its own screen
-- (eMaintenanceWorkAreaType.LookUpROI_RequesterID, 85: cMaintLookUpElements opens MaintLookUpROIRequesterID).
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 50, lookuplayout = 304, lookupid = 0, lookupworkareatype = 85 WHERE fieldid = 2080302;
-- Maintenance and Options: the seeded administrator's access elements, the provider elements table, the report
-- distribution's region, the look-up codes the maintenance and profile screens list, the batch layout types and the region,
-- hospital and global elements the profile pages read.

-- The seeded user WINRECS (2) is the installation's first administrator: full access to the Options and Maintenance entries
-- (cOptionsMenu, cMaintenanceMenu: R or F, the User Profile also A; the work areas' CheckAccess: F), the tools
-- (cToolsMenu: Y), and Report Maintenance (ReportFunctions Y; its elements' CheckAccess: ClinicalObjectsMaintenance F).
INSERT INTO user_elements (recordid, keycode, keyvalue)
SELECT 2, e.keycode, e.keyvalue FROM (VALUES
  ('AccessUserProfile', 'F'), ('AccessControlFileMaintenance', 'F'), ('AccessRegionalProfile', 'F'), ('AccessHospitalProfile', 'F'),
  ('AccessInstitutionProfile', 'F'), ('AccessLookUpMaintenance', 'F'), ('AccessProviderMaintenance', 'F'), ('AccessProjectMaintenance', 'F'),
  ('AccessUpdateHistory', 'Y'), ('AccessScheduler', 'Y'), ('AccessFileCreate', 'Y'), ('AccessBatchGrouper', 'Y'), ('AccessBatchInterface', 'Y'),
  ('AccessPurgeUndelete', 'Y'), ('AccessEditsEngine', 'Y'), ('AccessAbstractProfile', 'Y'), ('AccessWinRecsPatchWRP', 'Y'),
  ('AccessDatabaseUpdate', 'Y'), ('AccessHDIU', 'Y'), ('ReportFunctions', 'Y'), ('ClinicalObjectsMaintenance', 'F')
) AS e (keycode, keyvalue)
WHERE NOT EXISTS (SELECT 1 FROM user_elements u WHERE u.recordid = 2 AND u.keycode = e.keycode);

-- Maintenance > Provider: the provider's own key/values (cProviderMaintenanceElements; the deficiency tools read and write
-- MaxLetter, CurrentLetter, CurrentLevel, MininumDeficiency, State there too).
CREATE TABLE IF NOT EXISTS prvdr_elements (recordid integer NOT NULL, keycode varchar(50) NOT NULL, keyvalue varchar(1000));

-- Maintenance > Report, Schedule: the distribution rows are read with their RegionID (cReportMaintenanceElements).
ALTER TABLE lu_reportdistribution ADD COLUMN IF NOT EXISTS regionid integer;

-- The general look-up codes (LU_Maintenance, by LookUpID) the screens list, as the code that reads them tests them:
--   AccessLevel (User Profile, Access Options / Access Maint): validate code N, R or F (the menus show R and F; F may change).
--   UserAccessLevel (Access Options, User Profile): N, R, A or F (A: may add users; cUserProfileElements.CheckAccess).
--   YN (Access Tools, Access Maint, the account pages): Y or N (the tools menu tests Y).
--   FrequencySchedule (Report schedule, Auto Batch): the record keys fReportSchedule and the AutoBatch enums test, 730 daily,
--     731 weekly, 732 every two weeks, 733 monthly, 734 hourly; the report scheduler (035) reads the description's first
--     letter (D, W, B, M, H).
--   DayOfWeek: 740 Monday .. 746 Sunday (AutoBatch enums); the report scheduler compares the validate code with the day of the
--     week (Sunday 0 .. Saturday 6).
--   DayOfMonth: 750 first, 751 last, 752 middle (AutoBatch enums); the report scheduler reads the validate code as the day
--     (31: the month's last day).
--   HourlyOfDay (Report schedule, hourly): the validate code is the number of hours between runs.
--   FileFormat (Report, e-mail format; a new report takes 791): the validate code is the export format 034 tests.
--   AlphaCareType (Report, module; required): the record keys ReportInformation.CheckModule tests, 850 .. 863.
--   DateFormat (User Profile, the user's date format): the codes 005 cCommonMethods (GetSQLDateFormat, FormatDateInput,
--     FormatDateSystem) and the masked date boxes read, M mm/dd/yyyy, D dd/mm/yyyy, M- mm-dd-yyyy, D- dd-mm-yyyy,
--     Y- yyyy-mm-dd; any other code is yyyy/mm/dd, listed under the empty code a profile holds where none was picked.
INSERT INTO lu_maintenance (recordid, filterlink, validfrom, validto, lookupid, usercode, validatecode, userdescription, validatedescription)
SELECT c.id, '', '2000-01-01', '2199-12-31', c.lookupid, c.code, c.code, c.descr, c.descr FROM (VALUES
  (690, 'AccessLevel', 'N', 'No Access'), (691, 'AccessLevel', 'R', 'Read Only'), (692, 'AccessLevel', 'F', 'Full Access'),
  (693, 'UserAccessLevel', 'N', 'No Access'), (694, 'UserAccessLevel', 'R', 'Read Only'), (695, 'UserAccessLevel', 'A', 'Add Users'),
  (696, 'UserAccessLevel', 'F', 'Full Access'),
  (710, 'YN', 'Y', 'Yes'), (711, 'YN', 'N', 'No'),
  (730, 'FrequencySchedule', 'D', 'Daily'), (731, 'FrequencySchedule', 'W', 'Weekly'), (732, 'FrequencySchedule', 'B', 'Bi-Weekly'),
  (733, 'FrequencySchedule', 'M', 'Monthly'), (734, 'FrequencySchedule', 'H', 'Hourly'),
  (740, 'DayOfWeek', '1', 'Monday'), (741, 'DayOfWeek', '2', 'Tuesday'), (742, 'DayOfWeek', '3', 'Wednesday'), (743, 'DayOfWeek', '4', 'Thursday'),
  (744, 'DayOfWeek', '5', 'Friday'), (745, 'DayOfWeek', '6', 'Saturday'), (746, 'DayOfWeek', '0', 'Sunday'),
  (750, 'DayOfMonth', '1', 'First Day'), (751, 'DayOfMonth', '31', 'Last Day'), (752, 'DayOfMonth', '15', 'Middle Day'),
  (761, 'HourlyOfDay', '1', 'Every Hour'), (762, 'HourlyOfDay', '2', 'Every 2 Hours'), (763, 'HourlyOfDay', '3', 'Every 3 Hours'),
  (764, 'HourlyOfDay', '4', 'Every 4 Hours'), (766, 'HourlyOfDay', '6', 'Every 6 Hours'), (768, 'HourlyOfDay', '8', 'Every 8 Hours'),
  (772, 'HourlyOfDay', '12', 'Every 12 Hours'),
  (790, 'FileFormat', 'DOC', 'Word'), (791, 'FileFormat', 'PDF', 'PDF'), (792, 'FileFormat', 'XLS', 'Excel'), (793, 'FileFormat', 'XML', 'XML'),
  (794, 'FileFormat', 'RTF', 'Rich Text'), (795, 'FileFormat', 'HTML', 'HTML'),
  (850, 'AlphaCareType', 'VH', 'Visit History'), (851, 'AlphaCareType', 'A', 'DAD'), (852, 'AlphaCareType', 'D', 'SDS'),
  (853, 'AlphaCareType', 'B', 'NACRS'), (854, 'AlphaCareType', 'CJRR', 'CJRR'), (856, 'AlphaCareType', 'ZENVAFEN', 'ZENVAFEN'),
  (857, 'AlphaCareType', 'VALREFEN', 'VALREFEN'), (858, 'AlphaCareType', 'CCRS', 'CCRS'), (859, 'AlphaCareType', 'MHRS', 'MHRS'),
  (860, 'AlphaCareType', 'VOL', 'Volumes'), (861, 'AlphaCareType', 'LOC', 'Chart Locator'), (862, 'AlphaCareType', 'DEF', 'Chart Deficiency'),
  (863, 'AlphaCareType', 'ROI', 'Release of Information'),
  (800, 'DateFormat', '', 'yyyy/mm/dd'), (801, 'DateFormat', 'M', 'mm/dd/yyyy'), (802, 'DateFormat', 'D', 'dd/mm/yyyy'),
  (803, 'DateFormat', 'M-', 'mm-dd-yyyy'), (804, 'DateFormat', 'D-', 'dd-mm-yyyy'), (805, 'DateFormat', 'Y-', 'yyyy-mm-dd'),
  -- PullFormat (Module Options LOC, pull list number): the formats LOC_SetPullListNumber builds.
  (880, 'PullFormat', 'DateLocBorr', 'Date, Location, Borrower'), (881, 'PullFormat', 'DateLocation', 'Date, Location'),
  (882, 'PullFormat', 'DateBorrower', 'Date, Borrower'), (883, 'PullFormat', 'LocBorrDate', 'Location, Borrower, Date'),
  (884, 'PullFormat', 'LocationDate', 'Location, Date'), (885, 'PullFormat', 'BorrowerDate', 'Borrower, Date'),
  (886, 'PullFormat', 'Date-Seq', 'Date, Sequence')
) AS c (id, lookupid, code, descr)
ON CONFLICT (recordid) DO NOTHING;

-- Maintenance > Auto Batch: the layout types (record key = the 011 LayoutType number the AutoBatch worker runs: batch in,
-- batch out, MIS batch job; 2 and 5 find their layout themselves) and the layouts of a type (LU_BatchLayoutID, FilterLink =
-- the type), which are the batch layouts themselves.
CREATE TABLE IF NOT EXISTS lu_batchlayouttype (recordid integer PRIMARY KEY, usercode varchar(50) NOT NULL DEFAULT '',
  userdescription varchar(255) NOT NULL DEFAULT '', validfrom timestamp, validto timestamp);
INSERT INTO lu_batchlayouttype (recordid, usercode, userdescription, validfrom, validto)
SELECT t.id, t.id::text, t.descr, '2000-01-01', '2199-12-31' FROM (VALUES
  (1, 'Batch In: Fixed Chart'), (2, 'Batch In: Fixed Visit (Auto Detect)'), (3, 'Batch In: Fixed Visit (Select)'),
  (4, 'Batch In: Delimited Chart'), (5, 'Batch In: Delimited Visit (Auto Detect)'), (6, 'Batch In: Delimited Visit (Select)'),
  (31, 'Batch In: Fixed Chart Index (Select)'), (32, 'Batch In: Delimited Chart Index (Select)'),
  (21, 'Batch Out: Fixed Visit'), (22, 'Batch Out: Delimited Visit'), (23, 'Batch Out: HL7 Visit'),
  (1000001, 'MIS Batch Job')
) AS t (id, descr)
ON CONFLICT (recordid) DO NOTHING;
CREATE OR REPLACE VIEW lu_batchlayoutid AS
  SELECT recordid, layouttype::varchar AS filterlink, recordid::varchar AS usercode, layoutname AS userdescription,
         timestamp '2000-01-01' AS validfrom, timestamp '2199-12-31' AS validto
  FROM bat_layoutlist;

-- Options > Regional / Hospital Profile: the account pages show each element of the region (hospital) or, where it holds
-- none, the global one (W3_Elements; the Global Account Access page shows those), the Module Options pages the region's and
-- hospital's own. Every element they read, as a site starts: the three global ones the sign-in rows lack (0: no password
-- expiry), and the module options off.
INSERT INTO w3_elements (recordid, keycode, keyvalue)
SELECT e.id, e.keycode, e.keyvalue FROM (VALUES
  (13, 'ChangePasswordDays', '0'), (14, 'SaveMultipleUserAccess', 'N'), (15, 'ShowMulitplerUserAccess', 'N')
) AS e (id, keycode, keyvalue)
WHERE NOT EXISTS (SELECT 1 FROM w3_elements w WHERE w.keycode = e.keycode);
INSERT INTO regn_elements (recordid, keycode, keyvalue)
SELECT 1, e.keycode, e.keyvalue FROM (VALUES
  ('ReIssueChartNumber', '0'), ('UniqueChartNumber', '0'), ('AutoGenerateChartNum', '0'), ('StartChartNum', ''), ('FixChartLength', ''),
  ('UniqueVolNum', '0'), ('MaintainSiteSpecificChartVol', '0'), ('NumOfLablesQueueBeforePrint', ''), ('BatchVolPrinter', ''), ('VolumeSort', ''),
  ('FormatPullID', ''), ('ManualReturnLocation', '0')
) AS e (keycode, keyvalue)
WHERE NOT EXISTS (SELECT 1 FROM regn_elements r WHERE r.recordid = 1 AND r.keycode = e.keycode);
INSERT INTO hosp_elements (recordid, keycode, keyvalue)
SELECT 1, e.keycode, e.keyvalue FROM (VALUES
  ('ReIssueChartNumber', '0'), ('AutoGenChartNumber', '0'), ('UniqueChartNumber', '0'), ('StartChartNumber', ''), ('FixChartLength', ''),
  ('UniqueVolumeNumber', '0'), ('SiteSpecificVolumes', '0'), ('VolumePrintQue', ''), ('BatchVolumePrinter', ''), ('VolumeSort', ''),
  ('FormatPullID', ''), ('ManualReturnLocation', '0'), ('RegionalCancerCentres', 'N'), ('ZENVAFENSearchHCN', 'N'),
  ('ZENVAFEN_NACRS_Submission', '0')
) AS e (keycode, keyvalue)
WHERE NOT EXISTS (SELECT 1 FROM hosp_elements h WHERE h.recordid = 1 AND h.keycode = e.keycode);

-- The seeded hospital's report settings, which no screen writes: the report audit (fReportManager, ReportManagerToolWindow:
--    EnableReportAudit, "None" or empty = off) and the report scheduler's mail (035 cGetSMTPSetting: SMTPServer,
--    SMTPServerPort, ScheduleEMail (the sender), SMTPServerUserName/Password (empty: no sign-in), SMTPServerSSL (N: plain)),
--    the mail server being this machine's. A site changes the rows.
INSERT INTO hosp_elements (recordid, keycode, keyvalue)
SELECT 1, e.keycode, e.keyvalue FROM (VALUES
  ('EnableReportAudit', 'Y'),
  ('SMTPServer', 'localhost'), ('SMTPServerPort', '25'), ('ScheduleEMail', 'winrecs@localhost'),
  ('SMTPServerUserName', ''), ('SMTPServerPassword', ''), ('SMTPServerSSL', 'N')
) AS e (keycode, keyvalue)
WHERE NOT EXISTS (SELECT 1 FROM hosp_elements h WHERE h.recordid = 1 AND h.keycode = e.keycode);

-- Provider import (027 ProviderMaintenanceService.TryValidate, through Batch In / the interfaces with the provider interface):
--    a service code of the message is found in LU_ProviderService_Interchange, its record in LU_ProviderServices; the service type
--    (LU_ProviderServiceList.Type) is the LU_Maintenance row whose validate code or description the message names, and a type
--    already held is moved to the DefaultPrvdrServ rows "Other Service 1" / "Other Service 2". The types are LookUpID
--    'DefaultPrvdrServ' (the Services page's type list, 031 ProviderServices; its description shown by cProviderMaintenanceElements),
--    whose keys the code tests by number: 701 main service (all modules: 003 CachedLookUps, 005 cDefaultProviderService
--    PROV_CLASS_ANY, 031 cProviderQuerySearch "Main Service (All)"), 702 main service DAD, 703 main service NACRS.
INSERT INTO lu_maintenance (recordid, filterlink, validfrom, validto, lookupid, usercode, validatecode, userdescription, validatedescription)
SELECT c.id, '', '2000-01-01', '2199-12-31', 'DefaultPrvdrServ', c.code, c.code, c.descr, c.descr FROM (VALUES
  (701, 'MAIN', 'Main Service (All)'), (702, 'MAINDAD', 'Main Service (DAD)'), (703, 'MAINNACRS', 'Main Service (NACRS)'),
  (707, 'OTHER1', 'Other Service 1'), (708, 'OTHER2', 'Other Service 2')
) AS c (id, code, descr)
ON CONFLICT (recordid) DO NOTHING;
-- The provider services a site offers (LU_ProviderServices, look-up layout 105), the plainest set, each with its interface code
-- (LU_ProviderService_Interchange, the code a provider message names); 50 is the anaesthesia service 005
-- cDefaultAnesthesiologyService looks for.
INSERT INTO lu_providerservices (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription,
  lookupnote, validfrom, validto)
SELECT s.id, 0, 0, '', s.code, s.code, s.descr, s.descr, '', '2000-01-01', '2199-12-31' FROM (VALUES
  (1, 'FM', 'Family Medicine'), (2, 'IM', 'Internal Medicine'), (3, 'GS', 'General Surgery'), (50, 'AN', 'Anaesthesia')
) AS s (id, code, descr)
ON CONFLICT (recordid) DO NOTHING;
INSERT INTO lu_providerservice_interchange (recordid, interchangecode)
SELECT s.recordid, s.usercode FROM lu_providerservices s
WHERE s.recordid IN (1, 2, 3, 50) AND NOT EXISTS (SELECT 1 FROM lu_providerservice_interchange i WHERE i.recordid = s.recordid);
-- The chart screens' switches of the seeded administrator (user 2), with its other access elements (above):
--    LockForMergeRelocate (017 cSaveChartManageAuditChart: whether a merged or relocated source chart is locked,
--    CPI_ChartLocked), which no screen sets: N, not locked. Modify Charts (Tools > Chart Management, 031 cToolsMenu) is not
--    shipped: Options > User Profile > Module > CPI sets it (UserProfileCPI, its Modify Charts box).
INSERT INTO user_elements (recordid, keycode, keyvalue)
SELECT 2, 'LockForMergeRelocate', 'N'
WHERE NOT EXISTS (SELECT 1 FROM user_elements u WHERE u.recordid = 2 AND u.keycode = 'LockForMergeRelocate');

-- Options > Institution Profile (and Maintenance > Project's Module Link): the LU_Maintenance code lists its boxes offer.
--   InstCareType (Care Type, kept in INST_LookUp.FilterLink; Project's Module Link, LU_Projects.FilterLink): the validate code is
--     the module's eModuleType number, which the file screens filter the institutions by (cGetLookUpTable "INST_LookUp" '10000')
--     and 011/013 cGeInstitutionModule parses.
--   CollectSubmit (Use Mental Health Data, INST_Elements UseMentalHealth; 011 reciprocal billing tests "1").
--   InstitutionType (INST_Elements InstitutionType; the DAD file screens test "1", acute).
--   AutoProject12 (Institution Settings; cCommonMethods tests blank or "N" as off), CopyAssessment (CCRS/IRRS defaults test
--     blank, "N" or "Y"), FormatAA1: Y or N.
--   ProjectMaintFieldState (Basic Options' states; the option's rule takes "D" as disabled).
INSERT INTO lu_maintenance (recordid, filterlink, validfrom, validto, lookupid, usercode, validatecode, userdescription, validatedescription)
SELECT c.id, '', '2000-01-01', '2199-12-31', c.lookupid, c.code, c.vcode, c.descr, c.descr FROM (VALUES
  (900, 'InstCareType', 'DAD', '10000', 'DAD - Inpatient'), (901, 'InstCareType', 'SDS', '20000', 'SDS - Day Surgery'),
  (902, 'InstCareType', 'NACRS', '30000', 'NACRS - Ambulatory Care'), (903, 'InstCareType', 'CJRRH', '40000', 'CJRR Hip'),
  (904, 'InstCareType', 'CJRRK', '50000', 'CJRR Knee'), (905, 'InstCareType', 'VALREFEN', '100000', 'VALREFEN'),
  (906, 'InstCareType', 'CCRS', '200000', 'CCRS - Continuing Care'), (907, 'InstCareType', 'MHRS', '300000', 'MHRS - Mental Health'),
  (908, 'InstCareType', 'ZENVAFEN', '400000', 'ZENVAFEN'), (909, 'InstCareType', 'OCAN', '600000', 'OCAN'),
  (910, 'InstCareType', 'IRRS', '700000', 'IRRS - Rehabilitation'),
  (920, 'CollectSubmit', '0', '0', 'Not collected'), (921, 'CollectSubmit', '1', '1', 'Collected and submitted'),
  (925, 'InstitutionType', '0', '0', 'Not acute care'), (926, 'InstitutionType', '1', '1', 'Acute care'),
  (930, 'AutoProject12', 'Y', 'Y', 'Yes'), (931, 'AutoProject12', 'N', 'N', 'No'),
  (932, 'CopyAssessment', 'Y', 'Y', 'Yes'), (933, 'CopyAssessment', 'N', 'N', 'No'),
  (934, 'FormatAA1', 'Y', 'Y', 'Yes'), (935, 'FormatAA1', 'N', 'N', 'No'),
  (940, 'ProjectMaintFieldState', 'O', 'O', 'Optional'), (941, 'ProjectMaintFieldState', 'R', 'R', 'Required'),
  (942, 'ProjectMaintFieldState', 'D', 'D', 'Disabled')
) AS c (id, lookupid, code, vcode, descr)
ON CONFLICT (recordid) DO NOTHING;

-- The plainest institutions of the seeded hospital (HOSP_LookUp 1, region 1), one per abstracting module, as a site
-- sets them up in Options > Institution Profile (cInstitutionProfileElements: INST_LookUp, INST_Interchange, INST_Elements).
-- FilterLink is the care type (the InstCareType code list's validate code = the eModuleType number), which the file screens
-- filter by (cGetLookUpTable "INST_LookUp" '10000' ...) and the HL7 side reads through the interchange code (011/013
-- cGeInstitutionModule: PV1-39 = INST_Interchange.InterchangeCode -> INST_LookUp.FilterLink).
-- UserCode / ValidateCode: the institution's (CIHI) number, typed in the records (028 cFieldLookUpInstitution finds it by
-- UserCode); the record stores the RecordID (VH_Visit.InstitutionNumber).
--   1  DAD    51001  PV1-39 H1DAD
--   2  SDS    51002  PV1-39 H1SDS
--   3  NACRS  51003  PV1-39 H1NACRS
--   4  CJRR (hip and knee: the CJRR file lists the hip care type's)  51004  PV1-39 H1CJRR
--   5  VALREFEN  51005  PV1-39 H1VALREFEN
--   6  CCRS   51006  PV1-39 H1CCRS
--   7  MHRS   51007  PV1-39 H1MHRS
--   8  IRRS   51008  PV1-39 H1IRRS
INSERT INTO inst_lookup (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription,
  lookupnote, validfrom, validto, interfaceout)
SELECT i.id, 1, 1, i.caretype, i.code, i.code, i.descr, i.descr, '', '2000-01-01', '2199-12-31', '' FROM (VALUES
  (1, '10000', '51001', 'Hospital one - Inpatient'),
  (2, '20000', '51002', 'Hospital one - Day Surgery'),
  (3, '30000', '51003', 'Hospital one - Emergency'),
  (4, '40000', '51004', 'Hospital one - Joint Replacement'),
  (5, '100000', '51005', 'Hospital one - VALREFEN'),
  (6, '200000', '51006', 'Hospital one - Continuing Care'),
  (7, '300000', '51007', 'Hospital one - Mental Health'),
  (8, '700000', '51008', 'Hospital one - Rehabilitation')
) AS i (id, caretype, code, descr)
WHERE NOT EXISTS (SELECT 1 FROM inst_lookup l WHERE l.recordid = i.id);
INSERT INTO inst_interchange (recordid, interchangecode)
SELECT i.id, i.code FROM (VALUES (1, 'H1DAD'), (2, 'H1SDS'), (3, 'H1NACRS'), (4, 'H1CJRR'), (5, 'H1VALREFEN'), (6, 'H1CCRS'), (7, 'H1MHRS'), (8, 'H1IRRS')) AS i (id, code)
WHERE NOT EXISTS (SELECT 1 FROM inst_interchange c WHERE c.recordid = i.id);
-- The elements the Institution Profile requires (Use Mental Health Data, LU_Maintenance CollectSubmit: 0 not collected) and
-- the institution type (LU_Maintenance InstitutionType: 1 acute, which the DAD file screens test).
INSERT INTO inst_elements (recordid, keycode, keyvalue)
SELECT e.id, e.keycode, e.keyvalue FROM (VALUES
  (1, 'UseMentalHealth', '0'), (1, 'InstitutionType', '1'),
  (2, 'UseMentalHealth', '0'), (2, 'InstitutionType', '0'),
  (3, 'UseMentalHealth', '0'), (3, 'InstitutionType', '0'),
  (4, 'UseMentalHealth', '0'), (4, 'InstitutionType', '0'), (5, 'UseMentalHealth', '0'), (5, 'InstitutionType', '0'),
  (6, 'UseMentalHealth', '0'), (6, 'InstitutionType', '0'), (7, 'UseMentalHealth', '1'), (7, 'InstitutionType', '0'),
  (8, 'UseMentalHealth', '0'), (8, 'InstitutionType', '0')
) AS e (id, keycode, keyvalue)
WHERE NOT EXISTS (SELECT 1 FROM inst_elements x WHERE x.recordid = e.id AND x.keycode = e.keycode);

-- Options > Institution Profile, Save (cInstitutionProfileElements.SaveLookUpTable): the institution's look-up row through the stored
-- procedure INST_SaveLookUp (its row is changed, or added when the institution has none).
CREATE OR REPLACE FUNCTION inst_savelookup(recordid integer, regionid integer, hospitalid integer, filterlink varchar, usercode varchar,
    validatecode varchar, userdescription varchar, validatedescription varchar, lookupnote varchar, validfrom timestamp, validto timestamp)
RETURNS void LANGUAGE sql AS $$
  UPDATE inst_lookup SET regionid = inst_savelookup.regionid, hospitalid = inst_savelookup.hospitalid, filterlink = inst_savelookup.filterlink,
    usercode = inst_savelookup.usercode, validatecode = inst_savelookup.validatecode, userdescription = inst_savelookup.userdescription,
    validatedescription = inst_savelookup.validatedescription, lookupnote = inst_savelookup.lookupnote, validfrom = inst_savelookup.validfrom,
    validto = inst_savelookup.validto
  WHERE inst_lookup.recordid = inst_savelookup.recordid;
  INSERT INTO inst_lookup (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, lookupnote, validfrom, validto)
  SELECT inst_savelookup.recordid, inst_savelookup.regionid, inst_savelookup.hospitalid, inst_savelookup.filterlink, inst_savelookup.usercode,
    inst_savelookup.validatecode, inst_savelookup.userdescription, inst_savelookup.validatedescription, inst_savelookup.lookupnote,
    inst_savelookup.validfrom, inst_savelookup.validto
  WHERE NOT EXISTS (SELECT 1 FROM inst_lookup l WHERE l.recordid = inst_savelookup.recordid);
$$;

-- Options > Control File: reading a user's module writes the maintenance audit (031 cMaintenanceAudit.Insert) and its history
-- panel lists it (cFetchMaintenanceHistory); the columns as the insert names them.
CREATE TABLE IF NOT EXISTS aud_maintenanceaudit (auditid varchar(50) NOT NULL, maintid integer, recordid bigint, filterkey varchar(50),
  userid integer, successful integer, operation integer, operationtime timestamp);

-- Maintenance > Look Up > MIS (031 MaintLookUpMIS, LU_MISCodes, look-up layout 102): the MIS functional centres' ambulatory care
-- groups the NACRS finds, counts, loads and resets compare (LU_MISCodes.AmCareGroup: ED, DS, and CL/DI/OT for clinics), each with its
-- care type (LU_MISCodes.AmCareTypeCode; the care types B-C, B-D, B-E of the file screens), as the screen's two boxes list them
-- (LU_Maintenance "AmcareTypeMIS" and "AmcareGroupMIS", by validate code). The boxes stay read only: a new code takes both from a
-- code of the same validation code that has a group (cFetchLookUp_MIS_AmcareGroup), so one standard functional centre of each group
-- ships, as its validation code: a site's own code takes its group when its validation code is one of these, or when, typed from one
-- on (7131099), the validation code that follows the typed code passes it (the boxes keep a group found once).
--   71310 Emergency (ED, E; 024 DPGPAC10 emergency, 011 HL7 post-fill), 71360 Surgical day care (DS, D; DPGPAC10 day surgery),
--   71340 Clinics (CL, C), 71415 Diagnostic imaging (DI, C), 71350 Day/night care (OT, C).
INSERT INTO lu_maintenance (recordid, filterlink, validfrom, validto, lookupid, usercode, validatecode, userdescription, validatedescription)
SELECT c.id, '', '2000-01-01', '2199-12-31', c.lookupid, c.code, c.code, c.descr, c.descr FROM (VALUES
  (332, 'AmcareTypeMIS', 'C', 'Clinic'), (333, 'AmcareTypeMIS', 'D', 'Day Surgery'), (334, 'AmcareTypeMIS', 'E', 'Emergency'),
  (335, 'AmcareGroupMIS', 'ED', 'Emergency'), (336, 'AmcareGroupMIS', 'DS', 'Day Surgery'), (337, 'AmcareGroupMIS', 'CL', 'Clinic'),
  (338, 'AmcareGroupMIS', 'DI', 'Diagnostic'), (339, 'AmcareGroupMIS', 'OT', 'Other')
) AS c (id, lookupid, code, descr)
ON CONFLICT (recordid) DO NOTHING;
INSERT INTO lu_miscodes (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription,
  lookupnote, validfrom, validto, interfaceout, amcaretypecode, amcaregroup)
SELECT m.id, 0, 0, '', m.code, m.code, m.descr, m.descr, '', '2000-01-01', '2199-12-31', '', m.caretype, m.grp FROM (VALUES
  (1, '71310', 'Emergency', 'E', 'ED'), (2, '71360', 'Surgical Day Care', 'D', 'DS'), (3, '71340', 'Clinics', 'C', 'CL'),
  (4, '71415', 'Diagnostic Imaging', 'C', 'DI'), (5, '71350', 'Day/Night Care', 'C', 'OT')
) AS m (id, code, descr, caretype, grp)
WHERE NOT EXISTS (SELECT 1 FROM lu_miscodes l WHERE l.recordid = m.id);
