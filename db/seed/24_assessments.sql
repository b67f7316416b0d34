-- The current assessment of a CCRS, MHRS or IRRS link: every save, delete and link change calls SetCurrentFlagCCRS / MHRS / IRRS
-- (@linkID), which marks the latest assessment of the link (VH_Record.LinkID) as current (VH_Record.IsCurrent = 1, the rest 0),
-- the record the finds and the chart joins read. The latest is the one with the latest assessment date, then the highest RecordID,
-- as 028 cCheckPreviousFiscalQuarterCCRS orders them: an IRRS record's own date is its IRRS_Visit.AssessRefDate (IRRS writes no
-- VH_Visit row but for a discharge, 028 cGetRecordReturnIRRS), the others' VH_Visit.VisitDate, which their edits set from the
-- assessment's own date (016 CCRS_SetVisitDateTime); a deleted record (IsDelete = 1) is never current. Called with no link (a batch
-- that is only the procedure's name), every link of the module.
CREATE OR REPLACE FUNCTION setcurrentflag(linkid bigint, apptype integer) RETURNS void LANGUAGE sql AS $$
  UPDATE vh_record v SET iscurrent = (v.recordid IS NOT DISTINCT FROM (SELECT r.recordid FROM vh_record r LEFT JOIN vh_visit d ON d.recordid = r.recordid
    LEFT JOIN irrs_visit i ON i.recordid = r.recordid WHERE r.linkid = v.linkid AND r.apptype = $2 AND r.isdelete = 0
    ORDER BY coalesce(i.assessrefdate, to_char(d.visitdate, 'YYYY/MM/DD')) DESC NULLS LAST, r.recordid DESC LIMIT 1))::integer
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

-- VALREFEN_Demographic / _ClientInfo / _Administrative / _Activity / _Health: the parts of a VALREFEN record that a save shares over
-- its link (028 cSaveSyncRecordsNRSA), the purges, the file screens, the record find and the FIM grouper read; the module keeps those keys in its
-- abstract table under the same column names (as dad_visit over dad_abstract, 22_records.sql).
-- The admission class and the discharge reason are numbers, as the finds of the linked VALREFEN modules compare them (028
-- cModuleFactory F5: 9334, 9458).
-- They are typed as numbers (FK100902, FK100915), so a blank is stored as null and found again blank: as text, a blank went
-- into the number column as 0 and was read back as the value 0.
-- The eighteen FIM items (FK101811 Eating ... FK101843 Memory) are look-ups of the FIM ratings 1-7, whose keys are the ratings
-- (LU_LookUps, layout 1, one look-up 101811): the admission's grouper reads a rating as the item's System value (028
-- cModuleGrouperVALREFEN), a later assessment's as the admission's item joined to LU_LookUps.RecordID (cFetchGrouperFIM).
-- The client group stays the code typed (the grouper's tGrouper_RPG_RG reads it); VALREFEN_Health gives it as the number
-- that keys LU_Rehab_Client_Group (0851 -> 851), which cFetchGrouperFIM and the discharge's GetDischargeRCG join it to.
-- VALREFEN_ClientInfo gives the hidden other-system chart number (FK100015) as OtherSystemMRN, as 016 cGetOtherSystemMRN_Clinic
-- reads the link's when the chart is set (VALREFEN_ChartNumber_Functions).
UPDATE fld_fields SET maindatatype = 1, fielddatatype = 10 WHERE fieldid IN (100902, 100915);
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 50, lookuplayout = 1, lookupid = 101811
  WHERE fieldid IN (101811, 101812, 101813, 101814, 101815, 101816, 101821, 101822, 101826, 101827, 101828, 101831, 101833, 101836, 101838, 101841, 101842, 101843);
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid)
SELECT r, 0, 0, 0, r::text, r::text, d, d, '2000-01-01', '2099-12-31', 101811 FROM (VALUES (1, 'Total assistance'), (2, 'Maximal assistance'),
  (3, 'Moderate assistance'), (4, 'Minimal assistance'), (5, 'Supervision or setup'), (6, 'Modified independence'), (7, 'Complete independence')) f (r, d);
