-- Submission files from the records entered through the client: the record fields the submission loads
-- (db/seed/50_filecreate.sql fc_submit_load, and the screens' own counts in 031 FC_*_CIHI_SubmitData) match on.

-- The abstract's institution is the institution's key (INST_LookUp.RecordID, look-up layout 13), as the loads and the file
-- screens' InstitutionSystem match VH_Visit.InstitutionNumber on; the user types the institution's code (028
-- cFieldLookUpInstitution finds it by its UserCode). DAD FK10014 and SDS FK20014 (FieldKeysDAD/SDS.InstitutionNumber), CJRR hip
-- FK40120 and knee FK50120 (FieldKeysCJRRH/K.HospitalInstitutionNumber, which the CJRR file's load matches), MHRS FK300211
-- (FieldKeysMHRS.InstitutionNumber, which the MHRS rules read with GetInstitutionByRecordID and the MHRS file's load matches), CCRS
-- FK200140 (FieldKeysCCRS.InstitutionNumber: 016 CCRS_SetInstitutionCareType filters it by care type, its functions read the key), IRRS
-- FK700111 (FieldKeysIRRS_LTC.InstitutionNumber: the IRRS functions read it with GetInstitutionByRecordID, the IRRS batch verify load matches it).
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 63, lookuplayout = 13, lookupid = 0 WHERE fieldid IN (10014, 20014, 40120, 50120, 300211, 200140, 700111);

-- NACRS: the reporting facility (FK30015, the institution the modules look up by key: cGetAbstractInstitutionNumber,
-- cCheckInstitutionReportLevel, the duplicate check's @institutionNumber) is VH_Visit.InstitutionNumber; the registration
-- date (FK30210, the duplicate check's @admitDate, the grouper's admit date) is VH_Visit.AdmitDate; the Clinic Lite status
-- (FK32309: 4550 lite, 4551 lite submitted, 4552 not lite) is VH_Status.IsLiteSubmit, which the level 0 load and the
-- screen's file update use.
UPDATE fld_fields SET tablename = 'VH_Visit', columnname = 'InstitutionNumber', maindatatype = 5, fielddatatype = 63, lookuplayout = 13, lookupid = 0
  WHERE fieldid = 30015;
UPDATE fld_fields SET tablename = 'VH_Visit', columnname = 'AdmitDate' WHERE fieldid = 30210;
UPDATE fld_fields SET tablename = 'VH_Status', columnname = 'IsLiteSubmit', maindatatype = 1, fielddatatype = 10 WHERE fieldid = 32309;

-- NACRS Institution From / To (FK30213, FK30303) hold the key of a provincial institution (LU_Institutions, look-up layout
-- 101): the "Institution To defaults to Institution From" function (016 NACRS_DefaultInstitutionTo) reads and writes them as
-- keys (LU_Institutions.DefeaultInstToNACRS), and the edits (3202, 3902) test their CIHI code (Right(4) "ZZZZ", "99999",
-- province digit). As plain text fields the function's "0" (no default) was taken as the code and edit 3902 failed on it.
-- DAD's (FK10304, FK10404) the same: 016 DAD_DefaultInstitutionTo (DefeaultInstToDAD) and the edits (04 04 21, 05 04 05D: a
-- DAD abstract with disposition 04 read back failed 05 04 05D on the "0").
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 50, lookuplayout = 101, lookupid = 0 WHERE fieldid IN (30213, 30303, 10304, 10404);

-- The visit's MIS code of NACRS, DAD and SDS (FK30405 FieldKeysNACRS.VisitMIS, FK10508 and FK20508 MISCode) is VH_Visit.MISCode,
-- kept as the key of its LU_MISCodes row (look-up layout 102): 016 NACRS_SetAmbulatoryCareGroup takes that row's Am Care Group
-- by it, the NACRS finds, resets and care type loads join VH_Visit.MISCode to LU_MISCodes, and so does the profile list's Visit
-- MIS of DAD and SDS (031 cFetchRecordProfile).
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 50, lookuplayout = 102, lookupid = 0 WHERE fieldid IN (30405, 10508, 20508);

-- The code lists a site loads for the DAD record's look-up fields (LU_LookUps, look-up layout 1, LookUpID = the field's id), the
-- plainest set the system edits accept: Gender FK10106 (03 04 05A: M F O U), Province issuing the health care number FK10107
-- (03 05 05, 03 05 16: the provinces' codes), Provider type FK11003 (09 01 05A: the most responsible provider M).
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid) VALUES
  (3610601, 0, 0, 0, 'M', 'M', 'Male', 'Male', '2000-01-01', '2099-12-31', 10106),
  (3610602, 0, 0, 0, 'F', 'F', 'Female', 'Female', '2000-01-01', '2099-12-31', 10106),
  (3610603, 0, 0, 0, 'O', 'O', 'Other', 'Other', '2000-01-01', '2099-12-31', 10106),
  (3610604, 0, 0, 0, 'U', 'U', 'Unknown', 'Unknown', '2000-01-01', '2099-12-31', 10106),
  (3610701, 0, 0, 0, 'ON', 'ON', 'Ontario', 'Ontario', '2000-01-01', '2099-12-31', 10107),
  (3610702, 0, 0, 0, 'QC', 'QC', 'Quebec', 'Quebec', '2000-01-01', '2099-12-31', 10107),
  (3610703, 0, 0, 0, '99', '99', 'Not applicable', 'Not applicable', '2000-01-01', '2099-12-31', 10107),
  (3610704, 0, 0, 0, 'M', 'M', 'Most responsible provider', 'Most responsible provider', '2000-01-01', '2099-12-31', 11003);
-- Diagnosis type FK11105 (10 04 05A: M most responsible diagnosis; the other types below).
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid) VALUES
  (3611101, 0, 0, 0, 'M', 'M', 'Most responsible diagnosis', 'Most responsible diagnosis', '2000-01-01', '2099-12-31', 11105);
-- The other diagnosis types of DAD's and SDS's FK11105/FK21105 that the DAD/SDS/NACRS edits name.
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid)
SELECT k + n, 0, 0, 0, c, c, d, d, '2000-01-01', '2099-12-31', f
FROM (VALUES (3611101, 11105), (4121101, 21105)) m (k, f), (VALUES (1, '1', 'Pre-admit comorbidity'), (2, '2', 'Post-admit comorbidity'),
  (3, '3', 'Secondary diagnosis'), (4, '4', 'Morphology'), (5, '5', 'Admitting diagnosis'), (6, '6', 'Proxy most responsible diagnosis'),
  (7, '9', 'External cause of injury'), (8, '0', 'Optional diagnosis'), (9, 'W', 'First service transfer diagnosis'),
  (10, 'X', 'Second service transfer diagnosis'), (11, 'Y', 'Third service transfer diagnosis')) t (n, c, d);
