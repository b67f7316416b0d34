/*
 * Copies values entered in an IRRS module onto the stored records that share its link or
 * encounter, as one batch of SQL statements. Execute checks the module's link and encounter keys
 * and a gate on module ID and two field values. It then asks each private builder for a command,
 * adds it to a cCommands list, and hands the list to cDataAccess in a single ExecuteStatements
 * call. Most target tables get a pair of commands: an update that rewrites existing rows joined to
 * VH_Record by RecordID, then an insert that adds a row for each matching record that has none
 * yet. Every builder reads its values from module.Fields through
 * cCommonMethods.GetFieldElementSystem with index 1 and binds them as named parameters rather than
 * pasting them into the SQL text.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Holds no fields; every method works only from the module passed in, so nothing carries over
    /// between calls to Execute.
    /// </summary>
    internal static class cSaveSyncRecordsIRRS02
    {
        /// <summary>
        /// Builds and runs the whole batch for one module. It returns without touching the database
        /// when either key is not positive or when the gate below fails.
        /// </summary>
        public static void Execute(IModule module)
        {
            // Both keys feed WHERE clauses: LinkKey is matched to VH_Record.LinkID and EnctrKey to
            // VH_Record.EnctrID. A key of 0 or below, for example LinkKey = 0, stops the sync
            // here, before any field is read.
            if (module.ModuleDataAccess.LinkKey <= 0 || module.ModuleDataAccess.EnctrKey <= 0) { return; }

            // These two values are compared as plain strings against fixed codes in the gate
            // below, so only an exact text match counts.
            string hospital = cCommonMethods.GetFieldElementSystem(module.Fields["FK700114"], 1);
            string regional = cCommonMethods.GetFieldElementSystem(module.Fields["FK700115"], 1);
            // The sync goes ahead if any one of these holds: the module is one of the five listed,
            // the hospital value matches, or the regional value matches. It returns only when none
            // of them holds.
            // The five MED visit modules are IRRS ids: referral = IRRS0R, permission = IRRS06 (AppID 700005, excluded below); admission/emergency/scheduling are taken as IRRS01/02/03.
            if (   module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_01 
                && module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_02 
                && module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_0R
                && module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_03
                && hospital != "330022"
                && module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_06
                && regional != "330032") { return; }

            // Collects the commands; nothing reaches the database until ExecuteStatements is
            // called below.
            cCommands ccs = new cCommands();

            // The link update comes first and is the only command keyed on LinkKey; every other
            // builder filters on EnctrKey.
            ccs.Include(UpdateRecordLinks(module));
            ccs.Include(UpdateVH_Visit(module));
            // Each update is included before its matching insert. The update therefore touches
            // only rows that already existed, and the insert then adds rows, already carrying the
            // same values, for records that still lack one.
            ccs.Include(UpdateIRRS_VisitE(module));
            ccs.Include(InsertIRRS_VisitE(module));

            // The referral ID is written only for CurrentIRRS_0R modules; for any other module
            // this batch does not touch cihiReferralID.
            if(module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_0R)
            {
                // This update is included after InsertIRRS_VisitE. If the batch runs in inclusion
                // order, it also reaches the rows just inserted there, and InsertIRRS_VisitR then
                // finds no record still missing a row.
                ccs.Include(UpdateIRRS_VisitR(module));
                ccs.Include(InsertIRRS_VisitR(module));
            }
            
            // The section A pair comes before the A2 pair, and both target IRRS_SecA. Once the
            // section A insert has run, matching records have rows, so the A2 update can fill A2b
            // and A2c on them.
            ccs.Include(UpdateIRRS_SecA(module));
            ccs.Include(InsertIRRS_SecA(module));
            ccs.Include(UpdateIRRS_SecA_A2(module));
            ccs.Include(InsertIRRS_SecA_A2(module));
            ccs.Include(UpdateIRRS_SecB(module));
            ccs.Include(InsertIRRS_SecB(module));
            ccs.Include(UpdateIRRS_SecAD(module));
            ccs.Include(InsertIRRS_SecAD(module));

            // All included commands go to the database in this one call; the builders above only
            // create command objects and do no database work themselves.
            cDataAccess.GetInstance().ExecuteStatements(ccs);
        }

        /// <summary>
        /// Writes region and hospital IDs onto every VH_Record row whose LinkID equals the module's
        /// LinkKey, with no AppType filter, so all records under one link end up with the same
        /// pair.
        /// </summary>
        private static ICommand UpdateRecordLinks(IModule module)
        {
            long fkLinkKey = module.ModuleDataAccess.LinkKey;
            // Reads FK700104 and FK700105, which are different fields from FK700114 and FK700115
            // tested in Execute's gate.
            string regionID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700104"], 1);
            string hospitalID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700105"], 1);

            // Uses the three-argument constructor with an empty string as its last argument; the
            // other builders use the two-argument form.
            cCommand cmd = new cCommand(eCommandType.TextAdHocQuery, @"update r set r.RegionID = @rID, r.HospitalID = @hID from VH_Record r where r.LinkID = @lID ", "");
            cmd.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, fkLinkKey));
            cmd.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, regionID));
            cmd.Parameters.Include(new cParameter("@hID", DbType.Int64, 0, hospitalID));

            return cmd;
        }

        /// <summary>
        /// Updates six visit columns on VH_Visit for records of AppType 700000 under the module's
        /// encounter. There is no matching insert, so a record without a VH_Visit row gets none
        /// from this batch.
        /// </summary>
        private static ICommand UpdateVH_Visit(IModule module)
        {
            long fkEncounterKey = module.ModuleDataAccess.EnctrKey;

            string institution = cCommonMethods.GetFieldElementSystem(module.Fields["FK700111"], 1);
            string admitDate = cCommonMethods.GetFieldElementSystem(module.Fields["FK700603"], 1);
            string misCode = cCommonMethods.GetFieldElementSystem(module.Fields["FK700504"], 1);
            string registerNumber = cCommonMethods.GetFieldElementSystem(module.Fields["FK700410"], 1);
            string encounterNumber = cCommonMethods.GetFieldElementSystem(module.Fields["FK700411"], 1);
            string visitNurseArea = cCommonMethods.GetFieldElementSystem(module.Fields["FK700416"], 1); 

            // The join limits the update to rows whose record has AppType 700000 and EnctrID =
            // @eID. The last term also drops a record whose RecordID equals the encounter key:
            // with EnctrKey 5012, record 5012 is skipped, while record 5013 with EnctrID 5012 is
            // updated.
            cCommand cmd = new cCommand(eCommandType.TextAdHocQuery, @" update t set  t.InstitutionNumber = @inst ,t.AdmitDate = @ad ,t.MISCode = @mis ,t.RegisterNumber = @rn ,t.EncounterNumber = @en ,t.VisitNurseArea = @vna  from VH_Visit t inner join VH_Record r on t.RecordID = r.RecordID  where r.AppType = 700000  and r.EnctrID = @eID  and r.RecordID <> @eID ");
            // @eID appears twice in the SQL but is bound once, by name.
            cmd.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, fkEncounterKey));
            cmd.Parameters.Include(new cParameter("@inst", DbType.Int32, 0, institution));
            // The admission date is bound as DbType.String with size 50, not as a date type.
            cmd.Parameters.Include(new cParameter("@ad", DbType.String, 50, admitDate));
            cmd.Parameters.Include(new cParameter("@mis", DbType.Int32, 0, misCode));
            cmd.Parameters.Include(new cParameter("@rn", DbType.String, 50, registerNumber));
            cmd.Parameters.Include(new cParameter("@en", DbType.String, 50, encounterNumber));
            cmd.Parameters.Include(new cParameter("@vna", DbType.String, 50, visitNurseArea));

            return cmd;
        }

        /// <summary>
        /// Sets cihiEncounterID and SensitivityLevel on existing IRRS_Visit rows, using the same
        /// encounter filter as UpdateVH_Visit.
        /// </summary>
        private static ICommand UpdateIRRS_VisitE(IModule module)
        {
            long fkEncounterKey = module.ModuleDataAccess.EnctrKey;

            string cihieID = cCommonMethods.GetFieldElementSystem(module.Fields["FK704410"], 1);
            string securityLevel = cCommonMethods.GetFieldElementSystem(module.Fields["FK700408"], 1);

            cCommand cmd = new cCommand(eCommandType.TextAdHocQuery,
                @" update t set  t.cihiEncounterID = @cihie,t.SensitivityLevel = @sl  from IRRS_Visit t inner join VH_Record r on t.RecordID = r.RecordID  where r.AppType = 700000  and r.EnctrID = @eID  and r.RecordID <> @eID ");
            cmd.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, fkEncounterKey));
            cmd.Parameters.Include(new cParameter("@cihie", DbType.String, 50, cihieID));
            cmd.Parameters.Include(new cParameter("@sl", DbType.Int32, 0, securityLevel));

            return cmd;
        }

        /// <summary>
        /// Adds one IRRS_Visit row for each record of AppType 700000 in the encounter that has
        /// none. The NOT EXISTS subquery is what keeps it to one row per RecordID, so a second run
        /// of the batch inserts nothing more here.
        /// </summary>
        private static ICommand InsertIRRS_VisitE(IModule module)
        {
            long fkEncounterKey = module.ModuleDataAccess.EnctrKey;

            string cihieID = cCommonMethods.GetFieldElementSystem(module.Fields["FK704410"], 1);
            string securityLevel = cCommonMethods.GetFieldElementSystem(module.Fields["FK700408"], 1);

            // Unlike the update, this filter has no RecordID <> @eID term, so a record whose
            // RecordID equals the encounter key also gets a row here if it lacks one.
            cCommand cmd = new cCommand(eCommandType.TextAdHocQuery,
                @" insert into IRRS_Visit (RecordID, cihiEncounterID, SensitivityLevel)  select r.RecordID, @cihie, @sl "
                + @" from VH_Record r"
                + @" left join IRRS_Visit t on t.RecordID = r.RecordID "
                + @" where r.AppType = 700000 "
                + @" and r.EnctrID = @eID "
                + @" and not exists (select 1 from IRRS_Visit er where er.RecordID = r.RecordID) ");
            cmd.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, fkEncounterKey));
            cmd.Parameters.Include(new cParameter("@cihie", DbType.String, 50, cihieID));
            cmd.Parameters.Include(new cParameter("@sl", DbType.Int32, 0, securityLevel));

            return cmd;
        }

        /// <summary>
        /// Uses the same filter as UpdateIRRS_VisitE but writes only cihiReferralID; Execute calls
        /// it only for CurrentIRRS_0R.
        /// </summary>
        private static ICommand UpdateIRRS_VisitR(IModule module)
        {
            long fkEncounterKey = module.ModuleDataAccess.EnctrKey;

            string cihirID = cCommonMethods.GetFieldElementSystem(module.Fields["FK704413"], 1);

            cCommand cmd = new cCommand(eCommandType.TextAdHocQuery,
                @" update t set  t.cihiReferralID = @cihir from IRRS_Visit t inner join VH_Record r on t.RecordID = r.RecordID  where r.AppType = 700000  and r.EnctrID = @eID  and r.RecordID <> @eID ");
            cmd.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, fkEncounterKey));
            cmd.Parameters.Include(new cParameter("@cihir", DbType.String, 50, cihirID));

            return cmd;
        }

        /// <summary>
        /// Inserts only RecordID and cihiReferralID, so a row created here gets no cihiEncounterID
        /// or SensitivityLevel from this statement.
        /// </summary>
        private static ICommand InsertIRRS_VisitR(IModule module)
        {
            long fkEncounterKey = module.ModuleDataAccess.EnctrKey;

            string cihirID = cCommonMethods.GetFieldElementSystem(module.Fields["FK704413"], 1);

            cCommand cmd = new cCommand(eCommandType.TextAdHocQuery,
                @" insert into IRRS_Visit (RecordID, cihiReferralID)  select r.RecordID, @cihir  from VH_Record r left join IRRS_Visit t on t.RecordID = r.RecordID " +
                @" where r.AppType = 700000  and r.EnctrID = @eID  and not exists (select 1 from IRRS_Visit er where er.RecordID = r.RecordID) ");
            cmd.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, fkEncounterKey));
            cmd.Parameters.Include(new cParameter("@cihir", DbType.String, 50, cihirID));

            return cmd;
        }

        private static ICommand UpdateIRRS_SecA(IModule module)
        {
            long fkEncounterKey = module.ModuleDataAccess.EnctrKey;

            string otherNameKeyed = cCommonMethods.GetFieldElementSystem(module.Fields["FK700112"], 1);
            string patientPopulationServed = cCommonMethods.GetFieldElementSystem(module.Fields["FK700405"], 1);
            string hospitalIDSuffix = cCommonMethods.GetFieldElementSystem(module.Fields["FK700155"], 1);
            string foreignBorn = cCommonMethods.GetFieldElementSystem(module.Fields["FK700352"], 1);
            string foreignBornCountry = cCommonMethods.GetFieldElementSystem(module.Fields["FK700353"], 1);
            string firstLanguage = cCommonMethods.GetFieldElementSystem(module.Fields["FK700354"], 1);
            string secondLanguage = cCommonMethods.GetFieldElementSystem(module.Fields["FK700355"], 1);
            string thirdLanguage = cCommonMethods.GetFieldElementSystem(module.Fields["FK700356"], 1);
            string fourthLanguage = cCommonMethods.GetFieldElementSystem(module.Fields["FK700357"], 1);
            string fifthLanguage = cCommonMethods.GetFieldElementSystem(module.Fields["FK700358"], 1);
            string LanguageInterpreterNeeded = cCommonMethods.GetFieldElementSystem(module.Fields["FK700359"], 1);
            string highestLevelEducationCompleted = cCommonMethods.GetFieldElementSystem(module.Fields["FK700360"], 1);
            string employmentStatus = cCommonMethods.GetFieldElementSystem(module.Fields["FK700361"], 1);
            string occupation = cCommonMethods.GetFieldElementSystem(module.Fields["FK700362"], 1); 

            // The column and parameter lists must stay in step with InsertIRRS_SecA, which writes
            // the same fourteen values into the rows it creates.
            cCommand cmd = new cCommand(eCommandType.TextAdHocQuery,
                @" update t set  t.A6b = @a6b ,t.A12 = @a12 ,t.Suffix = @a1d ,t.A7a = @a7a ,t.A7b = @a7b ,t.A7c = @a7c ,t.A7d = @a7d ,t.A7e = @a7e ,t.A7f = @a7f ,t.A7g = @a7g ,t.A7h = @a7h ,t.A7i = @a7i ,t.A7j = @a7j ,t.A7k = @a7k  from IRRS_SecA t inner join VH_Record r on t.RecordID = r.RecordID  where r.AppType = 700000  and r.EnctrID = @eID  and r.RecordID <> @eID ");
            cmd.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, fkEncounterKey));
            // Most values are bound as Int32; only A12 and Suffix are bound as strings of size 50.
            cmd.Parameters.Include(new cParameter("@a6b", DbType.Int32, 0, otherNameKeyed));
            cmd.Parameters.Include(new cParameter("@a12", DbType.String, 50, patientPopulationServed));
            cmd.Parameters.Include(new cParameter("@a1d", DbType.String, 50, hospitalIDSuffix));
            cmd.Parameters.Include(new cParameter("@a7a", DbType.Int32, 0, foreignBorn));
            cmd.Parameters.Include(new cParameter("@a7b", DbType.Int32, 0, foreignBornCountry));
            cmd.Parameters.Include(new cParameter("@a7c", DbType.Int32, 0, firstLanguage));
            cmd.Parameters.Include(new cParameter("@a7d", DbType.Int32, 0, secondLanguage));
            cmd.Parameters.Include(new cParameter("@a7e", DbType.Int32, 0, thirdLanguage));
            cmd.Parameters.Include(new cParameter("@a7f", DbType.Int32, 0, fourthLanguage));
            cmd.Parameters.Include(new cParameter("@a7g", DbType.Int32, 0, fifthLanguage));
            cmd.Parameters.Include(new cParameter("@a7h", DbType.Int32, 0, LanguageInterpreterNeeded));
            cmd.Parameters.Include(new cParameter("@a7i", DbType.Int32, 0, highestLevelEducationCompleted));
            cmd.Parameters.Include(new cParameter("@a7j", DbType.Int32, 0, employmentStatus));
            cmd.Parameters.Include(new cParameter("@a7k", DbType.Int32, 0, occupation));

            return cmd;
        }

        /// <summary>
        /// Creates an IRRS_SecA row holding the section A values for each record in the encounter
        /// that has none. It has no AppID filter, so it also covers the records that the A2
        /// statements skip.
        /// </summary>
        private static ICommand InsertIRRS_SecA(IModule module)
        {
            long fkEncounterKey = module.ModuleDataAccess.EnctrKey;

            string otherNameKeyed = cCommonMethods.GetFieldElementSystem(module.Fields["FK700112"], 1);
            string patientPopulationServed = cCommonMethods.GetFieldElementSystem(module.Fields["FK700405"], 1);
            string hospitalIDSuffix = cCommonMethods.GetFieldElementSystem(module.Fields["FK700155"], 1);
            string foreignBorn = cCommonMethods.GetFieldElementSystem(module.Fields["FK700352"], 1);
            string foreignBornCountry = cCommonMethods.GetFieldElementSystem(module.Fields["FK700353"], 1);
            string firstLanguage = cCommonMethods.GetFieldElementSystem(module.Fields["FK700354"], 1);
            string secondLanguage = cCommonMethods.GetFieldElementSystem(module.Fields["FK700355"], 1);
            string thirdLanguage = cCommonMethods.GetFieldElementSystem(module.Fields["FK700356"], 1);
            string fourthLanguage = cCommonMethods.GetFieldElementSystem(module.Fields["FK700357"], 1);
            string fifthLanguage = cCommonMethods.GetFieldElementSystem(module.Fields["FK700358"], 1);
            string LanguageInterpreterNeeded = cCommonMethods.GetFieldElementSystem(module.Fields["FK700359"], 1);
            string highestLevelEducationCompleted = cCommonMethods.GetFieldElementSystem(module.Fields["FK700360"], 1);
            string employmentStatus = cCommonMethods.GetFieldElementSystem(module.Fields["FK700361"], 1);
            string occupation = cCommonMethods.GetFieldElementSystem(module.Fields["FK700362"], 1); 

            cCommand cmd = new cCommand(eCommandType.TextAdHocQuery,
                @" insert into IRRS_SecA (RecordID,A6b,A12,Suffix,A7a,A7b,A7c,A7d,A7e,A7f,A7g,A7h,A7i,A7j,A7k)  select r.RecordID,@a6b,@a12,@a1d,@a7a,@a7b,@a7c,@a7d,@a7e,@a7f,@a7g,@a7h,@a7i,@a7j,@a7k "
                    + @" from VH_Record r"
                    + @" left join IRRS_SecA t on t.RecordID = r.RecordID "
                    + @" where r.AppType = 700000 "
                    + @" and r.EnctrID = @eID "
                    + @" and not exists (select 1 from IRRS_SecA er where er.RecordID = r.RecordID) ");
            cmd.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, fkEncounterKey));
            cmd.Parameters.Include(new cParameter("@a6b", DbType.Int32, 0, otherNameKeyed));
            cmd.Parameters.Include(new cParameter("@a12", DbType.String, 50, patientPopulationServed));
            cmd.Parameters.Include(new cParameter("@a1d", DbType.String, 50, hospitalIDSuffix));
            cmd.Parameters.Include(new cParameter("@a7a", DbType.Int32, 0, foreignBorn));
            cmd.Parameters.Include(new cParameter("@a7b", DbType.Int32, 0, foreignBornCountry));
            cmd.Parameters.Include(new cParameter("@a7c", DbType.Int32, 0, firstLanguage));
            cmd.Parameters.Include(new cParameter("@a7d", DbType.Int32, 0, secondLanguage));
            cmd.Parameters.Include(new cParameter("@a7e", DbType.Int32, 0, thirdLanguage));
            cmd.Parameters.Include(new cParameter("@a7f", DbType.Int32, 0, fourthLanguage));
            cmd.Parameters.Include(new cParameter("@a7g", DbType.Int32, 0, fifthLanguage));
            cmd.Parameters.Include(new cParameter("@a7h", DbType.Int32, 0, LanguageInterpreterNeeded));
            cmd.Parameters.Include(new cParameter("@a7i", DbType.Int32, 0, highestLevelEducationCompleted));
            cmd.Parameters.Include(new cParameter("@a7j", DbType.Int32, 0, employmentStatus));
            cmd.Parameters.Include(new cParameter("@a7k", DbType.Int32, 0, occupation));

            return cmd;
        }

        /// <summary>
        /// For CurrentIRRS_06 modules this returns null instead of a command, so no A2 update is
        /// built. For any other module it writes A2b and A2c on existing IRRS_SecA rows.
        /// </summary>
        private static ICommand UpdateIRRS_SecA_A2(IModule module)
        {
            if(module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_06) { return null; }

            long fkEncounterKey = module.ModuleDataAccess.EnctrKey;

            string pastAddress = cCommonMethods.GetFieldElementSystem(module.Fields["FK700203"], 1);
            string pastDuration = cCommonMethods.GetFieldElementSystem(module.Fields["FK700204"], 1);

            // Besides the usual encounter filter, AppID <> 700005 leaves rows of that application
            // out, even when the current module is not CurrentIRRS_06.
            cCommand cmd = new cCommand(eCommandType.TextAdHocQuery,
                @" update t set  t.A2b = @a2b ,t.A2c = @a2c  from IRRS_SecA t inner join VH_Record r on t.RecordID = r.RecordID  " +
                @"where r.AppType = 700000  and r.AppID <> 700005  and r.EnctrID = @eID  and r.RecordID <> @eID ");
            cmd.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, fkEncounterKey));
            cmd.Parameters.Include(new cParameter("@a2b", DbType.Int32, 0, pastAddress));
            cmd.Parameters.Include(new cParameter("@a2c", DbType.String, 50, pastDuration));

            return cmd;
        }

        /// <summary>
        /// Returns null for CurrentIRRS_06, like the update above. It is included after
        /// InsertIRRS_SecA, whose filter already covers every record selected here, so if the batch
        /// runs in order this insert finds no record left without a row.
        /// </summary>
        private static ICommand InsertIRRS_SecA_A2(IModule module)
        {
            if (module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_06) { return null; }

            long fkEncounterKey = module.ModuleDataAccess.EnctrKey;

            string pastAddress = cCommonMethods.GetFieldElementSystem(module.Fields["FK700203"], 1);
            string pastDuration = cCommonMethods.GetFieldElementSystem(module.Fields["FK700204"], 1);

            // Lists only RecordID, A2b and A2c, leaving the other section A columns out of the
            // insert.
            cCommand cmd = new cCommand(eCommandType.TextAdHocQuery,
                @" insert into IRRS_SecA (RecordID,A2b,A2c)  select r.RecordID,@a2b,@a2c "
                    + @" from VH_Record r"
                    + @" left join IRRS_SecA t on t.RecordID = r.RecordID "
                    + " where r.AppType = 700000  and r.AppID <> 700005 "
                    + @" and r.EnctrID = @eID "
                    + @" and not exists (select 1 from IRRS_SecA er where er.RecordID = r.RecordID) ");
            cmd.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, fkEncounterKey));
            cmd.Parameters.Include(new cParameter("@a2b", DbType.Int32, 0, pastAddress));
            cmd.Parameters.Include(new cParameter("@a2c", DbType.String, 50, pastDuration));

            return cmd;
        }

        /// <summary>
        /// Writes B5a and B5b, both bound as Int32, on existing IRRS_SecB rows in the encounter.
        /// </summary>
        private static ICommand UpdateIRRS_SecB(IModule module)
        {
            long fkEncounterKey = module.ModuleDataAccess.EnctrKey;

            string countryOfDeath = cCommonMethods.GetFieldElementSystem(module.Fields["FK700702"], 1);

            string dataSource = cCommonMethods.GetFieldElementSystem(module.Fields["FK700703"], 1);

            cCommand cmd = new cCommand(eCommandType.TextAdHocQuery,
                @" update t set  t.B5a = @b5a ,t.B5b = @b5b  from IRRS_SecB t inner join VH_Record r on t.RecordID = r.RecordID  " 
                + "where r.AppType = 700000  and r.EnctrID = @eID  and r.RecordID <> @eID ");
            cmd.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, fkEncounterKey));
            cmd.Parameters.Include(new cParameter("@b5a", DbType.Int32, 0, countryOfDeath));
            cmd.Parameters.Include(new cParameter("@b5b", DbType.Int32, 0, dataSource));

            return cmd;
        }

        /// <summary>
        /// Adds an IRRS_SecB row carrying B5a and B5b for each record in the encounter that lacks
        /// one. As far as this statement goes, NOT EXISTS keeps it to one row per RecordID.
        /// </summary>
        private static ICommand InsertIRRS_SecB(IModule module)
        {
            long fkEncounterKey = module.ModuleDataAccess.EnctrKey;

            string countryOfDeath = cCommonMethods.GetFieldElementSystem(module.Fields["FK700702"], 1);

            string dataSource = cCommonMethods.GetFieldElementSystem(module.Fields["FK700703"], 1);

            cCommand cmd = new cCommand(eCommandType.TextAdHocQuery,
                @" insert into IRRS_SecB (RecordID, B5a, B5b)  select r.RecordID, @b5a, @b5b "
                    + @" from VH_Record r"
                    + @" left join IRRS_SecB t on t.RecordID = r.RecordID "
                    + @" where r.AppType = 700000  and r.EnctrID = @eID "
                    + @" and not exists (select 1 from IRRS_SecB er where er.RecordID = r.RecordID) ");
            cmd.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, fkEncounterKey));
            cmd.Parameters.Include(new cParameter("@b5a", DbType.Int32, 0, countryOfDeath));
            cmd.Parameters.Include(new cParameter("@b5b", DbType.Int32, 0, dataSource));

            return cmd;
        }

        /// <summary>
        /// Writes five practitioner columns on IRRS_SecAD. AD1, AD2 and AD4a are bound as Int32,
        /// and AD4b and AD4c as strings of size 50.
        /// </summary>
        private static ICommand UpdateIRRS_SecAD(IModule module)
        {
            long fkEncounterKey = module.ModuleDataAccess.EnctrKey;

            string physicianIdentifierType = cCommonMethods.GetFieldElementSystem(module.Fields["FK700502"], 1);
            string attendingPhysicianFrontLine = cCommonMethods.GetFieldElementSystem(module.Fields["FK700503"], 1);
            string referringPractitionerIdentifierType = cCommonMethods.GetFieldElementSystem(module.Fields["FK700505"], 1);
            string referringPractitionerLicense = cCommonMethods.GetFieldElementSystem(module.Fields["FK700506"], 1);
            string referringPractitionerSuffix = cCommonMethods.GetFieldElementSystem(module.Fields["FK700507"], 1); 

            cCommand cmd = new cCommand(eCommandType.TextAdHocQuery,
                @" update t set  t.AD1 = @ad1 ,t.AD2 = @ad2 ,t.AD4a = @ad4a ,t.AD4b = @ad4b ,t.AD4c = @ad4c  from IRRS_SecAD t inner join VH_Record r on t.RecordID = r.RecordID  where r.AppType = 700000  and r.EnctrID = @eID  and r.RecordID <> @eID ");
            cmd.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, fkEncounterKey));
            cmd.Parameters.Include(new cParameter("@ad1", DbType.Int32, 0, physicianIdentifierType));
            cmd.Parameters.Include(new cParameter("@ad2", DbType.Int32, 0, attendingPhysicianFrontLine));
            cmd.Parameters.Include(new cParameter("@ad4a", DbType.Int32, 0, referringPractitionerIdentifierType));
            cmd.Parameters.Include(new cParameter("@ad4b", DbType.String, 50, referringPractitionerLicense));
            cmd.Parameters.Include(new cParameter("@ad4c", DbType.String, 50, referringPractitionerSuffix));

            return cmd;
        }

        /// <summary>
        /// The last command in the batch. It adds IRRS_SecAD rows with the same five values for
        /// records that have none. After this pair, records in the encounter hold these values
        /// whether their row was updated or just inserted. The one exception is a record whose
        /// RecordID equals the encounter key and already had a row.
        /// </summary>
        private static ICommand InsertIRRS_SecAD(IModule module)
        {
            long fkEncounterKey = module.ModuleDataAccess.EnctrKey;

            string physicianIdentifierType = cCommonMethods.GetFieldElementSystem(module.Fields["FK700502"], 1);
            string attendingPhysicianFrontLine = cCommonMethods.GetFieldElementSystem(module.Fields["FK700503"], 1);
            string referringPractitionerIdentifierType = cCommonMethods.GetFieldElementSystem(module.Fields["FK700505"], 1);
            string referringPractitionerLicense = cCommonMethods.GetFieldElementSystem(module.Fields["FK700506"], 1);
            string referringPractitionerSuffix = cCommonMethods.GetFieldElementSystem(module.Fields["FK700507"], 1);

            cCommand cmd = new cCommand(eCommandType.TextAdHocQuery,
                @" insert into IRRS_SecAD (RecordID,AD1,AD2,AD4a,AD4b,AD4c)  select r.RecordID,@ad1,@ad2,@ad4a,@ad4b,@ad4c "
                + @" from VH_Record r"
                + @" left join IRRS_SecAD t on t.RecordID = r.RecordID "
                + @" where r.AppType = 700000 "
                + @" and r.EnctrID = @eID "
                + @" and not exists (select 1 from IRRS_SecAD er where er.RecordID = r.RecordID) ");
            cmd.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, fkEncounterKey));
            cmd.Parameters.Include(new cParameter("@ad1", DbType.Int32, 0, physicianIdentifierType));
            cmd.Parameters.Include(new cParameter("@ad2", DbType.Int32, 0, attendingPhysicianFrontLine));
            cmd.Parameters.Include(new cParameter("@ad4a", DbType.Int32, 0, referringPractitionerIdentifierType));
            cmd.Parameters.Include(new cParameter("@ad4b", DbType.String, 50, referringPractitionerLicense));
            cmd.Parameters.Include(new cParameter("@ad4c", DbType.String, 50, referringPractitionerSuffix));            

            return cmd;
        }
    }
}
