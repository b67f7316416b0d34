-- Look-up layouts (FLD_LookUpLayout) and the look-up tables they name. The maintenance elements (profile screens,
-- Maintenance > Look Up Code Maintenance work areas) read their table and column names from these rows (031 cFetchLookUpLayout);
-- the services' look-up caches (003 CachedTableQueries) load the tables. Plainest form: the columns the code reads.

-- The look-up tables the caches (003 CachedTableQueries) read, with the columns they select: 'table:columns', where std stands for
-- the standard look-up columns, rl/hl/ic for the region link, hospital link and interchange tables; a column without a type is varchar.
-- Tables db/schema.sql or an earlier seed made already only gain the columns they lack.
DO $$
DECLARE
  spec text; tok text; col text; tab text;
  std text := 'recordid bigint,regionid bigint,hospitalid bigint,filterlink,usercode,validatecode,userdescription,validatedescription,lookupnote,validfrom timestamp,validto timestamp,interfaceout';
BEGIN
  FOREACH spec IN ARRAY ARRAY[
  'lu_lookups:std,lookupid bigint',
  'lu_lookup_regionlink:rl',
  'lu_lookup_interchange:recordid bigint,interchangecode,lookupid bigint',
  'lu_lookup_hospitallink:hl',
  'hosp_interchange:ic',
  'hosp_lookup:recordid bigint,regionid bigint,usercode,validatecode,userdescription,validatedescription,lookupnote,validfrom timestamp,validto timestamp,interfaceout',
  'icd_diagnosis10:std,sector,shortdescription,cihiflag,mrdxflag,newbornflag,dxtypeflag,gender,agelow integer,agehigh integer,icdnotes,icd9,icd9cm,icdlink integer,isdischarge integer,projectlink integer',
  'icd_diagnosis10_interchange:ic',
  'icd_diagnosisvalrefen:std',
  'icd_diagnosisvalrefen_interchange:ic',
  'icd_dsmfivemhrs:std',
  'icd_dsmfivemhrs_interchange:ic',
  'icd_dsmfourmhrs:std',
  'icd_dsmfourmhrs_interchange:ic',
  'icd_edinterventionvalueset:std,shortdescription,interventiontype integer,interfacein,snomed_ct_ca_conceptid,descriptionid,sctdescription',
  'icd_edinterventionvalueset_interchange:ic',
  'icd_intervattextent:std,attributeid,sector integer',
  'icd_intervattextent_interchange:ic',
  'icd_intervattstatus:std,attributeid,sector integer',
  'icd_intervattstatus_interchange:ic',
  'icd_intervattlocation:std,attributeid,sector integer',
  'icd_intervattlocation_interchange:ic',
  'icd_intervattstatuslist:hospitalid bigint,attributeid integer,interventionid integer,validfrom timestamp,validto timestamp,sector integer',
  'icd_intervattextentlist:hospitalid bigint,attributeid integer,interventionid integer,validfrom timestamp,validto timestamp,sector integer',
  'icd_intervattlocationlist:hospitalid bigint,attributeid integer,interventionid integer,validfrom timestamp,validto timestamp,sector integer',
  'icd_interventions10:std,sector,shortdescription,cihiflag,gender,agelow integer,agehigh integer,icdnotes,icd9,icd9cm,icdlink integer,surgicalcode integer,projectlink integer',
  'icd_interventions10_interchange:ic',
  'icd_interventionsvalrefen:std',
  'icd_interventionsvalrefen_interchange:ic',
  'icd_snomedct_diagnosis:std,mapgroup,mappriority,maprule,mapadvice,maptarget,maptargetname,correlationid,mapcategoryid,mapcategoryname',
  'icd_snomedct_diagnosis_hospitallink:hl',
  'icd_snomedct_diagnosis_interchange:ic',
  'icd_snomedct_diagnosis_regionlink:rl',
  'icd_snomedct_discharge_diagnosis:std,mapgroup,mappriority,maprule,mapadvice,maptarget,maptargetname,correlationid,mapcategoryid,mapcategoryname',
  'icd_snomedct_discharge_diagnosis_hospitallink:hl',
  'icd_snomedct_discharge_diagnosis_interchange:ic',
  'icd_snomedct_discharge_diagnosis_regionlink:rl',
  'inst_interchange:ic',
  'inst_lookup:std',
  'lu_assessmenttypevalrefen:std',
  'lu_assessmenttypevalrefen_interchange:ic',
  'lu_cc_ajcc_stage_chapter:std,chapternumber,stageversion,chapterkey',
  'lu_cc_ajcc_stage_value:std,chapterkey,stageversion,t,n,m',
  'lu_cc_bodyregion:std,bodygroup',
  'lu_cc_bodyregion_hospitallink:hl',
  'lu_cc_bodyregion_interchange:ic',
  'lu_cc_bodyregion_regionlink:rl',
  'lu_cc_morphologys_o2:std',
  'lu_cc_morphologys_o2_hospitallink:hl',
  'lu_cc_morphologys_o2_interchange:ic',
  'lu_cc_morphologys_o2_regionlink:rl',
  'lu_cc_morphologys_o3:std',
  'lu_cc_morphologys_o3_hospitallink:hl',
  'lu_cc_morphologys_o3_interchange:ic',
  'lu_cc_morphologys_o3_regionlink:rl',
  'lu_cc_nhpip_codes:std,nhpip_act_type,nhpip_duration_unit,nhpip_max_does_pf,nhpip_usage_cd,nhpip_active_status',
  'lu_cc_nhpip_codes_hospitallink:hl',
  'lu_cc_nhpip_codes_interchange:ic',
  'lu_cc_nhpip_codes_regionlink:rl',
  'lu_cc_rt_protocol:std,rt_clinical_prtc_grp,rt_clinical_prtc_sub_grp,modality,intent,dose_gy,dose_min,dose_max,fractionation,number_of_fractions_min,number_of_fractions_max,dose_gy_per_fraction,dose_per_fraction_min,dose_per_fraction_max',
  'lu_cc_rt_protocol_hospitallink:hl',
  'lu_cc_rt_protocol_interchange:ic',
  'lu_cc_rt_protocol_regionlink:rl',
  'lu_cc_topographys:std',
  'lu_cc_topographys_hospitallink:hl',
  'lu_cc_topographys_interchange:ic',
  'lu_cc_topographys_regionlink:rl',
  'lu_def_deficiencycode:std,type,linkcode,countdays',
  'lu_def_deficiencycode_hospitallink:hl',
  'lu_def_deficiencycode_interchange:ic',
  'lu_def_deficiencycode_regionlink:rl',
  'lu_def_status:std,numberdays,suspensiontype,lettername',
  'lu_def_status_hospitallink:hl',
  'lu_def_status_interchange:ic',
  'lu_def_status_regionlink:rl',
  'lu_edpresentingcomplaint_interchange:ic',
  'lu_edpresentingcomplaints:std,groupcode',
  'lu_edpresentingcomplaints_hospitallink:hl',
  'lu_edpresentingcomplaints_regionlink:rl',
  'lu_institution_hospitallink:hl',
  'lu_institution_interchange:ic',
  'lu_institution_regionlink:rl',
  'lu_institutions:std,instcaretype,hospitaltype,lhin,location,type,province,level,isacute,institutiontype,defeaultinsttodad,defeaultinsttonacrs',
  'lu_language_interchange:ic',
  'lu_languageirrs:std',
  'lu_languageirrs_hospitallink:hl',
  'lu_languageirrs_interchange:ic',
  'lu_languageirrs_regionlink:rl',
  'lu_languages:std',
  'lu_languages_hospitallink:hl',
  'lu_languages_regionlink:rl',
  'lu_loc_borrower:std,address,city,province,postal,contact,phone,location integer,requestpriority integer',
  'lu_loc_borrower_hospitallink:hl',
  'lu_loc_borrower_interchange:ic',
  'lu_loc_borrower_regionlink:rl',
  'lu_loc_location:std,loandays,loanhospital,inhospital,requestpriority,type',
  'lu_loc_location_hospitallink:hl',
  'lu_loc_location_interchange:ic',
  'lu_loc_location_regionlink:rl',
  'lu_loc_locationtype:std,loandays',
  'lu_loc_locationtype_hospitallink:hl',
  'lu_loc_locationtype_interchange:ic',
  'lu_loc_locationtype_regionlink:rl',
  'lu_loc_requestpriority:std,priorityrate',
  'lu_loc_requestpriority_hospitallink:hl',
  'lu_loc_requestpriority_interchange:ic',
  'lu_loc_requestpriority_regionlink:rl',
  'lu_loc_transactiontype:std',
  'lu_loc_transactiontype_hospitallink:hl',
  'lu_loc_transactiontype_interchange:ic',
  'lu_loc_transactiontype_regionlink:rl',
  'lu_mbtransferfacilities:std',
  'lu_mbtransferfacility_hospitallink:hl',
  'lu_mbtransferfacility_interchange:ic',
  'lu_mbtransferfacility_regionlink:rl',
  'lu_miscode_hospitallink:hl',
  'lu_miscode_interchange:ic',
  'lu_miscode_regionlink:rl',
  'lu_miscodes:std,amcaretypecode,amcaregroup,amcaretype integer,cliniclite integer,intervlocationnacrs integer',
  'lu_moduletype:std',
  'lu_nursearea_hospitallink:hl',
  'lu_nursearea_interchange:ic',
  'lu_nursearea_regionlink:rl',
  'lu_nurseareas:std',
  'lu_patientservice_hospitallink:hl',
  'lu_patientservice_interchange:ic',
  'lu_patientservice_regionlink:rl',
  'lu_patientservices:std,department,defaultproject integer',
  'lu_postalcode_interchange:ic',
  'lu_postalcodes:std,defaultresidencecode',
  'lu_project_hospitallink:hl',
  'lu_project_interchange:ic',
  'lu_project_regionlink:rl',
  'lu_projectdatafield:std,lookupid integer',
  'lu_projectdatafield_hospitallink:hl',
  'lu_projectdatafield_interchange:recordid bigint,filterlink bigint,interchangecode,lookupid bigint',
  'lu_projectdatafield_regionlink:rl',
  'lu_projects:std,datafieldheader1,datafieldstatus1,datafielddefault1,datafieldheader2,datafieldstatus2,datafielddefault2,datafieldheader3,datafieldstatus3,datafielddefault3,datafieldheader4,datafieldstatus4,datafielddefault4,datafieldheader5,datafieldstatus5,datafielddefault5,datafieldheader6,datafieldstatus6,datafielddefault6,datafieldheader7,datafieldstatus7,datafielddefault7,datafieldheader8,datafieldstatus8,datafielddefault8,datafieldheader9,datafieldstatus9,datafielddefault9,datafieldheader10,datafieldstatus10,datafielddefault10,datafieldheader11,datafieldstatus11,datafielddefault11,datafieldheader12,datafieldstatus12,datafielddefault12,datafieldheader13,datafieldstatus13,datafielddefault13,datafieldheader14,datafieldstatus14,datafielddefault14,datafieldheader15,datafieldstatus15,datafielddefault15,datafieldheader16,datafieldstatus16,datafielddefault16,datafieldheader17,datafieldstatus17,datafielddefault17,datafieldheader18,datafieldstatus18,datafielddefault18,datafieldheader19,datafieldstatus19,datafielddefault19,datafieldheader20,datafieldstatus20,datafielddefault20,datafieldheader21,datafieldstatus21,datafielddefault21,datafieldheader22,datafieldstatus22,datafielddefault22,datafieldheader23,datafieldstatus23,datafielddefault23,datafieldheader24,datafieldstatus24,datafielddefault24',
  'lu_providerservice_hospitallink:hl',
  'lu_providerservice_interchange:ic',
  'lu_providerservice_regionlink:rl',
  'lu_providerservicelist:hospitalid bigint,occurrence bigint,providerserviceid bigint,providerid bigint,validfrom timestamp,validto timestamp,w2codei,w2codea,type,moduletype',
  'lu_providerservices:std,w2codei,w2codea',
  'lu_rehab_client_group:std',
  'lu_rehab_client_group_hospitallink:hl',
  'lu_rehab_client_group_interchange:ic',
  'lu_rehab_client_group_regionlink:rl',
  'lu_reports:std,reportpath,appid bigint,roleid bigint,emailformat,autolaunch,autolaunchload,isinterface,interfaceid,autolaunchsave,institutionnumber',
  'lu_reports_hospitallink:hl',
  'lu_reports_regionlink:rl',
  'lu_residencecode_hospitallink:hl',
  'lu_residencecode_interchange:ic',
  'lu_residencecode_regionlink:rl',
  'lu_residencecodes:std,provincecode,regioncode,place,county,province',
  'lu_roi_authorizationtype:std,reportpath',
  'lu_roi_authorizationtype_hospitallink:hl',
  'lu_roi_authorizationtype_interchange:ic',
  'lu_roi_authorizationtype_regionlink:rl',
  'lu_roi_contacts:std,phone,phoneext,fax,email',
  'lu_roi_contacts_hospitallink:hl',
  'lu_roi_contacts_interchange:ic',
  'lu_roi_contacts_regionlink:rl',
  'lu_roi_requesters:std,address,postalcode,city,province integer,country integer,billingaddress,billingpostalcode,billingcity,billingprovince integer,billingcountry integer,phone,phoneext,fax,requestertype integer,maxtaxlevel integer,costlevel integer',
  'lu_roi_requesters_hospitallink:hl',
  'lu_roi_requesters_interchange:ic',
  'lu_roi_requesters_regionlink:rl',
  'lu_roi_requesttypes:std,chargeable,authrequired',
  'lu_roi_requesttypes_hospitallink:hl',
  'lu_roi_requesttypes_interchange:ic',
  'lu_roi_requesttypes_regionlink:rl',
  'lu_roi_sentitemtypes:std,taxtype,roiprice1,roiprice2,roiprice3,roiprice4,roiprice5',
  'lu_roi_sentitemtypes_hospitallink:hl',
  'lu_roi_sentitemtypes_interchange:ic',
  'lu_roi_sentitemtypes_regionlink:rl',
  'lu_scucode_hospitallink:hl',
  'lu_scucode_interchange:ic',
  'lu_scucode_regionlink:rl',
  'lu_scucodes:std',
  'lu_sensitvitylevel_hospitallink:hl',
  'lu_sensitvitylevel_interchange:ic',
  'lu_sensitvitylevel_regionlink:rl',
  'lu_site_hospitallink:hl',
  'lu_site_interchange:ic',
  'lu_site_regionlink:rl',
  'lu_sites:std',
  'prvdr_hospitallink:hl',
  'prvdr_interchange:ic',
  'prvdr_lookup:std',
  'prvdr_regionlink:rl',
  'regn_interchange:ic',
  'regn_lookup:recordid bigint,usercode,validatecode,userdescription,validatedescription,lookupnote,validfrom timestamp,validto timestamp,interfaceout',
  'user_hospitallink:hl',
  'user_interchange:ic',
  'user_profile:recordid bigint,regionid bigint,hospitalid bigint,roleid bigint,isadmin,chartprefix,sensitvitylevel,lastname,middlename,firstname,usercode,codernumber,userdescription,validatedescription,lookupnote,validfrom timestamp,validto timestamp,interfaceout',
  'user_regionlink:rl',
  'vh_record:recordid bigint,apptype,appid bigint,applink,linkid bigint,regionid bigint,hospitalid bigint,patientid bigint,chartnumber,volumeid,isdelete,chartnumbert,assessmenttype,isprofile,isusersave,usercode,userdescription,regionpatientid,fixchartnumber,universalepisodeidentifier,deletereason,iscurrent,hospitalaccountrecord',
  'vol_record:recordid bigint,linkid bigint,regionid bigint,hospitalid bigint,patientid bigint,latestvisitid,issubvolume,volumetype,volumenumber,volumebarcode,validfrom timestamp,validto timestamp,isdelete,isusersave,userdescription,deletereason,abstractid'
  ] LOOP
    tab := split_part(spec, ':', 1);
    EXECUTE format('CREATE TABLE IF NOT EXISTS %I ()', tab);
    FOREACH tok IN ARRAY string_to_array(split_part(spec, ':', 2), ',') LOOP
      FOREACH col IN ARRAY string_to_array(CASE tok WHEN 'std' THEN std WHEN 'rl' THEN 'recordid bigint,regionlink bigint'
          WHEN 'hl' THEN 'recordid bigint,hospitallink bigint' WHEN 'ic' THEN 'recordid bigint,interchangecode' ELSE tok END, ',') LOOP
        EXECUTE format('ALTER TABLE %I ADD COLUMN IF NOT EXISTS %s', tab, CASE WHEN position(' ' in col) > 0 THEN col ELSE col || ' varchar' END);
      END LOOP;
    END LOOP;
  END LOOP;
