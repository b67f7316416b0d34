using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Linq;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Holds no state, and each call builds a new cCommand from its arguments. Order between
    /// commands matters only where one command reads a column another writes, for example
    /// DischargeDate, which CommandVisitDisch sets and CommandVisitDate05 reads.
    /// </summary>
    public static class cChangeAssessmentDataIRRS
    {
        //*****************************************************************
        public static ICommand CommandRecordModule(eModuleID moduleID, int appLink, int assessmentType, long recordID)
        {
            // Reassigns the record to a module by casting the enum to its integer value and
            // storing it as AppID, together with AppLink and AssessmentType. Only the row with a
            // matching RecordID changes, so a missing row makes this a no-op.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update VH_Record set" +
                "  AppID = @aID" +
                ",AppLink = @aLink" +
                ",AssessmentType  = @aType" +
            "  where RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@aID", DbType.Int64, 0, (int)moduleID));
            theCommand.Parameters.Include(new cParameter("@aLink", DbType.Int64, 0, appLink));
            theCommand.Parameters.Include(new cParameter("@aType", DbType.Int64, 0, assessmentType));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecAU_DischF(long recordID, int dType)
        {
            // Sets DischAssessType on an existing IRRS_SecA row and changes nothing if the record
            // has no SecA row. CommandSecAI_DischF covers that case by inserting the row.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update IRRS_SecA set" +
                "  DischAssessType = @dType" +
            "  where RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@dType", DbType.Int32, 0, dType));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecAI_DischF(long recordID, int dType)
        {
            // Insert counterpart of CommandSecAU_DischF. The not exists guard adds a row only when
            // RecordID has none, so it does not duplicate a row the update already covered. top 1
            // limits the select over IRRS_SecA to a single output row.
            cCommand theCommand = new(eCommandType.TextStatement,
            " insert into IRRS_SecA (RecordID, DischAssessType)" +
            " select top 1 @rID, @dType" +
            " from IRRS_SecA" +
            " where not exists (select 1 from IRRS_SecA where RecordID = @rID)");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@dType", DbType.Int32, 0, dType));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecAU_TrackF(long recordID, int dType)
        {
            // Besides storing the track type, this blanks A9 to null. CommandVisitDate01 treats a
            // null A9 as empty and falls back to AdmitDate, so a later CurrentIRRS_01 visit-date
            // recompute yields AdmitDate.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update IRRS_SecA set" +
                       "  A9 = null" +
                 ",DischTrackType = @dType" +
            "  where RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@dType", DbType.Int32, 0, dType));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecAI_TrackF(long recordID, int dType)
        {
            // Insert counterpart of CommandSecAU_TrackF. It writes the same null A9 and dType for
            // a record that has no SecA row yet, and the not exists guard makes it a no-op
            // otherwise.
            cCommand theCommand = new(eCommandType.TextStatement,
            " insert into IRRS_SecA (RecordID, A9, DischTrackType)" +
            " select top 1 @rID, null, @dType" +
            " from IRRS_SecA where not exists (select 1 from IRRS_SecA where RecordID = @rID)");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@dType", DbType.Int32, 0, dType));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandRecordEnctr(long recordID, long linkID, long enctrID)
        {
            // Writes LinkID and EnctrID on the record row. CommandVisitDisch, CommandSecRU and
            // CommandSecRI later find their source rows by matching VH_Record.EnctrID.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update VH_Record set" +
                "  LinkID = @lID" +
                ",EnctrID = @eID" +
            "  where RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int32, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandDemographic(long recordID, long enctrID)
        {
            // Copies identity fields from the source record (RecordID = enctrID) onto the target
            // record, with the derived table u holding the source row. If the source row is
            // missing, the join produces nothing and the target keeps its values; unlisted columns
            // such as RecordID are never touched.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update VH_Demographic set" +
                "  FirstName = u.FirstName" +
                ",MiddleName = u.MiddleName" +
                ",LastName = u.LastName" +
                ",MaidenName = u.MaidenName" +
                ",Gender = u.Gender" +
                ",BirthDate = u.BirthDate" +
                ",HealthCareNumber = u.HealthCareNumber" +
                ",HCNVersion = u.HCNVersion" +
                ",HCNProvince = u.HCNProvince" +
                ",PostalCode = u.PostalCode" +
            "  from (select * from VH_Demographic where RecordID = @eID) as u" +
            "  where VH_Demographic.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandVisitLink(long recordID, long linkID)
        {
            // Copies only AdmitDate, and takes it from the linkID record rather than the
            // encounter. CommandVisitDate01 and CommandVisitDate03 fall back to this AdmitDate
            // when their date field is empty.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update VH_Visit set" +
                "  AdmitDate = u.AdmitDate" +
            "  from (select * from VH_Visit where RecordID = @lID) as u" +
            "  where VH_Visit.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandVisit(long recordID, long enctrID)
        {
            // Copies the institution and registration fields of VH_Visit from the encounter
            // record. Visit dates are set separately by CommandVisitLink, CommandVisitDisch and
            // CommandVisitDate.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update VH_Visit set" +
                "  InstitutionNumber = u.InstitutionNumber" +
                ",MISCode = u.MISCode" +
                ",RegisterNumber = u.RegisterNumber" +
                ",EncounterNumber = u.EncounterNumber" +
                ",VisitNurseArea = u.VisitNurseArea" +
            "  from (select * from VH_Visit where RecordID = @eID) as u" +
            "  where VH_Visit.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandVisitIRRSU(long recordID, long enctrID)
        {
            // Update half of the IRRS_Visit copy. It does nothing when the target has no
            // IRRS_Visit row, and CommandVisitIRRSI then creates one.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update IRRS_Visit set" +
                "  cihiEncounterID = u.cihiEncounterID" +
                ",cihiReferralID = u.cihiReferralID" +
                ",SensitivityLevel = u.SensitivityLevel" +
            "  from (select * from IRRS_Visit where RecordID = @eID) as u" +
            "  where IRRS_Visit.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandVisitIRRSI(long recordID, long enctrID)
        {
            // Insert half of the IRRS_Visit copy, selecting from the source row itself. Example:
            // source present and target absent inserts one row with RecordID = recordID; target
            // already present inserts zero rows; source absent also inserts nothing.
            cCommand theCommand = new(eCommandType.TextStatement,
            " insert into IRRS_Visit (RecordID, cihiEncounterID, cihiReferralID, SensitivityLevel)" +
            "  select @rID, cihiEncounterID, cihiReferralID, SensitivityLevel" +
            "  from IRRS_Visit where RecordID = @eID" +
            "  and not exists (select 1 from IRRS_Visit where RecordID = @rID)");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecAU(long recordID, long enctrID)
        {
            // Copies the A4, A6b, Suffix and A7a–A7k block of IRRS_SecA from the encounter. A9,
            // A12, A2b/A2c and the discharge type columns are handled by separate commands.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update IRRS_SecA set" +
                "  A6b = u.A6b" +
                ",A4 = u.A4" +
                ",Suffix = u.Suffix" +
                ",A7a = u.A7a" +
                ",A7b = u.A7b" +
                ",A7c = u.A7c" +
                ",A7d = u.A7d" +
                ",A7e = u.A7e" +
                ",A7f = u.A7f" +
                ",A7g = u.A7g" +
                ",A7h = u.A7h" +
                ",A7i = u.A7i" +
                ",A7j = u.A7j" +
                ",A7k = u.A7k" +
            "  from (select * from IRRS_SecA where RecordID = @eID) as u" +
            "  where IRRS_SecA.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecAI(long recordID, long enctrID)
        {
            // Insert half for the same SecA columns. Other columns of a new row get whatever the
            // table gives unlisted columns.
            cCommand theCommand = new(eCommandType.TextStatement,
            " insert into IRRS_SecA (RecordID,A6b,A4,Suffix,A7a,A7b,A7c,A7d,A7e,A7f,A7g,A7h,A7i,A7j,A7k)" +
            "  select @rID,A6b,A4,Suffix,A7a,A7b,A7c,A7d,A7e,A7f,A7g,A7h,A7i,A7j,A7k" +
            "  from IRRS_SecA where RecordID = @eID" +
            "  and not exists (select 1 from IRRS_SecA where RecordID = @rID)");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecA12U(long recordID, long enctrID)
        {
            // Copies only A12 from the encounter's SecA row; A12 is the date CommandVisitDate03
            // prefers over AdmitDate. The target SecA row must already exist for this to change
            // anything.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update IRRS_SecA set" +
                "  A12 = u.A12" +
            "  from (select * from IRRS_SecA where RecordID = @eID) as u" +
            "  where IRRS_SecA.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecA2U(long recordID, long enctrID)
        {
            // Copies A2b and A2c alone. Like CommandSecA12U, it only updates an existing target
            // row.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update IRRS_SecA set" +
                "  A2b = u.A2b" +
                ",A2c = u.A2c" +
            "  from (select * from IRRS_SecA where RecordID = @eID) as u" +
            "  where IRRS_SecA.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecBU(long recordID, long enctrID)
        {
            // Update half of the IRRS_SecB copy (B4, ResidenceCode, B5a/B5b, B11a–B11l) from the
            // encounter record.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update IRRS_SecB set" +
                "  B4 = u.B4" +
                ",ResidenceCode = u.ResidenceCode" +
                ",B5a = u.B5a" +
                ",B5b = u.B5b" +
                ",B11a = u.B11a" +
                ",B11b = u.B11b" +
                ",B11c = u.B11c" +
                ",B11d = u.B11d" +
                ",B11e = u.B11e" +
                ",B11f = u.B11f" +
                ",B11g = u.B11g" +
                ",B11h = u.B11h" +
                ",B11i = u.B11i" +
                ",B11j = u.B11j" +
                ",B11k = u.B11k" +
                ",B11l = u.B11l" +
            "  from (select * from IRRS_SecB where RecordID = @eID) as u" +
            "  where IRRS_SecB.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecBI(long recordID, long enctrID)
        {
            // Insert half for IRRS_SecB. Its column list matches CommandSecBU, and the two lists
            // must stay in step, or an inserted row and an updated row would carry different data.
            cCommand theCommand = new(eCommandType.TextStatement,
            " insert into IRRS_SecB (RecordID, B4, ResidenceCode, B5a, B5b," +
            "  B11a, B11b, B11c, B11d, B11e, B11f, B11g, B11h, B11i, B11j, B11k, B11l)" +
            "  select @rID, B4, ResidenceCode, B5a, B5b," +
            "  B11a, B11b, B11c, B11d, B11e, B11f, B11g, B11h, B11i, B11j, B11k, B11l" +
            "  from IRRS_SecB where RecordID = @eID" +
            "  and not exists (select 1 from IRRS_SecB where RecordID = @rID)");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecADU(long recordID, long enctrID)
        {
            // Update half of the IRRS_SecAD copy of AD1, AD2 and AD4a–AD4c from the encounter
            // record.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update IRRS_SecAD set" +
                "  AD1 = u.AD1" +
                ",AD2 = u.AD2" +
                ",AD4a = u.AD4a" +
                ",AD4b = u.AD4b" +
                ",AD4c = u.AD4c" +
            "  from (select * from IRRS_SecAD where RecordID = @eID) as u" +
            "  where IRRS_SecAD.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecADI(long recordID, long enctrID)
        {
            // Insert half for IRRS_SecAD, guarded by not exists like the other insert forms, so it
            // only fills a target that has no SecAD row.
            cCommand theCommand = new(eCommandType.TextStatement,
            " insert into IRRS_SecAD (RecordID,AD1,AD2,AD4a,AD4b,AD4c)" +
            "  select @rID,AD1,AD2,AD4a,AD4b,AD4c" +
            "  from IRRS_SecAD where RecordID = @eID" +
            "  and not exists (select 1 from IRRS_SecAD where RecordID = @rID)");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandVisitD_Clear(long recordID)
        {
            // Sets DischargeDate to an empty string literal rather than null. CommandVisitDate05
            // would then copy that value into VisitDate.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update VH_Visit set" +
                "  DischargeDate = ''" +
            "  where VH_Visit.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecA_Clear(long recordID)
        {
            // Resets to 0 both discharge type columns that the DischF and TrackF commands write.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update IRRS_SecA set" +
                "  DischAssessType = 0" +
                ",DischTrackType = 0" +
            "  where RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecA12_Clear(long recordID)
        {
            // Sets A12 to an empty string. CommandVisitDate03 treats this as empty (len 0), so
            // after the clear a CurrentIRRS_03 recompute falls back to AdmitDate.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update IRRS_SecA set" +
                "  A12 = ''" +
            "  where RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecR_Clear(long recordID)
        {
            // Zeroes R2 and R4 on the record's IRRS_SecR row. CommandSecRU or CommandSecRI can
            // later refill them from a qualifying encounter row.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update IRRS_SecR set" +
                "  R2 = 0" +
                ",R4 = 0" +
            "  where IRRS_SecR.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandVisitDisch(long recordID, long enctrID)
        {
            // Unlike the other copies, this finds its source by VH_Record.EnctrID = @eID rather
            // than by RecordID. It considers only records whose AppID is one of two fixed values
            // and whose VH_Status.IsFileCreate equals a fixed value. If no record qualifies, the
            // derived table is empty and DischargeDate stays unchanged.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update VH_Visit set" +
                "  DischargeDate = u.DischargeDate" +
            "  from (" +
            "  select v.*" +
            "  from VH_Visit v" +
            "  inner join VH_Record r on v.RecordID = r.RecordID" +
            "  inner join VH_Status s on v.RecordID = s.RecordID" +
            "  where r.AppID in (700004, 700005)" +
            "  and s.IsFileCreate = 335522" +
            "  and r.EnctrID = @eID" +
            "  ) as u" +
            "  where VH_Visit.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecRU(long recordID, long enctrID)
        {
            // Applies the same source rule as CommandVisitDisch to IRRS_SecR, copying R2 and R4
            // from a qualifying record tied to the encounter. Nothing changes when no record
            // qualifies or when the target has no SecR row.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update IRRS_SecR set" +
                "  R2 = u.R2" +
                ",R4 = u.R4" +
            "  from (" +
            "  select v.*" +
            "  from IRRS_SecR v" +
            "  inner join VH_Record r on v.RecordID = r.RecordID" +
            "  inner join VH_Status s on v.RecordID = s.RecordID" +
            "  where r.AppID in (700004, 700005)" +
            "  and s.IsFileCreate = 335522" +
            "  and r.EnctrID = @eID" +
            "  ) as u" +
            "  where IRRS_SecR.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandSecRI(long recordID, long enctrID)
        {
            // Insert half for IRRS_SecR, using the same joins and filters. The select yields rows
            // only for qualifying source records, and the not exists guard skips the insert when
            // the target already has a SecR row.
            cCommand theCommand = new(eCommandType.TextStatement,
            " insert into IRRS_SecR (RecordID, R2, R4)" +
            "  select @rID, R2, R4" +
            "  from IRRS_SecR v" +
            "  inner join VH_Record r on v.RecordID = r.RecordID" +
            "  inner join VH_Status s on v.RecordID = s.RecordID" +
            "  where r.AppID in (700004, 700005)" +
            "  and s.IsFileCreate = 335522" +
            "  and r.EnctrID = @eID" +
            "  and not exists (select 1 from IRRS_SecR where RecordID = @rID)");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            theCommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandCurrentFlag(long linkID)
        {
            // Runs stored procedure SetCurrentFlagIRRS instead of a text statement; its only
            // parameter is @linkID.
            cCommand theCommand = new(eCommandType.StoredProcedure, "SetCurrentFlagIRRS", "");

            theCommand.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, linkID));

            return theCommand;
        }
        //*****************************************************************
        public static ICommand CommandVisitDate(eModuleID moduleID, long recordID)
        {
            // Picks the visit-date rule by module: CurrentIRRS_01 uses A9 with a fallback, 05 and
            // 06 copy A9 unconditionally, 03 uses A12 with a fallback, and 02 and 04 use
            // DischargeDate. Any other module ID returns null, so the caller gets no command to
            // run.
            switch (moduleID)
            {
                case eModuleID.CurrentIRRS_01:
                    return CommandVisitDate01(moduleID, recordID);
                case (eModuleID.CurrentIRRS_05):
                case (eModuleID.CurrentIRRS_06):
                    return CommandVisitDate02(moduleID, recordID);
                case eModuleID.CurrentIRRS_03:
                    return CommandVisitDate03(moduleID, recordID);
                case (eModuleID.CurrentIRRS_04):
                case (eModuleID.CurrentIRRS_02):
                    return CommandVisitDate05(moduleID, recordID);
            }
            return null;
        }
        //*****************************************************************
        private static ICommand CommandVisitDate01(eModuleID moduleID, long recordID)
        {
            // VisitDate becomes A9 unless A9 is null or zero-length, in which case AdmitDate is
            // used. Example: a null A9 becomes '' through isnull, len gives 0, and AdmitDate is
            // used; a filled A9 is used as is. T-SQL len ignores trailing blanks, so an all-space
            // A9 also counts as empty. All three inner joins must match, or no row is updated.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update v set v.VisitDate =" +
            " (case when len(isnull(ia.A9, '')) = 0 then v.AdmitDate else ia.A9 end)" +
            "  from VH_Record r" +
            "  inner join VH_Visit v on r.RecordID = v.RecordID" +
            "  inner join IRRS_SecA ia on r.RecordID = ia.RecordID" +
            "  where r.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));

            return theCommand;
        }
        //*****************************************************************
        private static ICommand CommandVisitDate02(eModuleID moduleID, long recordID)
        {
            // Copies A9 with no fallback, so a null A9, as left by CommandSecAU_TrackF, makes
            // VisitDate null.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update v set v.VisitDate = ia.A9" +
            "  from VH_Record r" +
            "  inner join VH_Visit v on r.RecordID = v.RecordID" +
            "  inner join IRRS_SecA ia on r.RecordID = ia.RecordID" +
            "  where r.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));

            return theCommand;
        }
        //*****************************************************************
        private static ICommand CommandVisitDate03(eModuleID moduleID, long recordID)
        {
            // Same rule as CommandVisitDate01 but driven by A12: a null or empty A12 gives
            // AdmitDate, otherwise A12.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update v set v.VisitDate =" +
            " (case when len(isnull(ia.A12, '')) = 0 then v.AdmitDate else ia.A12 end)" +
            "  from VH_Record r" +
            "  inner join VH_Visit v on r.RecordID = v.RecordID" +
            "  inner join IRRS_SecA ia on r.RecordID = ia.RecordID" +
            "  where r.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));

            return theCommand;
        }
        //*****************************************************************
        private static ICommand CommandVisitDate05(eModuleID moduleID, long recordID)
        {
            // Copies the visit's own DischargeDate. IRRS_SecA is joined but not read, yet the
            // inner join still means no update happens unless the record has a SecA row.
            cCommand theCommand = new(eCommandType.TextStatement,
            " update v set v.VisitDate = v.DischargeDate" +
            "  from VH_Record r" +
            "  inner join VH_Visit v on r.RecordID = v.RecordID" +
            "  inner join IRRS_SecA ia on r.RecordID = ia.RecordID" +
            "  where r.RecordID = @rID");

            theCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));

            return theCommand;
        }
    }
}
