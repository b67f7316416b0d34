-- Record tables and procedures the module saves and sign-in call that no other file holds (issue 21); plainest working form.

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