-- The other provider types DAD's and SDS's provider FK11003/FK21003 take (09 01 05B: a provider beside the most responsible one).
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid)
SELECT k + n, 0, 0, 0, c, c, 'Provider type ' || c, 'Provider type ' || c, '2000-01-01', '2099-12-31', f
FROM (VALUES (3610704, 11003), (4121001, 21003)) m (k, f), (VALUES (1, '2'), (2, '3'), (3, '4'), (4, '5'), (5, '7'), (6, '8'), (7, '9'), (8, 'H'),
  (9, 'P'), (10, 'W'), (11, 'X'), (12, 'Y')) t (n, c);
-- The anaesthetic techniques of DAD's, SDS's and NACRS's intervention FK11319/FK21319/FK30813 (look-ups 11319/21319/30813): the codes the edits accept
-- (11 12 05: 0 to 9, U, C); 016 DAD_/SDS_/NACRS_DefaultIntervAnaestTech give technique 0 to an out-of-hospital intervention.
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid)
SELECT k + n, 0, 0, 0, c, c, 'Anaesthetic technique ' || c, 'Anaesthetic technique ' || c, '2000-01-01', '2099-12-31', f
FROM (VALUES (3631900, 11319), (4131900, 21319), (5081300, 30813)) m (k, f), (VALUES (1, '0'), (2, '1'), (3, '2'), (4, '3'), (5, '4'), (6, '5'), (7, '6'), (8, '7'),
  (9, '8'), (10, '9'), (11, 'U'), (12, 'C')) t (n, c);

