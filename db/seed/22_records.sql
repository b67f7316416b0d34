-- Records: the chart link of the visit modules, the relations the record find and the module windows read, the field
-- audit procedure and the reciprocal billing flag's type. Plainest working form.

-- The chart a visit belongs to: the visit's chart field (VH_Record.PatientID: FK10020 DAD, FK20020 SDS, FK30022 NACRS) is a
-- chart-number look-up over the patient index (layout 200): its system value is the chart's record key (cDefaultChartDAD/NACRS/SDS
-- set it from the chart picked when New asks for it, cSaveChart* write back through it), its display and entry the chart number
-- (cFieldElementFillLookUp; the entry masked as ChartText), which the hidden chart number (FK10005/FK30005, VH_Record.ChartNumber)
-- takes from it and 005 GetModuleChartNumberDisplay/Validate read; the record find matches it by CPI_Record.ChartNumber (009
-- cWhereBuilder.BuildLookUpClause). cFieldLookUp.Check takes a PatientID column as valid without asking.
INSERT INTO fld_lookuplayout (recordid, refreshlookup, lookuptablename, regiontablename, hospitaltablename, interchangetablename,
  selectkeycolumn, interchangecolumn, recordkeycolumn, filterlinkcolumn, usercodecolumn, userdescriptioncolumn, validatecodecolumn,
  validatedescriptioncolumn, lookupnotecolumn, validfromcolumn, validtocolumn, interfaceoutcolumn, listtablename,
  listrecordkeycolumn, listfilterlinkcolumn)
SELECT 200, 0, 'CPI_Record', '', '', '', 'RecordID', '', 'RecordID', '', 'ChartNumber', 'UserDescription', '', '', '', '', '', '', '', '', ''
WHERE NOT EXISTS (SELECT 1 FROM fld_lookuplayout WHERE recordid = 200);
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 23, lookuplayout = 200, lookupid = 0
WHERE fieldid IN (10020, 20020, 30022);

-- DAD_Visit / SDS_Visit / NACRS_Visit: the visit's sensitivity level, which the record find joins (009 cSensitiveLevel.BuildTable:
-- sv.RecordID, sv.SensitivityLevel) and the purge deletes by RecordID; the module keeps it in its abstract table.
CREATE OR REPLACE VIEW dad_visit AS SELECT recordid, sensitivitylevel FROM dad_abstract;
CREATE OR REPLACE VIEW sds_visit AS SELECT recordid, sensitivitylevel FROM sds_abstract;
CREATE OR REPLACE VIEW nacrs_visit AS SELECT recordid, sensitivitylevel FROM nacrs_abstract;

-- VH_Record.VolumeID: the key of the visit's volume (VOL_Record.RecordID), which the code joins and compares as a number
-- (031 cSaveVolumeVisitLink, cLoadVisitHistoryGrid, cAQ_GetAbstract*).
ALTER TABLE vh_record ALTER COLUMN volumeid TYPE bigint USING nullif(btrim(volumeid), '')::bigint;
-- VOL_Record.VolumeType: a LU_LookUps key, which the volume lists compare and join as a number (031 cGetVolumeList, LOC_*).
ALTER TABLE vol_record ALTER COLUMN volumetype TYPE bigint USING nullif(btrim(volumetype), '')::bigint;

-- VOL_Management: a volume's locations (LU_LOC_Location keys) and its destruction date; the abstract queue and the locator lists
-- join it by the volume's RecordID, the interface post-fills (011 cUpdateVolume*) insert and update it.
CREATE TABLE IF NOT EXISTS vol_management (recordid bigint NOT NULL, permanentlocation bigint, previouslocation bigint,
  currentlocation bigint, destructiondate timestamp);

-- <X>_RecordNotes: a record's notes, read and rewritten for the user's own module (028 cNotesFiller, cNoteSaveCommands, cNote:
-- RecordID, Occurrence, UserID, NoteDateTime, Note), one table per module family as cModuleFactory names them.
DO $$ DECLARE t text; BEGIN
  FOREACH t IN ARRAY ARRAY['ccrs','cc','cjrrh','cjrrk','cpi','dad','def','irrs','loc','mhrs','nacrs','ocan','roi','sds','valrefen','vh','vol'] LOOP
    EXECUTE format('CREATE TABLE IF NOT EXISTS %I (recordid bigint NOT NULL, occurrence integer, userid bigint, notedatetime timestamp, note text)', t || '_recordnotes');
  END LOOP; END $$;

