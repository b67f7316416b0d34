-- The record's tool windows (View menu) and the tables they read.

-- Visit History (031 VisitHistorySubToolWindow / cGetVisitHistory, the full list cGetVisitHistoryFull): its columns are the
-- user's layout in FLD_VisitHistory (028 cVisitHistoryFieldsFiller: UserID = the user's RoleID, or the user's own RecordID
-- for RoleID 0; ListType 0 the tool window, 1 the full list), as Options > Control File > Visit History saves it
-- (cVisitHistoryFieldsSaveCommands: SortOrder > 0 is shown). The seeded user WINRECS (2) gets the visit columns the window
-- names (028 cVisitHistoryFields.FillList: key and header as listed there) that the shipped visit tables hold.
INSERT INTO fld_visithistory (userid, listtype, visitcolumnid, header, sortorder)
SELECT 2, t.listtype, c.visitcolumnid, c.header, c.sortorder
FROM (VALUES (0), (1)) AS t (listtype),
     (VALUES ('R_HospID', ' Hospital', 1), ('V_InstNum', ' Institution ', 2), ('V_EncNum', ' Encounter', 3),
             ('V_VisitD', ' Visit Date', 4), ('V_AdmitD', ' Admit Date', 5), ('V_DischD', ' Disch Date', 6)) AS c (visitcolumnid, header, sortorder);

-- Request History (031 cGetRequestHistory): a chart's release-of-information requests. The ROI module keeps its record in
-- ROI_Record (db/seed/10_fields.sql); the request, requester and sent sections the history joins are read from it under the
-- names the code gives them (the request's received date, the requester's look-up ID, the sent status). Only the columns the
-- code names by these tables: RequestNumber, RequestType and RequesterType are read unqualified from ROI_Record. The requester
-- (LU_ROI_Requesters), requester type (LU_LookUps), request type (LU_ROI_RequestTypes) and sent status (LU_LookUps) are look-up
-- keys the code joins as numbers (016 ROI_SetRequesterInformation reads the requester as a number too), and a deleted request
-- is marked in ROI_Record.IsDelete (cRecoverROI, cFecthDeleted_ROI, the history's filter).
CREATE OR REPLACE VIEW roi_request AS SELECT recordid, requestreceived FROM roi_record;
CREATE OR REPLACE VIEW roi_requesterinfo AS SELECT recordid, requesterid AS id FROM roi_record;
CREATE OR REPLACE VIEW roi_sentinfo AS SELECT recordid, sentroistatus AS roistatus FROM roi_record;

-- Deficiency List (031 cGetDeficiencyList) and the other deficiency readers: a deficiency's abstract is DEF_Record.AbstractID
-- (the VH_Visit record the deficiency is for: cGetDeficiencyHistory, cUpdateDeficiencyVOL, cDEF_Transfer), its provider a
-- PRVDR_LookUp key and its status a LU_DEF_Status key (compared with 8 and 11), numbers the code joins on. The DEF module keeps
-- the header section in DEF_Record (DEF_Information is that section under the code's names), the provider section in DEF_Provider.
CREATE OR REPLACE VIEW def_information AS
  SELECT recordid, headerstatus AS status, colour, headerstartdate AS startdate, headerenddate AS enddate, deficiencydays AS defdays,
         holdstartdate, holdenddate, holddays, manualdays, vacationdays, deficiencytotaldays AS totaldays, headernote AS note
  FROM def_record;

-- The visit's providers (DAD/SDS/NACRS_Provider.ProviderNumber) are PRVDR_LookUp keys, which the code joins as numbers (031
-- cAQ_GetAbstractAssigned, cAQ_GetAbstract, cFetchRecordProfile: PRVDR_LookUp.RecordID = ProviderNumber).

-- Abstracting Queue (031 cAQ_GetAbstractAssigned, and cAQ_GetAbstract): the records queued to the coder (VH_AbstractQueue),
-- with each record's discharge (nurse area and disposition: DAD_Discharge, SDS_Discharge; the visit disposition:
-- NACRS_Discharge) and its first provider (DAD/SDS/NACRS_Provider), which the code joins to their look-ups by key. The
-- modules keep the discharge in their abstract tables as the coder typed it; a code that is a number is read as that key.
CREATE OR REPLACE VIEW dad_discharge AS
  SELECT recordid,
         CASE WHEN dischargenursearea ~ '^\s*[0-9]{1,9}\s*$' THEN btrim(dischargenursearea)::integer END AS dischargenursearea,
         CASE WHEN dischargedisposition ~ '^\s*[0-9]{1,18}\s*$' THEN btrim(dischargedisposition)::bigint END AS dischargedisposition
  FROM dad_abstract;