END $$;

-- Tables the profile screens and look-up work areas write beside the cached ones: USER_Interchange (User Profile), the link tables of
-- the ICD look-ups (cMaintLookUpElements deletes them on every save) and the cache's dirty flag they set (W3_CacheStatus).
CREATE TABLE IF NOT EXISTS user_interchange (recordid bigint, interchangecode varchar);
CREATE TABLE IF NOT EXISTS icd_projectlinks (recordid bigint, icdtype integer, linkvalue bigint);
CREATE TABLE IF NOT EXISTS icd_diagnosislinks (recordid bigint, icdtype integer, linkvalue bigint);
CREATE TABLE IF NOT EXISTS icd_interventionlinks (recordid bigint, icdtype integer, linkvalue bigint);
CREATE TABLE IF NOT EXISTS icd_projectlinks_regionlink (recordid bigint, icdtype integer, linkvalue bigint, regionlink bigint);
CREATE TABLE IF NOT EXISTS icd_projectlinks_hospitallink (recordid bigint, icdtype integer, linkvalue bigint, hospitallink bigint);
CREATE TABLE IF NOT EXISTS icd_diagnosislinks_regionlink (recordid bigint, icdtype integer, linkvalue bigint, regionlink bigint);
CREATE TABLE IF NOT EXISTS icd_diagnosislinks_hospitallink (recordid bigint, icdtype integer, linkvalue bigint, hospitallink bigint);
CREATE TABLE IF NOT EXISTS icd_interventionlinks_regionlink (recordid bigint, icdtype integer, linkvalue bigint, regionlink bigint);
CREATE TABLE IF NOT EXISTS icd_interventionlinks_hospitallink (recordid bigint, icdtype integer, linkvalue bigint, hospitallink bigint);
CREATE TABLE IF NOT EXISTS w3_cachestatus (cachetype integer NOT NULL, logintype integer NOT NULL, isdirty integer);
-- USER_Profile as the User Profile screen saves it (cUserProfileElements.SaveLookUpTable): IsAdmin and SensitvityLevel are written as
-- text ('' when unset, read back through ParseEnum), the description columns beside the name.
ALTER TABLE user_profile ALTER COLUMN isadmin TYPE varchar USING isadmin::varchar,
  ALTER COLUMN sensitvitylevel TYPE varchar USING sensitvitylevel::varchar;