ALTER TABLE valrefen_abstract ALTER COLUMN admitclass TYPE bigint USING nullif(admitclass, '')::bigint,
  ALTER COLUMN dischreason TYPE bigint USING nullif(dischreason, '')::bigint,
  ALTER COLUMN eating TYPE bigint USING nullif(eating, '')::bigint, ALTER COLUMN grooming TYPE bigint USING nullif(grooming, '')::bigint,
  ALTER COLUMN bathing TYPE bigint USING nullif(bathing, '')::bigint, ALTER COLUMN dressupper TYPE bigint USING nullif(dressupper, '')::bigint,
  ALTER COLUMN dresslower TYPE bigint USING nullif(dresslower, '')::bigint, ALTER COLUMN toileting TYPE bigint USING nullif(toileting, '')::bigint,
  ALTER COLUMN bladder TYPE bigint USING nullif(bladder, '')::bigint, ALTER COLUMN bowel TYPE bigint USING nullif(bowel, '')::bigint,
  ALTER COLUMN bedtransfer TYPE bigint USING nullif(bedtransfer, '')::bigint, ALTER COLUMN toilettransfer TYPE bigint USING nullif(toilettransfer, '')::bigint,
  ALTER COLUMN showertransfer TYPE bigint USING nullif(showertransfer, '')::bigint, ALTER COLUMN walk TYPE bigint USING nullif(walk, '')::bigint,
  ALTER COLUMN stairs TYPE bigint USING nullif(stairs, '')::bigint, ALTER COLUMN comprehension TYPE bigint USING nullif(comprehension, '')::bigint,
  ALTER COLUMN expression TYPE bigint USING nullif(expression, '')::bigint, ALTER COLUMN socialinteract TYPE bigint USING nullif(socialinteract, '')::bigint,
  ALTER COLUMN problemsolve TYPE bigint USING nullif(problemsolve, '')::bigint, ALTER COLUMN memory TYPE bigint USING nullif(memory, '')::bigint;
CREATE OR REPLACE VIEW valrefen_demographic AS SELECT * FROM valrefen_abstract;
CREATE OR REPLACE VIEW valrefen_clientinfo AS SELECT a.*, a.hiddenothersystemmrn AS othersystemmrn FROM valrefen_abstract a;
CREATE OR REPLACE VIEW valrefen_administrative AS SELECT * FROM valrefen_abstract;
CREATE OR REPLACE VIEW valrefen_activity AS SELECT * FROM valrefen_abstract;
CREATE OR REPLACE VIEW valrefen_health AS SELECT a.recordid, CASE WHEN a.clientgroup ~ '^[0-9]{1,18}$' THEN a.clientgroup::bigint END AS clientgroup FROM valrefen_abstract a;

-- The IRRS assessment type FK700110 (VH_Record.AssessmentType) is a look-up (LU_LookUps, look-up layout 1, LookUpID = the field's
-- id): each IRRS module's PostNew stores its key, 330001 ... 330006 for 01 ... 06, 330000 for the referral 0R (as 031 fChangeAssessmentTypeIRRS and the IRRS
-- link queries read it), and the edits read its code, 1 ... 6 (016 AssessmentType_InvalidValue_A8: 1 to 7, the discharge link
-- rules: 5, IRRS_LTC_SetEnctrID: 5 discharge, 6 tracking).
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 50, lookuplayout = 1, lookupid = 700110 WHERE fieldid = 700110;
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid) VALUES
  (330000, 0, 0, 0, 'R', 'R', 'Referral', 'Referral', '2000-01-01', '2099-12-31', 700110),
  (330001, 0, 0, 0, '1', '1', 'First assessment', 'First assessment', '2000-01-01', '2099-12-31', 700110),
  (330002, 0, 0, 0, '2', '2', 'Routine assessment', 'Routine assessment', '2000-01-01', '2099-12-31', 700110),
  (330003, 0, 0, 0, '3', '3', 'Return assessment', 'Return assessment', '2000-01-01', '2099-12-31', 700110),
  (330004, 0, 0, 0, '4', '4', 'Significant change assessment', 'Significant change assessment', '2000-01-01', '2099-12-31', 700110),
  (330005, 0, 0, 0, '5', '5', 'Discharge assessment', 'Discharge assessment', '2000-01-01', '2099-12-31', 700110),
  (330006, 0, 0, 0, '6', '6', 'Discharge tracking', 'Discharge tracking', '2000-01-01', '2099-12-31', 700110);

