-- The current assessment of a CCRS, MHRS or IRRS link: every save, delete and link change calls SetCurrentFlagCCRS / MHRS / IRRS
-- (@linkID), which marks the latest assessment of the link (VH_Record.LinkID) as current (VH_Record.IsCurrent = 1, the rest 0),
-- the record the finds and the chart joins read. The latest is the one the purges make current (028 cPurgeMHRS
-- CommandResetIsCurrent): the highest UserCode (the assessment date the edits copy into it), then the highest RecordID; a deleted
-- record (IsDelete = 1) is never current. Called with no link (a batch that is only the procedure's name), every link of the module.
CREATE OR REPLACE FUNCTION setcurrentflag(linkid bigint, apptype integer) RETURNS void LANGUAGE sql AS $$
  UPDATE vh_record v SET iscurrent = (v.recordid IS NOT DISTINCT FROM (SELECT r.recordid FROM vh_record r WHERE r.linkid = v.linkid
    AND r.apptype = $2 AND r.isdelete = 0 ORDER BY r.usercode DESC NULLS LAST, r.recordid DESC LIMIT 1))::integer
  WHERE v.apptype = $2 AND ($1 IS NULL OR v.linkid = $1) $$;
CREATE OR REPLACE FUNCTION setcurrentflagccrs(linkid bigint DEFAULT NULL) RETURNS void LANGUAGE sql AS $$ SELECT setcurrentflag($1, 200000) $$;
CREATE OR REPLACE FUNCTION setcurrentflagmhrs(linkid bigint DEFAULT NULL) RETURNS void LANGUAGE sql AS $$ SELECT setcurrentflag($1, 300000) $$;
CREATE OR REPLACE FUNCTION setcurrentflagirrs(linkid bigint DEFAULT NULL) RETURNS void LANGUAGE sql AS $$ SELECT setcurrentflag($1, 700000) $$;

-- The CCRS assessment type is the record's VH_Record.AssessmentType (26041 admission ... 26053), as the CCRS finds, the admission
-- date check and the link queries read it (028 cCheckAdmissionDate, cSaveSyncRecordsCCRS0A, 011 cCreate_FullAdmission_CCRS);
-- each CCRS module keeps its one assessment-type key, which its PostNew sets: AD (FK200150) the admission and re-entry modules
-- 0A, 09 and 17, FA (FK200151) the full assessments 01, 02 and 03, QA (FK200158) the quarterly 05, DC (FK200152) the discharges
-- 06, 07 and 08.
UPDATE fld_fields SET tablename = 'VH_Record', columnname = 'AssessmentType', maindatatype = 1, fielddatatype = 10
WHERE fieldid IN (200150, 200151, 200152, 200158);
DELETE FROM fld_usersfields WHERE fieldid IN (200150, 200151, 200152, 200158) AND (appid, fieldid) NOT IN
  (VALUES (200000, 200150), (200001, 200150), (200002, 200150), (200005, 200151), (200006, 200151), (200007, 200151),
          (200003, 200158), (200009, 200152), (200010, 200152), (200011, 200152));

-- VALREFEN_Demographic / _ClientInfo / _Administrative / _Activity: the parts of a VALREFEN record that a save shares over its
-- link (028 cSaveSyncRecordsNRSA), the purges, the file screens and the record find read; the module keeps those keys in its
-- abstract table under the same column names (as dad_visit over dad_abstract, 22_records.sql).
CREATE OR REPLACE VIEW valrefen_demographic AS SELECT * FROM valrefen_abstract;
CREATE OR REPLACE VIEW valrefen_clientinfo AS SELECT * FROM valrefen_abstract;
CREATE OR REPLACE VIEW valrefen_administrative AS SELECT * FROM valrefen_abstract;
CREATE OR REPLACE VIEW valrefen_activity AS SELECT * FROM valrefen_abstract;

-- The IRRS assessment type FK700110 (VH_Record.AssessmentType) is a look-up (LU_LookUps, look-up layout 1, LookUpID = the field's
-- id): each IRRS module's PostNew stores its key, 330001 ... 330006 for 01 ... 06 (as 031 fChangeAssessmentTypeIRRS and the IRRS
-- link queries read it), and the edits read its code, 1 ... 6 (016 AssessmentType_InvalidValue_A8: 1 to 7, the discharge link
-- rules: 5, IRRS_LTC_SetEnctrID: 5 discharge, 6 tracking).
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 50, lookuplayout = 1, lookupid = 700110 WHERE fieldid = 700110;
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid) VALUES
  (330001, 0, 0, 0, '1', '1', 'First assessment', 'First assessment', '2000-01-01', '2099-12-31', 700110),
  (330002, 0, 0, 0, '2', '2', 'Routine assessment', 'Routine assessment', '2000-01-01', '2099-12-31', 700110),
  (330003, 0, 0, 0, '3', '3', 'Return assessment', 'Return assessment', '2000-01-01', '2099-12-31', 700110),
  (330004, 0, 0, 0, '4', '4', 'Significant change assessment', 'Significant change assessment', '2000-01-01', '2099-12-31', 700110),
  (330005, 0, 0, 0, '5', '5', 'Discharge assessment', 'Discharge assessment', '2000-01-01', '2099-12-31', 700110),
  (330006, 0, 0, 0, '6', '6', 'Discharge tracking', 'Discharge tracking', '2000-01-01', '2099-12-31', 700110);