-- A few ICD-10-CA diagnosis codes (ICD_Diagnosis10, the diagnosis look-up the DAD edits read: 10 02 53 its ages, 10 02 67 its
-- most responsible diagnosis flag).
INSERT INTO icd_diagnosis10 (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto,
  shortdescription, cihiflag, mrdxflag, newbornflag, dxtypeflag, gender, agelow, agehigh) VALUES
  (3610001, 0, 0, '', 'J189', 'J189', 'Pneumonia, unspecified', 'Pneumonia, unspecified', '2000-01-01', '2099-12-31', 'Pneumonia', 'P', 'Y', 'N', '', '', 0, 124),
  (3610002, 0, 0, '', 'I214', 'I214', 'Acute subendocardial myocardial infarction', 'Acute subendocardial myocardial infarction', '2000-01-01', '2099-12-31', 'NSTEMI', 'P', 'Y', 'N', '', '', 0, 124),
  (3610003, 0, 0, '', 'K358', 'K358', 'Acute appendicitis, other and unspecified', 'Acute appendicitis, other and unspecified', '2000-01-01', '2099-12-31', 'Appendicitis', 'P', 'Y', 'N', '', '', 0, 124);

-- The DAD diagnosis code FK11104 is a look-up of ICD_Diagnosis10 (layout 212) storing the code's key, as the edits read it
-- (016 DAD_EditMethodsBase.GetDiagnosisRow: ICD_Diagnosis10 by RecordID = the field's system value).
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 54, lookuplayout = 212, lookupid = 0 WHERE fieldid = 11104;

-- The code lists a site loads for the SDS record's look-up fields, as db/seed/53_submission.sql ships them for
-- DAD's (LU_LookUps, look-up layout 1, LookUpID = the field's id), the plainest set the SDS system edits accept: Gender
-- FK20106 (03 04 05A: M F O U), Province issuing the health care number FK20107 (03 05 05, 03 05 16), Provider type FK21003
-- (09 01 05A: the most responsible provider M), Diagnosis type FK21105 (10 04 05A: M; the other types as DAD's).
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid) VALUES
  (4120601, 0, 0, 0, 'M', 'M', 'Male', 'Male', '2000-01-01', '2099-12-31', 20106),
  (4120602, 0, 0, 0, 'F', 'F', 'Female', 'Female', '2000-01-01', '2099-12-31', 20106),
  (4120603, 0, 0, 0, 'O', 'O', 'Other', 'Other', '2000-01-01', '2099-12-31', 20106),
  (4120604, 0, 0, 0, 'U', 'U', 'Unknown', 'Unknown', '2000-01-01', '2099-12-31', 20106),
  (4120701, 0, 0, 0, 'ON', 'ON', 'Ontario', 'Ontario', '2000-01-01', '2099-12-31', 20107),
  (4120702, 0, 0, 0, 'QC', 'QC', 'Quebec', 'Quebec', '2000-01-01', '2099-12-31', 20107),
  (4120703, 0, 0, 0, '99', '99', 'Not applicable', 'Not applicable', '2000-01-01', '2099-12-31', 20107),
  (4121001, 0, 0, 0, 'M', 'M', 'Most responsible provider', 'Most responsible provider', '2000-01-01', '2099-12-31', 21003),
  (4121101, 0, 0, 0, 'M', 'M', 'Most responsible diagnosis', 'Most responsible diagnosis', '2000-01-01', '2099-12-31', 21105);