-- AUD_FieldAudit: a record's field changes (028 cModuleFieldAuditItem inserts one row per audited change); AUD_GetFieldAudit
-- (@ModuleType, @RecordID, @DateFormat) hands them back for the module's record (cModuleFieldAudit.Fill), read by field and
-- occurrence, newest first; the field audit window shows UserID (the coder), DateChanged, OldValue, NewValue and Executed.
CREATE TABLE IF NOT EXISTS aud_fieldaudit (moduleowner integer, moduletype integer, appid integer, recordid bigint, occurrence integer,
  fieldid integer, userid integer, datechanged timestamp, oldvalue varchar(255), newvalue varchar(255), oldsystem varchar(255),
  newsystem varchar(255));
CREATE OR REPLACE FUNCTION aud_getfieldaudit(moduletype integer, recordid integer, dateformat integer)
RETURNS TABLE (fieldid integer, occurrence integer, userid varchar, datechanged timestamp, oldvalue varchar, newvalue varchar,
  oldsystem varchar, newsystem varchar, executed varchar) LANGUAGE sql STABLE AS $$
  SELECT a.fieldid, a.occurrence, coalesce(u.usercode, a.userid::varchar), a.datechanged, a.oldvalue, a.newvalue, a.oldsystem,
         a.newsystem, a.moduleowner::varchar
  FROM aud_fieldaudit a LEFT JOIN user_profile u ON u.recordid = a.userid
  WHERE a.moduletype = $1 AND a.recordid = $2
  ORDER BY a.datechanged DESC $$;

-- IsReciprocalBill holds the reciprocal billing status look-up (DAD 2761-2764, NACRS 4111-4114: 028 ModuleDAD/ModuleNACRS3 and
-- 008 cUpdateReciproalBillFlag compare it with those numbers), a number like the other status fields beside it.
ALTER TABLE dad_abstract ALTER COLUMN isreciprocalbill TYPE bigint USING nullif(btrim(isreciprocalbill), '')::bigint;
ALTER TABLE nacrs_abstract ALTER COLUMN isreciprocalbill TYPE bigint USING nullif(btrim(isreciprocalbill), '')::bigint;
UPDATE fld_fields SET maindatatype = 1, fielddatatype = 10 WHERE fieldid IN (12609, 32307);

-- The patient index keeps no module type: the record find names the visit modules' AppType unqualified (009 cWhereBuilder, the
-- module's ModuleTypeName) beside the chart look-up's CPI_Record, so CPI_Record has no AppType column; its FK1002 is not stored.
UPDATE fld_fields SET tablename = '', columnname = '' WHERE fieldid = 1002;
ALTER TABLE cpi_record DROP COLUMN IF EXISTS apptype;

-- What the CJRR knee and hip duplicate checks read (028 ModuleCJRRK/ModuleCJRRH CheckDuplicate): the record type and
-- replacement type in CJRRK_/CJRRH_Abstract.RecordType / ReplacementType, the institution number and surgery date of the visit in
-- VH_Visit.InstitutionNumber / VisitDate (the fields that the check's parameters take: FK50102/FK50124/FK50120/FK50122 and
-- FK40102/FK40124/FK40120/FK40122).
ALTER TABLE cjrrk_abstract ADD COLUMN IF NOT EXISTS recordtype bigint, ADD COLUMN IF NOT EXISTS replacementtype bigint;
ALTER TABLE cjrrh_abstract ADD COLUMN IF NOT EXISTS recordtype bigint, ADD COLUMN IF NOT EXISTS replacementtype bigint;
UPDATE fld_fields SET columnname = 'RecordType' WHERE fieldid IN (40102, 50102);
UPDATE fld_fields SET columnname = 'ReplacementType' WHERE fieldid IN (40124, 50124);
UPDATE fld_fields SET tablename = 'VH_Visit', columnname = 'InstitutionNumber' WHERE fieldid IN (40120, 50120);
UPDATE fld_fields SET tablename = 'VH_Visit', columnname = 'VisitDate' WHERE fieldid IN (40122, 50122);

