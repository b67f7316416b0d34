-- MDS (CCRS) submission file (031 fFileCreateCCRS behind Tools > MDS (CCRS) > CIHI Insert/Update Data Submission File; its
-- data panel FC_CCRS_CIHI_FileData calls cGetStoredProcedureNameCCRS: "CCRS_2022_" + piece, layout 200, AppType 200000). The
-- records, period and statuses are those of 001's CCRS layout (cFileLayoutCIHI_CCRS), the first commit's own SQL of this file:
--   a CCRS assessment (AppType 200000) of the institution is to send when not deleted and not yet sent (VH_Status.IsFileCreate
--   27090, as the module's New sets it; sent 27089), or when flagged for correction (IsCorrect 27092; sent 27093; none 27091),
--   a deleted one then sent as a delete; its period date is the visit date, or the admission date for a full admission
--   assessment (AssessmentType 26043) whose visit falls at most 14 days after it; IsValid 27084 verified, 27083 verified with
--   warnings, else to verify; IsCustomValid 27097 verified, 27096 with warnings, else to verify.
-- An assessment whose link's first record (VH_Record.LinkID, the admission) is neither sent nor in the same file is not sent
-- (fFileCreateCCRS: "... with the corresponding assessment not submitted (this error prevents these assessments from being sent)").

-- The field groups of the line's five element columns (the CCRS sections: A with the control and identification groups,
-- B-F, G-K, L-R with the signatures; AElements2 names none).
INSERT INTO fc_submitgroup (layouttype, elementcolumn, groupid)
  SELECT 200, c.elementcolumn, g FROM (VALUES ('AElements', 200000, 200500), ('BCDEFElements', 200600, 201000),
    ('GHIJKElements', 201100, 201500), ('LOMNPQRElements', 201600, 202200)) c (elementcolumn, low, high)
  CROSS JOIN generate_series(c.low, c.high, 100) g
  UNION ALL SELECT 200, 'LOMNPQRElements', 202301;

-- The batch: the institution's assessments to send in the dates (with includeSubmit 1 also those already sent), with their
-- module, link and the panel's codes (isvalid/iscustomvalid 0 verified, 4 with warnings, 3 to verify, 5 a delete; iscorrect
-- 0 insert, 1 correction, 2 delete).
CREATE OR REPLACE FUNCTION ccrs_batch(institution integer, datefrom text, dateto text, includesubmit integer DEFAULT 0)
RETURNS TABLE (recordid bigint, appid integer, linkid bigint, isvalid integer, iscustomvalid integer, iscorrect integer) LANGUAGE sql AS $$
    SELECT r.recordid, r.appid, r.linkid,
        CASE WHEN r.isdelete <> 0 THEN 5 WHEN s.isvalid = 27084 THEN 0 WHEN s.isvalid = 27083 THEN 4 ELSE 3 END,
        CASE WHEN r.isdelete <> 0 THEN 5 WHEN s.iscustomvalid = 27097 THEN 0 WHEN s.iscustomvalid = 27096 THEN 4 ELSE 3 END,
        CASE WHEN r.isdelete <> 0 THEN 2 WHEN s.iscorrect = 27092 OR s.isfilecreate = 27089 THEN 1 ELSE 0 END
    FROM vh_record r JOIN vh_visit v ON v.recordid = r.recordid JOIN vh_status s ON s.recordid = r.recordid
    WHERE r.isprofile = 0 AND r.apptype = 200000 AND v.institutionnumber = $1
      AND ((r.isdelete = 0 AND (s.isfilecreate = 27090 OR ($4 = 1 AND s.isfilecreate = 27089))) OR s.iscorrect = 27092)
      AND (v.visitdate::date BETWEEN $2::date AND $3::date
           OR (v.admitdate::date BETWEEN $2::date AND $3::date AND r.assessmenttype = 26043 AND v.visitdate::date - v.admitdate::date <= 14)) $$;