-- The SDS diagnosis code FK21104 is a look-up of ICD_Diagnosis10 (layout 212) storing the code's key, as DAD's FK11104
-- (db/seed/53_submission.sql) and as the SDS edits read it (10 02 53, 10 02 67 take the diagnosis row).
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 54, lookuplayout = 212, lookupid = 0 WHERE fieldid = 21104;
-- The NACRS problem code FK30704 (its first occurrence is the main problem) the same way: the NACRS rules read its row by key
-- (016 NACRS_EditMethodsBase.GetDiagnosisRow: 4412, 45a06, 45a08, 45a09) and the CACS grouper hands on its code.
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 54, lookuplayout = 212, lookupid = 0 WHERE fieldid = 30704;
-- The DAD and NACRS interventions under the names the first commit's SQL reads them (028 cFetchAbstractInterventionCJRR, the CJRR
-- link with a DAD or NACRS visit; 001/031 NACRS CJRR submission; 031 cFetchQuickHintList, cFetchRecordProfile): the start date
-- (DAD FK11304, NACRS FK30804) as EpisodeStartDate, the provider (FK11316, FK30816) as ProviderNumber, and, stored as keys that
-- those statements join and the rules and groupers read (016 DAD_/NACRS_EditMethodsBase.GetInterventionRow), the code (FK11309,
-- FK30806) as Code (ICD_Interventions10, look-up layout 211), the status and location attributes (FK11311/FK11312,
-- FK30808/FK30809) as StatusAttribute/LocationAttribute (ICD_IntervAttStatus 251, ICD_IntervAttLocation 252). SDS's code, status
-- and location (FK21309, FK21311, FK21312) the same way (031 cFetchRecordProfile, cFetchQuickHintList; 016 SDS_StateMethods).
ALTER TABLE dad_intervention RENAME COLUMN intervepisodestartdate TO episodestartdate;
ALTER TABLE dad_intervention RENAME COLUMN intervprovidernumber TO providernumber;
ALTER TABLE dad_intervention DROP COLUMN interventioncode, DROP COLUMN intervattributestatus, DROP COLUMN intervattributelocation,
  ADD COLUMN code bigint, ADD COLUMN statusattribute bigint, ADD COLUMN locationattribute bigint;
ALTER TABLE nacrs_intervention RENAME COLUMN interventionstartdate TO episodestartdate;
ALTER TABLE nacrs_intervention RENAME COLUMN interventionprovidernumber TO providernumber;
ALTER TABLE nacrs_intervention DROP COLUMN interventioncode, DROP COLUMN interventionattributestatus, DROP COLUMN interventionattributelocation,
  ADD COLUMN code bigint, ADD COLUMN statusattribute bigint, ADD COLUMN locationattribute bigint;
ALTER TABLE sds_intervention DROP COLUMN interventioncode, DROP COLUMN intervattributestatus, DROP COLUMN intervattributelocation,
  ADD COLUMN code bigint, ADD COLUMN statusattribute bigint, ADD COLUMN locationattribute bigint;
UPDATE fld_fields SET columnname = 'EpisodeStartDate' WHERE fieldid IN (11304, 30804);
UPDATE fld_fields SET columnname = 'ProviderNumber' WHERE fieldid IN (11316, 30816);
UPDATE fld_fields SET columnname = 'Code', maindatatype = 5, fielddatatype = 55, lookuplayout = 211, lookupid = 0 WHERE fieldid IN (11309, 21309, 30806);
UPDATE fld_fields SET columnname = 'StatusAttribute', maindatatype = 5, fielddatatype = 50, lookuplayout = 251, lookupid = 0 WHERE fieldid IN (11311, 21311, 30808);
UPDATE fld_fields SET columnname = 'LocationAttribute', maindatatype = 5, fielddatatype = 50, lookuplayout = 252, lookupid = 0 WHERE fieldid IN (11312, 21312, 30809);
-- A few of the CCI codes and attributes a site loads: the hip and knee replacements the CJRR link picks (1VA53, 1VG53), the
-- status R (revision) and the locations R, L, B (right, left, both) it turns into the replacement type and side.
INSERT INTO icd_interventions10 (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto,
  shortdescription, cihiflag, gender, agelow, agehigh) VALUES
  (3620001, 0, 0, '', '1VA53LAPN', '1VA53LAPN', 'Implantation of internal device, hip joint', 'Implantation of internal device, hip joint', '2000-01-01', '2099-12-31', 'Hip replacement', '', '', 0, 124),
  (3620002, 0, 0, '', '1VG53LAPN', '1VG53LAPN', 'Implantation of internal device, knee joint', 'Implantation of internal device, knee joint', '2000-01-01', '2099-12-31', 'Knee replacement', '', '', 0, 124);