CREATE OR REPLACE VIEW sds_discharge AS
  SELECT recordid,
         CASE WHEN dischargenursearea ~ '^\s*[0-9]{1,9}\s*$' THEN btrim(dischargenursearea)::integer END AS dischargenursearea,
         CASE WHEN dischargedisposition ~ '^\s*[0-9]{1,18}\s*$' THEN btrim(dischargedisposition)::bigint END AS dischargedisposition
  FROM sds_abstract;
CREATE OR REPLACE VIEW nacrs_discharge AS
  SELECT recordid,
         CASE WHEN visitdisposition ~ '^\s*[0-9]{1,18}\s*$' THEN btrim(visitdisposition)::bigint END AS visitdisposition
  FROM nacrs_abstract;

-- Chart List (031 ChartList.BuildAncestryLinks: FetchMasterChartLinks @recordID): the chart's master (relation 2), the chart
-- (1), the other charts of its master (4) and its own merged charts (3), parents first; CPI_Record.MasterChart is the master's
-- key a merge writes (017 cChartManageMerge, FK1015). masterID 0 is the tree's root.
CREATE OR REPLACE FUNCTION fetchmasterchartlinks(recordid integer)
RETURNS TABLE (recordid bigint, masterid bigint, chart varchar, relation integer) LANGUAGE sql STABLE AS $$
  SELECT m.recordid, 0::bigint, m.chartnumber::varchar, 2 FROM cpi_record c JOIN cpi_record m ON m.recordid = c.masterchart
    WHERE c.recordid = fetchmasterchartlinks.recordid
  UNION ALL SELECT c.recordid, coalesce(c.masterchart, 0), c.chartnumber::varchar, 1 FROM cpi_record c WHERE c.recordid = fetchmasterchartlinks.recordid
  UNION ALL SELECT s.recordid, s.masterchart, s.chartnumber::varchar, 4 FROM cpi_record c JOIN cpi_record s ON s.masterchart = c.masterchart
    WHERE c.recordid = fetchmasterchartlinks.recordid AND s.recordid <> c.recordid
  UNION ALL SELECT k.recordid, k.masterchart, k.chartnumber::varchar, 3 FROM cpi_record k WHERE k.masterchart = fetchmasterchartlinks.recordid
$$;