-- The load: the batch into the work table (with each record's link), returned as the panel reads it.
CREATE OR REPLACE FUNCTION ccrs_2022_submit_load(tablename text, includesubmit integer, institution integer, datefrom text, dateto text, caretype text)
RETURNS TABLE (recordid bigint, appid integer, isvalid integer, iscustomvalid integer, iscorrect integer) LANGUAGE plpgsql AS $$
DECLARE
    work text := lower(tablename);
BEGIN
    EXECUTE format('DROP TABLE IF EXISTS %I', work);
    EXECUTE format('CREATE TABLE %I (recordid bigint NOT NULL, appid integer, isvalid integer, iscustomvalid integer, iscorrect integer, linkid bigint)', work);
    EXECUTE format('INSERT INTO %I (recordid, appid, isvalid, iscustomvalid, iscorrect, linkid) '
        || 'SELECT b.recordid, b.appid, b.isvalid, b.iscustomvalid, b.iscorrect, b.linkid FROM ccrs_batch($1, $2, $3, $4) b', work)
        USING institution, datefrom, dateto, coalesce(includesubmit, 0);
    RETURN QUERY EXECUTE format('SELECT recordid, appid, isvalid, iscustomvalid, iscorrect FROM %I ORDER BY recordid', work);
END $$;

-- The sync: the work table's codes read again from VH_Status (delete rows stay 5).
CREATE OR REPLACE FUNCTION ccrs_2022_submit_sync(tablename text) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE format('UPDATE %I t SET isvalid = CASE WHEN s.isvalid = 27084 THEN 0 WHEN s.isvalid = 27083 THEN 4 ELSE 3 END, '
        || 'iscustomvalid = CASE WHEN s.iscustomvalid = 27097 THEN 0 WHEN s.iscustomvalid = 27096 THEN 4 ELSE 3 END '
        || 'FROM vh_status s WHERE s.recordid = t.recordid AND t.iscorrect <> 2', lower(tablename));
END $$;

-- The file content: the work table's inserts and corrections that passed under the edit library (as fc_submit_list), and its
-- deletes, less the assessments whose link's first record is neither sent nor listed; listed by link, visit date and record
-- (each admission before its assessments), numbered, and returned with the line's element columns.
CREATE OR REPLACE FUNCTION ccrs_2022_submit_cihi(tablename text, province text, institution integer, batchyear text, batchperiod text,
    lorlanixcoder integer, editlibrary integer DEFAULT 0)
RETURNS TABLE (recordid bigint, aelements text, bcdefelements text, ghijkelements text, lomnpqrelements text, aelements2 text) LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM w3_filecreaterecordlist l WHERE l.layouttype = 200 AND l.institutionnumber = ccrs_2022_submit_cihi.institution
        AND l.batchyear = ccrs_2022_submit_cihi.batchyear::integer AND l.batchperiod = ccrs_2022_submit_cihi.batchperiod;
    EXECUTE format('INSERT INTO w3_filecreaterecordlist (layouttype, institutionnumber, batchyear, batchperiod, batchperiodid, batchnumber, abstractnumber, recordid) '
        || 'SELECT 200, $1, $2, $3, $4, 1, 0, t.recordid FROM %I t WHERE t.iscorrect = 2 OR CASE $5 WHEN 2 THEN t.isvalid <> 3 AND t.iscustomvalid <> 3 '
        || 'WHEN 1 THEN t.iscustomvalid <> 3 ELSE t.isvalid <> 3 END', lower(tablename))
        USING institution, batchyear::integer, batchperiod, batchperiod::bigint, coalesce(editlibrary, 0);
    DELETE FROM w3_filecreaterecordlist l USING vh_record r, vh_status p
    WHERE l.layouttype = 200 AND l.institutionnumber = ccrs_2022_submit_cihi.institution AND l.batchyear = ccrs_2022_submit_cihi.batchyear::integer
      AND l.batchperiod = ccrs_2022_submit_cihi.batchperiod AND r.recordid = l.recordid AND p.recordid = r.linkid AND r.linkid <> r.recordid
      AND p.isfilecreate = 27090 AND NOT EXISTS (SELECT 1 FROM w3_filecreaterecordlist x WHERE x.layouttype = 200 AND x.recordid = r.linkid
          AND x.institutionnumber = l.institutionnumber AND x.batchyear = l.batchyear AND x.batchperiod = l.batchperiod);
    UPDATE w3_filecreaterecordlist l SET abstractnumber = o.n
    FROM (SELECT x.recordid, row_number() OVER (ORDER BY r.linkid, v.visitdate NULLS FIRST, x.recordid) AS n
          FROM w3_filecreaterecordlist x JOIN vh_record r ON r.recordid = x.recordid JOIN vh_visit v ON v.recordid = x.recordid
          WHERE x.layouttype = 200 AND x.institutionnumber = ccrs_2022_submit_cihi.institution AND x.batchyear = ccrs_2022_submit_cihi.batchyear::integer
            AND x.batchperiod = ccrs_2022_submit_cihi.batchperiod) o
    WHERE l.layouttype = 200 AND l.recordid = o.recordid AND l.institutionnumber = ccrs_2022_submit_cihi.institution
      AND l.batchyear = ccrs_2022_submit_cihi.batchyear::integer AND l.batchperiod = ccrs_2022_submit_cihi.batchperiod;
    RETURN QUERY SELECT l.recordid, fc_elements(200, 'AElements', l.recordid, r.appid), fc_elements(200, 'BCDEFElements', l.recordid, r.appid),
        fc_elements(200, 'GHIJKElements', l.recordid, r.appid), fc_elements(200, 'LOMNPQRElements', l.recordid, r.appid),
        fc_elements(200, 'AElements2', l.recordid, r.appid)
    FROM w3_filecreaterecordlist l JOIN vh_record r ON r.recordid = l.recordid
    WHERE l.layouttype = 200 AND l.institutionnumber = ccrs_2022_submit_cihi.institution AND l.batchyear = ccrs_2022_submit_cihi.batchyear::integer
      AND l.batchperiod = ccrs_2022_submit_cihi.batchperiod
    ORDER BY l.abstractnumber;
END $$;

-- The listed records sent (001 cFileLayoutCIHI_CCRS CommandAbstract, CommandStatusCorrect, CommandStatusFile and
-- CommandStatusFileMeds, in that order): the abstract takes the batch year and period, corrections and new records their
-- sent codes, complete (27088) and the file date, their medications the file mark.
CREATE OR REPLACE FUNCTION ccrs_2022_submit_status(institution integer, batchyear text, batchperiod text) RETURNS void LANGUAGE sql AS $$
    UPDATE ccrs_abstract a SET batchyear = l.batchyear, batchperiod = l.batchperiodid FROM w3_filecreaterecordlist l, vh_status s
    WHERE l.recordid = a.recordid AND s.recordid = a.recordid AND s.isfilecreate = 27090
      AND l.layouttype = 200 AND l.institutionnumber = $1 AND l.batchyear = $2::integer AND l.batchperiod = $3;
    UPDATE vh_status s SET iscorrect = 27093, iscomplete = 27088, filecreatedate = to_char(now(), 'YYYY/MM/DD') FROM w3_filecreaterecordlist l
    WHERE l.recordid = s.recordid AND s.iscorrect = 27092 AND l.layouttype = 200 AND l.institutionnumber = $1 AND l.batchyear = $2::integer AND l.batchperiod = $3;
    UPDATE vh_status s SET isfilecreate = 27089, iscomplete = 27088, filecreatedate = to_char(now(), 'YYYY/MM/DD') FROM w3_filecreaterecordlist l
    WHERE l.recordid = s.recordid AND s.isfilecreate = 27090 AND l.layouttype = 200 AND l.institutionnumber = $1 AND l.batchyear = $2::integer AND l.batchperiod = $3;
    UPDATE ccrs_secu_medication m SET isfile = '1' FROM w3_filecreaterecordlist l
    WHERE l.recordid = m.recordid AND l.layouttype = 200 AND l.institutionnumber = $1 AND l.batchyear = $2::integer AND l.batchperiod = $3 $$;

-- The window's checks after its verify (cCheckParentFile_CCRS, cCheckParentValid_CCRS): the batch's assessments whose link's
-- first record is not sent and not in the batch; those whose first record is in the batch but not verified (the window then
-- marks them not verified, cUpdateValidFlagE_CCRS).
CREATE OR REPLACE FUNCTION ccrs_checkparentfile(institution integer, datefrom text, dateto text) RETURNS TABLE (recordid bigint) LANGUAGE sql AS $$
    SELECT b.recordid FROM ccrs_batch($1, $2, $3) b JOIN vh_status p ON p.recordid = b.linkid
    WHERE b.linkid <> b.recordid AND p.isfilecreate = 27090 AND b.linkid NOT IN (SELECT x.recordid FROM ccrs_batch($1, $2, $3) x) $$;
CREATE OR REPLACE FUNCTION ccrs_checkparentvalid(institution integer, datefrom text, dateto text) RETURNS TABLE (recordid bigint) LANGUAGE sql AS $$
    SELECT b.recordid FROM ccrs_batch($1, $2, $3) b JOIN ccrs_batch($1, $2, $3) p ON p.recordid = b.linkid
    WHERE b.linkid <> b.recordid AND p.isvalid = 3 $$;

-- The CIHI MDS (CCRS) file of Tools > File Management's CCRS node (001 cFileLayoutCIHI_CCRS): the procedures of its file
-- content, named by 001's cGetStoredProcedureNameCCRS (piece + "2019"), list the batch (ccrs_batch) into W3_FileCreateListCCRS,
-- each its assessment types (VH_Record.AssessmentType, as each module's PostNew sets it): AD the admission and re-entry (0A 26041,
-- 09 26042), UP the update (17 26052), FA the full assessments (01 26043, 02 26044, 03 26045), QA the quarterly (05 26047), DC
-- the discharges (06 26049, 07 26050, 08 26051); MD the batch's assessments with medications not yet sent (CCRS_SecU_Medication.
-- IsFile), MD delete those with medications taken off (CCRS_SecU_MedicationDeleted). SortType is the procedure's (AD 11, UP 12,
-- FA 13, QA 14, MD 15, DC 17, MD delete 18: the layout's purge leaves the medication rows' records, 15 and 18, alone); Y3 is 'D'
-- for a deleted record (its delete sent, it is purged), as for the medications taken off. Each procedure lists its rows anew.
CREATE TABLE IF NOT EXISTS w3_filecreatelistccrs (recordid bigint NOT NULL, appid integer, linkid bigint, institutionnumber integer NOT NULL,
    batchyear integer, batchperiod varchar(2), batchperiodid bigint, y3 varchar(1), sorttype integer, isvalid integer, iscustomvalid integer, iscorrect integer);

