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
-- the provider and header sections in DEF_Record; DEF_Provider and DEF_Information are those sections under the code's names.
CREATE OR REPLACE VIEW def_provider AS
  SELECT recordid, providernumber, providerservice, providerstatus, providerresident FROM def_record;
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

-- LU_ModuleOwner: the names of the module owners (007 eModuleOwner) an operation audit row records (031 cGetRecordHistory).
CREATE TABLE IF NOT EXISTS lu_moduleowner (recordid integer NOT NULL, usercode varchar(50), userdescription varchar(255));
INSERT INTO lu_moduleowner (recordid, usercode, userdescription) VALUES
  (0, 'Free', 'Free'), (1, 'Find', 'Find'), (2, 'ControlFile', 'Control File'), (3, 'EMT', 'EMT'), (11, 'Module', 'Module'),
  (12, 'System', 'System'), (13, 'Interface', 'Interface'), (14, 'AutoCode', 'Auto Code'), (15, 'Grouper', 'Grouper'),
  (16, 'FileCreateBatch', 'File Create Batch'), (17, 'ChartManagement', 'Chart Management'), (18, 'Profile', 'Profile'),
  (19, 'FileCreateRecord', 'File Create Record'), (20, 'GALNEVIK', 'GALNEVIK'), (21, 'Dentist', 'Dentist'),
  (22, 'OptomServices', 'Optometry Services'), (23, 'SpeechTherapy', 'Speech Therapy'), (24, 'ED', 'ED'),
  (25, 'ModifyIdentity', 'Modify Identity'), (26, 'CJRRNACRS', 'CJRR NACRS'), (27, 'Abstract', 'Abstract'), (28, 'ProgramGui', 'Program GUI');