-- VOL_Content: what a volume holds (031 cSaveVolumeVisitLink: the visit types it holds, as LU keys; cGetVolumeList and the
-- locator's searches: Digital, BoxNumber).
CREATE TABLE IF NOT EXISTS vol_content (recordid bigint NOT NULL, dad bigint, sds bigint, nacrs bigint, valrefen bigint, mds bigint,
  mhrs bigint, cjrr bigint, cancercare bigint, outpatient bigint, digital bigint, boxnumber varchar(50));

-- LU_ModuleOwner: the names of the module owners (007 eModuleOwner) an operation audit row records (031 cGetRecordHistory).
CREATE TABLE IF NOT EXISTS lu_moduleowner (recordid integer NOT NULL, usercode varchar(50), userdescription varchar(255));
INSERT INTO lu_moduleowner (recordid, usercode, userdescription) VALUES
  (0, 'Free', 'Free'), (1, 'Find', 'Find'), (2, 'ControlFile', 'Control File'), (3, 'EMT', 'EMT'), (11, 'Module', 'Module'),
  (12, 'System', 'System'), (13, 'Interface', 'Interface'), (14, 'AutoCode', 'Auto Code'), (15, 'Grouper', 'Grouper'),
  (16, 'FileCreateBatch', 'File Create Batch'), (17, 'ChartManagement', 'Chart Management'), (18, 'Profile', 'Profile'),
  (19, 'FileCreateRecord', 'File Create Record'), (20, 'GALNEVIK', 'GALNEVIK'), (21, 'Dentist', 'Dentist'),
  (22, 'OptomServices', 'Optometry Services'), (23, 'SpeechTherapy', 'Speech Therapy'), (24, 'ED', 'ED'),
  (25, 'ModifyIdentity', 'Modify Identity'), (26, 'CJRRNACRS', 'CJRR NACRS'), (27, 'Abstract', 'Abstract'), (28, 'ProgramGui', 'Program GUI');

-- File Create History's Type (031 cGetFileCreateHistory: LU_Maintenance by VH_FileCreateHistory.Type): the DAD CIHI submission
-- file (FC_DAD_CIHI_SubmitData writes 132).
INSERT INTO lu_maintenance (recordid, filterlink, validfrom, validto, lookupid, usercode, validatecode, userdescription, validatedescription)
  VALUES (132, '', '2000-01-01', '2099-12-31', 'FileCreateType', 'DAD', 'DAD', 'DAD CIHI Submission', 'DAD CIHI Submission')
ON CONFLICT (recordid) DO NOTHING;

-- Tools > HDIU (031 Windows/Tools/HDIU): a grouper result file is imported into a work table whose columns are the
-- HDIU_Mapping rows (FieldOrder) of the HDIU_Setting of its grouper (031 FileFormats: CMG, CACS, HIG, CACSON) and method year,
-- under the single HDIU_Lock row, and logged by file name in AUD_HDIU_Log (which also tells that a file was imported).
-- HOSP_HDIU holds each hospital's active key by grouper year (fHDIUAddKey, cHDIUHPermission).
CREATE TABLE IF NOT EXISTS hosp_hdiu (recordid bigint NOT NULL, grouperyear integer NOT NULL, cdkey varchar(255));
CREATE TABLE IF NOT EXISTS hdiu_lock (recordid integer PRIMARY KEY, logid varchar(255), coder bigint, codername varchar(100),
  starttime timestamp, workstation varchar(100));
CREATE TABLE IF NOT EXISTS aud_hdiu_log (userid bigint, filepath varchar(500), filename varchar(255), datatype varchar(20),
  totalrecords integer, matched integer, nonematched integer, duplicatematch integer, institutionnumber varchar(20), methodyear integer,
  fiscalyear varchar(10), batchperiod varchar(10), importstarttime varchar(30), importendtime varchar(30), savestarttime varchar(30),
  saveendtime varchar(30));
CREATE TABLE IF NOT EXISTS hdiu_setting (grouperyear integer NOT NULL, grouper varchar(20) NOT NULL, mappingid integer, totalcolumns integer);
CREATE TABLE IF NOT EXISTS hdiu_mapping (mappingid integer NOT NULL, fieldorder integer NOT NULL, fieldname varchar(100), maxlength integer);
-- The result of the CMG+ grouper (DAD) and of the CACS grouper (NACRS) as the plainest lines: the record's institution, chart
-- number and discharge date (yyyy/MM/dd), its batch, and the grouper's result.
INSERT INTO hdiu_mapping (mappingid, fieldorder, fieldname, maxlength) VALUES
  (1, 1, 'InstitutionNumber', 5), (1, 2, 'ChartNumber', 20), (1, 3, 'DischargeDate', 10), (1, 4, 'BatchYear', 4), (1, 5, 'BatchPeriod', 2),
  (1, 6, 'CMG', 3), (1, 7, 'RIW', 10), (1, 8, 'ELOS', 10),
  (2, 1, 'InstitutionNumber', 5), (2, 2, 'ChartNumber', 20), (2, 3, 'DischargeDate', 10), (2, 4, 'BatchYear', 4), (2, 5, 'BatchPeriod', 2),
  (2, 6, 'CACS', 4), (2, 7, 'RIW', 10);
INSERT INTO hdiu_setting (grouperyear, grouper, mappingid, totalcolumns) VALUES (2024, 'CMG', 1, 8), (2024, 'CACS', 2, 7);

-- HDIU_MatchData(@TableName, @Grouper, @Hospitals): each work table line gets the abstract it names (the visit's institution
-- by its CIHI number (INST_LookUp.ValidateCode), its chart's number and its discharge date, in the grouper's module: CMG and HIG the DAD, CACS and CACS ON the NACRS records)
-- among the records of the permitted hospitals (a comma list of HOSP_LookUp keys) and those of no hospital (the charts of a
-- site whose users have no hospital links); a line naming more than one gets none and 'Duplicate match'.
CREATE OR REPLACE FUNCTION hdiu_matchdata(tablename text, grouper text, hospitals text) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
  EXECUTE format('UPDATE %I t SET abstractid = CASE WHEN m.n = 1 THEN m.abstractid END, '
    || 'errormessage = CASE WHEN m.n > 1 THEN ''Duplicate match'' END '
    || 'FROM (SELECT l.recordid AS line, min(r.recordid) AS abstractid, count(*) AS n FROM %I l '
    || 'JOIN inst_lookup i ON i.validatecode = btrim(l.institutionnumber) JOIN vh_visit v ON v.institutionnumber = i.recordid '
    || ' AND to_char(coalesce(v.dischargedate, v.visitdate), ''YYYY/MM/DD'') = btrim(l.dischargedate) '
    || 'JOIN vh_record r ON r.recordid = v.recordid JOIN cpi_record c ON c.recordid = r.patientid AND c.chartnumber = btrim(l.chartnumber) '
    || 'WHERE (CASE WHEN $1 IN (''CMG'', ''HIG'') THEN r.appid IN (10000, 10001) ELSE r.appid >= 30000 AND r.appid < 40000 END) '
    || ' AND coalesce(r.isdelete, 0) <> 1 AND (coalesce(r.hospitalid, 0) = 0 OR r.hospitalid::text = ANY (string_to_array($2, '',''))) '
    || 'GROUP BY l.recordid) m WHERE t.recordid = m.line', tablename, tablename) USING grouper, hospitals;
END $$;
