-- The current assessment of a CCRS, MHRS or IRRS link: every save, delete and link change calls SetCurrentFlagCCRS / MHRS / IRRS
-- (@linkID), which marks the latest assessment of the link (VH_Record.LinkID) as current (VH_Record.IsCurrent = 1, the rest 0),
-- the record the finds and the chart joins read. The latest is the one the purges make current (028 cPurgeMHRS
-- CommandResetIsCurrent): the highest UserCode (the assessment date the edits copy into it), then the highest RecordID; a deleted
-- record (IsDelete = 1) is never current. Called with no link (a batch that is only the procedure's name), every link of the module.
CREATE OR REPLACE FUNCTION setcurrentflag(linkid bigint, apptype integer) RETURNS void LANGUAGE sql AS $$
  UPDATE vh_record v SET iscurrent = (v.recordid IS NOT DISTINCT FROM (SELECT r.recordid FROM vh_record r WHERE r.linkid = v.linkid
    AND r.apptype = $2 AND r.isdelete = 0 ORDER BY r.usercode DESC NULLS LAST, r.recordid DESC LIMIT 1))::integer
  WHERE v.apptype = $2 AND ($1 IS NULL OR v.linkid = $1) $$;
CREATE OR REPLACE FUNCTION setcurrentflagccrs(linkid bigint DEFAULT NULL) RETURNS void LANGUAGE sql AS $$ SELECT setcurrentflag($1, 200000) $$;
CREATE OR REPLACE FUNCTION setcurrentflagmhrs(linkid bigint DEFAULT NULL) RETURNS void LANGUAGE sql AS $$ SELECT setcurrentflag($1, 300000) $$;
CREATE OR REPLACE FUNCTION setcurrentflagirrs(linkid bigint DEFAULT NULL) RETURNS void LANGUAGE sql AS $$ SELECT setcurrentflag($1, 700000) $$;