INSERT INTO icd_intervattstatus (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto) VALUES
  (3620101, 0, 0, '', 'R', 'R', 'Revision', 'Revision', '2000-01-01', '2099-12-31');
INSERT INTO icd_intervattlocation (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto) VALUES
  (3620201, 0, 0, '', 'R', 'R', 'Right', 'Right', '2000-01-01', '2099-12-31'),
  (3620202, 0, 0, '', 'L', 'L', 'Left', 'Left', '2000-01-01', '2099-12-31'),
  (3620203, 0, 0, '', 'B', 'B', 'Bilateral', 'Bilateral', '2000-01-01', '2099-12-31');
-- The attributes each of those codes takes (the lists the modules' attribute rules read: 016 cCheckAttributeList), both sectors.
INSERT INTO icd_intervattstatuslist (hospitalid, attributeid, interventionid, validfrom, validto, sector)
  SELECT 0, 3620101, i, '2000-01-01', '2099-12-31', 3 FROM (VALUES (3620001), (3620002)) v (i);
INSERT INTO icd_intervattlocationlist (hospitalid, attributeid, interventionid, validfrom, validto, sector)
  SELECT 0, a, i, '2000-01-01', '2099-12-31', 3 FROM (VALUES (3620201), (3620202), (3620203)) l (a), (VALUES (3620001), (3620002)) v (i);

-- The NACRS visit's look-up fields the same way: Province issuing the health care number FK30104 (0301, 0302), Gender FK30108
-- (0701), Provider type FK30603 (40a02, 40a05: the main provider M).
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid) VALUES
  (4130401, 0, 0, 0, 'ON', 'ON', 'Ontario', 'Ontario', '2000-01-01', '2099-12-31', 30104),
  (4130402, 0, 0, 0, 'QC', 'QC', 'Quebec', 'Quebec', '2000-01-01', '2099-12-31', 30104),
  (4130403, 0, 0, 0, '99', '99', 'Not applicable', 'Not applicable', '2000-01-01', '2099-12-31', 30104),
  (4130801, 0, 0, 0, 'M', 'M', 'Male', 'Male', '2000-01-01', '2099-12-31', 30108),
  (4130802, 0, 0, 0, 'F', 'F', 'Female', 'Female', '2000-01-01', '2099-12-31', 30108),
  (4130803, 0, 0, 0, 'O', 'O', 'Other', 'Other', '2000-01-01', '2099-12-31', 30108),
  (4130804, 0, 0, 0, 'U', 'U', 'Unknown', 'Unknown', '2000-01-01', '2099-12-31', 30108),
  (4160301, 0, 0, 0, 'M', 'M', 'Most responsible provider', 'Most responsible provider', '2000-01-01', '2099-12-31', 30603);
-- The NACRS problem types FK30705 (look-up 30705) the code names: M, the main problem, which 016 cDefaultProblemType gives the
-- first problem and MainProblemType_CheckM/OtherProblemType_ChkM read, under the key 031 cOccurrenceSwapChangeDiagnosisNACRS
-- keeps for it (3521); 9, an external cause, which cDefaultProblemType gives the external cause codes.
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid) VALUES
  (3521, 0, 0, 0, 'M', 'M', 'Main problem', 'Main problem', '2000-01-01', '2099-12-31', 30705),
  (3522, 0, 0, 0, '9', '9', 'External cause of injury', 'External cause of injury', '2000-01-01', '2099-12-31', 30705);

