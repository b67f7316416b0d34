-- Submission files (031 FC_DAD/SDS/NACRS0-3_CIHI_SubmitData behind Tools > DAD/SDS/NACRS > CIHI Submission File):
-- the stored procedures their Create File calls (cGetStoredProcedureNameDAD/SDS/NACRS: "DAD_2022_" + piece, ...), as
-- functions under those names, and the tables the code's own SQL then updates (VH_Status, DAD_/NACRS_/SDS_Abstract,
-- VH_FileCreateHistory, AUD_FileCreate) from W3_FileCreateRecordList.
-- The CIHI record layouts are not in the repository: a record's line is, for each element column the code joins, the
-- record's own field values of that column's field group, in the field definitions' order, each padded or cut to the
-- field's size (FLD_Fields.FieldSize); FC_SubmitGroup names the group (FLD_UsersFields.GroupID) of each element column.

SET client_min_messages = warning;

-- Record status columns the load, the sync and the later updates read and write.
ALTER TABLE vh_status ADD COLUMN IF NOT EXISTS islitesubmit bigint;
ALTER TABLE vh_visit ADD COLUMN IF NOT EXISTS miscode bigint;
ALTER TABLE lu_miscodes ADD COLUMN IF NOT EXISTS amcaregroup varchar(10);
CREATE TABLE IF NOT EXISTS sds_abstract (recordid bigint NOT NULL, batchyear integer, batchperiod bigint, batchnumber integer, abstractnumber integer);
ALTER TABLE sds_abstract ADD COLUMN IF NOT EXISTS batchyear integer;
ALTER TABLE sds_abstract ADD COLUMN IF NOT EXISTS batchperiod bigint;
ALTER TABLE sds_abstract ADD COLUMN IF NOT EXISTS batchnumber integer;
ALTER TABLE sds_abstract ADD COLUMN IF NOT EXISTS abstractnumber integer;
CREATE TABLE IF NOT EXISTS nacrs_assessment (recordid bigint NOT NULL);
ALTER TABLE nacrs_assessment ADD COLUMN IF NOT EXISTS submissionlevelcode bigint;

-- W3_FileCreateRecordList: the records of a file being created (one row per record and layout), kept until the
-- file's updates have run (the screens delete them by layout, institution, batch year and period).
CREATE TABLE IF NOT EXISTS w3_filecreaterecordlist (
    layouttype        integer NOT NULL,
    institutionnumber integer NOT NULL,
    batchyear         integer,
    batchperiod       varchar(2),
    batchperiodid     bigint,
    batchnumber       integer,
    abstractnumber    integer,
    recordid          bigint NOT NULL
);

-- AUD_FileCreate: one row per file created (or reset).
CREATE TABLE IF NOT EXISTS aud_filecreate (
    auditid     varchar(40) NOT NULL,
    apptype     integer,
    filetype    integer,
    caretype    varchar(50),
    isreset     integer,
    instsystem  integer,
    instnumber  varchar(50),
    batchyear   integer,
    batchperiod varchar(2),
    datefrom    varchar(20),
    dateto      varchar(20),
    filename    varchar(255),
    createdate  timestamp,
    codernumber integer,
    recordcount integer
);

-- The group of fields each element column of a layout holds (layout 132 DAD, 172 DAD MADE, 162 SDS, 182 SDS MADE,
-- 155/135/137/139 NACRS 0-3, 159 NACRS CJRR).
-- A column with no row is empty. Rows name FLD_UsersFields.GroupID of the module's field definitions.
CREATE TABLE IF NOT EXISTS fc_submitgroup (
    layouttype    integer NOT NULL,
    elementcolumn varchar(100) NOT NULL,
    groupid       integer NOT NULL
);

DELETE FROM fc_submitgroup;
INSERT INTO fc_submitgroup (layouttype, elementcolumn, groupid) VALUES
  -- DAD (132) and its MADE copy (172); SDS (162, MADE 182) has the same groups numbered 10000 higher.
  (132, 'ControlElements', 10000), (132, 'DemographicElements', 10100), (132, 'AdmissionElements', 10300), (132, 'DischargeElements', 10400),
  (132, 'PatServiceElements', 10901), (132, 'ProviderElements', 11001), (132, 'DiagnosisElements', 11101), (132, 'CancerStageElements', 11200),
  (132, 'InterventionElements', 11301), (132, 'SCUElements', 11401), (132, 'BOPElements', 11500), (132, 'MentalElements', 11600),
  (132, 'ProjectElements', 11701), (132, 'BloodElements', 11800), (132, 'ReproductiveElements', 11900), (132, 'GrouperElements', 18001),
  (132, 'CJRRIntervElements', 12902), (132, 'CJRR1Elements', 12952),
  (172, 'ControlElements', 10000), (172, 'DemographicElements', 10100), (172, 'AbstractIdentificationElements', 10600),
  (172, 'NonResidentInfoElements', 10700), (172, 'DeathInfoElements', 12200), (172, 'ObstetricalInformationElements', 12000),
  (172, 'NewbornStillbornInformationElements', 12100), (172, 'AlternateLevelCareElements', 12301), (172, 'MentalHealthElements', 11600),
  (172, 'DesignationNonALCDelayElements', 12401), (172, 'FacilityTransfersElements', 12501),
  -- NACRS, every level (155, 135, 137, 139), and the level 3 CJRR file (159).
  (155, 'ControlElements', 30000), (155, 'DemographicElements', 30100), (155, 'AdmissionElements', 30200), (155, 'DischargeElements', 30300),
  (155, 'ClinicalElements', 30400), (155, 'DischargeElements2', 30500), (155, 'ProviderElements', 30601), (155, 'DiagnosisElements', 30701),
  (155, 'InterventionElements', 30801), (155, 'BloodElements', 30900), (155, 'ReproductiveElements', 31000), (155, 'MISElements', 31101),
  (155, 'ProjectElements', 31201), (155, 'MentalElements', 32000), (155, 'EDElements', 31601), (155, 'EDElements', 31701), (155, 'EDVSElements', 32562),
  (159, 'ControlElements', 30000), (159, 'CJRRIntervElements', 32902), (159, 'CJRR1Elements', 32952);
INSERT INTO fc_submitgroup (layouttype, elementcolumn, groupid)
  SELECT 162, elementcolumn, groupid + 10000 FROM fc_submitgroup WHERE layouttype = 132 AND groupid < 18000
  UNION ALL SELECT 162, 'GrouperElements', 28001
  UNION ALL SELECT 182, elementcolumn, groupid + 10000 FROM fc_submitgroup WHERE layouttype = 172
  UNION ALL SELECT l.layouttype, s.elementcolumn, s.groupid FROM fc_submitgroup s CROSS JOIN (VALUES (135), (137), (139)) l (layouttype) WHERE s.layouttype = 155;

-- The drop of the load's work table asks "if exists (select * from dbo.sysobjects where id = object_id(N'[name]') and
-- OBJECTPROPERTY(id, N'IsUserTable') = 1)".
CREATE OR REPLACE VIEW sysobjects AS SELECT c.oid AS id, c.relname::varchar AS name FROM pg_class c WHERE c.relkind IN ('r', 'v');
CREATE OR REPLACE FUNCTION objectproperty(id oid, property text) RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN lower(property) = 'isusertable' THEN (SELECT CASE WHEN c.relkind = 'r' THEN 1 ELSE 0 END FROM pg_class c WHERE c.oid = id) END $$;

-- The load: the records of the institution whose period date (DAD/SDS discharge, NACRS visit) falls in the dates, of the
-- module (AppType) and, for NACRS, of the submission level (lite = 1: level 0 records, IsLiteSubmit 4550/4551; lite = 0:
-- the other levels, as the screens count them); records already submitted (a status of submittedCodes) only when
-- includeSubmit is 1; for NACRS care types B-C, B-D and B-E.. only the visits of the MIS codes of that ambulatory care group.
-- They go into the work table named tableName and are returned, with IsValid and IsCustomValid read from VH_Status as the
-- screen's own sync reads them (0 verified, 4 verified with warnings, 3 to verify: the batch verify runs the edits on these).
CREATE OR REPLACE FUNCTION fc_submit_load(tablename text, includesubmit integer, institution integer, datefrom text, dateto text,
    apptype integer, lite integer, datecolumn text, submittedcodes bigint[], caretype text,
    validcodes bigint[], warncodes bigint[], customvalidcodes bigint[], customwarncodes bigint[])
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE plpgsql AS $$
DECLARE
    work text := lower(tablename);
    care text := coalesce(caretype, '');
BEGIN
    EXECUTE format('DROP TABLE IF EXISTS %I', work);
    EXECUTE format('CREATE TABLE %I (recordid bigint NOT NULL, isvalid integer, iscustomvalid integer)', work);
    EXECUTE format('INSERT INTO %I (recordid, isvalid, iscustomvalid) '
        || 'SELECT r.recordid, CASE WHEN s.isvalid = ANY ($9) THEN 0 WHEN s.isvalid = ANY ($10) THEN 4 ELSE 3 END, '
        || 'CASE WHEN s.iscustomvalid = ANY ($11) THEN 0 WHEN s.iscustomvalid = ANY ($12) THEN 4 ELSE 3 END FROM vh_record r JOIN vh_visit v ON v.recordid = r.recordid LEFT JOIN vh_status s ON s.recordid = r.recordid '
        || 'WHERE coalesce(r.isprofile, 0) = 0 AND coalesce(r.isdelete, 0) = 0 AND r.apptype = $1 '
        || 'AND ($2 = -1 OR ($2 = 1 AND s.islitesubmit IN (4550, 4551)) OR ($2 = 0 AND coalesce(s.islitesubmit, 0) IN (0, 4552))) '
        || 'AND v.institutionnumber = $3 AND v.%I::date BETWEEN $4::date AND $5::date '
        || 'AND ($6 = 1 OR s.isfilecreate IS NULL OR NOT (s.isfilecreate = ANY ($7))) '
        || 'AND ($8 NOT LIKE %L OR EXISTS (SELECT 1 FROM lu_miscodes m WHERE m.recordid = v.miscode AND ('
        ||      '($8 = %L AND m.amcaregroup IN (%L, %L, %L)) OR ($8 = %L AND m.amcaregroup = %L) OR ($8 LIKE %L AND m.amcaregroup = %L)))) '
        || 'ORDER BY r.recordid', work, datecolumn, 'B-%', 'B-C', 'CL', 'DI', 'OT', 'B-D', 'DS', 'B-E%', 'ED')
        USING apptype, lite, institution, datefrom, dateto, coalesce(includesubmit, 0), submittedcodes, care, validcodes, warncodes, customvalidcodes, customwarncodes;
    RETURN QUERY EXECUTE format('SELECT recordid, isvalid, iscustomvalid FROM %I ORDER BY recordid', work);
END $$;

