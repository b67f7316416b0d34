/*
 * Copies values from the module being saved to the other records that share its link or encounter
 * key. It builds one parameterized SQL statement per target table and runs them all as one batch.
 * Execute checks both keys, then collects an update and an insert command for each table. Each
 * helper reads its values from module.Fields through GetFieldElementSystem and binds them together
 * with keys from ModuleDataAccess. Updates skip the record identified by RecordKey, while inserts
 * add a missing row for every AppType 700000 record of the encounter, the current one included.
 */
using System;
using System.Data;
using Common = LORLANIX.Common.cCommonMethods;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// The class holds no fields, so every command is rebuilt from the module passed in, using the
    /// field values it holds at the time of the call.
    /// </summary>
    internal static class cSaveSyncEncounterIRRS
    {
        public static void Execute(ClassInterfaces.IModule module)
        {
            // Both keys must be positive. With LinkKey 0, or EnctrKey 0, or any negative value, no
            // command is built and nothing is written, because the link- and encounter-scoped
            // statements below need a real key to select the records they touch.
            if (module.ModuleDataAccess.LinkKey <= 0
                || module.ModuleDataAccess.EnctrKey <= 0
            )
            {
                return;
            }



            // Commands are only collected here and are handed over in one ExecuteStatements call
            // at the end, so the order of the Include calls below is the order in which the
            // statements are passed on.
            DataAccess.cCommands commands = new DataAccess.cCommands();

            // VH_Record

            commands.Include(UpdateRecordLinks(module));

            // VH_Visit

            commands.Include(UpdateVH_VisitL(module));      // adm
            // UpdateVH_VisitL scopes by LinkID while UpdateVH_VisitE scopes by EnctrID, so the
            // admission date reaches every linked record and the remaining visit fields reach only
            // records of the same encounter.
            commands.Include(UpdateVH_VisitE(module));      // Disch

            // IRRS_Visit

            commands.Include(UpdateIRRS_VisitE(module));
            // Each table gets its update before its insert. The update changes existing rows of
            // the other records, then the insert adds the rows still missing with the same values,
            // so neither statement undoes the other.
            commands.Include(InsertIRRS_VisitE(module));

            //IRRS_SecA

            commands.Include(UpdateIRRS_SecA(module));
            commands.Include(InsertIRRS_SecA(module));

            // IRRS_SecB

            commands.Include(UpdateIRRS_SecB(module));
            // The SecB statements read IRRS_SecA.DischTrackType, so they follow the SecA pair. A
            // SecA row inserted just above does not set DischTrackType, and if that column is
            // null, isnull treats it as 0.
            commands.Include(InsertIRRS_SecB(module));

            // IRRS_SecAD - Disch

            commands.Include(UpdateIRRS_SecAD(module));
            // SecAD, like SecA, is filtered only by encounter and AppType, without the
            // DischTrackType check that the SecB pair applies.
            commands.Include(InsertIRRS_SecAD(module));

            // Only the CurrentIRRS_0R module writes the referral ID; every other module ID skips
            // both registration statements.
            if (module.ModuleElement.ModuleID == ClassInterfaces.eModuleID.CurrentIRRS_0R)
            {
                // IRRS_VisitR - Registration

                commands.Include(UpdateIRRS_VisitR(module));
                // Because they are included after InsertIRRS_VisitE, and if the batch runs in
                // inclusion order, UpdateIRRS_VisitR also reaches the IRRS_Visit rows that insert
                // created for other records of the encounter.
                commands.Include(InsertIRRS_VisitR(module));
            }

            // execute changes

            DataAccess.cDataAccess.GetInstance().ExecuteStatements(commands);   // as we have encounter key it is mandatory to keep them all together

        }

        // VH_Record

        private static ClassInterfaces.ICommand UpdateRecordLinks(ClassInterfaces.IModule module)
        {
            // Region and hospital come from fields FK700104 and FK700105. Unlike the other
            // statements here, they are written to every VH_Record with this LinkID, including the
            // current record and regardless of AppType.
            long linkKey = module.ModuleDataAccess.LinkKey;
            string dr = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700104"], 1);
            string hl = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700105"], 1);

            var c = new DataAccess.cCommand(ClassInterfaces.eCommandType.TextStatement,
             @"update r 
                set r.RegionID = @rID, r.HospitalID = @hID 
                from VH_Record r 
                where r.LinkID = @lID ", "");

            // @lID is the only filter, so with LinkKey 42 every record whose LinkID is 42 receives
            // the same region and hospital values.
            c.Parameters.Include(new DataAccess.cParameter("@lID", DbType.Int64, 0, linkKey));
            c.Parameters.Include(new DataAccess.cParameter("@rID", DbType.Int64, 0, dr));
            c.Parameters.Include(new DataAccess.cParameter("@hID", DbType.Int64, 0, hl));

            return c;
        }

        // VH_Visit

        private static ClassInterfaces.ICommand UpdateVH_VisitL(ClassInterfaces.IModule module)
        {
            // The link scope means the admission date is shared across every AppType 700000 record
            // linked by LinkID, not only the current encounter. RecordKey is excluded so that the
            // record being saved is not changed by this statement.
            long linkKey = module.ModuleDataAccess.LinkKey;
            long rID = module.ModuleDataAccess.RecordKey;
            string ad = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700603"], 1);

            // Example: with LinkKey 42 and RecordKey 7, where records 5, 7 and 9 all have LinkID
            // 42 and AppType 700000, only the visits of records 5 and 9 get the new AdmitDate.
            var c = new DataAccess.cCommand(ClassInterfaces.eCommandType.TextStatement,
             @" update t set 
	             t.AdmitDate = @ad
                from VH_Visit t
                inner join VH_Record r on t.RecordID = r.RecordID
                where r.AppType = 700000
                and r.LinkID = @lID
                and r.RecordID <> @rID ");

            c.Parameters.Include(new DataAccess.cParameter("@lID", DbType.Int64, 0, linkKey));
            c.Parameters.Include(new DataAccess.cParameter("@rID", DbType.Int64, 0, rID));
            // @ad is bound as a string of size 50, so AdmitDate is passed as text.
            c.Parameters.Include(new DataAccess.cParameter("@ad", DbType.String, 50, ad));

            return c;
        }

        private static ClassInterfaces.ICommand UpdateVH_VisitE(ClassInterfaces.IModule module)
        {
            // From here on the scope is EnctrID, so these four visit columns are copied only among
            // records of the same encounter, again leaving the RecordKey row untouched.
            long eID = module.ModuleDataAccess.EnctrKey;
            long rID = module.ModuleDataAccess.RecordKey;
            string ad = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700504"], 1);
            string ln = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700410"], 1);
            string fn = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700411"], 1);
            string va = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700416"], 1);

            var c = new DataAccess.cCommand(ClassInterfaces.eCommandType.TextStatement,
             @" update t set 
                  t.MISCode = @mis
                 ,t.RegisterNumber = @rn
                 ,t.EncounterNumber = @en
                 ,t.VisitNurseArea = @vna
                from VH_Visit t
                inner join VH_Record r on t.RecordID = r.RecordID
                where r.AppType = 700000
                and r.EnctrID = @eID
                and r.RecordID <> @rID ");

            c.Parameters.Include(new DataAccess.cParameter("@eID", DbType.Int64, 0, eID));
            c.Parameters.Include(new DataAccess.cParameter("@rID", DbType.Int64, 0, rID));
            // The value read from FK700504 into ad is bound to @mis as Int32 and written to
            // MISCode.
            c.Parameters.Include(new DataAccess.cParameter("@mis", DbType.Int32, 0, ad));
            c.Parameters.Include(new DataAccess.cParameter("@rn", DbType.String, 50, ln));
            c.Parameters.Include(new DataAccess.cParameter("@en", DbType.String, 50, fn));
            c.Parameters.Include(new DataAccess.cParameter("@vna", DbType.String, 50, va));

            return c;
        }


        // IRRS_Visit

        private static ClassInterfaces.ICommand UpdateIRRS_VisitE(ClassInterfaces.IModule module)
        {
            // Updates only IRRS_Visit rows that already exist. The inner join drops encounter
            // records that have no row yet, and InsertIRRS_VisitE creates those.
            long eID = module.ModuleDataAccess.EnctrKey;
            long rID = module.ModuleDataAccess.RecordKey;
            string cihie = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK704410"], 1);
            string sl = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700408"], 1);

            var c = new DataAccess.cCommand(ClassInterfaces.eCommandType.TextStatement,
             @" update t set 
                  t.cihiEncounterID = @cihie
                 ,t.SensitivityLevel = @sl
                from IRRS_Visit t
                inner join VH_Record r on t.RecordID = r.RecordID
                where r.AppType = 700000
                and r.EnctrID = @eID
                and r.RecordID <> @rID ");

            c.Parameters.Include(new DataAccess.cParameter("@eID", DbType.Int64, 0, eID));
            c.Parameters.Include(new DataAccess.cParameter("@rID", DbType.Int64, 0, rID));
            c.Parameters.Include(new DataAccess.cParameter("@cihie", DbType.String, 50, cihie));
            c.Parameters.Include(new DataAccess.cParameter("@sl", DbType.Int32, 0, sl));

            return c;
        }

        /// <summary>
        /// Creates IRRS_Visit rows for encounter records that lack one, and the current record is
        /// included because RecordKey is not filtered here. It reads the same FK704410 and FK700408
        /// fields as UpdateIRRS_VisitE, so both statements store matching values, and a change to
        /// either field key must be made in both methods.
        /// </summary>
        private static ClassInterfaces.ICommand InsertIRRS_VisitE(ClassInterfaces.IModule module)
        {
            long eID = module.ModuleDataAccess.EnctrKey;
            string cihie = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK704410"], 1);
            string sl = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700408"], 1);

            // Example: for encounter records 5, 7 and 9 where only 5 has an IRRS_Visit row, the
            // select yields 7 and 9 and inserts one row for each with @cihie and @sl. On a repeat
            // save, the not exists check finds those rows and inserts nothing.
            var c = new DataAccess.cCommand(ClassInterfaces.eCommandType.TextStatement,
             @" insert into IRRS_Visit (RecordID, cihiEncounterID, SensitivityLevel) 
                 select r.RecordID, @cihie, @sl 
                 from VH_Record r
                 left join IRRS_Visit t on t.RecordID = r.RecordID
                 where r.AppType = 700000
                 and r.EnctrID = @eID
                 and not exists
                 (select 1 from IRRS_Visit er where er.RecordID = r.RecordID)");

            c.Parameters.Include(new DataAccess.cParameter("@eID", DbType.Int64, 0, eID));
            c.Parameters.Include(new DataAccess.cParameter("@cihie", DbType.String, 50, cihie));
            c.Parameters.Include(new DataAccess.cParameter("@sl", DbType.Int32, 0, sl));

            return c;
        }

        /// <summary>
        /// This uses the same encounter scope and RecordKey exclusion as UpdateIRRS_VisitE but
        /// touches only cihiReferralID, so the columns written earlier in the batch stay as they
        /// are.
        /// </summary>
        private static ClassInterfaces.ICommand UpdateIRRS_VisitR(ClassInterfaces.IModule module)
        {
            long eID = module.ModuleDataAccess.EnctrKey;
            long rID = module.ModuleDataAccess.RecordKey;
            string cihir = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK704413"], 1);

            var c = new DataAccess.cCommand(ClassInterfaces.eCommandType.TextStatement,
             @" update t set 
                  t.cihiReferralID = @cihir
                from IRRS_Visit t
                inner join VH_Record r on t.RecordID = r.RecordID
                where r.AppType = 700000
                and r.EnctrID = @eID
                and r.RecordID <> @rID ");

            c.Parameters.Include(new DataAccess.cParameter("@eID", DbType.Int64, 0, eID));
            c.Parameters.Include(new DataAccess.cParameter("@rID", DbType.Int64, 0, rID));
            c.Parameters.Include(new DataAccess.cParameter("@cihir", DbType.String, 50, cihir));

            return c;
        }

        /// <summary>
        /// The inserted row holds only RecordID and cihiReferralID. The not exists guard skips any
        /// record that already has an IRRS_Visit row, whichever statement created it.
        /// </summary>
        private static ClassInterfaces.ICommand InsertIRRS_VisitR(ClassInterfaces.IModule module)
        {
            long eID = module.ModuleDataAccess.EnctrKey;
            string cihir = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK704413"], 1);

            var c = new DataAccess.cCommand(ClassInterfaces.eCommandType.TextStatement,
             @" insert into IRRS_Visit (RecordID, cihiReferralID) 
                 select r.RecordID, @cihir 
                 from VH_Record r
                 left join IRRS_Visit t on t.RecordID = r.RecordID
                 where r.AppType = 700000
                 and r.EnctrID = @eID
                 and not exists
                 (select 1 from IRRS_Visit er where er.RecordID = r.RecordID)");

            c.Parameters.Include(new DataAccess.cParameter("@eID", DbType.Int64, 0, eID));
            c.Parameters.Include(new DataAccess.cParameter("@cihir", DbType.String, 50, cihir));

            return c;
        }


        //IRRS_SecA

        private static ClassInterfaces.ICommand UpdateIRRS_SecA(ClassInterfaces.IModule module)
        {
            // Copies A6b, A12 and A7a through A7k to existing IRRS_SecA rows of the other
            // encounter records. The a7 variables read the consecutive field keys FK700352 through
            // FK700362.
            long eID = module.ModuleDataAccess.EnctrKey;
            long rID = module.ModuleDataAccess.RecordKey;
            string a6b = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700112"], 1);
            string a12 = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700405"], 1);
            string a7a = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700352"], 1);
            string a7b = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700353"], 1);
            string a7c = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700354"], 1);
            string a7d = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700355"], 1);
            string a7e = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700356"], 1);
            string a7f = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700357"], 1);
            string a7g = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700358"], 1);
            string a7h = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700359"], 1);
            string a7i = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700360"], 1);
            string a7j = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700361"], 1);
            string a7k = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700362"], 1);

            // A12 is the only column here bound as a size-50 string; the other eleven section
            // values are bound as Int32.
            var c = new DataAccess.cCommand(ClassInterfaces.eCommandType.TextStatement,
             @" update t set 
                  t.A6b = @a6b
                 ,t.A12 = @a12
                 ,t.A7a = @a7a
                 ,t.A7b = @a7b
                 ,t.A7c = @a7c
                 ,t.A7d = @a7d
                 ,t.A7e = @a7e
                 ,t.A7f = @a7f
                 ,t.A7g = @a7g
                 ,t.A7h = @a7h
                 ,t.A7i = @a7i
                 ,t.A7j = @a7j
                 ,t.A7k = @a7k
                from IRRS_SecA t
                inner join VH_Record r on t.RecordID = r.RecordID
                where r.AppType = 700000
                and r.EnctrID = @eID
                and r.RecordID <> @rID ");

            c.Parameters.Include(new DataAccess.cParameter("@eID", DbType.Int64, 0, eID));
            c.Parameters.Include(new DataAccess.cParameter("@rID", DbType.Int64, 0, rID));
            c.Parameters.Include(new DataAccess.cParameter("@a6b", DbType.Int32, 0, a6b));
            c.Parameters.Include(new DataAccess.cParameter("@a12", DbType.String, 50, a12));
            c.Parameters.Include(new DataAccess.cParameter("@a7a", DbType.Int32, 0, a7a));
            c.Parameters.Include(new DataAccess.cParameter("@a7b", DbType.Int32, 0, a7b));
            c.Parameters.Include(new DataAccess.cParameter("@a7c", DbType.Int32, 0, a7c));
            c.Parameters.Include(new DataAccess.cParameter("@a7d", DbType.Int32, 0, a7d));
            c.Parameters.Include(new DataAccess.cParameter("@a7e", DbType.Int32, 0, a7e));
            c.Parameters.Include(new DataAccess.cParameter("@a7f", DbType.Int32, 0, a7f));
            c.Parameters.Include(new DataAccess.cParameter("@a7g", DbType.Int32, 0, a7g));
            c.Parameters.Include(new DataAccess.cParameter("@a7h", DbType.Int32, 0, a7h));
            c.Parameters.Include(new DataAccess.cParameter("@a7i", DbType.Int32, 0, a7i));
            c.Parameters.Include(new DataAccess.cParameter("@a7j", DbType.Int32, 0, a7j));
            c.Parameters.Include(new DataAccess.cParameter("@a7k", DbType.Int32, 0, a7k));

            return c;
        }

        /// <summary>
        /// This is the insert counterpart of UpdateIRRS_SecA and reads the same field keys, so the
        /// rows it adds carry the values the update writes elsewhere. Keep the field lists of both
        /// methods aligned.
        /// </summary>
        private static ClassInterfaces.ICommand InsertIRRS_SecA(ClassInterfaces.IModule module)
        {
            long eID = module.ModuleDataAccess.EnctrKey;
            string a6b = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700112"], 1);
            string a12 = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700405"], 1);
            string a1d = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700155"], 1);
            string a7a = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700352"], 1);
            string a7b = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700353"], 1);
            string a7c = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700354"], 1);
            string a7d = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700355"], 1);
            string a7e = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700356"], 1);
            string a7f = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700357"], 1);
            string a7g = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700358"], 1);
            string a7h = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700359"], 1);
            string a7i = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700360"], 1);
            string a7j = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700361"], 1);
            string a7k = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700362"], 1);

            // The insert column list must match the select list one for one: RecordID first, then
            // A6b, A12 and A7a to A7k in the same order.
            var c = new DataAccess.cCommand(ClassInterfaces.eCommandType.TextStatement,
             @" insert into IRRS_SecA (RecordID,A6b,A12,A7a,A7b,A7c,A7d,A7e,A7f,A7g,A7h,A7i,A7j,A7k) 
                 select r.RecordID,@a6b,@a12,@a7a,@a7b,@a7c,@a7d,@a7e,@a7f,@a7g,@a7h,@a7i,@a7j,@a7k 
                 from VH_Record r
                 left join IRRS_SecA t on t.RecordID = r.RecordID
                 where r.AppType = 700000
                 and r.EnctrID = @eID
                 and not exists
                 (select 1 from IRRS_SecA er where er.RecordID = r.RecordID)");

            c.Parameters.Include(new DataAccess.cParameter("@eID", DbType.Int64, 0, eID));
            c.Parameters.Include(new DataAccess.cParameter("@a6b", DbType.Int32, 0, a6b));
            c.Parameters.Include(new DataAccess.cParameter("@a12", DbType.String, 50, a12));
            c.Parameters.Include(new DataAccess.cParameter("@a1d", DbType.String, 50, a1d));
            c.Parameters.Include(new DataAccess.cParameter("@a7a", DbType.Int32, 0, a7a));
            c.Parameters.Include(new DataAccess.cParameter("@a7b", DbType.Int32, 0, a7b));
            c.Parameters.Include(new DataAccess.cParameter("@a7c", DbType.Int32, 0, a7c));
            c.Parameters.Include(new DataAccess.cParameter("@a7d", DbType.Int32, 0, a7d));
            c.Parameters.Include(new DataAccess.cParameter("@a7e", DbType.Int32, 0, a7e));
            c.Parameters.Include(new DataAccess.cParameter("@a7f", DbType.Int32, 0, a7f));
            c.Parameters.Include(new DataAccess.cParameter("@a7g", DbType.Int32, 0, a7g));
            c.Parameters.Include(new DataAccess.cParameter("@a7h", DbType.Int32, 0, a7h));
            c.Parameters.Include(new DataAccess.cParameter("@a7i", DbType.Int32, 0, a7i));
            c.Parameters.Include(new DataAccess.cParameter("@a7j", DbType.Int32, 0, a7j));
            c.Parameters.Include(new DataAccess.cParameter("@a7k", DbType.Int32, 0, a7k));

            return c;
        }


        // IRRS_SecB


        private static ClassInterfaces.ICommand UpdateIRRS_SecB(ClassInterfaces.IModule module)
        {
            // The section B values come from FK700702 and FK700703. B5a is bound as a string and
            // B5b as Int32, the same as in InsertIRRS_SecB.
            long eID = module.ModuleDataAccess.EnctrKey;
            long rID = module.ModuleDataAccess.RecordKey;
            string b5a = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700702"], 1);
            string b5b = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700703"], 1);

            // The left join to IRRS_SecA keeps records without a SecA row, and isnull turns their
            // missing DischTrackType into 0, which passes both inequality tests. Only records
            // whose SecA DischTrackType is exactly 330032 or 330033 are skipped.
            var c = new DataAccess.cCommand(ClassInterfaces.eCommandType.TextStatement,
             @" update t set 
                  t.B5a = @b5a
                 ,t.B5b = @b5b
                from IRRS_SecB t
                inner join VH_Record r on t.RecordID = r.RecordID
                left join IRRS_SecA a on r.RecordID = a.RecordID 
                where r.AppType = 700000
                and r.EnctrID = @eID
                and isnull(a.DischTrackType, 0) <> 330032
                and isnull(a.DischTrackType, 0) <> 330033
                and r.RecordID <> @rID ");

            c.Parameters.Include(new DataAccess.cParameter("@eID", DbType.Int64, 0, eID));
            c.Parameters.Include(new DataAccess.cParameter("@rID", DbType.Int64, 0, rID));
            c.Parameters.Include(new DataAccess.cParameter("@b5a", DbType.String, 50, b5a));
            c.Parameters.Include(new DataAccess.cParameter("@b5b", DbType.Int32, 0, b5b));

            return c;
        }

        private static ClassInterfaces.ICommand InsertIRRS_SecB(ClassInterfaces.IModule module)
        {
            long eID = module.ModuleDataAccess.EnctrKey;
            string b5a = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700702"], 1);
            string b5b = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700703"], 1);

            // Unlike the update, this statement does not exclude RecordKey, so the current record
            // also gets a SecB row if it has none and its DischTrackType passes the same filter.
            var c = new DataAccess.cCommand(ClassInterfaces.eCommandType.TextStatement,
             @" insert into IRRS_SecB (RecordID, B5a, B5b) 
                 select r.RecordID, @b5a, @b5b 
                 from VH_Record r
                 left join IRRS_SecB t on t.RecordID = r.RecordID
                 left join IRRS_SecA a on r.RecordID = a.RecordID 
                 where r.AppType = 700000
                 and r.EnctrID = @eID
                and isnull(a.DischTrackType, 0) <> 330032
                and isnull(a.DischTrackType, 0) <> 330033
                 and not exists
                 (select 1 from IRRS_SecB er where er.RecordID = r.RecordID)");

            c.Parameters.Include(new DataAccess.cParameter("@eID", DbType.Int64, 0, eID));
            c.Parameters.Include(new DataAccess.cParameter("@b5a", DbType.String, 50, b5a));
            c.Parameters.Include(new DataAccess.cParameter("@b5b", DbType.Int32, 0, b5b));

            return c;
        }


        //IRRS_SecAD

        private static ClassInterfaces.ICommand UpdateIRRS_SecAD(ClassInterfaces.IModule module)
        {
            // Copies AD1, AD2 and AD4a to AD4c to existing IRRS_SecAD rows of the other encounter
            // records. The field keys FK700502, FK700503 and FK700505 to FK700507 skip FK700504,
            // which UpdateVH_VisitE reads instead.
            long eID = module.ModuleDataAccess.EnctrKey;
            long rID = module.ModuleDataAccess.RecordKey;
            string ad1 = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700502"], 1);
            string ad2 = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700503"], 1);
            string ad4a = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700505"], 1);
            string ad4b = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700506"], 1);
            string ad4c = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700507"], 1);

            var c = new DataAccess.cCommand(ClassInterfaces.eCommandType.TextStatement,
             @" update t set 
                  t.AD1 = @ad1
                 ,t.AD2 = @ad2
                 ,t.AD4a = @ad4a
                 ,t.AD4b = @ad4b
                 ,t.AD4c = @ad4c
                from IRRS_SecAD t
                inner join VH_Record r on t.RecordID = r.RecordID
                where r.AppType = 700000
                and r.EnctrID = @eID
                and r.RecordID <> @rID ");

            c.Parameters.Include(new DataAccess.cParameter("@eID", DbType.Int64, 0, eID));
            c.Parameters.Include(new DataAccess.cParameter("@rID", DbType.Int64, 0, rID));
            // AD1 and AD4a are bound as Int32, and AD2, AD4b and AD4c as size-50 strings.
            // InsertIRRS_SecAD binds them the same way, so both paths pass the same types.
            c.Parameters.Include(new DataAccess.cParameter("@ad1", DbType.Int32, 0, ad1));
            c.Parameters.Include(new DataAccess.cParameter("@ad2", DbType.String, 50, ad2));
            c.Parameters.Include(new DataAccess.cParameter("@ad4a", DbType.Int32, 0, ad4a));
            c.Parameters.Include(new DataAccess.cParameter("@ad4b", DbType.String, 50, ad4b));
            c.Parameters.Include(new DataAccess.cParameter("@ad4c", DbType.String, 50, ad4c));

            return c;
        }

        /// <summary>
        /// Adds an IRRS_SecAD row for every AppType 700000 encounter record that lacks one, current
        /// record included. Unlike the SecB insert, it applies no DischTrackType filter.
        /// </summary>
        private static ClassInterfaces.ICommand InsertIRRS_SecAD(ClassInterfaces.IModule module)
        {
            long eID = module.ModuleDataAccess.EnctrKey;
            string ad1 = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700502"], 1);
            string ad2 = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700503"], 1);
            string ad4a = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700505"], 1);
            string ad4b = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700506"], 1);
            string ad4c = Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK700507"], 1);

            // On a second save of the same encounter nothing is inserted here, because the not
            // exists subquery finds the rows created the first time. After that, only
            // UpdateIRRS_SecAD changes their values, and only for records other than RecordKey.
            var c = new DataAccess.cCommand(ClassInterfaces.eCommandType.TextStatement,
             @" insert into IRRS_SecAD (RecordID,AD1,AD2,AD4a,AD4b,AD4c) 
                 select r.RecordID,@ad1,@ad2,@ad4a,@ad4b,@ad4c 
                 from VH_Record r
                 left join IRRS_SecAD t on t.RecordID = r.RecordID
                 where r.AppType = 700000
                 and r.EnctrID = @eID
                 and not exists
                 (select 1 from IRRS_SecAD er where er.RecordID = r.RecordID)");

            c.Parameters.Include(new DataAccess.cParameter("@eID", DbType.Int64, 0, eID));
            c.Parameters.Include(new DataAccess.cParameter("@ad1", DbType.Int32, 0, ad1));
            c.Parameters.Include(new DataAccess.cParameter("@ad2", DbType.String, 50, ad2));
            c.Parameters.Include(new DataAccess.cParameter("@ad4a", DbType.Int32, 0, ad4a));
            c.Parameters.Include(new DataAccess.cParameter("@ad4b", DbType.String, 50, ad4b));
            c.Parameters.Include(new DataAccess.cParameter("@ad4c", DbType.String, 50, ad4c));

            return c;
        }

    }
}