-- The layouts. Every look-up table keeps the standard columns (RecordID key, UserCode, UserDescription, ValidateCode,
-- ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut); a row names its table and its region link, hospital link and
-- interchange tables (the code joins them by RecordID; an empty name is skipped), the interchange tables' code column InterchangeCode.
-- The select key column is RecordID: the look-up window (031 LookUpResultsGrid) hands the picked row's key on as the field's value.
INSERT INTO fld_lookuplayout (recordid, refreshlookup, lookuptablename, regiontablename, hospitaltablename, interchangetablename,
  selectkeycolumn, interchangecolumn, recordkeycolumn, filterlinkcolumn, usercodecolumn, userdescriptioncolumn, validatecodecolumn,
  validatedescriptioncolumn, lookupnotecolumn, validfromcolumn, validtocolumn, interfaceoutcolumn, listtablename,
  listrecordkeycolumn, listfilterlinkcolumn)
SELECT l.id, 1, l.tab, l.regn, l.hosp, l.inter, 'RecordID', 'InterchangeCode', 'RecordID', '', 'UserCode', 'UserDescription', l.vcode, 'ValidateDescription',
  l.note, 'ValidFrom', 'ValidTo', 'InterfaceOut', '', '', ''
FROM (VALUES
  -- Options: User Profile (eLookUpType.UserProfile), Regional, Hospital and Institution Profile.
  (14, 'USER_Profile', 'USER_RegionLink', 'USER_HospitalLink', 'USER_Interchange', '', 'LookUpNote'),
  (11, 'REGN_LookUp', '', '', 'REGN_Interchange', 'ValidateCode', 'LookUpNote'),
  (12, 'HOSP_LookUp', '', '', 'HOSP_Interchange', 'ValidateCode', 'LookUpNote'),
  (13, 'INST_LookUp', '', '', 'INST_Interchange', 'ValidateCode', 'LookUpNote'),
  -- Maintenance: project, provider and report maintenance.
  (103, 'LU_Projects', 'LU_Project_RegionLink', 'LU_Project_HospitalLink', 'LU_Project_Interchange', 'ValidateCode', 'LookUpNote'),
  (107, 'PRVDR_LookUp', 'PRVDR_RegionLink', 'PRVDR_HospitalLink', 'PRVDR_Interchange', 'ValidateCode', 'LookUpNote'),
  (316, 'LU_Reports', 'LU_Reports_RegionLink', 'LU_Reports_HospitalLink', 'LU_Reports_Interchange', 'ValidateCode', 'LookUpNote'),
  -- Maintenance > Look Up Code Maintenance, General.
  (330, 'LU_SensitvityLevel', 'LU_SensitvityLevel_RegionLink', 'LU_SensitvityLevel_HospitalLink', 'LU_SensitvityLevel_Interchange', 'ValidateCode', 'LookUpNote'),
  (301, 'LU_Sites', 'LU_Site_RegionLink', 'LU_Site_HospitalLink', 'LU_Site_Interchange', 'ValidateCode', 'LookUpNote'),
  (101, 'LU_Institutions', 'LU_Institution_RegionLink', 'LU_Institution_HospitalLink', 'LU_Institution_Interchange', 'ValidateCode', 'LookUpNote'),
  (151, 'LU_MBTransferFacilities', 'LU_MBTransferFacility_RegionLink', 'LU_MBTransferFacility_HospitalLink', 'LU_MBTransferFacility_Interchange', 'ValidateCode', 'LookUpNote'),
  (302, 'LU_NurseAreas', 'LU_NurseArea_RegionLink', 'LU_NurseArea_HospitalLink', 'LU_NurseArea_Interchange', 'ValidateCode', 'LookUpNote'),
  (109, 'LU_PostalCodes', '', '', 'LU_PostalCode_Interchange', 'ValidateCode', 'LookUpNote'),
  (110, 'LU_ResidenceCodes', 'LU_ResidenceCode_RegionLink', 'LU_ResidenceCode_HospitalLink', 'LU_ResidenceCode_Interchange', 'ValidateCode', 'LookUpNote'),
  (114, 'LU_Languages', 'LU_Languages_RegionLink', 'LU_Languages_HospitalLink', 'LU_Language_Interchange', 'ValidateCode', 'LookUpNote'),
  (116, 'LU_LanguageIRRS', 'LU_LanguageIRRS_RegionLink', 'LU_LanguageIRRS_HospitalLink', 'LU_LanguageIRRS_Interchange', 'ValidateCode', 'LookUpNote'),
  (102, 'LU_MISCodes', 'LU_MISCode_RegionLink', 'LU_MISCode_HospitalLink', 'LU_MISCode_Interchange', 'ValidateCode', 'LookUpNote'),
  (111, 'LU_SCUCodes', 'LU_SCUCode_RegionLink', 'LU_SCUCode_HospitalLink', 'LU_SCUCode_Interchange', 'ValidateCode', 'LookUpNote'),
  (104, 'LU_PatientServices', 'LU_PatientService_RegionLink', 'LU_PatientService_HospitalLink', 'LU_PatientService_Interchange', 'ValidateCode', 'LookUpNote'),
  (105, 'LU_ProviderServices', 'LU_ProviderService_RegionLink', 'LU_ProviderService_HospitalLink', 'LU_ProviderService_Interchange', 'ValidateCode', 'LookUpNote'),
  (317, 'LU_EDPresentingComplaints', 'LU_EDPresentingComplaints_RegionLink', 'LU_EDPresentingComplaints_HospitalLink', 'LU_EDPresentingComplaint_Interchange', 'ValidateCode', 'LookUpNote'),
  (212, 'ICD_Diagnosis10', '', '', 'ICD_Diagnosis10_Interchange', 'ValidateCode', 'LookUpNote'),
  (318, 'ICD_Diagnosis10', '', '', 'ICD_Diagnosis10_Interchange', 'ValidateCode', 'LookUpNote'),
  (211, 'ICD_Interventions10', '', '', 'ICD_Interventions10_Interchange', 'ValidateCode', 'LookUpNote'),
  (319, 'ICD_Interventions10', '', '', 'ICD_Interventions10_Interchange', 'ValidateCode', 'LookUpNote'),
  (251, 'ICD_IntervAttStatus', '', '', 'ICD_IntervAttStatus_Interchange', 'ValidateCode', 'LookUpNote'),
  (252, 'ICD_IntervAttLocation', '', '', 'ICD_IntervAttLocation_Interchange', 'ValidateCode', 'LookUpNote'),
  (253, 'ICD_IntervAttExtent', '', '', 'ICD_IntervAttExtent_Interchange', 'ValidateCode', 'LookUpNote'),
  (115, 'LU_Rehab_Client_Group', 'LU_Rehab_Client_Group_RegionLink', 'LU_Rehab_Client_Group_HospitalLink', 'LU_Rehab_Client_Group_Interchange', 'ValidateCode', 'LookUpNote'),
  (214, 'ICD_DiagnosisVALREFEN', '', '', 'ICD_DiagnosisVALREFEN_Interchange', 'ValidateCode', 'LookUpNote'),
  (213, 'ICD_InterventionsVALREFEN', '', '', 'ICD_InterventionsVALREFEN_Interchange', 'ValidateCode', 'LookUpNote'),
  (254, 'ICD_EDInterventionValueSet', '', '', 'ICD_EDInterventionValueSet_Interchange', 'ValidateCode', 'LookUpNote'),
  (215, 'ICD_DSMFiveMHRS', '', '', 'ICD_DSMFiveMHRS_Interchange', 'ValidateCode', 'LookUpNote'),
  -- The module look-up lists (chart management and clinical modules' field nodes).
  (304, 'LU_ROI_Requesters', 'LU_ROI_Requesters_RegionLink', 'LU_ROI_Requesters_HospitalLink', 'LU_ROI_Requesters_Interchange', 'ValidateCode', 'LookUpNote'),
  (305, 'LU_ROI_AuthorizationType', 'LU_ROI_AuthorizationType_RegionLink', 'LU_ROI_AuthorizationType_HospitalLink', 'LU_ROI_AuthorizationType_Interchange', 'ValidateCode', 'LookUpNote'),
  (306, 'LU_ROI_Contacts', 'LU_ROI_Contacts_RegionLink', 'LU_ROI_Contacts_HospitalLink', 'LU_ROI_Contacts_Interchange', 'ValidateCode', 'LookUpNote'),
  (307, 'LU_ROI_RequestTypes', 'LU_ROI_RequestTypes_RegionLink', 'LU_ROI_RequestTypes_HospitalLink', 'LU_ROI_RequestTypes_Interchange', 'ValidateCode', 'LookUpNote'),
  (308, 'LU_ROI_SentItemTypes', 'LU_ROI_SentItemTypes_RegionLink', 'LU_ROI_SentItemTypes_HospitalLink', 'LU_ROI_SentItemTypes_Interchange', 'ValidateCode', 'LookUpNote'),
  (309, 'LU_DEF_DeficiencyCode', 'LU_DEF_DeficiencyCode_RegionLink', 'LU_DEF_DeficiencyCode_HospitalLink', 'LU_DEF_DeficiencyCode_Interchange', 'ValidateCode', 'LookUpNote'),
  (310, 'LU_DEF_Status', 'LU_DEF_Status_RegionLink', 'LU_DEF_Status_HospitalLink', 'LU_DEF_Status_Interchange', 'ValidateCode', 'LookUpNote'),
  (311, 'LU_LOC_Borrower', 'LU_LOC_Borrower_RegionLink', 'LU_LOC_Borrower_HospitalLink', 'LU_LOC_Borrower_Interchange', 'ValidateCode', 'LookUpNote'),
  (312, 'LU_LOC_Location', 'LU_LOC_Location_RegionLink', 'LU_LOC_Location_HospitalLink', 'LU_LOC_Location_Interchange', 'ValidateCode', 'LookUpNote'),
  (313, 'LU_LOC_LocationType', 'LU_LOC_LocationType_RegionLink', 'LU_LOC_LocationType_HospitalLink', 'LU_LOC_LocationType_Interchange', 'ValidateCode', 'LookUpNote'),
  (314, 'LU_LOC_RequestPriority', 'LU_LOC_RequestPriority_RegionLink', 'LU_LOC_RequestPriority_HospitalLink', 'LU_LOC_RequestPriority_Interchange', 'ValidateCode', 'LookUpNote'),
  (315, 'LU_LOC_TransactionType', 'LU_LOC_TransactionType_RegionLink', 'LU_LOC_TransactionType_HospitalLink', 'LU_LOC_TransactionType_Interchange', 'ValidateCode', 'LookUpNote'),
  (323, 'LU_CC_BodyRegion', 'LU_CC_BodyRegion_RegionLink', 'LU_CC_BodyRegion_HospitalLink', 'LU_CC_BodyRegion_Interchange', 'ValidateCode', 'LookUpNote'),
  (324, 'LU_CC_NHPIP_Codes', 'LU_CC_NHPIP_Codes_RegionLink', 'LU_CC_NHPIP_Codes_HospitalLink', 'LU_CC_NHPIP_Codes_Interchange', 'ValidateCode', 'LookUpNote'),
  (325, 'LU_CC_RT_Protocol', 'LU_CC_RT_Protocol_RegionLink', 'LU_CC_RT_Protocol_HospitalLink', 'LU_CC_RT_Protocol_Interchange', 'ValidateCode', 'LookUpNote'),
  -- Client-specific look-ups whose own tables are named nowhere: the main look-up table, as layout 1 (db/schema.sql).
  (1001, 'LU_LookUps', 'LU_LookUp_RegionLink', 'LU_LookUp_HospitalLink', 'LU_LookUp_Interchange', 'ValidateCode', 'LookUpNote'),
  (1002, 'LU_LookUps', 'LU_LookUp_RegionLink', 'LU_LookUp_HospitalLink', 'LU_LookUp_Interchange', 'ValidateCode', 'LookUpNote'),
  (1012, 'LU_LookUps', 'LU_LookUp_RegionLink', 'LU_LookUp_HospitalLink', 'LU_LookUp_Interchange', 'ValidateCode', 'LookUpNote'),
  (1013, 'LU_LookUps', 'LU_LookUp_RegionLink', 'LU_LookUp_HospitalLink', 'LU_LookUp_Interchange', 'ValidateCode', 'LookUpNote'),
  (1014, 'LU_LookUps', 'LU_LookUp_RegionLink', 'LU_LookUp_HospitalLink', 'LU_LookUp_Interchange', 'ValidateCode', 'LookUpNote'),
  (1015, 'LU_LookUps', 'LU_LookUp_RegionLink', 'LU_LookUp_HospitalLink', 'LU_LookUp_Interchange', 'ValidateCode', 'LookUpNote'),
  (1020, 'LU_LookUps', 'LU_LookUp_RegionLink', 'LU_LookUp_HospitalLink', 'LU_LookUp_Interchange', 'ValidateCode', 'LookUpNote'),
  (1021, 'LU_LookUps', 'LU_LookUp_RegionLink', 'LU_LookUp_HospitalLink', 'LU_LookUp_Interchange', 'ValidateCode', 'LookUpNote'),
  (1025, 'LU_LookUps', 'LU_LookUp_RegionLink', 'LU_LookUp_HospitalLink', 'LU_LookUp_Interchange', 'ValidateCode', 'LookUpNote')
) AS l (id, tab, regn, hosp, inter, vcode, note)
WHERE NOT EXISTS (SELECT 1 FROM fld_lookuplayout f WHERE f.recordid = l.id);
-- The sensitivity levels, one list: the main look-up table's codes of look-up 1021 (the chart's level, FK1021), 0 to 5 as
-- eSensitvityLevel (007) numbers them. The records' level fields are look-ups of it, so a record keeps the level's key, which Find
-- joins to LU_LookUps and keeps while its code is at most the user's level (009 cSensitiveLevel); User Profile picks the user's
-- level from LU_SensitvityLevel (its code, read back as the enum) and Look Up > Sensitivity Level (layout 330) keeps it there.
CREATE VIEW lu_sensitvitylevel AS SELECT recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription,
  validatedescription, lookupnote, validfrom, validto, interfaceout, lookupid FROM lu_lookups WHERE lookupid = 1021;