-- The responsibility for payment items A7a ... A7k (FK700352 ... FK700362) are look-ups of a No and a Yes key each, 330161/330162 ...
-- 330181/330182, which 016 IRRS_LTC_ResponsibilityForPaymentLookup writes back for each item; their codes are what the IRRS edits read,
-- 0 and the payer's keyword.
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 50, lookuplayout = 1, lookupid = fieldid WHERE fieldid BETWEEN 700352 AND 700362;
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid)
SELECT 330161 + 2 * i + y, 0, 0, 0, c, c, d, d, '2000-01-01', '2099-12-31', 700352 + i
FROM (VALUES (0, 'INPUBLICPOL'), (1, 'OUTPUBLICPOL'), (2, 'VET'), (3, 'IND'), (4, 'FEDOTH'), (5, 'WCBPOL'), (6, 'HIP'), (7, 'PUBTRUSTEE'),
  (8, 'pay'), (9, 'outcountrypay'), (10, 'UNK')) p (i, k), LATERAL (VALUES (0, '0', 'No'), (1, k, 'Yes')) a (y, c, d);

-- The home care services scheduled at discharge (R3, FK703404) is a look-up of a No and a Yes key, 335121/335122: 016
-- IRRS_LTC_SetHomeCareServicesScheduledAtDischarge writes the No key when the discharge destination is exp or GACH; the IRRS edits
-- read the codes 0 and 1.
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 50, lookuplayout = 1, lookupid = fieldid WHERE fieldid = 703404;
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid) VALUES
  (335121, 0, 0, 0, '0', '0', 'No', 'No', '2000-01-01', '2099-12-31', 703404),
  (335122, 0, 0, 0, '1', '1', 'Yes', 'Yes', '2000-01-01', '2099-12-31', 703404);

-- IRRS_SecA / _SecB / _SecAD: the parts of an IRRS record that a save shares with the patient's and the encounter's other IRRS
-- records and a new assessment loads from them (028 cSaveSyncPatientIRRS, cSaveSyncEncounterIRRS, cLoadSyncPatientIRRS,
-- cLoadSyncEncounterIRRS; A9 the assessment date 016 Validators Check_0035 compares); the module keeps those keys in IRRS_Visit, under
-- their key names, for the item codes those classes name (the discharge types as the look-up keys the link queries compare).
CREATE OR REPLACE VIEW irrs_seca AS SELECT recordid, maritalstatus AS a4, suffix, siteidentifier AS a6b, returndate AS a12,
  rfp_prov_this AS a7a, rfp_prov_oth AS a7b, rfp_fed_vac AS a7c, rfp_fed_fnihb AS a7d, rfp_fed_oth AS a7e, rfp_wcbwsib AS a7f,
  rfp_canres_insurpay AS a7g, rfp_canres_publictrustee AS a7h, rfp_canres_selfpay AS a7i, rfp_othcntry_selfpay AS a7j, rfp_unknown AS a7k,
  nullif(dischassesstype, '')::bigint AS dischassesstype, nullif(dischtracktype, '')::bigint AS dischtracktype, assessrefdate AS a9 FROM irrs_visit;
CREATE OR REPLACE VIEW irrs_secb AS SELECT recordid, primarylanguage AS b4, residencecode, rg_b11a_black AS b11a, rg_b11b_eastasian AS b11b,
  rg_b11c_indigenous AS b11c, rg_b11d_latinamerican AS b11d, rg_b11e_middleeastern AS b11e, rg_b11f_southasian AS b11f,
  rg_b11g_southeastasian AS b11g, rg_b11h_white AS b11h, rg_b11i_anotherracecategory AS b11i, rg_b11j_prefernottoanswer AS b11j,
  rg_b11k_askedbutunknown AS b11k, rg_b11l_unknown AS b11l, resstatusadmittedfrom AS b5a, admittedfromfacilitynum AS b5b FROM irrs_visit;
CREATE OR REPLACE VIEW irrs_secad AS SELECT recordid, privatepayflag AS ad1, bedtype AS ad2, programtype AS ad4a, programstartdate AS ad4b,
  programenddate AS ad4c FROM irrs_visit;

