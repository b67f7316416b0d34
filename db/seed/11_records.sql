-- Record tables and procedures the module saves and sign-in call that no other file holds; plainest working form.

-- VH_CJRR: the CJRR submission state of a visit (028 cRecordDeleteNACRS_CJRR marks IsFile / IsCorrect when a NACRS record is
-- deleted; 001's CJRR files read it).
CREATE TABLE IF NOT EXISTS vh_cjrr (recordid bigint NOT NULL, isfile integer, iscorrect integer, datefrom timestamp, dateto timestamp,
  caretype integer);

-- W3_CacheStatus: whether a profile cache must be reloaded (028 cGetProfileRefreshCacheStatus reads isnull(IsDirty, 0) for a
-- cache type and sign-in type, cSetProfileRefreshCacheStatus clears it). No row: nothing to reload.
CREATE TABLE IF NOT EXISTS w3_cachestatus (cachetype integer NOT NULL, logintype integer NOT NULL, isdirty integer);

-- DEF_CalculateDays_Login(@Coder, @Login): run at sign-in (028 cCalculateDaysLogin, Login 1) and for all records from the
-- deficiency tools (031 cCalculateDays, Login 0): recounts the days of the open chart deficiencies (DEF_Record, the deficiency
-- module's fields of 10_fields.sql): total days from the header start date to its end date (today while open), and the
-- deficiency days without the days on hold. DEF_Record names no coder, so every deficiency record is recounted.
CREATE OR REPLACE FUNCTION def_calculatedays_login(coder integer, login integer) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    UPDATE def_record d SET deficiencytotaldays = t.days::text,
                            deficiencydays = (t.days - CASE WHEN isnumeric(d.holddays) = 1 THEN d.holddays::numeric ELSE 0 END)::text
    FROM (SELECT recordid, (CASE WHEN isdate(headerenddate) = 1 THEN to_date(headerenddate, 'YYYY/MM/DD') ELSE current_date END
                            - to_date(headerstartdate, 'YYYY/MM/DD')) AS days
          FROM def_record WHERE isdate(headerstartdate) = 1 AND coalesce(isdelete, 0) = 0) t
    WHERE d.recordid = t.recordid;
END $$;

-- DEF_CalculateDays(@RecordID): run when a deficiency is saved (028 ModuleDEF.PostSave, which reads the days back from
-- DEF_Information; 031 cCalculateDays): that record's days, counted as DEF_CalculateDays_Login counts them.
CREATE OR REPLACE FUNCTION def_calculatedays(recordid integer) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    UPDATE def_record d SET deficiencytotaldays = t.days::text,
                            deficiencydays = (t.days - CASE WHEN isnumeric(d.holddays) = 1 THEN d.holddays::numeric ELSE 0 END)::text
    FROM (SELECT r.recordid, (CASE WHEN isdate(r.headerenddate) = 1 THEN to_date(r.headerenddate, 'YYYY/MM/DD') ELSE current_date END
                              - to_date(r.headerstartdate, 'YYYY/MM/DD')) AS days
          FROM def_record r WHERE r.recordid = def_calculatedays.recordid AND isdate(r.headerstartdate) = 1) t
    WHERE d.recordid = t.recordid;
END $$;

-- DEF_GetNextKey: the number of a new deficiency (028 cGetHeaderNumber, ModuleDEF.PostNew: DEF_Record.DeficiencyNumber; its first
-- detail, DEF_Detail.DetailNumber, takes the one above it): one above the highest number the deficiencies hold.
CREATE OR REPLACE FUNCTION def_getnextkey() RETURNS TABLE (nextkey bigint) LANGUAGE sql STABLE AS $$
  SELECT coalesce(max(k.number), 0) + 1 FROM (
    SELECT deficiencynumber::bigint AS number FROM def_record WHERE deficiencynumber ~ '^[0-9]{1,18}$'
    UNION ALL SELECT detailnumber::bigint FROM def_detail WHERE detailnumber ~ '^[0-9]{1,18}$') k
$$;