ALTER VIEW lu_sensitvitylevel ALTER COLUMN lookupid SET DEFAULT 1021;
INSERT INTO lu_lookups (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto, lookupid)
SELECT 1221 + n, 0, 0, 0, n::text, n::text, d, d, '2000-01-01', '2099-12-31', 1021
FROM (VALUES (0, 'None'), (1, 'Low'), (2, 'Guarded'), (3, 'Elevated'), (4, 'High'), (5, 'Severe')) l (n, d);
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 50, lookuplayout = 1, lookupid = 1021
WHERE fieldid IN (10512, 20512, 30423, 100121, 200156, 300129, 700408);
-- The layouts' interchange tables the caches do not read (the maintenance saves them).
CREATE TABLE IF NOT EXISTS lu_reports_interchange (recordid bigint, interchangecode varchar);

-- The seeded region and hospital (db/schema.sql) as their profile screens save them: valid from 2000, the hospital's province number
-- (a digit, N, V or Y; HOSP_Elements ProvinceNumber, required by the Hospital Profile).
UPDATE regn_lookup SET validfrom = '2000-01-01', validto = '2199-12-31' WHERE recordid = 1 AND validfrom IS NULL;
UPDATE hosp_lookup SET validfrom = '2000-01-01', validto = '2199-12-31' WHERE recordid = 1 AND validfrom IS NULL;
INSERT INTO hosp_elements (recordid, keycode, keyvalue) SELECT 1, 'ProvinceNumber', '5'
WHERE NOT EXISTS (SELECT 1 FROM hosp_elements WHERE recordid = 1 AND keycode = 'ProvinceNumber');