-- The VALREFEN, CCRS and MHRS health card province (FK100112, FK200132, FK300206) and the VALREFEN and CCRS gender (FK100207, FK200120) are kept in VH_Demographic, whose
-- HCNProvince and Gender hold a look-up key, as DAD's do (028 cSaveSyncRecordsCCRS0A/CCRS17 and 011 cUpdateVALREFENAdmission_Zenmeria
-- write them as integers): look-ups (layout 1, LookUpID = the field's id) whose codes are what the edits read (VALREFEN 2019: NL ... NU,
-- -50, -70, -90 and M F O; CCRS: ON, QC ... and F).
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 50, lookuplayout = 1, lookupid = fieldid WHERE fieldid IN (100112, 100207, 200120, 200132, 300206);
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid)
SELECT f * 100 + n, 0, 0, 0, c, c, d, d, '2000-01-01', '2099-12-31', f
FROM (VALUES (100112), (200132), (300206)) p (f), (VALUES (1, 'NL', 'Newfoundland and Labrador'), (2, 'PE', 'Prince Edward Island'), (3, 'NS', 'Nova Scotia'),
  (4, 'NB', 'New Brunswick'), (5, 'QC', 'Quebec'), (6, 'ON', 'Ontario'), (7, 'MB', 'Manitoba'), (8, 'SK', 'Saskatchewan'), (9, 'AB', 'Alberta'),
  (10, 'BC', 'British Columbia'), (11, 'NT', 'Northwest Territories'), (12, 'YT', 'Yukon'), (13, 'NU', 'Nunavut')) c (n, c, d)
UNION ALL SELECT 10011200 + n, 0, 0, 0, c, c, d, d, '2000-01-01', '2099-12-31', 100112 FROM (VALUES (14, '-50', 'Not applicable'), (15, '-70', 'Asked, unknown'),
  (16, '-90', 'Not asked')) c (n, c, d)
UNION ALL SELECT f * 100 + n, 0, 0, 0, c, c, d, d, '2000-01-01', '2099-12-31', f FROM (VALUES (100207), (200120)) p (f),
  (VALUES (1, 'M', 'Male'), (2, 'F', 'Female'), (3, 'O', 'Other')) c (n, c, d)
UNION ALL SELECT 20012004, 0, 0, 0, 'U', 'U', 'Unknown', 'Unknown', '2000-01-01', '2099-12-31', 200120;
-- The MHRS submission type X2 (FK300113): the look-up keys the modules store (028 ModuleMHRS*: 300052 a new assessment, 300053 a
-- correction; cRecordDeleteMHRS: 300051 a delete) and their codes, which the IAR file sends and the MHRS edits read (N new, C correction, D delete).
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid) VALUES
  (300051, 0, 0, 0, 'D', 'D', 'Delete', 'Delete', '2000-01-01', '2099-12-31', 300113),
  (300052, 0, 0, 0, 'N', 'N', 'New', 'New', '2000-01-01', '2099-12-31', 300113),
  (300053, 0, 0, 0, 'C', 'C', 'Correction', 'Correction', '2000-01-01', '2099-12-31', 300113);

-- The CCRS sections and parts that the record code's SQL names (028 cSaveSyncRecordsCCRS0A, cGetRecordLastFullAssessmentCCRS,
-- cPurgeCCRS, 001 cFileLayoutCIHI_CCRS and its purge list, 016 CCRS_EditMethodsBase ...): the module keeps all their keys in the
-- record's CCRS_Abstract row, which each of them is; the medications (U) are their own group, CCRS_SecU_Medication, and the
-- medications taken off a sent assessment are kept apart until the next file sends their deletion (031 cMedicationDeletionCCRS).
DO $$ DECLARE t text; BEGIN
    FOREACH t IN ARRAY ARRAY['ccrs_seca', 'ccrs_secaa', 'ccrs_secab', 'ccrs_secac', 'ccrs_secad', 'ccrs_secb', 'ccrs_seccd', 'ccrs_sece',
        'ccrs_secf', 'ccrs_secg', 'ccrs_sech', 'ccrs_seci', 'ccrs_seci3_diagnosis', 'ccrs_secj', 'ccrs_seck', 'ccrs_seclo', 'ccrs_secm',
        'ccrs_secn', 'ccrs_secp', 'ccrs_secqr', 'ccrs_ancillary', 'ccrs_basicoption', 'ccrs_caps', 'ccrs_raps', 'ccrs_rugs_34', 'ccrs_rugs_44',
        'ccrs_hobic', 'ccrs_outcomescale', 'ccrs_userdefinedset1', 'ccrs_userdefinedset2', 'ccrs_userdefinedset3', 'ccrs_userdefinedset4',
        'ccrs_userdefinedset5'] LOOP
        EXECUTE format('CREATE OR REPLACE VIEW %I AS SELECT * FROM ccrs_abstract', t);
    END LOOP;
END $$;
CREATE TABLE IF NOT EXISTS ccrs_secu_medicationdeleted (recordid bigint NOT NULL, occurrence integer, u1 varchar, u2 varchar, u3 varchar,
    u4 varchar, u5 varchar, u6 varchar, y1 varchar, y3 varchar);