-- The NACRS reporting province FK30014 holds the province's code-list key (016 NACRS_SetProvinceCode writes 3001-3013 from the
-- reporting facility's or the profile's province digit) and the edits read its code (00A01, 00A02: NL ... NU): a look-up
-- field (layout 1, LookUpID 30014) with that code list.
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 50, lookuplayout = 1, lookupid = 30014 WHERE fieldid = 30014;
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid) VALUES
  (3001, 0, 0, 0, 'NL', 'NL', 'Newfoundland and Labrador', 'Newfoundland and Labrador', '2000-01-01', '2099-12-31', 30014),
  (3002, 0, 0, 0, 'PE', 'PE', 'Prince Edward Island', 'Prince Edward Island', '2000-01-01', '2099-12-31', 30014),
  (3003, 0, 0, 0, 'NS', 'NS', 'Nova Scotia', 'Nova Scotia', '2000-01-01', '2099-12-31', 30014),
  (3004, 0, 0, 0, 'NB', 'NB', 'New Brunswick', 'New Brunswick', '2000-01-01', '2099-12-31', 30014),
  (3005, 0, 0, 0, 'QC', 'QC', 'Quebec', 'Quebec', '2000-01-01', '2099-12-31', 30014),
  (3006, 0, 0, 0, 'ON', 'ON', 'Ontario', 'Ontario', '2000-01-01', '2099-12-31', 30014),
  (3007, 0, 0, 0, 'MB', 'MB', 'Manitoba', 'Manitoba', '2000-01-01', '2099-12-31', 30014),
  (3008, 0, 0, 0, 'SK', 'SK', 'Saskatchewan', 'Saskatchewan', '2000-01-01', '2099-12-31', 30014),
  (3009, 0, 0, 0, 'AB', 'AB', 'Alberta', 'Alberta', '2000-01-01', '2099-12-31', 30014),
  (3010, 0, 0, 0, 'BC', 'BC', 'British Columbia', 'British Columbia', '2000-01-01', '2099-12-31', 30014),
  (3011, 0, 0, 0, 'NT', 'NT', 'Northwest Territories', 'Northwest Territories', '2000-01-01', '2099-12-31', 30014),
  (3012, 0, 0, 0, 'YT', 'YT', 'Yukon', 'Yukon', '2000-01-01', '2099-12-31', 30014),
  (3013, 0, 0, 0, 'NU', 'NU', 'Nunavut', 'Nunavut', '2000-01-01', '2099-12-31', 30014);