-- What the CJRR link with the patient's abstract reads of a CJRR record (028 cSelectRecordCJRR, through cFecthRecordCJRR_Link,
-- _Abstract, _RecordID and _Intervention, which cLaunchCJRR runs after a DAD or NACRS save and from the CJRR hip/knee link
-- action): the abstract's fields that 031 cShowCJRRVisitLinkWindow fills, its record (FK40014/FK50014) as VH_Record.LinkID, its
-- main diagnosis and intervention keys (FK40015/16, FK50015/16) as VH_Visit.DiagnosisCode/InterventionCode, its admission and
-- discharge (FK40018-21, FK50018-21) as VH_Visit.AdmitDate/AdmitTime/DischargeDate/DischargeTime, and its institution
-- (FK40017/FK50017, the abstract's VH_Visit.InstitutionNumber: the institution's key, look-up layout 13, as FK40120 is) as
-- CJRRH_/CJRRK_Abstract.AbstractInstNumber.
ALTER TABLE cjrrh_abstract DROP COLUMN abstractrecordlink, DROP COLUMN abstractdiagnosis, DROP COLUMN abstractintervention,
  DROP COLUMN abstractadmissiondate, DROP COLUMN abstractadmissiontime, DROP COLUMN abstractdischargedate, DROP COLUMN abstractdischargetime,
  DROP COLUMN abstractinstitution, ADD COLUMN abstractinstnumber bigint;
ALTER TABLE cjrrk_abstract DROP COLUMN abstractrecordlink, DROP COLUMN abstractdiagnosis, DROP COLUMN abstractintervention,
  DROP COLUMN abstractadmissiondate, DROP COLUMN abstractadmissiontime, DROP COLUMN abstractdischargedate, DROP COLUMN abstractdischargetime,
  DROP COLUMN abstractinstitution, ADD COLUMN abstractinstnumber bigint;
UPDATE fld_fields SET tablename = 'VH_Record', columnname = 'LinkID', maindatatype = 1, fielddatatype = 10 WHERE fieldid IN (40014, 50014);
UPDATE fld_fields SET tablename = 'VH_Visit', columnname = 'DiagnosisCode', maindatatype = 5, fielddatatype = 54, lookuplayout = 212, lookupid = 0
  WHERE fieldid IN (40015, 50015);
UPDATE fld_fields SET tablename = 'VH_Visit', columnname = 'InterventionCode', maindatatype = 5, fielddatatype = 55, lookuplayout = 211, lookupid = 0
  WHERE fieldid IN (40016, 50016);
UPDATE fld_fields SET tablename = 'VH_Visit', columnname = CASE fieldid % 100 WHEN 18 THEN 'AdmitDate' WHEN 19 THEN 'AdmitTime'
  WHEN 20 THEN 'DischargeDate' ELSE 'DischargeTime' END WHERE fieldid IN (40018, 40019, 40020, 40021, 50018, 50019, 50020, 50021);
UPDATE fld_fields SET columnname = 'AbstractInstNumber', maindatatype = 5, fielddatatype = 63, lookuplayout = 13, lookupid = 0
  WHERE fieldid IN (40017, 50017);

-- The chart a CJRR record belongs to: its chart field (FK40121 hip, FK50121 knee; VH_Record.PatientID), which cDefaultChartCJRRH/K
-- set to the chart picked when New asks for it, is a chart-number look-up over the patient index (layout 200) as the DAD, SDS and
-- NACRS chart fields are (db/seed/22_records.sql): its display the chart number, which the hidden chart number (FK40005/FK50005,
-- VH_Record.ChartNumber) takes, and the record find matches by CPI_Record.ChartNumber. The same statement as the
-- one above for 10020, 20020, 30022.
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 23, lookuplayout = 200, lookupid = 0 WHERE fieldid IN (40121, 50121);

-- The chart of a continuing care and mental health assessment, an OCAN form, a release-of-information request, a volume and a
-- chart deficiency (FK200211 CCRS, FK100107 VALREFEN, FK300103 MHRS, FK600106 OCAN, FK2080202 ROI, FK2040104 Synch, FK2070202 Data Audit;
-- VH_Record/ROI_Record/VOL_Record/DEF_Record.PatientID) is the same chart-number look-up: New's link search
-- (031 cGetDefaultChartLink) and Find match it by CPI_Record.ChartNumber, and the request's chart is typed by its number. (The
-- interRAI chart FK700305 stays a number: 028 cDefaultChartIRRS01 types the chart's key into it.)
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 23, lookuplayout = 200, lookupid = 0 WHERE fieldid IN (200211, 300103, 600106, 2080202, 2040104, 2070202, 100107);