-- A record's values of one field group, fixed width: for each occurrence the record has in the group's tables (1 when
-- none has an Occurrence column), each field of the group (in its order in the module's field definitions) read from its
-- table and column, dates as stored (yyyy/mm/dd; an empty date, stored as 1900-01-01, blank; the date cast goes through text so that
-- a number column, such as a look-up's key, can be read too), a look-up stored as its key (LU_LookUps, look-up layout 1; the
-- institution INST_LookUp 13; MIS code LU_MISCodes 102; CCI code 211, ICD-10-CA code 212, attributes 251/252) as its code (ValidateCode, as 001's file layouts
-- join it), padded or cut to the field's size (FLD_Fields.FieldSize).
CREATE OR REPLACE FUNCTION fc_group_elements(record bigint, module integer, grp integer) RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    f record;
    line text := '';
    value text;
    occurrences integer := 1;
    n integer;
    k integer;
    t text;
BEGIN
    FOR t IN SELECT DISTINCT lower(ff.tablename) FROM fld_fields ff JOIN fld_usersfields uf ON uf.fieldid = ff.fieldid
             WHERE uf.appid = module AND uf.groupid = grp AND coalesce(ff.fieldsize, 0) > 0
               AND EXISTS (SELECT 1 FROM information_schema.columns c WHERE c.table_schema = current_schema() AND c.table_name = lower(ff.tablename) AND c.column_name = 'occurrence') LOOP
        EXECUTE format('SELECT count(*) FROM %I WHERE recordid = $1', t) INTO n USING record;
        occurrences := greatest(occurrences, n);
    END LOOP;
    FOR k IN 1..occurrences LOOP
        FOR f IN SELECT ff.fieldid, lower(ff.tablename) AS tablename, lower(ff.columnname) AS columnname, ff.fieldsize, ff.lookuplayout, ff.lookupid,
                        EXISTS (SELECT 1 FROM information_schema.columns c WHERE c.table_schema = current_schema() AND c.table_name = lower(ff.tablename) AND c.column_name = 'occurrence') AS occurs,
                        EXISTS (SELECT 1 FROM information_schema.columns c WHERE c.table_schema = current_schema() AND c.table_name = lower(ff.tablename) AND c.column_name = lower(ff.columnname))
                        AND EXISTS (SELECT 1 FROM information_schema.columns c WHERE c.table_schema = current_schema() AND c.table_name = lower(ff.tablename) AND c.column_name = 'recordid') AS stored
                 FROM fld_fields ff JOIN (SELECT uf.fieldid, min(uf.sortorder) AS sortorder FROM fld_usersfields uf
                                          WHERE uf.appid = module AND uf.groupid = grp GROUP BY uf.fieldid) u ON u.fieldid = ff.fieldid
                 WHERE coalesce(ff.fieldsize, 0) > 0 ORDER BY u.sortorder, ff.fieldid LOOP
            value := NULL;
            IF f.stored AND (f.occurs OR k = 1) THEN
                EXECUTE format('SELECT CASE WHEN pg_typeof(t.%1$I) IN (''timestamp without time zone''::regtype, ''date''::regtype) '
                    || 'THEN to_char(nullif(t.%1$I::text::timestamp, ''1900-01-01''), ''YYYY/MM/DD'') ELSE t.%1$I::text END FROM %2$I t WHERE t.recordid = $1 %3$s',
                    f.columnname, f.tablename, CASE WHEN f.occurs THEN 'ORDER BY t.occurrence OFFSET ' || (k - 1) || ' LIMIT 1' ELSE 'LIMIT 1' END)
                    INTO value USING record;
            END IF;
            IF f.lookuplayout = 1 AND value IS NOT NULL THEN
                SELECT lu.validatecode INTO value FROM lu_lookups lu WHERE lu.recordid::text = value AND lu.lookupid = f.lookupid;
            ELSIF f.lookuplayout IN (13, 102, 211, 212, 251, 252) AND value IS NOT NULL THEN
                EXECUTE format('SELECT validatecode FROM %I WHERE recordid::text = $1', CASE f.lookuplayout WHEN 13 THEN 'inst_lookup' WHEN 102 THEN 'lu_miscodes' WHEN 211 THEN 'icd_interventions10'
                    WHEN 212 THEN 'icd_diagnosis10' WHEN 251 THEN 'icd_intervattstatus' ELSE 'icd_intervattlocation' END) INTO value USING value;
            END IF;
            line := line || rpad(coalesce(value, ''), f.fieldsize);
        END LOOP;
    END LOOP;
    RETURN line;
END $$;

-- One element column of a layout for a record: its group's values (empty when the layout names no group for it).
CREATE OR REPLACE FUNCTION fc_elements(layout integer, elementcolumn text, record bigint, module integer) RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    line text := '';
    g integer;
BEGIN
    FOR g IN SELECT s.groupid FROM fc_submitgroup s WHERE s.layouttype = layout AND lower(s.elementcolumn) = lower(fc_elements.elementcolumn) ORDER BY s.groupid LOOP
        line := line || fc_group_elements(record, module, g);
    END LOOP;
    RETURN line;
END $$;

-- The file content follows the edit library the screen chose, as the screen's own count does
--    (FC_*_CIHI_SubmitData.BatchSummaryInvalidSQL): Both - a record is left out when IsValid or IsCustomValid is 3; System -
--    when IsValid is 3; Custom - when IsCustomValid is 3 (the work table's codes: 0 verified, 4 with warnings, 3 not verified).
--    The screens pass their library (eEditLibrary: 0 System, 1 Custom, 2 Both) as @editLibrary; File Management's work areas
--    (fc_nacrsN_submit2022), whose count reads the system status only, take the System default.
-- The file content: the verified records of the work table under the screen's edit library (see above) in record order,
-- numbered in runs of 100 per batch from the batch after batchNumberI (DAD/SDS; NACRS numbers abstracts from abstractNumberI),
-- listed in W3_FileCreateRecordList for the screen's later updates, and returned with BatchNumber, AbstractNumber and the
-- layout's element columns.
CREATE OR REPLACE FUNCTION fc_submit_list(tablename text, layout integer, institution integer, batchyear text, batchperiod text,
    batchnumberi integer, abstractnumberi integer, editlibrary integer) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM w3_filecreaterecordlist l WHERE l.layouttype = layout AND l.institutionnumber = institution
        AND l.batchyear = fc_submit_list.batchyear::integer AND l.batchperiod = fc_submit_list.batchperiod;
    EXECUTE format('INSERT INTO w3_filecreaterecordlist (layouttype, institutionnumber, batchyear, batchperiod, batchperiodid, batchnumber, abstractnumber, recordid) '
        || 'SELECT $1, $2, $3, $4, $5, $6 + (n - 1) / 100 + 1, $7 + n, recordid '
        || 'FROM (SELECT t.recordid, row_number() OVER (ORDER BY t.recordid) AS n FROM %I t WHERE '
        || 'CASE $8 WHEN 2 THEN coalesce(t.isvalid, 3) <> 3 AND coalesce(t.iscustomvalid, 3) <> 3 WHEN 0 THEN coalesce(t.isvalid, 3) <> 3 '
        || 'WHEN 1 THEN coalesce(t.iscustomvalid, 3) <> 3 ELSE false END) x', lower(tablename))
        USING layout, institution, fc_submit_list.batchyear::integer, fc_submit_list.batchperiod, fc_submit_list.batchperiod::bigint, coalesce(batchnumberi, 0), coalesce(abstractnumberi, 0),
            editlibrary;
END $$;

-- DAD (layout 132, module 10000).
CREATE OR REPLACE FUNCTION dad_2022_submit_load(tablename text, includesubmit integer, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_submit_load(tablename, includesubmit, institution, datefrom, dateto, 10000, -1, 'dischargedate', ARRAY[2082]::bigint[], caretype,
        ARRAY[2061]::bigint[], ARRAY[2062]::bigint[], ARRAY[2176, 2179]::bigint[], ARRAY[2177]::bigint[]) $$;

CREATE OR REPLACE FUNCTION dad_2022_submit_cihi(tablename text, province text, institution integer, batchyear text, batchperiod text,
    batchnumberi integer, lorlanixcoder integer, editlibrary integer DEFAULT 0)
RETURNS TABLE (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, fiscal2022elements text, controlelements2 text,
    demographicelements text, admissionelements text, dischargeelements text, patserviceelements text, providerelements text,
    diagnosiselements text, cancerstageelements text, interventionelements text, scuelements text, bopelements text, mentalelements text,
    bloodelements text, reproductiveelements text, grouperelements text, projectelements text, fiscal2018elements text, cjrrintervelements text,
    cjrr1elements text, cjrr2elements text, cjrr3elements text, cjrr4elements text, mental2elements text, blood2elements text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fc_submit_list(tablename, 132, institution, batchyear, batchperiod, batchnumberi, 0, editlibrary);
    RETURN QUERY SELECT l.recordid, l.batchnumber, l.abstractnumber,
        fc_elements(132, 'ControlElements', l.recordid, 10000), fc_elements(132, 'Fiscal2022Elements', l.recordid, 10000),
        fc_elements(132, 'ControlElements2', l.recordid, 10000), fc_elements(132, 'DemographicElements', l.recordid, 10000),
        fc_elements(132, 'AdmissionElements', l.recordid, 10000), fc_elements(132, 'DischargeElements', l.recordid, 10000),
        fc_elements(132, 'PatServiceElements', l.recordid, 10000), fc_elements(132, 'ProviderElements', l.recordid, 10000),
        fc_elements(132, 'DiagnosisElements', l.recordid, 10000), fc_elements(132, 'CancerStageElements', l.recordid, 10000),
        fc_elements(132, 'InterventionElements', l.recordid, 10000), fc_elements(132, 'SCUElements', l.recordid, 10000),
        fc_elements(132, 'BOPElements', l.recordid, 10000), fc_elements(132, 'MentalElements', l.recordid, 10000),
        fc_elements(132, 'BloodElements', l.recordid, 10000), fc_elements(132, 'ReproductiveElements', l.recordid, 10000),
        fc_elements(132, 'GrouperElements', l.recordid, 10000), fc_elements(132, 'ProjectElements', l.recordid, 10000),
        fc_elements(132, 'Fiscal2018Elements', l.recordid, 10000), fc_elements(132, 'CJRRIntervElements', l.recordid, 10000),
        fc_elements(132, 'CJRR1Elements', l.recordid, 10000), fc_elements(132, 'CJRR2Elements', l.recordid, 10000),
        fc_elements(132, 'CJRR3Elements', l.recordid, 10000), fc_elements(132, 'CJRR4Elements', l.recordid, 10000),
        fc_elements(132, 'Mental2Elements', l.recordid, 10000), fc_elements(132, 'Blood2Elements', l.recordid, 10000)
    FROM w3_filecreaterecordlist l
    WHERE l.layouttype = 132 AND l.institutionnumber = institution AND l.batchyear = dad_2022_submit_cihi.batchyear::integer AND l.batchperiod = dad_2022_submit_cihi.batchperiod
    ORDER BY l.batchnumber, l.abstractnumber;
END $$;

-- DAD MADE copy (layout 172): the same records as the CIHI file of the batch.
CREATE OR REPLACE FUNCTION dad_2022_submit_made(tablename text, institution integer, batchyear text, batchperiod text, batchnumberi integer, lorlanixcoder integer, editlibrary integer DEFAULT 0)
RETURNS TABLE (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, demographicelements text, abstractidentificationelements text, nonresidentinfoelements text, deathinfoelements text, obstetricalinformationelements text, newbornstillborninformationelements text, alternatelevelcareelements text, mentalhealthelements text, supplementaldataelements text, designationnonalcdelayelements text, facilitytransferselements text, emergencyroomelements text, newfield2008_2009elements text, newfield2011_2012elements text, newfield2013_2014elements text, newfield2014_2015elements text, alternatelevelcareelements2 text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fc_submit_list(tablename, 172, institution, batchyear, batchperiod, batchnumberi, 0, editlibrary);
    RETURN QUERY SELECT l.recordid, l.batchnumber, l.abstractnumber,
        fc_elements(172, 'ControlElements', l.recordid, 10000),
        fc_elements(172, 'DemographicElements', l.recordid, 10000),
        fc_elements(172, 'AbstractIdentificationElements', l.recordid, 10000),
        fc_elements(172, 'NonResidentInfoElements', l.recordid, 10000),
        fc_elements(172, 'DeathInfoElements', l.recordid, 10000),
        fc_elements(172, 'ObstetricalInformationElements', l.recordid, 10000),
        fc_elements(172, 'NewbornStillbornInformationElements', l.recordid, 10000),
        fc_elements(172, 'AlternateLevelCareElements', l.recordid, 10000),
        fc_elements(172, 'MentalHealthElements', l.recordid, 10000),
        fc_elements(172, 'SupplementalDataElements', l.recordid, 10000),
        fc_elements(172, 'DesignationNonALCDelayElements', l.recordid, 10000),
        fc_elements(172, 'FacilityTransfersElements', l.recordid, 10000),
        fc_elements(172, 'EmergencyRoomElements', l.recordid, 10000),
        fc_elements(172, 'NewField2008_2009Elements', l.recordid, 10000),
        fc_elements(172, 'NewField2011_2012Elements', l.recordid, 10000),
        fc_elements(172, 'NewField2013_2014Elements', l.recordid, 10000),
        fc_elements(172, 'NewField2014_2015Elements', l.recordid, 10000),
        fc_elements(172, 'AlternateLevelCareElements2', l.recordid, 10000)
    FROM w3_filecreaterecordlist l
    WHERE l.layouttype = 172 AND l.institutionnumber = dad_2022_submit_made.institution AND l.batchyear = dad_2022_submit_made.batchyear::integer
        AND l.batchperiod = dad_2022_submit_made.batchperiod
    ORDER BY l.batchnumber, l.abstractnumber;
END $$;

-- SDS (layout 162, MADE 182, module 20000).
CREATE OR REPLACE FUNCTION sds_2022_submit_load(tablename text, includesubmit integer, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_submit_load(tablename, includesubmit, institution, datefrom, dateto, 20000, -1, 'dischargedate', ARRAY[16082]::bigint[], caretype,
        ARRAY[16061]::bigint[], ARRAY[16062]::bigint[], ARRAY[16064, 16067]::bigint[], ARRAY[]::bigint[]) $$;

CREATE OR REPLACE FUNCTION sds_2022_submit_cihi(tablename text, province text, institution integer, batchyear text, batchperiod text, batchnumberi integer, lorlanixcoder integer, editlibrary integer DEFAULT 0)
RETURNS TABLE (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, fiscal2022elements text, controlelements2 text, demographicelements text, admissionelements text, dischargeelements text, patserviceelements text, providerelements text, diagnosiselements text, cancerstageelements text, interventionelements text, scuelements text, bopelements text, mentalelements text, bloodelements text, reproductiveelements text, grouperelements text, projectelements text, fiscal2018elements text, cjrrintervelements text, cjrr1elements text, cjrr2elements text, cjrr3elements text, cjrr4elements text, mental2elements text, blood2elements text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fc_submit_list(tablename, 162, institution, batchyear, batchperiod, batchnumberi, 0, editlibrary);
    RETURN QUERY SELECT l.recordid, l.batchnumber, l.abstractnumber,
        fc_elements(162, 'ControlElements', l.recordid, 20000),
        fc_elements(162, 'Fiscal2022Elements', l.recordid, 20000),
        fc_elements(162, 'ControlElements2', l.recordid, 20000),
        fc_elements(162, 'DemographicElements', l.recordid, 20000),
        fc_elements(162, 'AdmissionElements', l.recordid, 20000),
        fc_elements(162, 'DischargeElements', l.recordid, 20000),
        fc_elements(162, 'PatServiceElements', l.recordid, 20000),
        fc_elements(162, 'ProviderElements', l.recordid, 20000),
        fc_elements(162, 'DiagnosisElements', l.recordid, 20000),
        fc_elements(162, 'CancerStageElements', l.recordid, 20000),
        fc_elements(162, 'InterventionElements', l.recordid, 20000),
        fc_elements(162, 'SCUElements', l.recordid, 20000),
        fc_elements(162, 'BOPElements', l.recordid, 20000),
        fc_elements(162, 'MentalElements', l.recordid, 20000),
        fc_elements(162, 'BloodElements', l.recordid, 20000),
        fc_elements(162, 'ReproductiveElements', l.recordid, 20000),
        fc_elements(162, 'GrouperElements', l.recordid, 20000),
        fc_elements(162, 'ProjectElements', l.recordid, 20000),
        fc_elements(162, 'Fiscal2018Elements', l.recordid, 20000),
        fc_elements(162, 'CJRRIntervElements', l.recordid, 20000),
        fc_elements(162, 'CJRR1Elements', l.recordid, 20000),
        fc_elements(162, 'CJRR2Elements', l.recordid, 20000),
        fc_elements(162, 'CJRR3Elements', l.recordid, 20000),
        fc_elements(162, 'CJRR4Elements', l.recordid, 20000),
        fc_elements(162, 'Mental2Elements', l.recordid, 20000),
        fc_elements(162, 'Blood2Elements', l.recordid, 20000)
    FROM w3_filecreaterecordlist l
    WHERE l.layouttype = 162 AND l.institutionnumber = sds_2022_submit_cihi.institution AND l.batchyear = sds_2022_submit_cihi.batchyear::integer
        AND l.batchperiod = sds_2022_submit_cihi.batchperiod
    ORDER BY l.batchnumber, l.abstractnumber;
END $$;

CREATE OR REPLACE FUNCTION sds_2022_submit_made(tablename text, institution integer, batchyear text, batchperiod text, batchnumberi integer, lorlanixcoder integer, editlibrary integer DEFAULT 0)
RETURNS TABLE (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, demographicelements text, abstractidentificationelements text, nonresidentinfoelements text, deathinfoelements text, obstetricalinformationelements text, newbornstillborninformationelements text, alternatelevelcareelements text, mentalhealthelements text, supplementaldataelements text, designationnonalcdelayelements text, facilitytransferselements text, emergencyroomelements text, newfield2008_2009elements text, newfield2011_2012elements text, newfield2013_2014elements text, newfield2014_2015elements text, alternatelevelcareelements2 text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fc_submit_list(tablename, 182, institution, batchyear, batchperiod, batchnumberi, 0, editlibrary);
    RETURN QUERY SELECT l.recordid, l.batchnumber, l.abstractnumber,
        fc_elements(182, 'ControlElements', l.recordid, 20000),
        fc_elements(182, 'DemographicElements', l.recordid, 20000),
        fc_elements(182, 'AbstractIdentificationElements', l.recordid, 20000),
        fc_elements(182, 'NonResidentInfoElements', l.recordid, 20000),
        fc_elements(182, 'DeathInfoElements', l.recordid, 20000),
        fc_elements(182, 'ObstetricalInformationElements', l.recordid, 20000),
        fc_elements(182, 'NewbornStillbornInformationElements', l.recordid, 20000),
        fc_elements(182, 'AlternateLevelCareElements', l.recordid, 20000),
        fc_elements(182, 'MentalHealthElements', l.recordid, 20000),
        fc_elements(182, 'SupplementalDataElements', l.recordid, 20000),
        fc_elements(182, 'DesignationNonALCDelayElements', l.recordid, 20000),
        fc_elements(182, 'FacilityTransfersElements', l.recordid, 20000),
        fc_elements(182, 'EmergencyRoomElements', l.recordid, 20000),
        fc_elements(182, 'NewField2008_2009Elements', l.recordid, 20000),
        fc_elements(182, 'NewField2011_2012Elements', l.recordid, 20000),
        fc_elements(182, 'NewField2013_2014Elements', l.recordid, 20000),
        fc_elements(182, 'NewField2014_2015Elements', l.recordid, 20000),
        fc_elements(182, 'AlternateLevelCareElements2', l.recordid, 20000)
    FROM w3_filecreaterecordlist l
    WHERE l.layouttype = 182 AND l.institutionnumber = sds_2022_submit_made.institution AND l.batchyear = sds_2022_submit_made.batchyear::integer
        AND l.batchperiod = sds_2022_submit_made.batchperiod
    ORDER BY l.batchnumber, l.abstractnumber;
END $$;

-- NACRS level 0 (layout 155, module 30003; the period date is the visit date).
CREATE OR REPLACE FUNCTION nacrs_2022_submit_load0(tablename text, includesubmit integer, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_submit_load(tablename, includesubmit, institution, datefrom, dateto, 30000, 1, 'admitdate', ARRAY[4002, 4003]::bigint[], caretype,
        ARRAY[3981]::bigint[], ARRAY[3982, 3985, 3986]::bigint[], ARRAY[3988, 4010]::bigint[], ARRAY[3989]::bigint[]) $$;

CREATE OR REPLACE FUNCTION nacrs_2022_submit_cihi0(tablename text, province text, institution integer, batchyear text, batchperiod text, datefrom text, dateto text, abstractnumberi integer, lorlanixcoder integer, editlibrary integer DEFAULT 0)
RETURNS TABLE (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, demographicelements text, admissionelements text, dischargeelements text, providerelements text, diagnosiselements text, interventionelements text, intervanaestelements text, bloodelements text, reproductiveelements text, miselements text, intervdateelements text, dischargeelements2 text, clusterelements text, clinicalelements text, projectelements text, mentalelements text, edelements text, bloodelements2 text, edvselements text, fiscal2022elements text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fc_submit_list(tablename, 155, institution, batchyear, batchperiod, 0, abstractnumberi, editlibrary);
    RETURN QUERY SELECT l.recordid, l.batchnumber, l.abstractnumber,
        fc_elements(155, 'ControlElements', l.recordid, 30000),
        fc_elements(155, 'DemographicElements', l.recordid, 30000),
        fc_elements(155, 'AdmissionElements', l.recordid, 30000),
        fc_elements(155, 'DischargeElements', l.recordid, 30000),
        fc_elements(155, 'ProviderElements', l.recordid, 30000),
        fc_elements(155, 'DiagnosisElements', l.recordid, 30000),
        fc_elements(155, 'InterventionElements', l.recordid, 30000),
        fc_elements(155, 'IntervAnaestElements', l.recordid, 30000),
        fc_elements(155, 'BloodElements', l.recordid, 30000),
        fc_elements(155, 'ReproductiveElements', l.recordid, 30000),
        fc_elements(155, 'MISElements', l.recordid, 30000),
        fc_elements(155, 'IntervDateElements', l.recordid, 30000),
        fc_elements(155, 'DischargeElements2', l.recordid, 30000),
        fc_elements(155, 'ClusterElements', l.recordid, 30000),
        fc_elements(155, 'ClinicalElements', l.recordid, 30000),
        fc_elements(155, 'ProjectElements', l.recordid, 30000),
        fc_elements(155, 'MentalElements', l.recordid, 30000),
        fc_elements(155, 'EDElements', l.recordid, 30000),
        fc_elements(155, 'BloodElements2', l.recordid, 30000),
        fc_elements(155, 'EDVSElements', l.recordid, 30000),
        fc_elements(155, 'Fiscal2022Elements', l.recordid, 30000)
    FROM w3_filecreaterecordlist l
    WHERE l.layouttype = 155 AND l.institutionnumber = nacrs_2022_submit_cihi0.institution AND l.batchyear = nacrs_2022_submit_cihi0.batchyear::integer
        AND l.batchperiod = nacrs_2022_submit_cihi0.batchperiod
    ORDER BY l.batchnumber, l.abstractnumber;
END $$;

-- NACRS level 1 (layout 135, module 30001; the period date is the visit date).
CREATE OR REPLACE FUNCTION nacrs_2022_submit_load1(tablename text, includesubmit integer, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_submit_load(tablename, includesubmit, institution, datefrom, dateto, 30000, 0, 'admitdate', ARRAY[4002, 4003]::bigint[], caretype,
        ARRAY[3981, 3984, 3985, 3986]::bigint[], ARRAY[3982, 3987, 4007]::bigint[], ARRAY[3988, 4010]::bigint[], ARRAY[3989]::bigint[]) $$;

CREATE OR REPLACE FUNCTION nacrs_2022_submit_cihi1(tablename text, province text, institution integer, batchyear text, batchperiod text, datefrom text, dateto text, caretype text, abstractnumberi integer, lorlanixcoder integer, editlibrary integer DEFAULT 0)
RETURNS TABLE (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, demographicelements text, admissionelements text, dischargeelements text, providerelements text, diagnosiselements text, interventionelements text, intervanaestelements text, bloodelements text, reproductiveelements text, miselements text, intervdateelements text, dischargeelements2 text, clusterelements text, clinicalelements text, projectelements text, mentalelements text, edelements text, bloodelements2 text, edvselements text, fiscal2022elements text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fc_submit_list(tablename, 135, institution, batchyear, batchperiod, 0, abstractnumberi, editlibrary);
    RETURN QUERY SELECT l.recordid, l.batchnumber, l.abstractnumber,
        fc_elements(135, 'ControlElements', l.recordid, 30000),
        fc_elements(135, 'DemographicElements', l.recordid, 30000),
        fc_elements(135, 'AdmissionElements', l.recordid, 30000),
        fc_elements(135, 'DischargeElements', l.recordid, 30000),
        fc_elements(135, 'ProviderElements', l.recordid, 30000),
        fc_elements(135, 'DiagnosisElements', l.recordid, 30000),
        fc_elements(135, 'InterventionElements', l.recordid, 30000),
        fc_elements(135, 'IntervAnaestElements', l.recordid, 30000),
        fc_elements(135, 'BloodElements', l.recordid, 30000),
        fc_elements(135, 'ReproductiveElements', l.recordid, 30000),
        fc_elements(135, 'MISElements', l.recordid, 30000),
        fc_elements(135, 'IntervDateElements', l.recordid, 30000),
        fc_elements(135, 'DischargeElements2', l.recordid, 30000),
        fc_elements(135, 'ClusterElements', l.recordid, 30000),
        fc_elements(135, 'ClinicalElements', l.recordid, 30000),
        fc_elements(135, 'ProjectElements', l.recordid, 30000),
        fc_elements(135, 'MentalElements', l.recordid, 30000),
        fc_elements(135, 'EDElements', l.recordid, 30000),
        fc_elements(135, 'BloodElements2', l.recordid, 30000),
        fc_elements(135, 'EDVSElements', l.recordid, 30000),
        fc_elements(135, 'Fiscal2022Elements', l.recordid, 30000)
    FROM w3_filecreaterecordlist l
    WHERE l.layouttype = 135 AND l.institutionnumber = nacrs_2022_submit_cihi1.institution AND l.batchyear = nacrs_2022_submit_cihi1.batchyear::integer
        AND l.batchperiod = nacrs_2022_submit_cihi1.batchperiod
    ORDER BY l.batchnumber, l.abstractnumber;
END $$;

-- NACRS level 2 (layout 137, module 30002; the period date is the visit date).
CREATE OR REPLACE FUNCTION nacrs_2022_submit_load2(tablename text, includesubmit integer, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_submit_load(tablename, includesubmit, institution, datefrom, dateto, 30000, 0, 'admitdate', ARRAY[4002, 4003]::bigint[], caretype,
        ARRAY[3981, 3984, 3985, 3986]::bigint[], ARRAY[3982, 3987, 4007]::bigint[], ARRAY[3988, 4010]::bigint[], ARRAY[3989]::bigint[]) $$;

CREATE OR REPLACE FUNCTION nacrs_2022_submit_cihi2(tablename text, province text, institution integer, batchyear text, batchperiod text, datefrom text, dateto text, caretype text, abstractnumberi integer, lorlanixcoder integer, usegrouper integer DEFAULT 0, editlibrary integer DEFAULT 0)
RETURNS TABLE (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, demographicelements text, admissionelements text, dischargeelements text, providerelements text, diagnosiselements text, interventionelements text, intervanaestelements text, bloodelements text, reproductiveelements text, miselements text, intervdateelements text, dischargeelements2 text, clusterelements text, clinicalelements text, projectelements text, mentalelements text, edelements text, bloodelements2 text, edvselements text, fiscal2022elements text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fc_submit_list(tablename, 137, institution, batchyear, batchperiod, 0, abstractnumberi, editlibrary);
    RETURN QUERY SELECT l.recordid, l.batchnumber, l.abstractnumber,
        fc_elements(137, 'ControlElements', l.recordid, 30000),
        fc_elements(137, 'DemographicElements', l.recordid, 30000),
        fc_elements(137, 'AdmissionElements', l.recordid, 30000),
        fc_elements(137, 'DischargeElements', l.recordid, 30000),
        fc_elements(137, 'ProviderElements', l.recordid, 30000),
        fc_elements(137, 'DiagnosisElements', l.recordid, 30000),
        fc_elements(137, 'InterventionElements', l.recordid, 30000),
        fc_elements(137, 'IntervAnaestElements', l.recordid, 30000),
        fc_elements(137, 'BloodElements', l.recordid, 30000),
        fc_elements(137, 'ReproductiveElements', l.recordid, 30000),
        fc_elements(137, 'MISElements', l.recordid, 30000),
        fc_elements(137, 'IntervDateElements', l.recordid, 30000),
        fc_elements(137, 'DischargeElements2', l.recordid, 30000),
        fc_elements(137, 'ClusterElements', l.recordid, 30000),
        fc_elements(137, 'ClinicalElements', l.recordid, 30000),
        fc_elements(137, 'ProjectElements', l.recordid, 30000),
        fc_elements(137, 'MentalElements', l.recordid, 30000),
        fc_elements(137, 'EDElements', l.recordid, 30000),
        fc_elements(137, 'BloodElements2', l.recordid, 30000),
        fc_elements(137, 'EDVSElements', l.recordid, 30000),
        fc_elements(137, 'Fiscal2022Elements', l.recordid, 30000)
    FROM w3_filecreaterecordlist l
    WHERE l.layouttype = 137 AND l.institutionnumber = nacrs_2022_submit_cihi2.institution AND l.batchyear = nacrs_2022_submit_cihi2.batchyear::integer
        AND l.batchperiod = nacrs_2022_submit_cihi2.batchperiod
    ORDER BY l.batchnumber, l.abstractnumber;
END $$;

-- NACRS level 3 (layout 139, module 30000; the period date is the visit date).
CREATE OR REPLACE FUNCTION nacrs_2022_submit_load3(tablename text, includesubmit integer, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_submit_load(tablename, includesubmit, institution, datefrom, dateto, 30000, 0, 'admitdate', ARRAY[4002]::bigint[], caretype,
        ARRAY[3981]::bigint[], ARRAY[3982, 3985]::bigint[], ARRAY[3988, 4010]::bigint[], ARRAY[3989]::bigint[]) $$;

CREATE OR REPLACE FUNCTION nacrs_2022_submit_cihi3(tablename text, province text, institution integer, batchyear text, batchperiod text, datefrom text, dateto text, caretype text, abstractnumberi integer, lorlanixcoder integer, editlibrary integer DEFAULT 0)
RETURNS TABLE (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, demographicelements text, admissionelements text, dischargeelements text, providerelements text, diagnosiselements text, interventionelements text, intervanaestelements text, bloodelements text, reproductiveelements text, miselements text, intervdateelements text, dischargeelements2 text, clusterelements text, clinicalelements text, projectelements text, mentalelements text, edelements text, bloodelements2 text, edvselements text, fiscal2022elements text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fc_submit_list(tablename, 139, institution, batchyear, batchperiod, 0, abstractnumberi, editlibrary);
    RETURN QUERY SELECT l.recordid, l.batchnumber, l.abstractnumber,
        fc_elements(139, 'ControlElements', l.recordid, 30000),
        fc_elements(139, 'DemographicElements', l.recordid, 30000),
        fc_elements(139, 'AdmissionElements', l.recordid, 30000),
        fc_elements(139, 'DischargeElements', l.recordid, 30000),
        fc_elements(139, 'ProviderElements', l.recordid, 30000),
        fc_elements(139, 'DiagnosisElements', l.recordid, 30000),
        fc_elements(139, 'InterventionElements', l.recordid, 30000),
        fc_elements(139, 'IntervAnaestElements', l.recordid, 30000),
        fc_elements(139, 'BloodElements', l.recordid, 30000),
        fc_elements(139, 'ReproductiveElements', l.recordid, 30000),
        fc_elements(139, 'MISElements', l.recordid, 30000),
        fc_elements(139, 'IntervDateElements', l.recordid, 30000),
        fc_elements(139, 'DischargeElements2', l.recordid, 30000),
        fc_elements(139, 'ClusterElements', l.recordid, 30000),
        fc_elements(139, 'ClinicalElements', l.recordid, 30000),
        fc_elements(139, 'ProjectElements', l.recordid, 30000),
        fc_elements(139, 'MentalElements', l.recordid, 30000),
        fc_elements(139, 'EDElements', l.recordid, 30000),
        fc_elements(139, 'BloodElements2', l.recordid, 30000),
        fc_elements(139, 'EDVSElements', l.recordid, 30000),
        fc_elements(139, 'Fiscal2022Elements', l.recordid, 30000)
    FROM w3_filecreaterecordlist l
    WHERE l.layouttype = 139 AND l.institutionnumber = nacrs_2022_submit_cihi3.institution AND l.batchyear = nacrs_2022_submit_cihi3.batchyear::integer
        AND l.batchperiod = nacrs_2022_submit_cihi3.batchperiod
    ORDER BY l.batchnumber, l.abstractnumber;
END $$;

-- NACRS level 3 CJRR file (layout 159): the verified records of the batch that have CJRR data (VH_CJRR).
CREATE OR REPLACE FUNCTION nacrs_2022_submit_cjrr3(tablename text, province text, institution integer, batchyear text, batchperiod text,
    datefrom text, dateto text, caretype text, lorlanixcoder integer)
RETURNS TABLE (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, cjrrintervelements text, cjrr1elements text, cjrr2elements text)
LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM w3_filecreaterecordlist l WHERE l.layouttype = 159 AND l.institutionnumber = nacrs_2022_submit_cjrr3.institution
        AND l.batchyear = nacrs_2022_submit_cjrr3.batchyear::integer AND l.batchperiod = nacrs_2022_submit_cjrr3.batchperiod;
    EXECUTE format('INSERT INTO w3_filecreaterecordlist (layouttype, institutionnumber, batchyear, batchperiod, batchperiodid, batchnumber, abstractnumber, recordid) '
        || 'SELECT 159, $1, $2, $3, $4, 0, row_number() OVER (ORDER BY t.recordid), t.recordid FROM %I t '
        || 'WHERE (coalesce(t.isvalid, 3) <> 3 OR coalesce(t.iscustomvalid, 3) <> 3) AND EXISTS (SELECT 1 FROM vh_cjrr cj WHERE cj.recordid = t.recordid)', lower(tablename))
        USING nacrs_2022_submit_cjrr3.institution, nacrs_2022_submit_cjrr3.batchyear::integer, nacrs_2022_submit_cjrr3.batchperiod, nacrs_2022_submit_cjrr3.batchperiod::bigint;
    RETURN QUERY SELECT l.recordid, l.batchnumber, l.abstractnumber,
        fc_elements(159, 'ControlElements', l.recordid, 30000), fc_elements(159, 'CJRRIntervElements', l.recordid, 30000),
        fc_elements(159, 'CJRR1Elements', l.recordid, 30000), fc_elements(159, 'CJRR2Elements', l.recordid, 30000)
    FROM w3_filecreaterecordlist l
    WHERE l.layouttype = 159 AND l.institutionnumber = nacrs_2022_submit_cjrr3.institution AND l.batchyear = nacrs_2022_submit_cjrr3.batchyear::integer
        AND l.batchperiod = nacrs_2022_submit_cjrr3.batchperiod
    ORDER BY l.abstractnumber;
END $$;

-- CJRR hip and knee (031 FC_CJRR_CIHI_InsertUpdateData behind Tools > CJRR > CIHI Insert/Update Data Submission File;
-- cGetStoredProcedureNameCJRR: "CJRR_2022_" + piece). One institution for both joints (care type CJRRH), the period date is
-- the surgery date (VH_Visit.VisitDate). A record is to insert when not yet sent (IsCorrect 5161/6161, IsFileCreate 5151/6151,
-- as the record's New sets them) and to update when changed after it was sent (IsCorrect 5162/6162, IsFileCreate 5152/6152),
-- as 001's CJRR layouts select them. Layouts: hip 145 insert, 146 update; knee 142 insert, 143 update.
-- The file writes the submission objective and fiscal year into the abstract under these names.
ALTER TABLE cjrrh_abstract ADD COLUMN IF NOT EXISTS recordsubmitobjective bigint, ADD COLUMN IF NOT EXISTS fiscalsurgeryyear integer;
ALTER TABLE cjrrk_abstract ADD COLUMN IF NOT EXISTS recordsubmitobjective bigint, ADD COLUMN IF NOT EXISTS fiscalsurgeryyear integer;
INSERT INTO fc_submitgroup (layouttype, elementcolumn, groupid)
  SELECT l.layouttype, g.elementcolumn, g.groupid + l.joint FROM (VALUES (145, 0), (146, 0), (142, 10000), (143, 10000)) l (layouttype, joint)
  CROSS JOIN (VALUES ('AbstractElements', 40000), ('AbstractElements', 40100), ('CementElements', 41401)) g (elementcolumn, groupid)
  UNION ALL SELECT l.layouttype, g.elementcolumn, g.groupid FROM (VALUES (145), (146)) l (layouttype)
  CROSS JOIN (VALUES ('FemoralCElements', 41001), ('FemoralHElements', 41101), ('AcetabularCElements', 41201), ('AcetabularIElements', 41301)) g (elementcolumn, groupid)
  UNION ALL SELECT l.layouttype, g.elementcolumn, g.groupid FROM (VALUES (142), (143)) l (layouttype)
  CROSS JOIN (VALUES ('FemoralElements', 51001), ('TibialCElements', 51101), ('TibialIElements', 51201), ('PatellarElements', 51301)) g (elementcolumn, groupid);

-- The load: the hip and knee records of the institution to send in the dates, into the work table (AppID, IsValid and
-- IsCustomValid as the screen's sync reads them: 0 verified, 4 with warnings, 3 to verify; IsCorrect 1 for an update).
CREATE OR REPLACE FUNCTION cjrr_2022_insertupdate_load(tablename text, institution integer, datefrom text, dateto text)
RETURNS TABLE (recordid bigint, appid integer, isvalid integer, iscustomvalid integer, iscorrect integer) LANGUAGE plpgsql AS $$
DECLARE
    work text := lower(tablename);
BEGIN
    EXECUTE format('DROP TABLE IF EXISTS %I', work);
    EXECUTE format('CREATE TABLE %I (recordid bigint NOT NULL, appid integer, isvalid integer, iscustomvalid integer, iscorrect integer)', work);
    EXECUTE format('INSERT INTO %I (recordid, appid, isvalid, iscustomvalid, iscorrect) '
        || 'SELECT r.recordid, r.apptype, CASE WHEN s.isvalid IN (5131, 6131) THEN 0 WHEN s.isvalid IN (5132, 6132) THEN 4 ELSE 3 END, '
        || 'CASE WHEN s.iscustomvalid IN (5164, 5167, 6164, 6167) THEN 0 WHEN s.iscustomvalid IN (5165, 6165) THEN 4 ELSE 3 END, '
        || 'CASE WHEN s.iscorrect IN (5162, 6162) THEN 1 ELSE 0 END '
        || 'FROM vh_record r JOIN vh_visit v ON v.recordid = r.recordid JOIN vh_status s ON s.recordid = r.recordid '
        || 'WHERE coalesce(r.isprofile, 0) = 0 AND coalesce(r.isdelete, 0) = 0 AND r.apptype IN (40000, 50000) '
        || 'AND v.institutionnumber = $1 AND v.visitdate::date BETWEEN $2::date AND $3::date '
        || 'AND ((s.iscorrect IN (5161, 6161) AND s.isfilecreate IN (5151, 6151)) OR (s.iscorrect IN (5162, 6162) AND s.isfilecreate IN (5152, 6152))) '
        || 'ORDER BY v.visitdate, r.recordid', work)
        USING institution, datefrom, dateto;
    RETURN QUERY EXECUTE format('SELECT recordid, appid, isvalid, iscustomvalid, iscorrect FROM %I ORDER BY recordid', work);
END $$;

-- The verified records of the work table of one joint (AppID) and kind (IsCorrect), listed under the layout for the
-- file's content and the screen's later updates.
CREATE OR REPLACE FUNCTION cjrr_list(tablename text, layout integer, appid integer, iscorrect integer, institution integer, batchyear text, batchperiod text)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM w3_filecreaterecordlist l WHERE l.layouttype = layout AND l.institutionnumber = institution
        AND l.batchyear = cjrr_list.batchyear::integer AND l.batchperiod = cjrr_list.batchperiod;
    EXECUTE format('INSERT INTO w3_filecreaterecordlist (layouttype, institutionnumber, batchyear, batchperiod, batchperiodid, batchnumber, abstractnumber, recordid) '
        || 'SELECT $1, $2, $3, $4, $5, 1, row_number() OVER (ORDER BY t.recordid), t.recordid FROM %I t '
        || 'WHERE t.appid = $6 AND (t.iscorrect = 1) = ($7 = 1) AND coalesce(t.isvalid, 3) <> 3', lower(tablename))
        USING layout, institution, cjrr_list.batchyear::integer, cjrr_list.batchperiod, cjrr_list.batchperiod::bigint, appid, iscorrect;
END $$;
CREATE OR REPLACE FUNCTION cjrr_2022_inserth(tablename text, province text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer)
RETURNS void LANGUAGE sql AS $$ SELECT cjrr_list(tablename, 145, 40000, 0, institution, batchyear, batchperiod) $$;
CREATE OR REPLACE FUNCTION cjrr_2022_updateh(tablename text, province text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer)
RETURNS void LANGUAGE sql AS $$ SELECT cjrr_list(tablename, 146, 40000, 1, institution, batchyear, batchperiod) $$;
CREATE OR REPLACE FUNCTION cjrr_2022_insertk(tablename text, province text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer)
RETURNS void LANGUAGE sql AS $$ SELECT cjrr_list(tablename, 142, 50000, 0, institution, batchyear, batchperiod) $$;
CREATE OR REPLACE FUNCTION cjrr_2022_updatek(tablename text, province text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer)
RETURNS void LANGUAGE sql AS $$ SELECT cjrr_list(tablename, 143, 50000, 1, institution, batchyear, batchperiod) $$;

-- The file content: the listed records of the joint (inserts, then updates) with their layout's element columns.
CREATE OR REPLACE FUNCTION cjrr_getbatchrecordsh(institution integer, batchyear text, batchperiod text)
RETURNS TABLE (recordid bigint, abstractelements text, femoralcelements text, femoralhelements text, acetabularcelements text, acetabularielements text, cementelements text)
LANGUAGE sql AS $$
    SELECT l.recordid, fc_elements(l.layouttype, 'AbstractElements', l.recordid, 40000), fc_elements(l.layouttype, 'FemoralCElements', l.recordid, 40000),
        fc_elements(l.layouttype, 'FemoralHElements', l.recordid, 40000), fc_elements(l.layouttype, 'AcetabularCElements', l.recordid, 40000),
        fc_elements(l.layouttype, 'AcetabularIElements', l.recordid, 40000), fc_elements(l.layouttype, 'CementElements', l.recordid, 40000)
    FROM w3_filecreaterecordlist l
    WHERE l.layouttype IN (145, 146) AND l.institutionnumber = institution AND l.batchyear = cjrr_getbatchrecordsh.batchyear::integer AND l.batchperiod = cjrr_getbatchrecordsh.batchperiod
    ORDER BY l.layouttype, l.abstractnumber $$;
CREATE OR REPLACE FUNCTION cjrr_getbatchrecordsk(institution integer, batchyear text, batchperiod text)
RETURNS TABLE (recordid bigint, abstractelements text, femoralelements text, tibialcelements text, tibialielements text, patellarelements text, cementelements text)
LANGUAGE sql AS $$
    SELECT l.recordid, fc_elements(l.layouttype, 'AbstractElements', l.recordid, 50000), fc_elements(l.layouttype, 'FemoralElements', l.recordid, 50000),
        fc_elements(l.layouttype, 'TibialCElements', l.recordid, 50000), fc_elements(l.layouttype, 'TibialIElements', l.recordid, 50000),
        fc_elements(l.layouttype, 'PatellarElements', l.recordid, 50000), fc_elements(l.layouttype, 'CementElements', l.recordid, 50000)
    FROM w3_filecreaterecordlist l
    WHERE l.layouttype IN (142, 143) AND l.institutionnumber = institution AND l.batchyear = cjrr_getbatchrecordsk.batchyear::integer AND l.batchperiod = cjrr_getbatchrecordsk.batchperiod
    ORDER BY l.layouttype, l.abstractnumber $$;

-- IRRS (031 FC_IRRS_CIHI_BatchData behind Tools > IRRS > CIHI Submission Service Controller, a batch verify): the IRRS
-- assessments (AppType 700000) of the institution whose visit date falls in the dates, not yet sent (VH_Status.IsFileCreate
-- 335522, as 028 ModuleIRRS01.CheckFileCreate reads it), into the work table with their module (AppID), assessment type, IsValid
-- and IsCustomValid as the screen's sync reads the status (335501 verified, 335502 verified with warnings, else 3 to verify) and
-- IsCorrect as the record stores it (IRRS_Visit.IsRecordCorrect, the 3355xx codes the screen counts).
CREATE OR REPLACE FUNCTION irrs_batchverify_load(tablename text, institution integer, datefrom text, dateto text)
RETURNS TABLE (recordid bigint, appid integer, assessmenttype bigint, isvalid integer, iscustomvalid integer, iscorrect bigint) LANGUAGE plpgsql AS $$
DECLARE
    work text := lower(tablename);
BEGIN
    EXECUTE format('DROP TABLE IF EXISTS %I', work);
    EXECUTE format('CREATE TABLE %I (recordid bigint NOT NULL, appid integer, assessmenttype bigint, isvalid integer, iscustomvalid integer, iscorrect bigint)', work);
    EXECUTE format('INSERT INTO %I (recordid, appid, assessmenttype, isvalid, iscustomvalid, iscorrect) '
        || 'SELECT r.recordid, r.appid, r.assessmenttype, CASE s.isvalid WHEN 335501 THEN 0 WHEN 335502 THEN 4 ELSE 3 END, '
        || 'CASE s.iscustomvalid WHEN 335501 THEN 0 WHEN 335502 THEN 4 ELSE 3 END, coalesce(nullif(i.isrecordcorrect, %L)::bigint, 0) '
        || 'FROM vh_record r JOIN vh_visit v ON v.recordid = r.recordid LEFT JOIN vh_status s ON s.recordid = r.recordid '
        || 'LEFT JOIN irrs_visit i ON i.recordid = r.recordid '
        || 'WHERE coalesce(r.isprofile, 0) = 0 AND coalesce(r.isdelete, 0) = 0 AND r.apptype = 700000 '
        || 'AND v.institutionnumber = $1 AND v.visitdate::date BETWEEN $2::date AND $3::date AND coalesce(s.isfilecreate::text, %L) <> %L '
        || 'ORDER BY v.visitdate, r.recordid', work, '', '', '335522')
        USING institution, datefrom, dateto;
    RETURN QUERY EXECUTE format('SELECT recordid, appid, assessmenttype, isvalid, iscustomvalid, iscorrect FROM %I ORDER BY recordid', work);
END $$;

-- VALREFEN (031 FC_VALREFEN_CIHI_FileData behind Tools > VALREFEN > CIHI Submission File; cGetStoredProcedureNameVALREFEN:
-- "VALREFEN_2022_" + piece; layout 192). The admission, discharge and follow-up assessments (AppType 100000, AssessmentType
-- 9001-9003) of the institution whose visit date falls in the dates, as 001's cFileLayoutCIHI_VALREFEN selects them: to insert
-- when not yet sent (IsFileCreate 9971, as the record's New sets it), to correct when changed after it was sent (IsCorrect
-- 9982), to delete when deleted after it was sent; IsValid as the record's verify writes it (9951 verified, else to verify).
-- The period date is the visit date, or the admission date where no function has set the visit date (the admission's functions
-- set none: the empty date is stored as 1900-01-01).
-- Sections: identification (the record's group first: the line starts with its chart number, FK100005), stay, clinical, project
-- and grouper groups of the module's field definitions.
-- The assessment's institution (FK100104) is the institution look-up storing INST_LookUp's key, as the load matches it and
-- 028 cSaveSyncRecordsNRSA shares it over the link as a number; typed 51005 it was stored as 51005.
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 63, lookuplayout = 13, lookupid = 0 WHERE fieldid = 100104;
INSERT INTO fc_submitgroup (layouttype, elementcolumn, groupid)
  SELECT 192, 'Section' || s, g FROM (VALUES (1, 100000), (1, 100100), (1, 100200), (2, 100900), (2, 100300), (2, 100400), (2, 100500), (2, 100600), (2, 100700),
    (2, 100800), (2, 101000), (3, 101102), (3, 101202), (3, 101300), (3, 101400), (3, 101502), (3, 101602), (3, 101700), (3, 101800), (3, 101900),
    (4, 102002), (4, 102100), (4, 102200), (4, 108000)) x (s, g);
CREATE OR REPLACE FUNCTION valrefen_2022_submit_load(tablename text, includesubmit integer, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, appid integer, isvalid integer, iscustomvalid integer, iscorrect integer) LANGUAGE plpgsql AS $$
DECLARE
    work text := lower(tablename);
BEGIN
    EXECUTE format('DROP TABLE IF EXISTS %I', work);
    EXECUTE format('CREATE TABLE %I (recordid bigint NOT NULL, appid integer, isvalid integer, iscustomvalid integer, iscorrect integer)', work);
    EXECUTE format('INSERT INTO %I (recordid, appid, isvalid, iscustomvalid, iscorrect) '
        || 'SELECT r.recordid, r.appid, CASE WHEN coalesce(r.isdelete, 0) <> 0 THEN 5 WHEN s.isvalid = 9951 THEN 0 ELSE 3 END, '
        || 'CASE WHEN coalesce(r.isdelete, 0) <> 0 THEN 5 ELSE 0 END, '
        || 'CASE WHEN coalesce(r.isdelete, 0) <> 0 THEN 2 WHEN s.iscorrect = 9982 THEN 1 ELSE 0 END '
        || 'FROM vh_record r JOIN vh_visit v ON v.recordid = r.recordid JOIN vh_status s ON s.recordid = r.recordid '
        || 'WHERE coalesce(r.isprofile, 0) = 0 AND r.apptype = 100000 AND r.assessmenttype IN (9001, 9002, 9003) '
        || 'AND v.institutionnumber = $1 AND coalesce(nullif(v.visitdate, %L), v.admitdate)::date BETWEEN $2::date AND $3::date '
        || 'AND ((coalesce(r.isdelete, 0) = 0 AND (coalesce(s.isfilecreate, 9971) = 9971 OR $4 = 1)) OR s.iscorrect = 9982)', work, '1900-01-01')
        USING institution, datefrom, dateto, coalesce(includesubmit, 0);
    RETURN QUERY EXECUTE format('SELECT recordid, appid, isvalid, iscustomvalid, iscorrect FROM %I ORDER BY recordid', work);
END $$;
CREATE OR REPLACE FUNCTION valrefen_2022_submit_sync(tablename text) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE format('UPDATE %I t SET isvalid = CASE WHEN s.isvalid = 9951 THEN 0 ELSE 3 END FROM vh_status s WHERE s.recordid = t.recordid AND t.iscorrect <> 2', lower(tablename));
END $$;
-- The file's records: the verified inserts and corrections and the deletes, listed under layout 192 in record order.
CREATE OR REPLACE FUNCTION valrefen_2022_submit_cihi(tablename text, province text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer, editlibrary integer)
RETURNS TABLE (recordid bigint, section1 text, section2 text, section3 text, section4 text) LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM w3_filecreaterecordlist l WHERE l.layouttype = 192 AND l.institutionnumber = valrefen_2022_submit_cihi.institution
        AND l.batchyear = valrefen_2022_submit_cihi.batchyear::integer AND l.batchperiod = valrefen_2022_submit_cihi.batchperiod;
    EXECUTE format('INSERT INTO w3_filecreaterecordlist (layouttype, institutionnumber, batchyear, batchperiod, batchperiodid, batchnumber, abstractnumber, recordid) '
        || 'SELECT 192, $1, $2, $3, $4, 1, row_number() OVER (ORDER BY t.iscorrect, t.recordid), t.recordid FROM %I t WHERE t.iscorrect = 2 OR coalesce(t.isvalid, 3) <> 3', lower(tablename))
        USING valrefen_2022_submit_cihi.institution, valrefen_2022_submit_cihi.batchyear::integer, valrefen_2022_submit_cihi.batchperiod, valrefen_2022_submit_cihi.batchperiod::bigint;
    RETURN QUERY SELECT l.recordid, fc_elements(192, 'Section1', l.recordid, r.appid), fc_elements(192, 'Section2', l.recordid, r.appid),
        fc_elements(192, 'Section3', l.recordid, r.appid), fc_elements(192, 'Section4', l.recordid, r.appid)
    FROM w3_filecreaterecordlist l JOIN vh_record r ON r.recordid = l.recordid
    WHERE l.layouttype = 192 AND l.institutionnumber = valrefen_2022_submit_cihi.institution AND l.batchyear = valrefen_2022_submit_cihi.batchyear::integer
        AND l.batchperiod = valrefen_2022_submit_cihi.batchperiod
    ORDER BY l.abstractnumber;
END $$;
-- The batch verify's checks (031 cCheckParentFile_VALREFEN / cCheckParentValid_VALREFEN): the discharges and follow-ups to send
-- in the dates whose admission (same link) is neither sent nor to be sent with them, and those whose admission is not valid.
CREATE OR REPLACE FUNCTION valrefen_batchparent(institution integer, datefrom text, dateto text)
RETURNS TABLE (recordid bigint, parentsent boolean, parentvalid boolean) LANGUAGE sql AS $$
    SELECT r.recordid, coalesce(bool_or(coalesce(ps.isfilecreate, 9971) = 9972 OR pv.visitdate::date BETWEEN datefrom::date AND dateto::date), false),
        coalesce(bool_or(ps.isvalid = 9951), false)
    FROM vh_record r JOIN vh_visit v ON v.recordid = r.recordid JOIN vh_status s ON s.recordid = r.recordid
    LEFT JOIN vh_record p ON p.linkid = r.linkid AND p.assessmenttype = 9001 AND coalesce(p.isdelete, 0) = 0 AND coalesce(p.isprofile, 0) = 0
    LEFT JOIN vh_status ps ON ps.recordid = p.recordid LEFT JOIN vh_visit pv ON pv.recordid = p.recordid
    WHERE coalesce(r.isprofile, 0) = 0 AND coalesce(r.isdelete, 0) = 0 AND r.apptype = 100000 AND r.assessmenttype IN (9002, 9003)
        AND (coalesce(s.isfilecreate, 9971) = 9971 OR s.iscorrect = 9982) AND v.institutionnumber = institution
        AND coalesce(nullif(v.visitdate, '1900-01-01'), v.admitdate)::date BETWEEN datefrom::date AND dateto::date
    GROUP BY r.recordid $$;
CREATE OR REPLACE FUNCTION valrefen_checkparentfile(institution integer, datefrom text, dateto text) RETURNS TABLE (recordid bigint) LANGUAGE sql AS $$
    SELECT b.recordid FROM valrefen_batchparent(institution, datefrom, dateto) b WHERE NOT b.parentsent $$;
CREATE OR REPLACE FUNCTION valrefen_checkparentvalid(institution integer, datefrom text, dateto text) RETURNS TABLE (recordid bigint) LANGUAGE sql AS $$
    SELECT b.recordid FROM valrefen_batchparent(institution, datefrom, dateto) b WHERE b.parentsent AND NOT b.parentvalid $$;
-- The listed records sent (as 001's layout marks them and cReSetSubmitCIHI_VALREFEN_FC undoes it): corrections 9982 -> 9983, the
-- others 9971 -> 9972, complete (9961), the file date, and the batch year and period in the client information.
CREATE OR REPLACE FUNCTION valrefen_2022_submit_status(institution integer, batchyear text, batchperiod text) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    UPDATE valrefen_clientinfo a SET batchyear = l.batchyear, batchperiod = l.batchperiodid FROM w3_filecreaterecordlist l, vh_status s
    WHERE l.recordid = a.recordid AND s.recordid = a.recordid AND coalesce(s.isfilecreate, 9971) = 9971 AND l.layouttype = 192
        AND l.institutionnumber = valrefen_2022_submit_status.institution AND l.batchyear = valrefen_2022_submit_status.batchyear::integer AND l.batchperiod = valrefen_2022_submit_status.batchperiod;
    UPDATE vh_status s SET iscorrect = CASE WHEN s.iscorrect = 9982 THEN 9983 ELSE s.iscorrect END,
        isfilecreate = CASE WHEN coalesce(s.isfilecreate, 9971) = 9971 THEN 9972 ELSE s.isfilecreate END,
        iscomplete = 9961, filecreatedate = to_char(now(), 'YYYY/MM/DD')
    FROM w3_filecreaterecordlist l
    WHERE l.recordid = s.recordid AND l.layouttype = 192 AND l.institutionnumber = valrefen_2022_submit_status.institution
        AND l.batchyear = valrefen_2022_submit_status.batchyear::integer AND l.batchperiod = valrefen_2022_submit_status.batchperiod;
END $$;

-- MHRS (031 FC_MHRS_CIHI_FileData behind Tools > MHRS > CIHI Insert/Update Data Submission File; cGetStoredProcedureNameMHRS:
-- "MHRS_2022_" for 2022-2023, "MHRS_2024_" for 2024-2025, else "MHRS_2026_" + piece; layout 197). The assessments (AppType 300000:
-- admission, short stay, change, quarterly, discharge) of the institution whose visit date (the assessment reference date A1)
-- falls in the dates, as 001's cFileLayoutCIHI_MHRS selects them: to insert when not yet sent (IsFileCreate 312731, as the
-- record's New sets it), to correct when changed after it was sent (IsCorrect 312742), to delete when deleted after it was sent;
-- IsValid as the record's verify writes it (312701 verified, 312702 verified ignoring discrepancies, else to verify), IsCustomValid
-- 312711/312712. Sections: 1 the record and patient, 2 the assessment's sections, 3 coding and status, 4 the repeating groups.
INSERT INTO fc_submitgroup (layouttype, elementcolumn, groupid)
  SELECT DISTINCT 197, 'Section' || CASE WHEN groupid < 300300 THEN 1 WHEN groupid < 302600 THEN 2 WHEN groupid < 303000 THEN 3 ELSE 4 END, groupid
  FROM fld_usersfields WHERE appid = 300000 AND groupid < 398000;
CREATE OR REPLACE FUNCTION mhrs_2024_submit_load(tablename text, includesubmit integer, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, appid integer, isvalid integer, iscustomvalid integer, iscorrect integer) LANGUAGE plpgsql AS $$
DECLARE
    work text := lower(tablename);
BEGIN
    EXECUTE format('DROP TABLE IF EXISTS %I', work);
    EXECUTE format('CREATE TABLE %I (recordid bigint NOT NULL, appid integer, isvalid integer, iscustomvalid integer, iscorrect integer)', work);
    EXECUTE format('INSERT INTO %I (recordid, appid, isvalid, iscustomvalid, iscorrect) '
        || 'SELECT r.recordid, r.appid, CASE WHEN coalesce(r.isdelete, 0) <> 0 THEN 5 WHEN s.isvalid = 312701 THEN 0 WHEN s.isvalid = 312702 THEN 4 ELSE 3 END, '
        || 'CASE WHEN coalesce(r.isdelete, 0) <> 0 THEN 5 WHEN s.iscustomvalid = 312711 THEN 0 WHEN s.iscustomvalid = 312712 THEN 4 ELSE 3 END, '
        || 'CASE WHEN coalesce(r.isdelete, 0) <> 0 THEN 2 WHEN s.iscorrect = 312742 THEN 1 ELSE 0 END '
        || 'FROM vh_record r JOIN vh_visit v ON v.recordid = r.recordid JOIN vh_status s ON s.recordid = r.recordid '
        || 'WHERE coalesce(r.isprofile, 0) = 0 AND r.apptype = 300000 AND v.institutionnumber = $1 AND v.visitdate::date BETWEEN $2::date AND $3::date '
        || 'AND ((coalesce(r.isdelete, 0) = 0 AND (s.isfilecreate = 312731 OR $4 = 1)) OR s.iscorrect = 312742)', work)
        USING institution, datefrom, dateto, coalesce(includesubmit, 0);
    RETURN QUERY EXECUTE format('SELECT recordid, appid, isvalid, iscustomvalid, iscorrect FROM %I ORDER BY recordid', work);
END $$;
CREATE OR REPLACE FUNCTION mhrs_2024_submit_sync(tablename text) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE format('UPDATE %I t SET isvalid = CASE s.isvalid WHEN 312701 THEN 0 WHEN 312702 THEN 4 ELSE 3 END, '
        || 'iscustomvalid = CASE s.iscustomvalid WHEN 312711 THEN 0 WHEN 312712 THEN 4 ELSE 3 END FROM vh_status s WHERE s.recordid = t.recordid AND t.iscorrect <> 2', lower(tablename));
END $$;
-- The file's records: the inserts and corrections that passed under the edit library (as fc_submit_list) and the deletes, listed
-- under layout 197 in chart, admission and assessment date order (as 001's layout sorts them).
CREATE OR REPLACE FUNCTION mhrs_2024_submit_cihi(tablename text, province text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer, editlibrary integer)
RETURNS TABLE (recordid bigint, section1 text, section2 text, section3 text, section4 text) LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM w3_filecreaterecordlist l WHERE l.layouttype = 197 AND l.institutionnumber = mhrs_2024_submit_cihi.institution
        AND l.batchyear = mhrs_2024_submit_cihi.batchyear::integer AND l.batchperiod = mhrs_2024_submit_cihi.batchperiod;
    EXECUTE format('INSERT INTO w3_filecreaterecordlist (layouttype, institutionnumber, batchyear, batchperiod, batchperiodid, batchnumber, abstractnumber, recordid) '
        || 'SELECT 197, $1, $2, $3, $4, 1, row_number() OVER (ORDER BY c.chartnumber, v.admitdate, v.visitdate, t.recordid), t.recordid FROM %I t '
        || 'JOIN vh_record r ON r.recordid = t.recordid JOIN vh_visit v ON v.recordid = t.recordid LEFT JOIN cpi_record c ON c.recordid = r.patientid '
        || 'WHERE t.iscorrect = 2 OR CASE $5 WHEN 2 THEN coalesce(t.isvalid, 3) <> 3 AND coalesce(t.iscustomvalid, 3) <> 3 '
        || 'WHEN 1 THEN coalesce(t.iscustomvalid, 3) <> 3 ELSE coalesce(t.isvalid, 3) <> 3 END', lower(tablename))
        USING mhrs_2024_submit_cihi.institution, mhrs_2024_submit_cihi.batchyear::integer, mhrs_2024_submit_cihi.batchperiod, mhrs_2024_submit_cihi.batchperiod::bigint, editlibrary;
    RETURN QUERY SELECT l.recordid, fc_elements(197, 'Section1', l.recordid, r.appid), fc_elements(197, 'Section2', l.recordid, r.appid),
        fc_elements(197, 'Section3', l.recordid, r.appid), fc_elements(197, 'Section4', l.recordid, r.appid)
    FROM w3_filecreaterecordlist l JOIN vh_record r ON r.recordid = l.recordid
    WHERE l.layouttype = 197 AND l.institutionnumber = mhrs_2024_submit_cihi.institution AND l.batchyear = mhrs_2024_submit_cihi.batchyear::integer
        AND l.batchperiod = mhrs_2024_submit_cihi.batchperiod
    ORDER BY l.abstractnumber;
END $$;
-- The listed records sent (as 001's layout marks them and cReSetSubmitCIHI_MHRS_FC undoes it): the batch year and period into the
-- abstract of a first submission, corrections 312742 -> 312743, the others 312731 -> 312732, complete (312721), the file date,
-- and the medications sent.
CREATE OR REPLACE FUNCTION mhrs_2024_submit_status(institution integer, batchyear text, batchperiod text) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    UPDATE mhrs_abstract a SET batchyear = l.batchyear, batchperiod = l.batchperiodid FROM w3_filecreaterecordlist l, vh_status s
    WHERE l.recordid = a.recordid AND s.recordid = a.recordid AND s.isfilecreate = 312731 AND l.layouttype = 197
        AND l.institutionnumber = mhrs_2024_submit_status.institution AND l.batchyear = mhrs_2024_submit_status.batchyear::integer AND l.batchperiod = mhrs_2024_submit_status.batchperiod;
    UPDATE vh_status s SET iscorrect = CASE WHEN s.iscorrect = 312742 THEN 312743 ELSE s.iscorrect END,
        isfilecreate = CASE WHEN s.isfilecreate = 312731 THEN 312732 ELSE s.isfilecreate END,
        iscomplete = 312721, filecreatedate = to_char(now(), 'YYYY/MM/DD')
    FROM w3_filecreaterecordlist l
    WHERE l.recordid = s.recordid AND l.layouttype = 197 AND l.institutionnumber = mhrs_2024_submit_status.institution
        AND l.batchyear = mhrs_2024_submit_status.batchyear::integer AND l.batchperiod = mhrs_2024_submit_status.batchperiod;
    UPDATE mhrs_med m SET isfile = 1 FROM w3_filecreaterecordlist l
    WHERE l.recordid = m.recordid AND l.layouttype = 197 AND l.institutionnumber = mhrs_2024_submit_status.institution
        AND l.batchyear = mhrs_2024_submit_status.batchyear::integer AND l.batchperiod = mhrs_2024_submit_status.batchperiod;
END $$;
-- The other years' names (2022-2023, 2026 on) take the same records and layout.
CREATE OR REPLACE FUNCTION mhrs_2022_submit_load(tablename text, includesubmit integer, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, appid integer, isvalid integer, iscustomvalid integer, iscorrect integer) LANGUAGE sql AS $$ SELECT * FROM mhrs_2024_submit_load($1, $2, $3, $4, $5, $6) $$;
CREATE OR REPLACE FUNCTION mhrs_2026_submit_load(tablename text, includesubmit integer, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, appid integer, isvalid integer, iscustomvalid integer, iscorrect integer) LANGUAGE sql AS $$ SELECT * FROM mhrs_2024_submit_load($1, $2, $3, $4, $5, $6) $$;
CREATE OR REPLACE FUNCTION mhrs_2022_submit_sync(tablename text) RETURNS void LANGUAGE sql AS $$ SELECT mhrs_2024_submit_sync($1) $$;
CREATE OR REPLACE FUNCTION mhrs_2026_submit_sync(tablename text) RETURNS void LANGUAGE sql AS $$ SELECT mhrs_2024_submit_sync($1) $$;
CREATE OR REPLACE FUNCTION mhrs_2022_submit_cihi(tablename text, province text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer, editlibrary integer)
RETURNS TABLE (recordid bigint, section1 text, section2 text, section3 text, section4 text) LANGUAGE sql AS $$ SELECT * FROM mhrs_2024_submit_cihi($1, $2, $3, $4, $5, $6, $7) $$;
CREATE OR REPLACE FUNCTION mhrs_2026_submit_cihi(tablename text, province text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer, editlibrary integer)
RETURNS TABLE (recordid bigint, section1 text, section2 text, section3 text, section4 text) LANGUAGE sql AS $$ SELECT * FROM mhrs_2024_submit_cihi($1, $2, $3, $4, $5, $6, $7) $$;
CREATE OR REPLACE FUNCTION mhrs_2022_submit_status(institution integer, batchyear text, batchperiod text) RETURNS void LANGUAGE sql AS $$ SELECT mhrs_2024_submit_status($1, $2, $3) $$;
CREATE OR REPLACE FUNCTION mhrs_2026_submit_status(institution integer, batchyear text, batchperiod text) RETURNS void LANGUAGE sql AS $$ SELECT mhrs_2024_submit_status($1, $2, $3) $$;
-- IAR MHRS (031 FC_IAR_MHRS_CIHI_FileData behind Tools > MHRS IAR, granted by the profile's SubmitIAR; cGetStoredProcedureNameIAR_MHRS:
-- "IAR_MHRS_2022_" + piece; layout 198). The assessments of the institution whose visit date falls in the dates, as 001's
-- cFileLayoutIAR_MHRS selects them from MHRS_IAR_CCIM: with consent (IAR_ConsentFlag > 0) to insert when not yet submitted to CCIM
-- (IAR_CCIM_IsSubmitted 312911 or none), to correct when saved (AUD_OperationAudit) after their submission or correction
-- (IsSubmitted 312912, IsCorrected 312921 / 312922), to delete when deleted after they were submitted (not yet sent deleted, 312923);
-- IsValid and IsCustomValid as MHRS's.
CREATE OR REPLACE FUNCTION iar_mhrs_2022_submit_load(tablename text, includesubmit integer, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, appid integer, isvalid integer, iscustomvalid integer, iscorrect integer) LANGUAGE plpgsql AS $$
DECLARE
    work text := lower(tablename);
BEGIN
    EXECUTE format('DROP TABLE IF EXISTS %I', work);
    EXECUTE format('CREATE TABLE %I (recordid bigint NOT NULL, appid integer, isvalid integer, iscustomvalid integer, iscorrect integer)', work);
    EXECUTE format('INSERT INTO %I (recordid, appid, isvalid, iscustomvalid, iscorrect) '
        || 'SELECT r.recordid, r.appid, CASE WHEN coalesce(r.isdelete, 0) <> 0 THEN 5 WHEN s.isvalid = 312701 THEN 0 WHEN s.isvalid = 312702 THEN 4 ELSE 3 END, '
        || 'CASE WHEN coalesce(r.isdelete, 0) <> 0 THEN 5 WHEN s.iscustomvalid = 312711 THEN 0 WHEN s.iscustomvalid = 312712 THEN 4 ELSE 3 END, '
        || 'CASE WHEN coalesce(r.isdelete, 0) <> 0 THEN 2 WHEN i.iar_ccim_issubmitted = 312912 THEN 1 ELSE 0 END '
        || 'FROM vh_record r JOIN vh_visit v ON v.recordid = r.recordid JOIN mhrs_iar_ccim i ON i.recordid = r.recordid LEFT JOIN vh_status s ON s.recordid = r.recordid '
        || 'LEFT JOIN (SELECT a.recordid, max(a.operationtime) AS saved FROM aud_operationaudit a WHERE a.appid BETWEEN 300000 AND 399999 AND a.operation = 4 '
        ||     'GROUP BY a.recordid) u ON u.recordid = r.recordid '
        || 'WHERE coalesce(r.isprofile, 0) = 0 AND r.apptype = 300000 AND v.institutionnumber = $1 AND v.visitdate::date BETWEEN $2::date AND $3::date '
        || 'AND CASE WHEN coalesce(r.isdelete, 0) <> 0 THEN i.iar_ccim_issubmitted = 312912 AND coalesce(i.iar_ccim_iscorrected, 312921) <> 312923 '
        || 'ELSE i.iar_consentflag > 0 AND (coalesce(i.iar_ccim_issubmitted, 312911) = 312911 OR (coalesce(i.iar_ccim_iscorrected, 312921) <> 312923 AND ($4 = 1 '
        ||     'OR u.saved > nullif(trim(CASE WHEN i.iar_ccim_iscorrected = 312922 THEN coalesce(i.datecorrectedtoccim, %L) || %L || coalesce(i.timecorrectedtoccim, %L) '
        ||     'ELSE coalesce(i.datesubmittedtoccim, %L) || %L || coalesce(i.timesubmittedtoccim, %L) END), %L)::timestamp))) END', work, '', ' ', '', '', ' ', '', '')
        USING institution, datefrom, dateto, coalesce(includesubmit, 0);
    RETURN QUERY EXECUTE format('SELECT recordid, appid, isvalid, iscustomvalid, iscorrect FROM %I ORDER BY recordid', work);
END $$;
CREATE OR REPLACE FUNCTION iar_mhrs_2022_submit_sync(tablename text) RETURNS void LANGUAGE sql AS $$ SELECT mhrs_2024_submit_sync($1) $$;
-- The file's assessments (the deletes, and the inserts and corrections that passed under the edit library) listed under layout 198
-- in chart, admission and assessment date order, with the columns of the IAR record classes (001 IAR_PHI_Record: the MHRS record's
-- X1, its submission type X2 (C correction, D delete, else the code of the look-up key the assessment stores), chart number X30, AA3,
-- the assessment reference date A1, the patient: the assessment's name, health card (its province the code of
-- VH_Demographic.HCNProvince's key, empty when none), sex BB1a, birth date BB2 (yyyy/mm/dd sent yyyy-mm-dd), estimated birth date X40 and country of
-- residence X10 as typed, as the MHRS file sends them; the chart's primary address (CPI_Address type 251 or none, first occurrence)
-- and its first phone). "Province" is quoted: the parameter province holds the plain name.
CREATE OR REPLACE FUNCTION iar_mhrs_2022_submit_cihi(tablename text, province text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer, editlibrary integer)
RETURNS TABLE (recordid bigint, x1 text, x2 text, x30 text, aa3 text, a1 text, firstname text, lastname text, ohipnumber text, ohipversion text, hcnprovince text,
    sex text, birthdate text, estimatedbirthdate text, primaryaddressline1 text, primaryaddressline2 text, city text, "Province" text, postalcode text,
    primaryphone text, country text)
LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM w3_filecreaterecordlist l WHERE l.layouttype = 198 AND l.institutionnumber = iar_mhrs_2022_submit_cihi.institution
        AND l.batchyear = iar_mhrs_2022_submit_cihi.batchyear::integer AND l.batchperiod = iar_mhrs_2022_submit_cihi.batchperiod;
    EXECUTE format('INSERT INTO w3_filecreaterecordlist (layouttype, institutionnumber, batchyear, batchperiod, batchperiodid, batchnumber, abstractnumber, recordid) '
        || 'SELECT 198, $1, $2, $3, $4, 1, row_number() OVER (ORDER BY c.chartnumber, v.admitdate, v.visitdate, t.recordid), t.recordid FROM %I t '
        || 'JOIN vh_record r ON r.recordid = t.recordid JOIN vh_visit v ON v.recordid = t.recordid LEFT JOIN cpi_record c ON c.recordid = r.patientid '
        || 'WHERE t.iscorrect = 2 OR CASE $5 WHEN 2 THEN coalesce(t.isvalid, 3) <> 3 AND coalesce(t.iscustomvalid, 3) <> 3 '
        || 'WHEN 1 THEN coalesce(t.iscustomvalid, 3) <> 3 ELSE coalesce(t.isvalid, 3) <> 3 END', lower(tablename))
        USING iar_mhrs_2022_submit_cihi.institution, iar_mhrs_2022_submit_cihi.batchyear::integer, iar_mhrs_2022_submit_cihi.batchperiod,
            iar_mhrs_2022_submit_cihi.batchperiod::bigint, editlibrary;
    RETURN QUERY EXECUTE format('SELECT l.recordid, coalesce(nullif(a.x1, %L), l.recordid::text)::text, (CASE t.iscorrect WHEN 1 THEN %L WHEN 2 THEN %L ELSE coalesce(sx.validatecode, %L) END)::text, '
        || 'c.chartnumber::text, a.aa3::text, a.a1::text, d.firstname::text, d.lastname::text, d.healthcarenumber::text, d.hcnversion::text, coalesce(hp.validatecode, $7)::text, '
        || 'a.bb1a::text, replace(a.bb2, $4, $5)::text, a.x40::text, p.address1::text, p.address2::text, p.addresscity::text, p.addressprovince::text, p.postalcode::text, '
        || 'p.addressphonenumber1::text, a.x10::text '
        || 'FROM w3_filecreaterecordlist l JOIN %I t ON t.recordid = l.recordid JOIN vh_record r ON r.recordid = l.recordid LEFT JOIN cpi_record c ON c.recordid = r.patientid '
        || 'LEFT JOIN mhrs_abstract a ON a.recordid = l.recordid LEFT JOIN vh_demographic d ON d.recordid = l.recordid '
        || 'LEFT JOIN lu_lookups sx ON sx.recordid::text = a.x2 LEFT JOIN lu_lookups hp ON hp.recordid = d.hcnprovince '
        || 'LEFT JOIN LATERAL (SELECT * FROM cpi_address x WHERE x.recordid = r.patientid AND coalesce(x.addresstype, 0) IN (0, $6) ORDER BY x.occurrence LIMIT 1) p ON true '
        || 'WHERE l.layouttype = 198 AND l.institutionnumber = $1 AND l.batchyear = $2 AND l.batchperiod = $3 ORDER BY l.abstractnumber', '', 'C', 'D', '', lower(tablename))
        USING iar_mhrs_2022_submit_cihi.institution, iar_mhrs_2022_submit_cihi.batchyear::integer, iar_mhrs_2022_submit_cihi.batchperiod, '/', '-', 251, '';
END $$;
-- The listed assessments submitted to CCIM (as 001's layout marks them and cReSetFileIAR_MHRS undoes it): IsSubmitted 312912, the
-- first submission's date and time kept, corrections (already submitted) 312922 and deletes 312923 with the correction's date and time.
CREATE OR REPLACE FUNCTION iar_mhrs_2022_submit_status(institution integer, batchyear text, batchperiod text) RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    sentdate text := to_char(now(), 'YYYY/MM/DD');
    senttime text := to_char(now(), 'HH24:MI:SS');
BEGIN
    UPDATE mhrs_iar_ccim i SET iar_ccim_issubmitted = 312912,
        datesubmittedtoccim = CASE WHEN coalesce(i.iar_ccim_issubmitted, 312911) = 312911 OR coalesce(i.datesubmittedtoccim, '') = '' THEN sentdate ELSE i.datesubmittedtoccim END,
        timesubmittedtoccim = CASE WHEN coalesce(i.iar_ccim_issubmitted, 312911) = 312911 OR coalesce(i.timesubmittedtoccim, '') = '' THEN senttime ELSE i.timesubmittedtoccim END,
        iar_ccim_iscorrected = CASE WHEN coalesce(r.isdelete, 0) <> 0 THEN 312923 WHEN i.iar_ccim_issubmitted = 312912 THEN 312922 ELSE 312921 END,
        datecorrectedtoccim = CASE WHEN coalesce(r.isdelete, 0) <> 0 OR i.iar_ccim_issubmitted = 312912 THEN sentdate ELSE i.datecorrectedtoccim END,
        timecorrectedtoccim = CASE WHEN coalesce(r.isdelete, 0) <> 0 OR i.iar_ccim_issubmitted = 312912 THEN senttime ELSE i.timecorrectedtoccim END
    FROM w3_filecreaterecordlist l JOIN vh_record r ON r.recordid = l.recordid
    WHERE l.recordid = i.recordid AND l.layouttype = 198 AND l.institutionnumber = iar_mhrs_2022_submit_status.institution
        AND l.batchyear = iar_mhrs_2022_submit_status.batchyear::integer AND l.batchperiod = iar_mhrs_2022_submit_status.batchperiod;
END $$;
-- What 001's IAR layout (cFileLayoutIAR_MHRS, through cFileFactory) reads and writes beside MHRS_IAR_CCIM: its work list of the
-- file's assessments, the assessments sent, and dbo.ConvertToDate of a stored date and time.
CREATE TABLE IF NOT EXISTS w3_filecreatelistmhrs_iar (recordid bigint NOT NULL, institutionnumber integer, iarsubmissionid bigint, batchyear integer,
    batchperiod varchar(2), z1 varchar, x1 varchar, x2 varchar, chartnumber varchar, aa3 varchar, visitdate varchar(10));
CREATE TABLE IF NOT EXISTS su_iar_submited_record (recordid bigint NOT NULL, z1 varchar, x1 varchar, x2 varchar, x30 varchar, aa3 varchar, a1 varchar,
    aa4 varchar, cihidatesent varchar(30));
CREATE OR REPLACE FUNCTION converttodate(value text) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT nullif(trim(value), '')::timestamp $$;
-- The window's parent checks (031 cCheckParentFile_MHRS / cCheckParentValid_MHRS): the later assessments of the batch (those not
-- starting their link) whose link's admission is neither sent (IsFileCreate 312732) nor to be sent in the same dates, and those
-- whose admission did not pass its verify (IsValid 312701/312702); each row the later assessment's RecordID.
CREATE OR REPLACE FUNCTION mhrs_parent_check(institution integer, datefrom text, dateto text, valid boolean) RETURNS TABLE (recordid bigint) LANGUAGE sql AS $$
    SELECT r.recordid FROM vh_record r JOIN vh_visit v ON v.recordid = r.recordid JOIN vh_status s ON s.recordid = r.recordid
        JOIN vh_record p ON p.recordid = r.linkid LEFT JOIN vh_visit pv ON pv.recordid = p.recordid LEFT JOIN vh_status ps ON ps.recordid = p.recordid
    WHERE coalesce(r.isprofile, 0) = 0 AND coalesce(r.isdelete, 0) = 0 AND r.apptype = 300000 AND r.recordid <> r.linkid
        AND v.institutionnumber = $1 AND v.visitdate::date BETWEEN $2::date AND $3::date AND (s.isfilecreate = 312731 OR s.iscorrect = 312742)
        AND CASE WHEN $4 THEN coalesce(ps.isvalid, 0) NOT IN (312701, 312702)
            ELSE coalesce(ps.isfilecreate, 0) <> 312732 AND NOT (coalesce(p.isdelete, 0) = 0 AND pv.institutionnumber = $1 AND pv.visitdate::date BETWEEN $2::date AND $3::date) END
    ORDER BY r.recordid $$;
CREATE OR REPLACE FUNCTION mhrs_checkparentfile(institution integer, datefrom text, dateto text) RETURNS TABLE (recordid bigint) LANGUAGE sql AS $$
    SELECT * FROM mhrs_parent_check($1, $2, $3, false) $$;
CREATE OR REPLACE FUNCTION mhrs_checkparentvalid(institution integer, datefrom text, dateto text) RETURNS TABLE (recordid bigint) LANGUAGE sql AS $$
    SELECT * FROM mhrs_parent_check($1, $2, $3, true) $$;

-- The module save's post-save step of DAD, SDS and NACRS (028 ModuleCCR/ModuleSDS/ModuleNACRS3.PostSave, reached from Create
-- File when the batch verify saves a record): copies the record's first intervention (and, for DAD/SDS, first diagnosis)
-- code to the visit's search columns (VH_Detail.MainInterventionCode/MainDiagnosisCode).
CREATE OR REPLACE FUNCTION fc_replicate_intervention(record bigint, module text, hasdiagnosis boolean) RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    interv text;
    diag text;
BEGIN
    EXECUTE format('SELECT code::text FROM %I WHERE recordid = $1 ORDER BY occurrence LIMIT 1', module || '_intervention') INTO interv USING record;
    IF hasdiagnosis THEN
        EXECUTE format('SELECT diagnosiscode::text FROM %I WHERE recordid = $1 ORDER BY occurrence LIMIT 1', module || '_diagnosis') INTO diag USING record;
    END IF;
    IF NOT EXISTS (SELECT 1 FROM vh_detail d WHERE d.recordid = record) THEN
        INSERT INTO vh_detail (recordid) VALUES (record);
    END IF;
    UPDATE vh_detail d SET maininterventioncode = interv,
        maindiagnosiscode = CASE WHEN hasdiagnosis THEN diag ELSE d.maindiagnosiscode END
    WHERE d.recordid = record;
END $$;
CREATE OR REPLACE FUNCTION dad_replicateintervention(recordid integer) RETURNS void LANGUAGE plpgsql AS $$
BEGIN PERFORM fc_replicate_intervention(recordid, 'dad', true); END $$;
CREATE OR REPLACE FUNCTION sds_replicateintervention(recordid integer) RETURNS void LANGUAGE plpgsql AS $$
BEGIN PERFORM fc_replicate_intervention(recordid, 'sds', true); END $$;
CREATE OR REPLACE FUNCTION nacrs_replicateintervention(recordid integer) RETURNS void LANGUAGE plpgsql AS $$
BEGIN PERFORM fc_replicate_intervention(recordid, 'nacrs', false); END $$;

-- The abstract queue (031 cAQ_Save assigns a record to a coder; 028 cAQ_Complete, run when a save completes a record, e.g.
-- after the batch verify of Create File, moves its queue row into the audit).
CREATE TABLE IF NOT EXISTS vh_abstractqueue (recordid bigint NOT NULL, coder bigint, assignedby bigint, assignedtime timestamp);
CREATE TABLE IF NOT EXISTS aud_abstractqueueaudit (recordid bigint NOT NULL, userid bigint, assignedby bigint, assignedtime timestamp,
  iscompleted varchar(1), completedby bigint, completedtime timestamp);

-- Tools > File Management's NACRS submission work areas (001 cFileLayoutSubmitCIHI_NACRS0-3 and _NACRSCJRR3 through
-- cFileFactory; 001 cGetStoredProcedureNameNACRS names "FC_NACRSn_SubmitLoad" / "FC_NACRSn_Submit" + "2022" for fiscal 2022 on):
-- the same load and content as the screens' procedures above (these work areas offer no "include submitted").
CREATE OR REPLACE FUNCTION fc_nacrs0_submitload2022(tablename text, institution integer, datefrom text, dateto text, caretype text, lorlanixcoder integer)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM nacrs_2022_submit_load0(tablename, 0, institution, datefrom, dateto, caretype) $$;
CREATE OR REPLACE FUNCTION fc_nacrs0_submit2022(tablename text, province text, institution integer, batchyear text, batchperiod text,
    datefrom text, dateto text, caretype text, abstractnumberi integer, lorlanixcoder integer)
RETURNS TABLE (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, demographicelements text, admissionelements text, dischargeelements text, providerelements text, diagnosiselements text, interventionelements text, intervanaestelements text, bloodelements text, reproductiveelements text, miselements text, intervdateelements text, dischargeelements2 text, clusterelements text, clinicalelements text, projectelements text, mentalelements text, edelements text, bloodelements2 text, edvselements text, fiscal2022elements text)
LANGUAGE sql AS $$ SELECT * FROM nacrs_2022_submit_cihi0(tablename, province, institution, batchyear, batchperiod, datefrom, dateto, abstractnumberi, lorlanixcoder) $$;
CREATE OR REPLACE FUNCTION fc_nacrs1_submitload2022(tablename text, institution integer, datefrom text, dateto text, caretype text, lorlanixcoder integer)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM nacrs_2022_submit_load1(tablename, 0, institution, datefrom, dateto, caretype) $$;
CREATE OR REPLACE FUNCTION fc_nacrs1_submit2022(tablename text, province text, institution integer, batchyear text, batchperiod text,
    datefrom text, dateto text, caretype text, abstractnumberi integer, lorlanixcoder integer)
RETURNS TABLE (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, demographicelements text, admissionelements text, dischargeelements text, providerelements text, diagnosiselements text, interventionelements text, intervanaestelements text, bloodelements text, reproductiveelements text, miselements text, intervdateelements text, dischargeelements2 text, clusterelements text, clinicalelements text, projectelements text, mentalelements text, edelements text, bloodelements2 text, edvselements text, fiscal2022elements text)
LANGUAGE sql AS $$ SELECT * FROM nacrs_2022_submit_cihi1(tablename, province, institution, batchyear, batchperiod, datefrom, dateto, caretype, abstractnumberi, lorlanixcoder) $$;
CREATE OR REPLACE FUNCTION fc_nacrs2_submitload2022(tablename text, institution integer, datefrom text, dateto text, caretype text, lorlanixcoder integer)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM nacrs_2022_submit_load2(tablename, 0, institution, datefrom, dateto, caretype) $$;
CREATE OR REPLACE FUNCTION fc_nacrs2_submit2022(tablename text, province text, institution integer, batchyear text, batchperiod text,
    datefrom text, dateto text, caretype text, abstractnumberi integer, lorlanixcoder integer)
RETURNS TABLE (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, demographicelements text, admissionelements text, dischargeelements text, providerelements text, diagnosiselements text, interventionelements text, intervanaestelements text, bloodelements text, reproductiveelements text, miselements text, intervdateelements text, dischargeelements2 text, clusterelements text, clinicalelements text, projectelements text, mentalelements text, edelements text, bloodelements2 text, edvselements text, fiscal2022elements text)
LANGUAGE sql AS $$ SELECT * FROM nacrs_2022_submit_cihi2(tablename, province, institution, batchyear, batchperiod, datefrom, dateto, caretype, abstractnumberi, lorlanixcoder) $$;
CREATE OR REPLACE FUNCTION fc_nacrs3_submitload2022(tablename text, institution integer, datefrom text, dateto text, caretype text, lorlanixcoder integer)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM nacrs_2022_submit_load3(tablename, 0, institution, datefrom, dateto, caretype) $$;
CREATE OR REPLACE FUNCTION fc_nacrs3_submit2022(tablename text, province text, institution integer, batchyear text, batchperiod text,
    datefrom text, dateto text, caretype text, abstractnumberi integer, lorlanixcoder integer)
RETURNS TABLE (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, demographicelements text, admissionelements text, dischargeelements text, providerelements text, diagnosiselements text, interventionelements text, intervanaestelements text, bloodelements text, reproductiveelements text, miselements text, intervdateelements text, dischargeelements2 text, clusterelements text, clinicalelements text, projectelements text, mentalelements text, edelements text, bloodelements2 text, edvselements text, fiscal2022elements text)
LANGUAGE sql AS $$ SELECT * FROM nacrs_2022_submit_cihi3(tablename, province, institution, batchyear, batchperiod, datefrom, dateto, caretype, abstractnumberi, lorlanixcoder) $$;
CREATE OR REPLACE FUNCTION fc_nacrs3_submitcjrr2022(tablename text, province text, institution integer, batchyear text, batchperiod text,
    datefrom text, dateto text, caretype text, lorlanixcoder integer)
RETURNS TABLE (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, cjrrintervelements text, cjrr1elements text, cjrr2elements text)
LANGUAGE sql AS $$ SELECT * FROM nacrs_2022_submit_cjrr3(tablename, province, institution, batchyear, batchperiod, datefrom, dateto, caretype, lorlanixcoder) $$;

-- The submission screens' look-up codes (031 FC_*_CIHI_Submit: cGetLookUpList "EditLibrary", "DADCareType", "SDSCareType",
-- "AmcareTypeL0", "BatchPeriod"; 720, 1091, 2011 and 315 are the keys the screens select by default). The NACRS Level 1-3 screens'
-- care types ("AmcareTypeL1", "AmCareTypeL1", "AmCareType"): B all ambulatory care, B-C, B-D and B-E the groups fc_submit_load
-- filters on; 320, the key the Level 1-3 screens fall back to, is B; the File* work areas select B-E (Levels 0-2) and B (Level 3).
INSERT INTO lu_maintenance (recordid, filterlink, validfrom, validto, lookupid, usercode, validatecode, userdescription, validatedescription) VALUES
  (720, '', '2000-01-01', '2099-12-31', 'EditLibrary', 'S', 'S', 'System', 'System'),
  (721, '', '2000-01-01', '2099-12-31', 'EditLibrary', 'C', 'C', 'Custom', 'Custom'),
  (722, '', '2000-01-01', '2099-12-31', 'EditLibrary', 'B', 'B', 'Both', 'Both'),
  (1091, '', '2000-01-01', '2099-12-31', 'DADCareType', 'A', 'A', 'Acute', 'Acute'),
  (2011, '', '2000-01-01', '2099-12-31', 'SDSCareType', 'D', 'D', 'Day Surgery', 'Day Surgery'),
  (315, '', '2000-01-01', '2099-12-31', 'AmcareTypeL0', 'B', 'B', 'Ambulatory Care', 'Ambulatory Care'),
  (320, '', '2000-01-01', '2099-12-31', 'AmcareTypeL1', 'B', 'B', 'Ambulatory Care', 'Ambulatory Care'),
  (321, '', '2000-01-01', '2099-12-31', 'AmcareTypeL1', 'B-C', 'B-C', 'Clinic', 'Clinic'),
  (322, '', '2000-01-01', '2099-12-31', 'AmcareTypeL1', 'B-D', 'B-D', 'Day Surgery', 'Day Surgery'),
  (323, '', '2000-01-01', '2099-12-31', 'AmcareTypeL1', 'B-E', 'B-E', 'Emergency', 'Emergency'),
  (324, '', '2000-01-01', '2099-12-31', 'AmCareTypeL1', 'B', 'B', 'Ambulatory Care', 'Ambulatory Care'),
  (325, '', '2000-01-01', '2099-12-31', 'AmCareTypeL1', 'B-C', 'B-C', 'Clinic', 'Clinic'),
  (326, '', '2000-01-01', '2099-12-31', 'AmCareTypeL1', 'B-D', 'B-D', 'Day Surgery', 'Day Surgery'),
  (327, '', '2000-01-01', '2099-12-31', 'AmCareTypeL1', 'B-E', 'B-E', 'Emergency', 'Emergency'),
  (328, '', '2000-01-01', '2099-12-31', 'AmCareType', 'B', 'B', 'Ambulatory Care', 'Ambulatory Care'),
  (329, '', '2000-01-01', '2099-12-31', 'AmCareType', 'B-C', 'B-C', 'Clinic', 'Clinic'),
  (330, '', '2000-01-01', '2099-12-31', 'AmCareType', 'B-D', 'B-D', 'Day Surgery', 'Day Surgery'),
  (331, '', '2000-01-01', '2099-12-31', 'AmCareType', 'B-E', 'B-E', 'Emergency', 'Emergency')
ON CONFLICT (recordid) DO NOTHING;
INSERT INTO lu_maintenance (recordid, filterlink, validfrom, validto, lookupid, usercode, validatecode, userdescription, validatedescription)
  SELECT 70000 + p, '', '2000-01-01', '2099-12-31', 'BatchPeriod', lpad(p::text, 2, '0'), lpad(p::text, 2, '0'), 'Period ' || lpad(p::text, 2, '0'), 'Period ' || lpad(p::text, 2, '0')
  FROM generate_series(1, 13) p
ON CONFLICT (recordid) DO NOTHING;
-- The lists of the VALREFEN and MHRS contact file screens (FC_VALREFEN_CIHI_Contact: "VALREFENFacilityType", 1B accepts 1 or 2;
-- FC_MHRS_CIHI_Contact: "OwnershipMHRS", FP5 accepts 1 to 6, "LanguageMHRS", FP10 eng or fre, "FacilityTypeMHRS", FP11 1 to 5).
INSERT INTO lu_maintenance (recordid, filterlink, validfrom, validto, lookupid, usercode, validatecode, userdescription, validatedescription)
  SELECT 70110 + n, '', '2000-01-01', '2099-12-31', 'VALREFENFacilityType', n::text, n::text, 'Facility type ' || n, 'Facility type ' || n FROM generate_series(1, 2) n
  UNION ALL SELECT 70120 + n, '', '2000-01-01', '2099-12-31', 'OwnershipMHRS', n::text, n::text, 'Ownership ' || n, 'Ownership ' || n FROM generate_series(1, 6) n
  UNION ALL SELECT 70130 + n, '', '2000-01-01', '2099-12-31', 'FacilityTypeMHRS', n::text, n::text, 'Facility type ' || n, 'Facility type ' || n FROM generate_series(1, 5) n
  UNION ALL SELECT 70140 + n, '', '2000-01-01', '2099-12-31', 'LanguageMHRS', l, l, d, d FROM (VALUES (1, 'eng', 'English'), (2, 'fre', 'French')) x (n, l, d)
ON CONFLICT (recordid) DO NOTHING;
-- The quarters the VALREFEN, CCRS and MHRS file screens offer (FC_VALREFEN/CCRS/MHRS_CIHI_File: "BatchPeriodQ", whose validate
-- code cFileCreateBatchDatesQ and cGetBatchQuarter read: Q-01 April to June ... Q-04 January to March).
INSERT INTO lu_maintenance (recordid, filterlink, validfrom, validto, lookupid, usercode, validatecode, userdescription, validatedescription)
  SELECT 70100 + q, '', '2000-01-01', '2099-12-31', 'BatchPeriodQ', 'Q-0' || q, 'Q-0' || q, 'Quarter ' || q, 'Quarter ' || q
  FROM generate_series(1, 4) q
ON CONFLICT (recordid) DO NOTHING;

-- The facility file screens' lists (031 FC_DAD_CIHI_Institution.FillProvinces, FC_NACRS_CIHI_Facility.FillProvince:
--    LU_Maintenance "ReportingProvince", whose validate code the edits 01 13 05 / FIA02 and the record take; the NACRS
--    screen's FillReportLevel: "ReportingLevelCode", the levels FIY02 accepts (D for Ontario, FIY05)). The province keys are
--    the ones NACRS_SetProvinceCode (016) gives FK30014, in the order of the institution number's first character.
INSERT INTO lu_maintenance (recordid, filterlink, validfrom, validto, lookupid, usercode, validatecode, userdescription, validatedescription) VALUES
  (3001, '', '2000-01-01', '2099-12-31', 'ReportingProvince', 'NL', 'NL', 'Newfoundland and Labrador', 'Newfoundland and Labrador'),
  (3002, '', '2000-01-01', '2099-12-31', 'ReportingProvince', 'PE', 'PE', 'Prince Edward Island', 'Prince Edward Island'),
  (3003, '', '2000-01-01', '2099-12-31', 'ReportingProvince', 'NS', 'NS', 'Nova Scotia', 'Nova Scotia'),
  (3004, '', '2000-01-01', '2099-12-31', 'ReportingProvince', 'NB', 'NB', 'New Brunswick', 'New Brunswick'),
  (3005, '', '2000-01-01', '2099-12-31', 'ReportingProvince', 'QC', 'QC', 'Quebec', 'Quebec'),
  (3006, '', '2000-01-01', '2099-12-31', 'ReportingProvince', 'ON', 'ON', 'Ontario', 'Ontario'),
  (3007, '', '2000-01-01', '2099-12-31', 'ReportingProvince', 'MB', 'MB', 'Manitoba', 'Manitoba'),
  (3008, '', '2000-01-01', '2099-12-31', 'ReportingProvince', 'SK', 'SK', 'Saskatchewan', 'Saskatchewan'),
  (3009, '', '2000-01-01', '2099-12-31', 'ReportingProvince', 'AB', 'AB', 'Alberta', 'Alberta'),
  (3010, '', '2000-01-01', '2099-12-31', 'ReportingProvince', 'BC', 'BC', 'British Columbia', 'British Columbia'),
  (3011, '', '2000-01-01', '2099-12-31', 'ReportingProvince', 'NT', 'NT', 'Northwest Territories', 'Northwest Territories'),
  (3012, '', '2000-01-01', '2099-12-31', 'ReportingProvince', 'YT', 'YT', 'Yukon', 'Yukon'),
  (3013, '', '2000-01-01', '2099-12-31', 'ReportingProvince', 'NU', 'NU', 'Nunavut', 'Nunavut'),
  (3021, '', '2000-01-01', '2099-12-31', 'ReportingLevelCode', 'A', 'A', 'Level A', 'Level A'),
  (3022, '', '2000-01-01', '2099-12-31', 'ReportingLevelCode', 'B', 'B', 'Level B', 'Level B'),
  (3023, '', '2000-01-01', '2099-12-31', 'ReportingLevelCode', 'C', 'C', 'Level C', 'Level C'),
  (3024, '', '2000-01-01', '2099-12-31', 'ReportingLevelCode', 'D', 'D', 'Level D', 'Level D'),
  (3025, '', '2000-01-01', '2099-12-31', 'ReportingLevelCode', 'E', 'E', 'Level E', 'Level E')
ON CONFLICT (recordid) DO NOTHING;

-- NACRS correction and deletion (031 FC_NACRS0-3_CIHI_CorrectDeleteData through cGetStoredProcedureNameNACRS): which records,
-- from 001's correction and deletion layouts (cFileLayoutCorrect/DeleteCIHI_NACRS0-3) and the status codes the modules and the
-- windows write. A correction is a submitted visit changed since, not deleted: levels 0 and 3 submitted IsFileCreate 4002 with
-- IsCorrect 4012, levels 1 and 2 submitted 4003 with 4015 (028 ModuleNACRS0-3.SetFileCorrection on save, 031 cReSetModuleFlags_NACRS;
-- the windows then write 4013 / 4016). A deletion is a submitted visit deleted since (VH_Record.IsDelete 1 or 3, which 028
-- cRecordDelete sets, with IsCorrect 4012 / 4015). Both of the level's IsLiteSubmit, institution, admit date and care type as the
-- submission load takes them, with IsValid/IsCustomValid as the window's own sync codes them, in the work table named tableName.
CREATE OR REPLACE FUNCTION fc_nacrs_correctdelete_load(tablename text, institution integer, datefrom text, dateto text, caretype text,
    lite integer, filecreate bigint, correct bigint, validcodes bigint[], warncodes bigint[])
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE plpgsql AS $$
DECLARE
    work text := lower(tablename);
BEGIN
    EXECUTE format('DROP TABLE IF EXISTS %I', work);
    EXECUTE format('CREATE TABLE %I (recordid bigint NOT NULL, isvalid integer, iscustomvalid integer)', work);
    EXECUTE format('INSERT INTO %I SELECT r.recordid, CASE WHEN s.isvalid = ANY ($1) THEN 0 WHEN s.isvalid = ANY ($2) THEN 4 ELSE 3 END, '
        || 'CASE WHEN s.iscustomvalid IN (3988, 4010) THEN 0 WHEN s.iscustomvalid = 3989 THEN 4 ELSE 3 END '
        || 'FROM vh_record r JOIN vh_visit v ON v.recordid = r.recordid JOIN vh_status s ON s.recordid = r.recordid LEFT JOIN lu_miscodes m ON m.recordid = v.miscode '
        || 'WHERE coalesce(r.isprofile, 0) = 0 AND r.apptype = 30000 AND s.isfilecreate = $3 '
        || 'AND CASE WHEN $4 IS NULL THEN r.isdelete IN (1, 3) ELSE coalesce(r.isdelete, 0) = 0 AND s.iscorrect = $4 END '
        || 'AND CASE WHEN $5 = 1 THEN s.islitesubmit IN (4550, 4551) ELSE coalesce(s.islitesubmit, 0) IN (0, 4552) END '
        || 'AND v.institutionnumber = $6 AND v.admitdate::date BETWEEN $7::date AND $8::date AND ($9 NOT LIKE ''B-%%'' OR m.amcaregroup = ANY ('
        || 'CASE $9 WHEN ''B-C'' THEN ARRAY[''CL'', ''DI'', ''OT''] WHEN ''B-D'' THEN ARRAY[''DS''] ELSE ARRAY[''ED''] END)) ORDER BY r.recordid', work)
        USING validcodes, warncodes, filecreate, correct, lite, institution, datefrom, dateto, coalesce(caretype, '');
    RETURN QUERY EXECUTE format('SELECT recordid, isvalid, iscustomvalid FROM %I ORDER BY recordid', work);
END $$;
CREATE OR REPLACE FUNCTION nacrs_2022_correct_load0(tablename text, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_nacrs_correctdelete_load(tablename, institution, datefrom, dateto, caretype, 1, 4002, 4012, ARRAY[3981], ARRAY[3982, 3985, 3986]) $$;
CREATE OR REPLACE FUNCTION nacrs_2022_delete_load0(tablename text, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_nacrs_correctdelete_load(tablename, institution, datefrom, dateto, caretype, 1, 4002, NULL, ARRAY[3981], ARRAY[3982, 3985, 3986]) $$;
CREATE OR REPLACE FUNCTION nacrs_2022_correct_load1(tablename text, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_nacrs_correctdelete_load(tablename, institution, datefrom, dateto, caretype, 0, 4003, 4015, ARRAY[3981, 3984, 3985, 3986], ARRAY[3982, 3987, 4007]) $$;
CREATE OR REPLACE FUNCTION nacrs_2022_delete_load1(tablename text, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_nacrs_correctdelete_load(tablename, institution, datefrom, dateto, caretype, 0, 4003, NULL, ARRAY[3981, 3984, 3985, 3986], ARRAY[3982, 3987, 4007]) $$;
CREATE OR REPLACE FUNCTION nacrs_2022_correct_load2(tablename text, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$ SELECT * FROM nacrs_2022_correct_load1(tablename, institution, datefrom, dateto, caretype) $$;
CREATE OR REPLACE FUNCTION nacrs_2022_delete_load2(tablename text, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$ SELECT * FROM nacrs_2022_delete_load1(tablename, institution, datefrom, dateto, caretype) $$;
CREATE OR REPLACE FUNCTION nacrs_2022_correct_load3(tablename text, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_nacrs_correctdelete_load(tablename, institution, datefrom, dateto, caretype, 0, 4002, 4012, ARRAY[3981], ARRAY[3982, 3985]) $$;
CREATE OR REPLACE FUNCTION nacrs_2022_delete_load3(tablename text, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_nacrs_correctdelete_load(tablename, institution, datefrom, dateto, caretype, 0, 4002, NULL, ARRAY[3981], ARRAY[3982, 3985]) $$;

-- The correction file's lines: the work table's verified records (System library: the windows build their settings with it),
-- listed under the window's layout (156, 136, 138, 140) for its status, assessment and history statements, each with the
-- submission line's element columns (001's correction layouts take the submission element lists; the levels' groups are 155's).
DROP TYPE IF EXISTS fc_nacrs_line CASCADE;
CREATE TYPE fc_nacrs_line AS (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, demographicelements text, admissionelements text, dischargeelements text, providerelements text, diagnosiselements text, interventionelements text, intervanaestelements text, bloodelements text, reproductiveelements text, miselements text, intervdateelements text, dischargeelements2 text, clusterelements text, clinicalelements text, projectelements text, mentalelements text, edelements text, bloodelements2 text, edvselements text, fiscal2022elements text);
CREATE OR REPLACE FUNCTION fc_nacrs_correct_cihi(tablename text, layout integer, institution integer, batchyear text, batchperiod text)
RETURNS SETOF fc_nacrs_line LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fc_submit_list(tablename, layout, institution, batchyear, batchperiod, 0, 0, 0);
    RETURN QUERY SELECT l.recordid, l.batchnumber, l.abstractnumber,
        fc_elements(155, 'ControlElements', l.recordid, 30000), fc_elements(155, 'DemographicElements', l.recordid, 30000),
        fc_elements(155, 'AdmissionElements', l.recordid, 30000), fc_elements(155, 'DischargeElements', l.recordid, 30000),
        fc_elements(155, 'ProviderElements', l.recordid, 30000), fc_elements(155, 'DiagnosisElements', l.recordid, 30000),
        fc_elements(155, 'InterventionElements', l.recordid, 30000), fc_elements(155, 'IntervAnaestElements', l.recordid, 30000),
        fc_elements(155, 'BloodElements', l.recordid, 30000), fc_elements(155, 'ReproductiveElements', l.recordid, 30000),
        fc_elements(155, 'MISElements', l.recordid, 30000), fc_elements(155, 'IntervDateElements', l.recordid, 30000),
        fc_elements(155, 'DischargeElements2', l.recordid, 30000), fc_elements(155, 'ClusterElements', l.recordid, 30000),
        fc_elements(155, 'ClinicalElements', l.recordid, 30000), fc_elements(155, 'ProjectElements', l.recordid, 30000),
        fc_elements(155, 'MentalElements', l.recordid, 30000), fc_elements(155, 'EDElements', l.recordid, 30000),
        fc_elements(155, 'BloodElements2', l.recordid, 30000), fc_elements(155, 'EDVSElements', l.recordid, 30000),
        fc_elements(155, 'Fiscal2022Elements', l.recordid, 30000)
    FROM w3_filecreaterecordlist l
    WHERE l.layouttype = layout AND l.institutionnumber = fc_nacrs_correct_cihi.institution AND l.batchyear = fc_nacrs_correct_cihi.batchyear::integer
        AND l.batchperiod = fc_nacrs_correct_cihi.batchperiod
    ORDER BY l.abstractnumber;
END $$;
CREATE OR REPLACE FUNCTION nacrs_2022_correct_cihi0(tablename text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer)
RETURNS SETOF fc_nacrs_line LANGUAGE sql AS $$ SELECT * FROM fc_nacrs_correct_cihi(tablename, 156, institution, batchyear, batchperiod) $$;
CREATE OR REPLACE FUNCTION nacrs_2022_correct_cihi1(tablename text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer)
RETURNS SETOF fc_nacrs_line LANGUAGE sql AS $$ SELECT * FROM fc_nacrs_correct_cihi(tablename, 136, institution, batchyear, batchperiod) $$;
CREATE OR REPLACE FUNCTION nacrs_2022_correct_cihi2(tablename text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer, usegrouper integer DEFAULT 0)
RETURNS SETOF fc_nacrs_line LANGUAGE sql AS $$ SELECT * FROM fc_nacrs_correct_cihi(tablename, 138, institution, batchyear, batchperiod) $$;
CREATE OR REPLACE FUNCTION nacrs_2022_correct_cihi3(tablename text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer)
RETURNS SETOF fc_nacrs_line LANGUAGE sql AS $$ SELECT * FROM fc_nacrs_correct_cihi(tablename, 140, institution, batchyear, batchperiod) $$;

-- The deletion lines (every level): each record of the deletion work table with its control elements, marked first as 001's
-- deletion layouts mark the record for its line (SubmitRecordType FK30009 2, FileCreateDate FK30018 today) before they purge it.
CREATE OR REPLACE FUNCTION nacrs_2022_delete_cihi(tablename text, batchyear text, batchperiod text)
RETURNS TABLE (recordid bigint, controlelements text) LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE format('UPDATE nacrs_abstract a SET submitrecordtype = ''2'' FROM %I t WHERE t.recordid = a.recordid', lower(tablename));
    EXECUTE format('UPDATE vh_status s SET filecreatedate = to_char(now(), ''YYYY/MM/DD'') FROM %I t WHERE t.recordid = s.recordid', lower(tablename));
    RETURN QUERY EXECUTE format('SELECT t.recordid, fc_elements(155, ''ControlElements'', t.recordid, 30000) FROM %I t ORDER BY t.recordid', lower(tablename));
END $$;

-- Level 3's CJRR files, when the institution keeps CJRR worksheets (UseWorkSheetCJRR): corrections are the correction file's
-- verified records whose CJRR data is pending correction (VH_CJRR.IsCorrect 1, which the window then sets to 2), listed under 160,
-- with the CJRR submission file's elements (layout 159); deletions are the deletion work table's records with a VH_CJRR_Deleted row.
CREATE OR REPLACE FUNCTION nacrs_2022_correct_cjrr3(tablename text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer)
RETURNS TABLE (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, cjrrintervelements text, cjrr1elements text, cjrr2elements text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fc_submit_list(tablename, 160, institution, batchyear, batchperiod, 0, 0, 0);
    DELETE FROM w3_filecreaterecordlist l WHERE l.layouttype = 160 AND l.institutionnumber = nacrs_2022_correct_cjrr3.institution
        AND NOT EXISTS (SELECT 1 FROM vh_cjrr cj WHERE cj.recordid = l.recordid AND cj.iscorrect = 1);
    RETURN QUERY SELECT l.recordid, l.batchnumber, l.abstractnumber,
        fc_elements(159, 'ControlElements', l.recordid, 30000), fc_elements(159, 'CJRRIntervElements', l.recordid, 30000),
        fc_elements(159, 'CJRR1Elements', l.recordid, 30000), fc_elements(159, 'CJRR2Elements', l.recordid, 30000)
    FROM w3_filecreaterecordlist l
    WHERE l.layouttype = 160 AND l.institutionnumber = nacrs_2022_correct_cjrr3.institution AND l.batchyear = nacrs_2022_correct_cjrr3.batchyear::integer
        AND l.batchperiod = nacrs_2022_correct_cjrr3.batchperiod
    ORDER BY l.abstractnumber;
END $$;
CREATE OR REPLACE FUNCTION nacrs_2022_delete_cjrr(tablename text) RETURNS TABLE (recordid bigint, controlelements text) LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY EXECUTE format('SELECT t.recordid, fc_elements(159, ''ControlElements'', t.recordid, 30000) FROM %I t '
        || 'WHERE EXISTS (SELECT 1 FROM vh_cjrr_deleted d WHERE d.recordid = t.recordid) ORDER BY t.recordid', lower(tablename));
END $$;

-- PurgeCIHI, the window's last statement after the file is written: the deleted visits the deletion lines reported are purged, as
-- 001's deletion layouts purge each record after its line (028 ModuleNACRS1.Purge: its AUD_Purge row by the user, then cPurgeNACRS
-- clears the visit from its tables, each in db/schema.sql).
CREATE OR REPLACE FUNCTION nacrs_2022_purgecihi(tablename text, userid text) RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    t text;
BEGIN
    EXECUTE format('INSERT INTO aud_purge (moduletype, appid, recordid, chartnumber, visitdate, visittime, purgeuserid, purgedate, purgetime, isfilecreate, isfilecorrect) '
        || 'SELECT 30000, r.appid, r.recordid, r.chartnumber, v.visitdate, v.visittime, $1::integer, now(), now(), s.isfilecreate, s.iscorrect '
        || 'FROM %I w JOIN vh_record r ON r.recordid = w.recordid LEFT JOIN vh_visit v ON v.recordid = r.recordid LEFT JOIN vh_status s ON s.recordid = r.recordid', lower(tablename))
        USING userid;
    FOREACH t IN ARRAY ARRAY['vh_profile', 'vh_demographic', 'vh_visit', 'vh_status', 'vh_filecreatehistory', 'vh_interchangehistory', 'vh_record',
        'vh_cjrr', 'vh_cjrr_parts', 'nacrs_abstract', 'nacrs_assessment', 'nacrs_visit', 'nacrs_demographic', 'nacrs_admission', 'nacrs_discharge',
        'nacrs_calculated', 'nacrs_injury', 'nacrs_clinicaldecision', 'nacrs_specialist', 'nacrs_ancillary', 'nacrs_basicoption', 'nacrs_blood',
        'nacrs_consults', 'nacrs_death', 'nacrs_diagnosis', 'nacrs_dischargediagnosis', 'nacrs_intervention', 'nacrs_mentalhealth', 'nacrs_mis',
        'nacrs_presentingcomplaints', 'nacrs_project', 'nacrs_provider', 'nacrs_reproductivecare', 'nacrs_cancercare', 'nacrs_radiation',
        'nacrs_systemicdrug', 'nacrs_userdefinedset1', 'nacrs_userdefinedset2', 'nacrs_userdefinedset3', 'nacrs_userdefinedset4',
        'nacrs_userdefinedset5', 'nacrs_recordnotes'] LOOP
        EXECUTE format('DELETE FROM %I WHERE recordid IN (SELECT recordid FROM %I)', t, lower(tablename));
    END LOOP;
END $$;

-- DAD and SDS correction and deletion
-- (031 FC_DAD/SDS_CIHI_CorrectData and _DeleteData behind Tools > DAD/SDS > CIHI Correction / Deletion File;
-- cGetStoredProcedureNameDAD/SDS: "DAD_2022_" / "SDS_2022_" + piece). A correction takes a submitted record (IsFileCreate
-- 2082 / 16082) changed since: the module's save of a submitted record sets IsCorrect 2092 / 16092 (028 ModuleCCR/ModuleSDS
-- SetFileCorrection), the file sets 2093 / 16093 (cReSetFileCorrectDAD puts back 2091), as 001's cFileCorrectCIHI_DAD selects
-- them; a deletion takes a submitted record deleted since (VH_Record.IsDelete 1 or 3, 028 cRecordDelete; 001
-- cFileLayoutDeleteCIHI_DAD). Both in the discharge dates, at most 999 per file (001's "top 999"), in visit date and chart order.
-- Layouts: correction 133 (MADE 173) and 163 (183) hold the submission's groups; deletion 141 (174) and 164 (184) only the
-- control group (001 cFileElementsDeleteCIHI_DAD/SDS: 0101-0109, the submitted institution, batch and abstract numbers) with the
-- transaction type (0107, the abstract's RecordType) D, as 001's layout sets it.
INSERT INTO fc_submitgroup (layouttype, elementcolumn, groupid)
  SELECT l.c, s.elementcolumn, s.groupid FROM fc_submitgroup s JOIN (VALUES (132, 133), (172, 173), (162, 163), (182, 183)) l (s, c) ON s.layouttype = l.s
  UNION ALL VALUES (141, 'ControlElements', 10000), (174, 'ControlElements', 10000), (164, 'ControlElements', 20000), (184, 'ControlElements', 20000);

CREATE OR REPLACE FUNCTION fc_correct_records(institution integer, datefrom text, dateto text, apptype integer, filecreated bigint, tocorrect bigint, deleted boolean)
RETURNS TABLE (recordid bigint, isvalid bigint, iscustomvalid bigint) LANGUAGE sql AS $$
    SELECT r.recordid, s.isvalid, s.iscustomvalid FROM vh_record r JOIN vh_visit v ON v.recordid = r.recordid JOIN vh_status s ON s.recordid = r.recordid
    WHERE coalesce(r.isprofile, 0) = 0 AND r.apptype = $4 AND v.institutionnumber = $1 AND v.dischargedate::date BETWEEN $2::date AND $3::date
        AND s.isfilecreate = $5 AND CASE WHEN $7 THEN r.isdelete IN (1, 3) ELSE coalesce(r.isdelete, 0) = 0 AND s.iscorrect = $6 END
    ORDER BY v.visitdate, r.chartnumber, r.recordid $$;

-- The load: those records into the work table, IsValid and IsCustomValid as the screen's sync reads them (0, 4, else 3).
CREATE OR REPLACE FUNCTION fc_correct_load(tablename text, institution integer, datefrom text, dateto text, apptype integer, filecreated bigint,
    tocorrect bigint, deleted boolean, validcodes bigint[], warncodes bigint[], customvalidcodes bigint[], customwarncodes bigint[])
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE plpgsql AS $$
DECLARE
    work text := lower(tablename);
BEGIN
    EXECUTE format('DROP TABLE IF EXISTS %I', work);
    EXECUTE format('CREATE TABLE %I (recordid bigint NOT NULL, isvalid integer, iscustomvalid integer)', work);
    EXECUTE format('INSERT INTO %I SELECT c.recordid, CASE WHEN c.isvalid = ANY ($8) THEN 0 WHEN c.isvalid = ANY ($9) THEN 4 ELSE 3 END, '
        || 'CASE WHEN c.iscustomvalid = ANY ($10) THEN 0 WHEN c.iscustomvalid = ANY ($11) THEN 4 ELSE 3 END '
        || 'FROM fc_correct_records($1, $2, $3, $4, $5, $6, $7) c LIMIT 999', work)
        USING institution, datefrom, dateto, apptype, filecreated, tocorrect, deleted, validcodes, warncodes, customvalidcodes, customwarncodes;
    RETURN QUERY EXECUTE format('SELECT recordid, isvalid, iscustomvalid FROM %I ORDER BY recordid', work);
END $$;

-- The correction file's lines: the records fc_submit_list lists under the layout (those verified under the System library), with
-- the CIHI (fc_cihi_line) or MADE (fc_made_line) element columns of DAD and SDS.
DROP TYPE IF EXISTS fc_cihi_line CASCADE;
CREATE TYPE fc_cihi_line AS (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, fiscal2022elements text, controlelements2 text,
    demographicelements text, admissionelements text, dischargeelements text, patserviceelements text, providerelements text,
    diagnosiselements text, cancerstageelements text, interventionelements text, scuelements text, bopelements text, mentalelements text,
    bloodelements text, reproductiveelements text, grouperelements text, projectelements text, fiscal2018elements text, cjrrintervelements text,
    cjrr1elements text, cjrr2elements text, cjrr3elements text, cjrr4elements text, mental2elements text, blood2elements text);
DROP TYPE IF EXISTS fc_made_line CASCADE;
CREATE TYPE fc_made_line AS (recordid bigint, batchnumber integer, abstractnumber integer, controlelements text, demographicelements text,
    abstractidentificationelements text, nonresidentinfoelements text, deathinfoelements text, obstetricalinformationelements text,
    newbornstillborninformationelements text, alternatelevelcareelements text, mentalhealthelements text, supplementaldataelements text,
    designationnonalcdelayelements text, facilitytransferselements text, emergencyroomelements text, newfield2008_2009elements text,
    newfield2011_2012elements text, newfield2013_2014elements text, newfield2014_2015elements text, alternatelevelcareelements2 text);
CREATE OR REPLACE FUNCTION fc_cihi_lines(tablename text, layout integer, module integer, institution integer, batchyear text, batchperiod text)
RETURNS SETOF fc_cihi_line LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fc_submit_list(tablename, layout, institution, batchyear, batchperiod, 0, 0, 0);
    RETURN QUERY SELECT l.recordid, l.batchnumber, l.abstractnumber, fc_elements(layout, 'ControlElements', l.recordid, module),
        fc_elements(layout, 'Fiscal2022Elements', l.recordid, module), fc_elements(layout, 'ControlElements2', l.recordid, module),
        fc_elements(layout, 'DemographicElements', l.recordid, module), fc_elements(layout, 'AdmissionElements', l.recordid, module),
        fc_elements(layout, 'DischargeElements', l.recordid, module), fc_elements(layout, 'PatServiceElements', l.recordid, module),
        fc_elements(layout, 'ProviderElements', l.recordid, module), fc_elements(layout, 'DiagnosisElements', l.recordid, module),
        fc_elements(layout, 'CancerStageElements', l.recordid, module), fc_elements(layout, 'InterventionElements', l.recordid, module),
        fc_elements(layout, 'SCUElements', l.recordid, module), fc_elements(layout, 'BOPElements', l.recordid, module),
        fc_elements(layout, 'MentalElements', l.recordid, module), fc_elements(layout, 'BloodElements', l.recordid, module),
        fc_elements(layout, 'ReproductiveElements', l.recordid, module), fc_elements(layout, 'GrouperElements', l.recordid, module),
        fc_elements(layout, 'ProjectElements', l.recordid, module), fc_elements(layout, 'Fiscal2018Elements', l.recordid, module),
        fc_elements(layout, 'CJRRIntervElements', l.recordid, module), fc_elements(layout, 'CJRR1Elements', l.recordid, module),
        fc_elements(layout, 'CJRR2Elements', l.recordid, module), fc_elements(layout, 'CJRR3Elements', l.recordid, module),
        fc_elements(layout, 'CJRR4Elements', l.recordid, module), fc_elements(layout, 'Mental2Elements', l.recordid, module),
        fc_elements(layout, 'Blood2Elements', l.recordid, module)
    FROM w3_filecreaterecordlist l WHERE l.layouttype = layout AND l.institutionnumber = fc_cihi_lines.institution
        AND l.batchyear = fc_cihi_lines.batchyear::integer AND l.batchperiod = fc_cihi_lines.batchperiod ORDER BY l.batchnumber, l.abstractnumber;
END $$;
CREATE OR REPLACE FUNCTION fc_made_lines(tablename text, layout integer, module integer, institution integer, batchyear text, batchperiod text)
RETURNS SETOF fc_made_line LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fc_submit_list(tablename, layout, institution, batchyear, batchperiod, 0, 0, 0);
    RETURN QUERY SELECT l.recordid, l.batchnumber, l.abstractnumber, fc_elements(layout, 'ControlElements', l.recordid, module),
        fc_elements(layout, 'DemographicElements', l.recordid, module), fc_elements(layout, 'AbstractIdentificationElements', l.recordid, module),
        fc_elements(layout, 'NonResidentInfoElements', l.recordid, module), fc_elements(layout, 'DeathInfoElements', l.recordid, module),
        fc_elements(layout, 'ObstetricalInformationElements', l.recordid, module), fc_elements(layout, 'NewbornStillbornInformationElements', l.recordid, module),
        fc_elements(layout, 'AlternateLevelCareElements', l.recordid, module), fc_elements(layout, 'MentalHealthElements', l.recordid, module),
        fc_elements(layout, 'SupplementalDataElements', l.recordid, module), fc_elements(layout, 'DesignationNonALCDelayElements', l.recordid, module),
        fc_elements(layout, 'FacilityTransfersElements', l.recordid, module), fc_elements(layout, 'EmergencyRoomElements', l.recordid, module),
        fc_elements(layout, 'NewField2008_2009Elements', l.recordid, module), fc_elements(layout, 'NewField2011_2012Elements', l.recordid, module),
        fc_elements(layout, 'NewField2013_2014Elements', l.recordid, module), fc_elements(layout, 'NewField2014_2015Elements', l.recordid, module),
        fc_elements(layout, 'AlternateLevelCareElements2', l.recordid, module)
    FROM w3_filecreaterecordlist l WHERE l.layouttype = layout AND l.institutionnumber = fc_made_lines.institution
        AND l.batchyear = fc_made_lines.batchyear::integer AND l.batchperiod = fc_made_lines.batchperiod ORDER BY l.batchnumber, l.abstractnumber;
END $$;

-- The deletion file's lines: every record of the work table, transaction type D, its control group.
CREATE OR REPLACE FUNCTION fc_delete_lines(tablename text, layout integer, module text) RETURNS TABLE (recordid bigint, controlelements text) LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE format('UPDATE %I a SET recordtype = %L FROM %I t WHERE a.recordid = t.recordid', module || '_abstract', 'D', lower(tablename));
    RETURN QUERY EXECUTE format('SELECT t.recordid, fc_elements($1, %L, t.recordid, $2) FROM %I t ORDER BY t.recordid', 'ControlElements', lower(tablename))
        USING layout, CASE module WHEN 'dad' THEN 10000 ELSE 20000 END;
END $$;

-- PurgeCIHI, run with the deletion file's audit: the records sent deleted are purged as 001's deletion layout purges them (Module.Purge,
-- 028 cPurgeDAD/cPurgeSDS: the record's rows of its VH_ and module tables), each audited in AUD_Purge (as 028 cSavePurgeLog) by the user.
CREATE OR REPLACE FUNCTION fc_purge_records(tablename text, userid text, module text) RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    t text;
BEGIN
    EXECUTE format('INSERT INTO aud_purge (moduletype, appid, recordid, institutionnumber, chartnumber, purgeuserid, purgedate, purgetime, batchyear, batchperiod, '
        || 'batchnumber, abstractnumber, isvalid, isfilecreate, isfilecorrect, deletereason) SELECT r.apptype, r.appid, r.recordid, i.validatecode, r.chartnumber, $1::integer, '
        || 'now(), now(), a.batchyear, a.batchperiod, a.batchnumber, a.abstractnumber, s.isvalid, s.isfilecreate, s.iscorrect, r.deletereason FROM %I w '
        || 'JOIN vh_record r ON r.recordid = w.recordid LEFT JOIN vh_visit v ON v.recordid = r.recordid LEFT JOIN inst_lookup i ON i.recordid = v.institutionnumber '
        || 'LEFT JOIN vh_status s ON s.recordid = r.recordid LEFT JOIN %I a ON a.recordid = r.recordid', lower(tablename), module || '_abstract') USING userid;
    FOR t IN SELECT c.table_name FROM information_schema.columns c JOIN information_schema.tables b ON b.table_schema = c.table_schema AND b.table_name = c.table_name
             WHERE c.table_schema = current_schema() AND b.table_type = 'BASE TABLE' AND c.column_name = 'recordid'
               AND (c.table_name LIKE 'vh\_%' OR c.table_name LIKE module || '\_%') LOOP
        EXECUTE format('DELETE FROM %I WHERE recordid IN (SELECT recordid FROM %I)', t, lower(tablename));
    END LOOP;
END $$;

-- DAD (module 10000): correction 133 / MADE 173, deletion 141 / MADE 174.
CREATE OR REPLACE FUNCTION dad_2022_correct_load(tablename text, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_correct_load(tablename, institution, datefrom, dateto, 10000, 2082, 2092, false, ARRAY[2061]::bigint[], ARRAY[2062]::bigint[], ARRAY[2176, 2179]::bigint[], ARRAY[2177]::bigint[]) $$;
CREATE OR REPLACE FUNCTION dad_2022_delete_load(tablename text, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_correct_load(tablename, institution, datefrom, dateto, 10000, 2082, 2092, true, ARRAY[2061]::bigint[], ARRAY[2062]::bigint[], ARRAY[2176, 2179]::bigint[], ARRAY[2177]::bigint[]) $$;
CREATE OR REPLACE FUNCTION dad_2022_correct_fullcount(institution integer, datefrom text, dateto text, caretype text) RETURNS TABLE (recordcount bigint) LANGUAGE sql AS $$
    SELECT count(*) FROM fc_correct_records(institution, datefrom, dateto, 10000, 2082, 2092, false) $$;
CREATE OR REPLACE FUNCTION dad_2022_delete_fullcount(institution integer, datefrom text, dateto text, caretype text) RETURNS TABLE (recordcount bigint) LANGUAGE sql AS $$
    SELECT count(*) FROM fc_correct_records(institution, datefrom, dateto, 10000, 2082, 2092, true) $$;
CREATE OR REPLACE FUNCTION dad_2022_correct_cihi(tablename text, province text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer)
RETURNS SETOF fc_cihi_line LANGUAGE sql AS $$ SELECT * FROM fc_cihi_lines(tablename, 133, 10000, institution, batchyear, batchperiod) $$;
CREATE OR REPLACE FUNCTION dad_2022_correct_made(tablename text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer)
RETURNS SETOF fc_made_line LANGUAGE sql AS $$ SELECT * FROM fc_made_lines(tablename, 173, 10000, institution, batchyear, batchperiod) $$;
CREATE OR REPLACE FUNCTION dad_2022_delete_cihi(tablename text, batchyear text, batchperiod text) RETURNS TABLE (recordid bigint, controlelements text) LANGUAGE sql AS $$
    SELECT * FROM fc_delete_lines(tablename, 141, 'dad') $$;
CREATE OR REPLACE FUNCTION dad_2022_delete_made(tablename text, batchyear text, batchperiod text) RETURNS TABLE (recordid bigint, controlelements text) LANGUAGE sql AS $$
    SELECT * FROM fc_delete_lines(tablename, 174, 'dad') $$;
CREATE OR REPLACE FUNCTION dad_2022_purgecihi(tablename text, userid text) RETURNS void LANGUAGE sql AS $$ SELECT fc_purge_records(tablename, userid, 'dad') $$;

-- SDS (module 20000): correction 163 / MADE 183, deletion 164 / MADE 184.
CREATE OR REPLACE FUNCTION sds_2022_correct_load(tablename text, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_correct_load(tablename, institution, datefrom, dateto, 20000, 16082, 16092, false, ARRAY[16061]::bigint[], ARRAY[16062]::bigint[], ARRAY[16064, 16067]::bigint[], ARRAY[16065]::bigint[]) $$;
CREATE OR REPLACE FUNCTION sds_2022_delete_load(tablename text, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, isvalid integer, iscustomvalid integer) LANGUAGE sql AS $$
    SELECT * FROM fc_correct_load(tablename, institution, datefrom, dateto, 20000, 16082, 16092, true, ARRAY[16061]::bigint[], ARRAY[16062]::bigint[], ARRAY[16064, 16067]::bigint[], ARRAY[16065]::bigint[]) $$;
CREATE OR REPLACE FUNCTION sds_2022_correct_fullcount(institution integer, datefrom text, dateto text, caretype text) RETURNS TABLE (recordcount bigint) LANGUAGE sql AS $$
    SELECT count(*) FROM fc_correct_records(institution, datefrom, dateto, 20000, 16082, 16092, false) $$;
CREATE OR REPLACE FUNCTION sds_2022_delete_fullcount(institution integer, datefrom text, dateto text, caretype text) RETURNS TABLE (recordcount bigint) LANGUAGE sql AS $$
    SELECT count(*) FROM fc_correct_records(institution, datefrom, dateto, 20000, 16082, 16092, true) $$;
CREATE OR REPLACE FUNCTION sds_2022_correct_cihi(tablename text, province text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer)
RETURNS SETOF fc_cihi_line LANGUAGE sql AS $$ SELECT * FROM fc_cihi_lines(tablename, 163, 20000, institution, batchyear, batchperiod) $$;
CREATE OR REPLACE FUNCTION sds_2022_correct_made(tablename text, institution integer, batchyear text, batchperiod text, lorlanixcoder integer)
RETURNS SETOF fc_made_line LANGUAGE sql AS $$ SELECT * FROM fc_made_lines(tablename, 183, 20000, institution, batchyear, batchperiod) $$;
CREATE OR REPLACE FUNCTION sds_2022_delete_cihi(tablename text, batchyear text, batchperiod text) RETURNS TABLE (recordid bigint, controlelements text) LANGUAGE sql AS $$
    SELECT * FROM fc_delete_lines(tablename, 164, 'sds') $$;
CREATE OR REPLACE FUNCTION sds_2022_delete_made(tablename text, batchyear text, batchperiod text) RETURNS TABLE (recordid bigint, controlelements text) LANGUAGE sql AS $$
    SELECT * FROM fc_delete_lines(tablename, 184, 'sds') $$;
CREATE OR REPLACE FUNCTION sds_2022_purgecihi(tablename text, userid text) RETURNS void LANGUAGE sql AS $$ SELECT fc_purge_records(tablename, userid, 'sds') $$;