-- The CJRR hip and knee look-up fields (LU_LookUps, look-up layout 1, LookUpID = the field's id), the codes the CJRR rules compare
-- them with: record type FK40102/FK50102 (016 CJRR_EditMethods2016 22-1/22-2: H hip, K knee; 028 ModuleCJRRH/ModuleCJRRK.PostNew
-- set their keys 5001 and 6001), health card authority
-- FK40114/FK50114 (the provinces' codes; CJRRH/CJRRK_StateMethods2013: N/A, no health card number), gender FK40118/FK50118,
-- side FK40123/FK50123 (L, R) and replacement type FK40124/FK50124 (22-1/22-2: 2 revision; 1 primary).
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid) VALUES
  (5001, 0, 0, 0, 'H', 'H', 'Hip', 'Hip', '2000-01-01', '2099-12-31', 40102),
  (4011401, 0, 0, 0, 'ON', 'ON', 'Ontario', 'Ontario', '2000-01-01', '2099-12-31', 40114),
  (4011402, 0, 0, 0, 'QC', 'QC', 'Quebec', 'Quebec', '2000-01-01', '2099-12-31', 40114),
  (4011403, 0, 0, 0, 'N/A', 'N/A', 'Not applicable', 'Not applicable', '2000-01-01', '2099-12-31', 40114),
  (4011801, 0, 0, 0, 'M', 'M', 'Male', 'Male', '2000-01-01', '2099-12-31', 40118),
  (4011802, 0, 0, 0, 'F', 'F', 'Female', 'Female', '2000-01-01', '2099-12-31', 40118),
  (4011803, 0, 0, 0, 'O', 'O', 'Other', 'Other', '2000-01-01', '2099-12-31', 40118),
  (4011804, 0, 0, 0, 'U', 'U', 'Unknown', 'Unknown', '2000-01-01', '2099-12-31', 40118),
  (4012301, 0, 0, 0, 'L', 'L', 'Left', 'Left', '2000-01-01', '2099-12-31', 40123),
  (4012302, 0, 0, 0, 'R', 'R', 'Right', 'Right', '2000-01-01', '2099-12-31', 40123),
  (4012401, 0, 0, 0, '1', '1', 'Primary', 'Primary', '2000-01-01', '2099-12-31', 40124),
  (4012402, 0, 0, 0, '2', '2', 'Revision', 'Revision', '2000-01-01', '2099-12-31', 40124),
  (6001, 0, 0, 0, 'K', 'K', 'Knee', 'Knee', '2000-01-01', '2099-12-31', 50102),
  (5011401, 0, 0, 0, 'ON', 'ON', 'Ontario', 'Ontario', '2000-01-01', '2099-12-31', 50114),
  (5011402, 0, 0, 0, 'QC', 'QC', 'Quebec', 'Quebec', '2000-01-01', '2099-12-31', 50114),
  (5011403, 0, 0, 0, 'N/A', 'N/A', 'Not applicable', 'Not applicable', '2000-01-01', '2099-12-31', 50114),
  (5011801, 0, 0, 0, 'M', 'M', 'Male', 'Male', '2000-01-01', '2099-12-31', 50118),
  (5011802, 0, 0, 0, 'F', 'F', 'Female', 'Female', '2000-01-01', '2099-12-31', 50118),
  (5011803, 0, 0, 0, 'O', 'O', 'Other', 'Other', '2000-01-01', '2099-12-31', 50118),
  (5011804, 0, 0, 0, 'U', 'U', 'Unknown', 'Unknown', '2000-01-01', '2099-12-31', 50118),
  (5012301, 0, 0, 0, 'L', 'L', 'Left', 'Left', '2000-01-01', '2099-12-31', 50123),
  (5012302, 0, 0, 0, 'R', 'R', 'Right', 'Right', '2000-01-01', '2099-12-31', 50123),
  (5012401, 0, 0, 0, '1', '1', 'Primary', 'Primary', '2000-01-01', '2099-12-31', 50124),
  (5012402, 0, 0, 0, '2', '2', 'Revision', 'Revision', '2000-01-01', '2099-12-31', 50124);

-- Their places on the CJRR file line (the sizes of 001 cFileElementsCIHI_CJRR_Hip/Knee: record type 1, health card authority 3,
-- gender 2, side 12, replacement type 1), written as their codes by fc_group_elements.
UPDATE fld_fields SET fieldsize = CASE fieldid % 100 WHEN 2 THEN 1 WHEN 14 THEN 3 WHEN 18 THEN 2 WHEN 23 THEN 12 ELSE 1 END
WHERE fieldid IN (40102, 40114, 40118, 40123, 40124, 50102, 50114, 50118, 50123, 50124);

-- The DAD, SDS and NACRS record lines (fc_group_elements: the fields of FC_SubmitGroup's Control, Demographic, Provider,
-- Diagnosis, CancerStage, Intervention, BOP, Mental, Project and Blood element columns): each field's size, the longest value it
-- takes, as 001's CIHI layouts give it (cFileElementsCIHI_DAD 2013, cFileElementsCIHI_NACRS1-3; look-ups as their codes:
-- diagnosis 7, CCI code 10, gender 1, province 2, provider type 1), the fields they do not hold as their siblings (the
-- other module's field, the blood products' typed/cross-matched flags 1 and units 2, mental health restraint type 1 and
-- frequency 2, health card version 2 as the 03 01 09 edits read it, SNOMED CT id 18, height 6 as 03 28 05 reads it). DAD's
-- fields are listed, SDS's are the same 10000 higher. A Number field's entry is zero-filled to its size (028
-- cFieldElementFillNumeric): the provider number is 5, as typed. Left out (size 0): the record's own keys and occurrence
-- counts, the filler, and text no layout or edit bounds or that is typed longer than its layout's width (the coder number,
-- the weight as formatted), as a size cuts what is typed (028 cFieldDataTypeValidatorString.CheckSize).
UPDATE fld_fields f SET fieldsize = s.size FROM (VALUES
  (1, ARRAY[10009, 10106, 10112, 10113, 10114, 10121, 10122, 11003, 11103, 11105, 11106, 11204, 11207, 11315, 11319, 11320, 11322, 11323,
      11502, 11503, 11504, 11505, 11506, 11507, 11508, 11509, 11510, 11511, 11512, 11513, 11514, 11515, 11516, 11517, 11602, 11603,
      11604, 11605, 11606, 11607, 11608, 11609, 11611, 11612, 11613, 11616, 11618, 11620, 11622, 11704, 11705, 11706, 11707, 11708,
      11709, 11710, 11711, 11712, 11713, 11714, 11715, 11716, 11717, 11718, 11719, 11720, 11723, 11724, 11725, 11726, 11727, 11728,
      11729, 11802, 11803, 11804, 11806, 11807, 11808, 11810, 11811, 11812, 11814, 11815, 11816, 11818, 11819, 11820, 11822, 11823,
      11824, 11828, 11832, 11836, 11840, 11844, 11848, 11852, 11856, 30009, 30108, 30110, 30111, 30112, 30113, 30114, 30122, 30124,
      30125, 30603, 30703, 30705, 30706, 30813, 30814, 30818, 30819, 30902, 30903, 30904, 30906, 30907, 30908, 30910, 30911, 30912,
      30914, 30915, 30916, 30918, 30919, 30920, 30922, 30923, 30924, 30928, 30932, 30936, 30940, 30944, 30948, 30952, 30956, 31204,
      31205, 31206, 31207, 31208, 31209, 31210, 31211, 31212, 31213, 31214, 31215, 31216, 31217, 31218, 31219, 31220, 31223, 31224,
      31225, 31226, 31227, 31228, 31229, 32002, 32003, 32004, 32005, 32006, 32007, 32008, 32009, 32011, 32012, 32013, 32015, 32017,
      32019, 32021]),
  (2, ARRAY[10016, 10017, 10103, 10107, 10108, 11202, 11203, 11205, 11206, 11311, 11312, 11313, 11314, 11518, 11519, 11610, 11614, 11615,
      11617, 11619, 11621, 11623, 11805, 11809, 11813, 11817, 11821, 30014, 30017, 30103, 30104, 30105, 30808, 30809, 30810, 30811,
      30905, 30909, 30913, 30917, 30921, 32010, 32014, 32016, 32018, 32020, 32022]),
  (3, ARRAY[10018, 10111, 11703, 30123, 31203]), (4, ARRAY[10015, 11208, 11308, 11520, 30016, 30822]),
  (5, ARRAY[10014, 11004, 11005, 11317, 11321, 11334, 30015, 30604, 30605, 30815, 30817, 30829]), (6, ARRAY[10104, 10119, 30106]),
  (7, ARRAY[10022, 10105, 11104, 30020, 30024, 30107, 30704]), (9, ARRAY[30405]), (10, ARRAY[10023, 10024, 11309, 30025, 30806]), (12, ARRAY[10102, 30102]),
  (15, ARRAY[11316, 11318, 30812, 30816]), (18, ARRAY[11108, 30711]), (100, ARRAY[10118, 30120])) s (size, fields)
WHERE f.fieldid = ANY (s.fields) OR (f.fieldid BETWEEN 20000 AND 29999 AND f.fieldid - 10000 = ANY (s.fields));

-- The chart's high-risk flag FK1025 (CPI_Record.HighRisk) is a look-up (layout 1, LookUpID 1025) kept as its code's key, as
-- 016 cCheckHighRisk reads it (LU_LookUps by RecordID = HighRisk; the request's chart is high risk when its code is Y).
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 50, lookuplayout = 1, lookupid = 1025 WHERE fieldid = 1025;
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid) VALUES
  (102501, 0, 0, 0, 'Y', 'Y', 'High risk', 'High risk', '2000-01-01', '2099-12-31', 1025),
  (102502, 0, 0, 0, 'N', 'N', 'Not high risk', 'Not high risk', '2000-01-01', '2099-12-31', 1025);