CREATE OR REPLACE FUNCTION fc_ccrs_list(institution integer, batchyear text, batchperiod text, datefrom text, dateto text, sorttype integer,
    assessmenttypes bigint[], medications text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
    DELETE FROM w3_filecreatelistccrs l WHERE l.institutionnumber = $1 AND l.batchyear = $2::integer AND l.batchperiod = $3 AND l.sorttype = $6;
    INSERT INTO w3_filecreatelistccrs (recordid, appid, linkid, institutionnumber, batchyear, batchperiod, batchperiodid, y3, sorttype, isvalid, iscustomvalid, iscorrect)
    SELECT b.recordid, b.appid, b.linkid, $1, $2::integer, $3, $3::bigint, CASE WHEN b.iscorrect = 2 OR $8 = 'deleted' THEN 'D' END, $6,
        b.isvalid, b.iscustomvalid, b.iscorrect
    FROM ccrs_batch($1, $4, $5) b JOIN vh_record r ON r.recordid = b.recordid
    WHERE CASE $8 WHEN 'tosend' THEN EXISTS (SELECT 1 FROM ccrs_secu_medication m WHERE m.recordid = b.recordid AND m.isfile IS DISTINCT FROM '1')
        WHEN 'deleted' THEN EXISTS (SELECT 1 FROM ccrs_secu_medicationdeleted m WHERE m.recordid = b.recordid)
        ELSE r.assessmenttype = ANY ($7) END $$;

CREATE OR REPLACE FUNCTION fc_ccrs_ad_submitcorrect2019(province text, institution integer, batchyear text, batchperiod text, datefrom text, dateto text)
RETURNS void LANGUAGE sql AS $$ SELECT fc_ccrs_list($2, $3, $4, $5, $6, 11, ARRAY[26041, 26042]) $$;
CREATE OR REPLACE FUNCTION fc_ccrs_up_submitcorrect2019(province text, institution integer, batchyear text, batchperiod text, datefrom text, dateto text)
RETURNS void LANGUAGE sql AS $$ SELECT fc_ccrs_list($2, $3, $4, $5, $6, 12, ARRAY[26052]) $$;
CREATE OR REPLACE FUNCTION fc_ccrs_fa_submitcorrect2019(province text, institution integer, batchyear text, batchperiod text, datefrom text, dateto text)
RETURNS void LANGUAGE sql AS $$ SELECT fc_ccrs_list($2, $3, $4, $5, $6, 13, ARRAY[26043, 26044, 26045]) $$;
CREATE OR REPLACE FUNCTION fc_ccrs_qa_submitcorrect2019(province text, institution integer, batchyear text, batchperiod text, datefrom text, dateto text)
RETURNS void LANGUAGE sql AS $$ SELECT fc_ccrs_list($2, $3, $4, $5, $6, 14, ARRAY[26047]) $$;
CREATE OR REPLACE FUNCTION fc_ccrs_md_submitcorrect2019(province text, institution integer, batchyear text, batchperiod text, datefrom text, dateto text)
RETURNS void LANGUAGE sql AS $$ SELECT fc_ccrs_list($2, $3, $4, $5, $6, 15, NULL, 'tosend') $$;
CREATE OR REPLACE FUNCTION fc_ccrs_dc_submitcorrect2019(province text, institution integer, batchyear text, batchperiod text, datefrom text, dateto text)
RETURNS void LANGUAGE sql AS $$ SELECT fc_ccrs_list($2, $3, $4, $5, $6, 17, ARRAY[26049, 26050, 26051]) $$;
CREATE OR REPLACE FUNCTION fc_ccrs_md_delete2019(province text, institution integer, batchyear text, batchperiod text, datefrom text, dateto text)
RETURNS void LANGUAGE sql AS $$ SELECT fc_ccrs_list($2, $3, $4, $5, $6, 18, NULL, 'deleted') $$;

-- The file's lines: the listed records, each once, as the MDS file makes them (ccrs_2022_submit_cihi: the verified inserts and
-- corrections and the deletes, less the assessments whose link's first record is neither sent nor listed, in link and visit
-- order, with the element columns); the records it leaves out are taken off the list (the layout marks the listed ones sent).
CREATE OR REPLACE FUNCTION fc_ccrs_getfilerecords(institution integer, batchyear text, batchperiod text)
RETURNS TABLE (recordid bigint, aelements text, bcdefelements text, ghijkelements text, lomnpqrelements text, aelements2 text) LANGUAGE plpgsql AS $$
BEGIN
    DROP TABLE IF EXISTS w3_fc_ccrs_records, w3_fc_ccrs_lines;
    CREATE TEMP TABLE w3_fc_ccrs_records ON COMMIT DROP AS SELECT DISTINCT l.recordid, l.appid, l.isvalid, l.iscustomvalid, l.iscorrect, l.linkid
    FROM w3_filecreatelistccrs l WHERE l.institutionnumber = $1 AND l.batchyear = $2::integer AND l.batchperiod = $3;
    CREATE TEMP TABLE w3_fc_ccrs_lines ON COMMIT DROP AS SELECT f.* FROM ccrs_2022_submit_cihi('w3_fc_ccrs_records', '', $1, $2, $3, 0)
        WITH ORDINALITY f (recordid, aelements, bcdefelements, ghijkelements, lomnpqrelements, aelements2, n);
    DELETE FROM w3_filecreaterecordlist l WHERE l.layouttype = 200 AND l.institutionnumber = $1 AND l.batchyear = $2::integer AND l.batchperiod = $3;
    DELETE FROM w3_filecreatelistccrs l WHERE l.institutionnumber = $1 AND l.batchyear = $2::integer AND l.batchperiod = $3
        AND l.recordid NOT IN (SELECT x.recordid FROM w3_fc_ccrs_lines x);
    RETURN QUERY SELECT x.recordid, x.aelements, x.bcdefelements, x.ghijkelements, x.lomnpqrelements, x.aelements2 FROM w3_fc_ccrs_lines x ORDER BY x.n;
END $$;
