-- The edit-engine program (033: cEditEngineController.Initialize) and the edit-engine controls (032) read the signed-in user, the
-- hospitals, the user's and hospitals' elements and settings, and the texts under their own table names. Each is a view under that
-- name over the table of db/schema.sql that holds the same rows (sign-in user, hospital list, elements, settings, string resources),
-- so the seeded user WINRECS (2) signs in to it as to the client. Simple views: 033's writes (U_ElementsCS, U_SettingsCS) land in the
-- tables below them.

-- U_Users: read by cUserAuthenticatorEE (Code by UserName), cUserFactoryEE, cUserProfileFactoryEE, cUserModulesOperationsFactoryEE
-- (the Permit* codes: 2 = may read, 0 = may not; from the user's module operations, by module: CPI 1, InPat10 10000, CCR10 10001,
-- SDS10 20000, Amcare10 30000, CJRR 40000, ChartVolume/VisitHist/ChartLoc/ChartDef/ROI 2040000..2080000; the others name no module),
-- 032 cFetchEditHistory and cRecordLockUDE (UserName, UserDescription by Code).
CREATE OR REPLACE VIEW u_users AS
SELECT a.recordid AS code, a.username, p.userdescription, p.hospitalid, p.roleid, p.isadmin, p.chartprefix AS searchchartprefix,
       p.sensitvitylevel AS showvip, p.lastname, p.middlename, p.firstname, p.codernumber AS cihivalue, p.validfrom, p.validto,
       m.permitcpi, m.permitchartvolume, m.permitvisithist, m.permitchartloc, m.permitchartdef, m.permitroi, m.permitccr10,
       m.permitinpat10, m.permitsds10, m.permitamcare10, NULL::integer AS permitccrs10, NULL::integer AS permitrehab10,
       NULL::integer AS permitomhrs10, NULL::integer AS permitzenvafen, m.permitcjrr
FROM user_authenticate a
JOIN user_profile p ON p.recordid = a.recordid
LEFT JOIN LATERAL (
    SELECT max(CASE WHEN o.appid = 1 AND o.read = 1 THEN 2 ELSE 0 END) AS permitcpi,
           max(CASE WHEN o.appid = 2040000 AND o.read = 1 THEN 2 ELSE 0 END) AS permitchartvolume,
           max(CASE WHEN o.appid = 2050000 AND o.read = 1 THEN 2 ELSE 0 END) AS permitvisithist,
           max(CASE WHEN o.appid = 2060000 AND o.read = 1 THEN 2 ELSE 0 END) AS permitchartloc,
           max(CASE WHEN o.appid = 2070000 AND o.read = 1 THEN 2 ELSE 0 END) AS permitchartdef,
           max(CASE WHEN o.appid = 2080000 AND o.read = 1 THEN 2 ELSE 0 END) AS permitroi,
           max(CASE WHEN o.appid = 10001 AND o.read = 1 THEN 2 ELSE 0 END) AS permitccr10,
           max(CASE WHEN o.appid = 10000 AND o.read = 1 THEN 2 ELSE 0 END) AS permitinpat10,
           max(CASE WHEN o.appid = 20000 AND o.read = 1 THEN 2 ELSE 0 END) AS permitsds10,
           max(CASE WHEN o.appid = 30000 AND o.read = 1 THEN 2 ELSE 0 END) AS permitamcare10,
           max(CASE WHEN o.appid = 40000 AND o.read = 1 THEN 2 ELSE 0 END) AS permitcjrr
    FROM user_moduleoperations o WHERE o.recordid = a.recordid) m ON true;

-- The user's elements (cUserElementsFactoryEE reads, cSaveUserElementEE deletes and inserts) and settings (cUserSettingsFillerEE
-- reads, cUserSettingsSaverEE deletes and inserts): the user's rows of the sign-in tables.
CREATE OR REPLACE VIEW u_elementscs AS SELECT recordid AS code, keycode, keyvalue FROM user_elements;
CREATE OR REPLACE VIEW u_settingscs AS SELECT recordid AS code, keycode, keyvalue FROM user_settings;

-- The hospitals (cHospitalsFactoryEE: at least one row) and their elements (cHospitalElementsFactoryEE).
CREATE OR REPLACE VIEW h_hospitalprofile AS SELECT recordid AS code FROM hosp_lookup;
CREATE OR REPLACE VIEW h_elementscs AS SELECT recordid AS code, keycode, keyvalue FROM hosp_elements;

-- The texts (cStringResourceFactoryEE: "select * ...", RecordID and StringE, the English text; at least one row): language 1.
CREATE OR REPLACE VIEW u_resourcestrings AS SELECT recordid, stringvalue AS stringe FROM w3_stringresource WHERE languageid = 1;
