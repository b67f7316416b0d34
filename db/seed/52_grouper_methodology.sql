-- Grouper methodology: the plainest rows that let the grouper engine (024) group, for the years the groupers
-- ask for (the record's fiscal year): CMG 2024 (inpatient, DAD: pneumonia J189, MCC 05, CMG 139) and CACS 2019
-- (ambulatory, NACRS: visit disposition 61, CACS Q901) and 2024 (below). A site loads the full methodology of each year the same way.
INSERT INTO tgrouper_cmg_mcc_assign (methodology_year, classification_code, diag_code, gender_code, mcc_code, mcc_subpartition_code, branch_code)
  VALUES (2024, '0', 'J189', null, '05', '1', '001');
INSERT INTO tgrouper_cmg_mcc_logic (methodology_year, mcc_code, logic_type_code) VALUES (2024, '05', '2');
INSERT INTO tgrouper_cmg_branch_logic (methodology_year, mcc_code, mcc_partition_code, mcc_subpartition_code, branch_code, branch_rank, number_of_splits,
  cmg_split1_code, cmg_split2_code, cmg_split3_code, cmg_split4_code, cmg_split5_code, cmg_split6_code, cmg_split7_code)
  VALUES (2024, '05', 'D', '1', '001', 1, 0, '000', '000', '000', '000', '000', '000', '000');
INSERT INTO tgrouper_cmg_cmg_logic (methodology_year, mcc_code, mcc_subpartition_code, mcc_partition_code, branch_code,
  cmg_split1_code, cmg_split2_code, cmg_split3_code, cmg_split4_code, cmg_split5_code, cmg_split6_code, cmg_split7_code, cmg_code)
  VALUES (2024, '05', '1', 'D', '001', '000', '000', '000', '000', '000', '000', '000', '139');
INSERT INTO tgrouper_cmg_cmg (methodology_year, cmg_code, cmg_long_e_desc, comorbidity_assign_code) VALUES (2024, '139', 'Pneumonia', 'N');
-- The engine (024 CalculatorAge_2013, MainDataAccess.CMG_Age_Category_Assign) looks the category up by the age code and the age
-- number, each by equality: the adult category F has one row per age it covers (18 to 130 years; over 130 is the engine's "R").
INSERT INTO tgrouper_cmg_cmg_age_category_assign (methodology_year, mcc_code, age_code, age_units, cmg_age_category_code)
  SELECT 2024, '05', 'Y', age, 'F' FROM generate_series(18, 130) AS age;
INSERT INTO tgrouper_cmg_base_elos_riw (methodology_year, cmg_code, cmg_age_category_code, base_elos_days, base_ip_riw, base_opd, base_pd, base_trim_days)
  VALUES (2024, '139', 'F', 6.2, 1.2345, 0, 0, 21);

INSERT INTO tgrouper_cacs_logic (methodology_year, logic_type_code, cacs_partition_code, branch_code, cacs_split1_code, cacs_split2_code, cacs_split3_code,
  cacs_split4_code, mac_code, cacs_code) VALUES (2019, '0', 'D', '002', '000', '000', '000', '000', '99', 'Q901');
INSERT INTO tgrouper_cacs_age_category_assign (methodology_year, age_code, age_num, cacs_age_category_code) VALUES (2019, 'Y', 40, 'A');
INSERT INTO tgrouper_cacs_base_riw (methodology_year, cacs_code, cacs_age_category_code, cacs_anaesthetic_code, cacs_base_riw) VALUES (2019, 'Q901', 'A', '8', 0.0512);
INSERT INTO tgrouper_cacs_cacs (methodology_year, cacs_code, cacs_long_e_desc) VALUES (2019, 'Q901', 'Visit disposition 61');
-- CACS 2024 (024 CalculatorCACS2022) for a visit the NACRS rules let be saved: no intervention, discharged home, grouped on its
-- main problem (logic 7, partition D: acute myocardial infarction I214, MAC 05, CACS C501), adults' age category A (18 to 130 years).
INSERT INTO tgrouper_cacs_ambulatory_diag_assign (methodology_year, logic_type_code, cacs_partition_code, diag_code, gender_code, branch_code)
  VALUES (2024, '7', 'D', 'I214', null, '001');
INSERT INTO tgrouper_cacs_branch_logic (methodology_year, logic_type_code, cacs_partition_code, branch_code, number_of_splits, cacs_split1_code,
  cacs_split2_code, cacs_split3_code, cacs_split4_code) VALUES (2024, '7', 'D', '001', 0, '000', '000', '000', '000');
INSERT INTO tgrouper_cacs_logic (methodology_year, logic_type_code, cacs_partition_code, branch_code, cacs_split1_code, cacs_split2_code, cacs_split3_code,
  cacs_split4_code, mac_code, cacs_code) VALUES (2024, '7', 'D', '001', '000', '000', '000', '000', '05', 'C501');
INSERT INTO tgrouper_cacs_age_category_assign (methodology_year, age_code, age_num, cacs_age_category_code) SELECT 2024, 'Y', age, 'A' FROM generate_series(18, 130) AS age;
INSERT INTO tgrouper_cacs_base_riw (methodology_year, cacs_code, cacs_age_category_code, cacs_anaesthetic_code, cacs_base_riw) VALUES (2024, 'C501', 'A', '8', 0.2105);
INSERT INTO tgrouper_cacs_cacs (methodology_year, cacs_code, cacs_long_e_desc) VALUES (2024, 'C501', 'Acute myocardial infarction');

-- The grouping results the module groupers (028) write and read back: the DAD flagged-intervention and HIG results
-- (cSaveGrouperCMG_FI / cFetchGrouperCMG_FI, cSaveGrouperCMG_HIG / cFetchGrouperCMG_HIG; the batch grouper's purge of stored
-- data, cDeleteOptimizedData, clears both) and the NACRS CACS results (cSaveGrouperCACS_NACRS, cSaveGrouperCACS_Investigate_NACRS
-- and their fetches), one row per record, grouper year and occurrence.
CREATE TABLE IF NOT EXISTS dad_groupercmg_fi (recordid bigint NOT NULL, occurrence integer NOT NULL, grouperyear integer NOT NULL,
  cmgreturncode varchar(50), intervattstatus varchar(50), intervattlocation varchar(50), intervattextent varchar(50), intervepisode varchar(50),
  inpatientritotalfactor varchar(50), comorbiditytotalfactor varchar(50), predeliveryflag varchar(50), fi_cardioversionflag varchar(50),
  fi_cellsaverflag varchar(50), fi_chemotherapyflag varchar(50), fi_dialysisflag varchar(50), fi_heartresuscitationflag varchar(50),
  fi_mechanicalventgreat96hours varchar(50), fi_mechanicalventless96hours varchar(50), fi_feedingtubeflag varchar(50), fi_paracentesisflag varchar(50),
  fi_parenteralnutritionflag varchar(50), fi_pleurocentesisflag varchar(50), fi_radiotherapyflag varchar(50), fi_tracheostomyflag varchar(50),
  fi_vascularaccessddeviceflag varchar(50), fi_biopsyflag varchar(50), fi_endoscopyflag varchar(50), fi_ecmoflag varchar(50), medicalcmg varchar(50),
  inpatienttypicalriw varchar(50), hl_cmg varchar(50), cmgcarelevel varchar(50), cmgproviderservice varchar(50), cmgproviderservicegroup varchar(50),
  cmgtransplantflag varchar(50));
CREATE TABLE IF NOT EXISTS dad_grouperhig (recordid bigint NOT NULL, occurrence integer NOT NULL, grouperyear integer NOT NULL,
  hig_code varchar(50), hig_weight varchar(50), hig_description varchar(250), hig_agecategory varchar(50), hig_atypicalcode varchar(50),
  hig_elos varchar(50), hig_fi_totalcount varchar(50), hig_homecareflag varchar(50), hig_maternalageflag varchar(50),
  hig_palliativecareflag varchar(50), hig_oohflag varchar(50), hig_scuflag varchar(50), hig_longstaytrimdays varchar(50),
  hig_shortstaytrimdays varchar(50));
CREATE TABLE IF NOT EXISTS nacrs_groupercacs (recordid bigint NOT NULL, occurrence integer NOT NULL, grouperyear integer NOT NULL,
  interventioncode varchar(50), cacscell varchar(50), cacsdescription varchar(255), mac varchar(50), acw varchar(50), acw_hbam varchar(50),
  acw_base varchar(50), agecategory varchar(50), anaestheticcategory varchar(50), mittotalcount varchar(50), cacsinterventionstatus varchar(50),
  cacsinterventionlocation varchar(50), cacsinterventionextent varchar(50), batchgroupdate timestamp, isfixed integer);
CREATE TABLE IF NOT EXISTS nacrs_groupercacs_investigative (recordid bigint NOT NULL, occurrence integer NOT NULL, grouperyear integer NOT NULL,
  cacspartition varchar(50), mit_category_01 varchar(50), mit_category_count_01 varchar(50), mit_category_02 varchar(50), mit_category_count_02 varchar(50),
  mit_category_03 varchar(50), mit_category_count_03 varchar(50), mit_category_04 varchar(50), mit_category_count_04 varchar(50),
  mit_category_05 varchar(50), mit_category_count_05 varchar(50), mit_category_06 varchar(50), mit_category_count_06 varchar(50),
  mit_category_07 varchar(50), mit_category_count_07 varchar(50), mit_category_08 varchar(50), mit_category_count_08 varchar(50),
  mit_category_09 varchar(50), mit_category_count_09 varchar(50), mit_category_10 varchar(50), mit_category_count_10 varchar(50));

-- The DAD CMG grouper fields (FK18002-FK18033, group 18001) are kept where the grouper stores and reads them: DAD_GrouperCMG,
-- per grouper year, through cSaveGrouperCMG / cFetchGrouperCMG (the submission files, recodes and batch export read it too).
-- They are not saved as record fields to DAD_CMG_Grouper (nothing reads that table; a record save would replace every year's rows).
UPDATE fld_fields SET tablename = '' WHERE fieldid BETWEEN 18002 AND 18033 AND tablename = 'DAD_CMG_Grouper';
-- The NACRS CACS grouper fields (FK38002-FK38020, group 38001; FK38052-FK38074, group 38051) likewise: NACRS_GrouperCACS and
-- NACRS_GrouperCACS_Investigative through cSaveGrouperCACS_NACRS / cFetchGrouperCACS_NACRS (and their Investigate pair). Saved as
-- record fields, a visit read back held its results as unchanged and the batch grouper stored nothing.
UPDATE fld_fields SET tablename = '' WHERE fieldid BETWEEN 38002 AND 38074 AND tablename IN ('NACRS_CACS_Grouper', 'NACRS_CACS_Investigate');
-- The DAD FI and HIG grouper fields (FK18102-FK18135, FK18152-FK18168) and the SDS CACS ones (FK28052-FK28124) likewise: DAD_GrouperCMG_FI,
-- DAD_GrouperHIG and SDS_GrouperCACS(_Investigative) through cSaveGrouperCMG_FI / _HIG and cSaveGrouperCACS(_Investigate)_SDS. Saved as
-- record fields, nothing stored them, so the verify that follows a record's fill regrouped them and marked the record changed.
UPDATE fld_fields SET tablename = '' WHERE tablename IN ('DAD_FI_Grouper', 'DAD_HIG_Grouper', 'SDS_CACS_Grouper', 'SDS_CACS_Investigate');

-- The NACRS visit's facility and registration date are its visit's institution and admit date (VH_Visit), as the code
-- reads them: ModuleNACRS3's duplicate check (v.InstitutionNumber = FK30015, v.AdmitDate = FK30210) and the NACRS
-- batch grouper's record list (VH_Visit.InstitutionNumber, VH_Visit.AdmitDate).
UPDATE fld_fields SET tablename = 'VH_Visit', columnname = 'InstitutionNumber' WHERE fieldid = 30015;
UPDATE fld_fields SET tablename = 'VH_Visit', columnname = 'AdmitDate' WHERE fieldid = 30210;

-- The DAD admission age code (FK10112) holds the key of its age unit look-up (LU_LookUps, look-up layout 1, LookUpID = the
--    field's id), as 016 DAD_CalculateAdmissionAge stores it (1071 days, 1072 months, 1073 years) and the code reads it: 011
--    cLayoutFooterBCPerinatal joins LU_LookUps on AdmissionAgeCode for its ValidateCode, 016 DAD_FormatWeightKiloDecimal tests its
--    code "D", and the DAD grouper (028 cModuleGrouperDAD) hands its code to the grouper engine (024), whose methodology rows and
--    rules are written in the CIHI age codes D, M, Y. As a plain text field the key itself was taken as the code.
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 50, lookuplayout = 1, lookupid = 10112 WHERE fieldid = 10112;
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid) VALUES
  (1071, 0, 0, 0, 'D', 'D', 'Days', 'Days', '2000-01-01', '2099-12-31', 10112),
  (1072, 0, 0, 0, 'M', 'M', 'Months', 'Months', '2000-01-01', '2099-12-31', 10112),
  (1073, 0, 0, 0, 'Y', 'Y', 'Years', 'Years', '2000-01-01', '2099-12-31', 10112);


-- The grouper tables the record saves read, in their plainest form, with the rows a site loads for the years the
-- CMG/CACS rows above cover (2019, 2024):
-- the VALREFEN rehab patient group (028 cModuleGrouperFIM): the client group's rehab group (cGetRehabGroup, tGrouper_RPG_RG), its
-- patient group by the admission's FIM motor and cognitive scores and age (cGetRehabPatientGroup, tGrouper_RPG_RPG) and the
-- group's weight per fiscal year (cFetchRehabWeight, tGrouper_RPG_RPW): unilateral hip replacement (client group 0851) in two
-- motor bands; the client group's code list (LU_Rehab_Client_Group, the VALREFEN edit 000940) holds it.
CREATE TABLE IF NOT EXISTS tgrouper_rpg_rg (rcg varchar(20), rg varchar(50));
CREATE TABLE IF NOT EXISTS tgrouper_rpg_rpg (rg varchar(50), motor1 integer, motor2 integer, cognitive1 integer, cognitive2 integer,
  age1 integer, age2 integer, rpg varchar(20));
CREATE TABLE IF NOT EXISTS tgrouper_rpg_rpw (fiscalyear integer, rpg varchar(20), weight numeric, trim numeric, pdw numeric,
  shortstay numeric, shorttrim numeric);
INSERT INTO tgrouper_rpg_rg VALUES ('0851', '0851');
INSERT INTO tgrouper_rpg_rpg VALUES ('0851', 13, 44, 5, 35, 0, 130, '1088'), ('0851', 45, 91, 5, 35, 0, 130, '1089');
INSERT INTO tgrouper_rpg_rpw SELECT y, g, w, 30, 0.03, 0.1, 4 FROM (VALUES (2019), (2024)) AS y (y)
  CROSS JOIN (VALUES ('1088', 1.1), ('1089', 0.8)) AS g (g, w);
INSERT INTO lu_rehab_client_group (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto)
  VALUES (851, 0, 0, '', '0851', '0851', 'Unilateral hip replacement', 'Unilateral hip replacement', '2000-01-01', '2099-12-31');
-- The IRRS resource utilization groups (028 cCalcGrouperIRRS_RUGS -> cSetIRRS_RUGS: RUG_Group and its case-mix index by RUG_ID,
-- 1-44 in the order the calculation numbers them); a site loads the CMI values.
CREATE TABLE IF NOT EXISTS rug_irrs_main (rug_id integer, rug_group varchar(10), cmi_2018 numeric);
INSERT INTO rug_irrs_main (rug_id, rug_group) SELECT row_number() OVER (), g FROM unnest(ARRAY['RUC', 'RUB', 'RUA', 'RVC', 'RVB', 'RVA',
  'RHC', 'RHB', 'RHA', 'RMC', 'RMB', 'RMA', 'RLB', 'RLA', 'SE3', 'SE2', 'SE1', 'SSC', 'SSB', 'SSA', 'CC2', 'CC1', 'CB2', 'CB1', 'CA2',
  'CA1', 'BB2', 'BB1', 'BA2', 'BA1', 'IB2', 'IB1', 'IA2', 'IA1', 'PE2', 'PE1', 'PD2', 'PD1', 'PC2', 'PC1', 'PB2', 'PB1', 'PA2', 'PA1']) AS g;
-- The SDS CACS results (cSaveGrouperCACS_SDS / cFetchGrouperCACS_SDS and their Investigate pair; the SDS file's grouper question,
-- 001 cFileLayoutSubmitCIHI_SDS, counts them), as NACRS_GrouperCACS above.
CREATE TABLE IF NOT EXISTS sds_groupercacs (LIKE nacrs_groupercacs);
CREATE TABLE IF NOT EXISTS sds_groupercacs_investigative (LIKE nacrs_groupercacs_investigative);