-- The first commit's SQL reads a diagnosis's look-up key as DAD_Diagnosis.Code, SDS_Diagnosis.Code and NACRS_Diagnosis.Code
-- (031 cFetchRecordProfile's DAD, SDS and NACRS profile lists, cFetchQuickHintList, ...); the DAD and SDS modules keep it as
-- DiagnosisCode, NACRS as ProblemCode. (The intervention's code: db/seed/53_submission.sql.)
ALTER TABLE dad_diagnosis ADD COLUMN IF NOT EXISTS code bigint;
CREATE OR REPLACE FUNCTION dad_code_key() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    NEW.code := (SELECT CASE WHEN k ~ '^[0-9]+$' THEN k::bigint END FROM (SELECT to_jsonb(NEW) ->> TG_ARGV[0] AS k) v);
    RETURN NEW;
END $$;
CREATE TRIGGER dad_diagnosis_code BEFORE INSERT OR UPDATE ON dad_diagnosis FOR EACH ROW EXECUTE FUNCTION dad_code_key('diagnosiscode');
ALTER TABLE sds_diagnosis ADD COLUMN IF NOT EXISTS code bigint;
CREATE TRIGGER sds_diagnosis_code BEFORE INSERT OR UPDATE ON sds_diagnosis FOR EACH ROW EXECUTE FUNCTION dad_code_key('diagnosiscode');
ALTER TABLE nacrs_diagnosis ADD COLUMN IF NOT EXISTS code bigint;
CREATE TRIGGER nacrs_diagnosis_code BEFORE INSERT OR UPDATE ON nacrs_diagnosis FOR EACH ROW EXECUTE FUNCTION dad_code_key('problemcode');

-- Chart deficiency statuses (LU_DEF_Status) the code sets: a new deficiency's 7 (028 ModuleDEF.PostNew), open as the find and the
-- providers' lists take it (ValidateCode N), and 8 once its deficiencies are complete (ModuleDEF.SetDeficiencyComplete; C, closed,
-- which Find and the open Deficiency List leave out).
INSERT INTO lu_def_status (recordid, usercode, validatecode, userdescription, validatedescription, validfrom, validto)
SELECT s.* FROM (VALUES (7::bigint, 'N', 'N', 'New', 'New', timestamp '2000-01-01', timestamp '2199-12-31'),
                        (8, 'C', 'C', 'Resolved', 'Resolved', timestamp '2000-01-01', timestamp '2199-12-31')) AS s
WHERE NOT EXISTS (SELECT 1 FROM lu_def_status l WHERE l.recordid = s.column1);

-- A deficiency's chart and visit, which the Data Audit rules fill its header from (016 DEF_SetChartPatientInformation through
-- cFetchChartPatientInformation, DEF_SetVisitInformation through cGetVisitInformation): the chart's address under the names that
-- query reads (City, Province, Country: 10_fields.sql), and GetCareType(AppID, 0), the care type of the visit's module in the visit's description, as the client names it (031
-- cShowReportViewWindow.GetCareType: A inpatient, D day surgery, B ambulatory care, J joint replacement).
CREATE OR REPLACE FUNCTION getcaretype(appid integer, kind integer) RETURNS varchar LANGUAGE sql IMMUTABLE AS $$
  SELECT (CASE WHEN appid IN (10000, 10001) THEN 'A' WHEN appid = 20000 THEN 'D' WHEN appid BETWEEN 30000 AND 30003 THEN 'B'
               WHEN appid IN (40000, 50000) THEN 'J' ELSE '' END)::varchar
$$;

-- The visit's diagnosis and intervention keys (ICD_Diagnosis10 / ICD_Interventions10 RecordID), as the first commit's SQL reads
-- them from VH_Visit (028 cSelectRecordCJRR, cFecthAbstractCJRR; 031 cFetchRecordClone, cLoadVisitHistoryGrid). The visit
-- diagnosis of DAD, SDS and NACRS (FK19999, FK29999, FK39999: the key of the first diagnosis, a look-up of ICD_Diagnosis10 as
-- that diagnosis is, db/seed/53_submission.sql) is kept there. (The visit intervention fields hold the intervention's code, not
-- a key, as the intervention fields do: they stay in their abstract.)
ALTER TABLE vh_visit ADD COLUMN IF NOT EXISTS diagnosiscode bigint, ADD COLUMN IF NOT EXISTS interventioncode bigint;
UPDATE fld_fields SET tablename = 'VH_Visit', columnname = 'DiagnosisCode', maindatatype = 5, fielddatatype = 54, lookuplayout = 212, lookupid = 0
  WHERE fieldid IN (19999, 29999, 39999);
