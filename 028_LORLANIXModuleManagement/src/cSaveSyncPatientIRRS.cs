/*
 * Copies patient-level values from the open module's fields onto the other records of the same
 * patient. Execute reads the fields, builds eight parameterized SQL statements and collects them
 * in one cCommands batch. It hands that batch to the shared data access instance in a single
 * ExecuteStatements call. Name fields are matched by link key. All other values are matched by
 * patient ID plus institution number, within one application type. For each IRRS table an update
 * first rewrites the existing rows of the other records, then an insert adds a row for each
 * matching record that has none.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;
using LORLANIX.Utility;
using System;
using System.Data;
using System.Linq;

namespace LORLANIX.ModuleManagement {
    ///<summary>
    /// Syncs select IRRS fields on the current file to all
    /// files linked to the same patient.
    ///</summary>
    internal static class cSaveSyncPatientIRRS {

        /// <summary>
        /// Entry point for the sync; each helper below builds one command from the module's current
        /// field values and does not run it.
        /// </summary>
        public static void Execute(IModule module) {
            
            // Runs only when both the link key and the encounter key are positive; otherwise no
            // field is read and no statement is issued.
            if (module.ModuleDataAccess.LinkKey <= 0 || module.ModuleDataAccess.EnctrKey <= 0) {
                return;
            }

            // Both demographic updates come first, then an update-then-insert pair each for
            // section A, section B and the visit table. Because each update runs before its
            // insert, rows the insert creates are not rewritten again in the same batch.
            cCommands commands = new cCommands();
            commands.Include(UpdateVH_DemographicP(module));
            commands.Include(UpdateVH_DemographicL(module));

            commands.Include(UpdateIRRS_SecA(module));
            commands.Include(InsertIRRS_SecA(module));

            commands.Include(UpdateIRRS_SecB(module));
            commands.Include(InsertIRRS_SecB(module));

            commands.Include(UpdateIRRS_VisitP(module));
            commands.Include(InsertIRRS_VisitP(module));

            // The whole batch goes out in one call; how a failing statement affects the others is
            // decided inside ExecuteStatements.
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        /// <summary>
        /// Updates gender, birth date, health care number with version and province, and postal
        /// code on VH_Demographic for the same patient at the same institution. The current record
        /// is left out. Records without a VH_Demographic row are untouched, since no insert exists
        /// for this table.
        /// </summary>
        private static ICommand UpdateVH_DemographicP(IModule module) {

            long recordID = module.ModuleDataAccess.RecordKey;
            // Patient ID and institution number come back as strings from element 1 of their
            // fields and are bound below as Int64 parameters.
            string wPatientID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700305"], 1);
            string wInstID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700111"], 1);

            string wGender = cCommonMethods.GetFieldElementSystem(module.Fields["FK700202"], 1);
            string wBD = cCommonMethods.GetFieldElementSystem(module.Fields["FK700252"], 1);
            string wHealthCareNumber = cCommonMethods.GetFieldElementSystem(module.Fields["FK700302"], 1);
            string wHCNVersion = cCommonMethods.GetFieldElementSystem(module.Fields["FK700303"], 1);
            string wHCNProvince = cCommonMethods.GetFieldElementSystem(module.Fields["FK700304"], 1);
            string wPC = cCommonMethods.GetFieldElementSystem(module.Fields["FK700752"], 1);

            // The inner join to VH_Visit is what restricts the match to the institution, so a
            // record with no VH_Visit row is not updated; RecordID <> @rID keeps the saving record
            // out of its own sync.
            cCommand com = new cCommand(eCommandType.TextStatement, @" update t set  t.Gender = @g ,t.BirthDate = @bd ,t.HealthCareNumber = @hcn ,t.HCNVersion = @hcv ,t.HCNProvince = @hcp ,t.PostalCode = @pc  from VH_Demographic t inner join VH_Record r on t.RecordID = r.RecordID  inner join VH_Visit v on v.RecordID = r.RecordID  where r.AppType = 700000  and v.InstitutionNumber = @inst  and r.PatientID = @pID  and r.RecordID <> @rID ");
            com.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
com.Parameters.Include(new cParameter("@pID", DbType.Int64, 0, wPatientID));
com.Parameters.Include(new cParameter("@inst", DbType.Int64, 0, wInstID));
// Gender and province go in as Int32; the remaining values go in as strings of size 50.
com.Parameters.Include(new cParameter("@g", DbType.Int32, 0, wGender));
com.Parameters.Include(new cParameter("@bd", DbType.String, 50, wBD));
com.Parameters.Include(new cParameter("@hcn", DbType.String, 50, wHealthCareNumber));
com.Parameters.Include(new cParameter("@hcv", DbType.String, 50, wHCNVersion));
com.Parameters.Include(new cParameter("@hcp", DbType.Int32, 0, wHCNProvince));
com.Parameters.Include(new cParameter("@pc", DbType.String, 50, wPC));
return com;
        }
        
        /// <summary>
        /// Names are matched by link key instead of patient ID and institution. The update
        /// therefore reaches every record sharing the link, at any institution, still within the
        /// one application type and excluding the current record.
        /// </summary>
        private static ICommand UpdateVH_DemographicL(IModule module) {

            long recordID = module.ModuleDataAccess.RecordKey;
            long wLinkID = module.ModuleDataAccess.LinkKey;

            string wFirstName = cCommonMethods.GetFieldElementSystem(module.Fields["FK700152"], 1);
            string wMiddleName = cCommonMethods.GetFieldElementSystem(module.Fields["FK700153"], 1);
            string wLastName = cCommonMethods.GetFieldElementSystem(module.Fields["FK700154"], 1);
            string wMaidenName = cCommonMethods.GetFieldElementSystem(module.Fields["FK700156"], 1);

            cCommand com = new cCommand(eCommandType.TextStatement, @" update t set  t.FirstName = @fn ,t.MiddleName = @mn ,t.LastName = @ln ,t.MaidenName = @mdn  from VH_Demographic t inner join VH_Record r on t.RecordID = r.RecordID  where r.AppType = 700000  and r.LinkID = @lID  and r.RecordID <> @rID ");
            com.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
com.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, wLinkID));
com.Parameters.Include(new cParameter("@fn", DbType.String, 50, wFirstName));
com.Parameters.Include(new cParameter("@mn", DbType.String, 50, wMiddleName));
com.Parameters.Include(new cParameter("@ln", DbType.String, 50, wLastName));
com.Parameters.Include(new cParameter("@mdn", DbType.String, 50, wMaidenName));
return com;
        }
        
        /// <summary>
        /// Sets cihiPatientID on the IRRS_Visit rows of the patient's other records at the same
        /// institution.
        /// </summary>
        private static ICommand UpdateIRRS_VisitP(IModule module) {

            long recordID = module.ModuleDataAccess.RecordKey;
            string wPatientID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700305"], 1);
            string wInstID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700111"], 1);

            string wCihiPatientID = cCommonMethods.GetFieldElementSystem(module.Fields["FK704409"], 1);

            cCommand com = new cCommand(eCommandType.TextStatement, @" update t set  t.cihiPatientID = @cihip  from IRRS_Visit t inner join VH_Record r on t.RecordID = r.RecordID  inner join VH_Visit v on r.RecordID = v.RecordID  where r.AppType = 700000  and r.PatientID = @pID  and v.InstitutionNumber = @inst  and r.RecordID <> @rID ");
            com.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
com.Parameters.Include(new cParameter("@pID", DbType.Int64, 0, wPatientID));
com.Parameters.Include(new cParameter("@inst", DbType.Int64, 0, wInstID));
com.Parameters.Include(new cParameter("@cihip", DbType.String, 50, wCihiPatientID));
return com;
        }
        
        /// <summary>
        /// Adds an IRRS_Visit row carrying the current cihiPatientID for each matching record that
        /// has none. Unlike the update, there is no RecordID exclusion, so the current record also
        /// gets a row if it lacks one.
        /// </summary>
        private static ICommand InsertIRRS_VisitP(IModule module) {

            string wPatientID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700305"], 1);
            string wInstID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700111"], 1);

            string wCihiPatientID = cCommonMethods.GetFieldElementSystem(module.Fields["FK704409"], 1);

            // The NOT EXISTS subquery picks the records; the left join to t adds no filter.
            // Example: the patient has records 10, 11 and 12 here and 10 is being saved, but only
            // 11 has a row. The update changes 11, and this insert adds rows for 12 and, if
            // missing, for 10.
            cCommand com = new cCommand(eCommandType.TextStatement, @" insert into IRRS_Visit (RecordID, cihiPatientID)  select r.RecordID, @cihip  from VH_Record r left join IRRS_Visit t on t.RecordID = r.RecordID  inner join VH_Visit v on r.RecordID = v.RecordID  where r.AppType = 700000  and r.PatientID = @pID  and v.InstitutionNumber = @inst  and not exists (select 1 from IRRS_Visit er where er.RecordID = r.RecordID) ");
            com.Parameters.Include(new cParameter("@pID", DbType.Int64, 0, wPatientID));
com.Parameters.Include(new cParameter("@inst", DbType.Int64, 0, wInstID));
com.Parameters.Include(new cParameter("@cihip", DbType.String, 50, wCihiPatientID));
return com;
        }
        
        /// <summary>
        /// Copies A4 and the suffix into the IRRS_SecA rows of the patient's other records at the
        /// same institution.
        /// </summary>
        private static ICommand UpdateIRRS_SecA(IModule module) {

            long recordID = module.ModuleDataAccess.RecordKey;
            string wPatientID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700305"], 1);
            string wInstID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700111"], 1);

            string wA4 = cCommonMethods.GetFieldElementSystem(module.Fields["FK700254"], 1);
            string wSuffix = cCommonMethods.GetFieldElementSystem(module.Fields["FK700155"], 1);

            // The suffix is bound under the name @a1d, which the SQL assigns to the Suffix column.
            cCommand com = new cCommand(eCommandType.TextStatement, @" update t set  t.A4 = @a4 ,t.Suffix = @a1d  from IRRS_SecA t inner join VH_Record r on t.RecordID = r.RecordID  inner join VH_Visit v on v.RecordID = r.RecordID  where r.AppType = 700000  and v.InstitutionNumber = @inst  and r.PatientID = @pID  and r.RecordID <> @rID ");
            com.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
com.Parameters.Include(new cParameter("@pID", DbType.Int64, 0, wPatientID));
com.Parameters.Include(new cParameter("@inst", DbType.Int64, 0, wInstID));
com.Parameters.Include(new cParameter("@a4", DbType.String, 50, wA4));
com.Parameters.Include(new cParameter("@a1d", DbType.String, 50, wSuffix));
return com;
        }
        
        /// <summary>
        /// Same pattern as the visit insert: one IRRS_SecA row holding A4 and the suffix for each
        /// matching record without one, the current record included.
        /// </summary>
        private static ICommand InsertIRRS_SecA(IModule module) {

            string wPatientID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700305"], 1);
            string wInstID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700111"], 1);

            string wA4 = cCommonMethods.GetFieldElementSystem(module.Fields["FK700254"], 1);
            string wSuffix = cCommonMethods.GetFieldElementSystem(module.Fields["FK700155"], 1);

            cCommand com = new cCommand(eCommandType.TextStatement, @" insert into IRRS_SecA (RecordID,A4,Suffix)  select r.RecordID,@a4,@a1d  from VH_Record r left join IRRS_SecA t on t.RecordID = r.RecordID  inner join VH_Visit v on v.RecordID = r.RecordID  where r.AppType = 700000  and v.InstitutionNumber = @inst  and r.PatientID = @pID  and not exists (select 1 from IRRS_SecA er where er.RecordID = r.RecordID) ");
            com.Parameters.Include(new cParameter("@pID", DbType.Int64, 0, wPatientID));
com.Parameters.Include(new cParameter("@inst", DbType.Int64, 0, wInstID));
com.Parameters.Include(new cParameter("@a4", DbType.String, 50, wA4));
com.Parameters.Include(new cParameter("@a1d", DbType.String, 50, wSuffix));
return com;
        }
        
        /// <summary>
        /// Copies B4, the residence code and the twelve B11 values, a through l, into the IRRS_SecB
        /// rows of the patient's other records at the same institution.
        /// </summary>
        private static ICommand UpdateIRRS_SecB(IModule module) {

            long recordID = module.ModuleDataAccess.RecordKey;
            string wPatientID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700305"], 1);
            string wInstID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700111"], 1);

            string wB4 = cCommonMethods.GetFieldElementSystem(module.Fields["FK700604"], 1);
            string wResidenceCode = cCommonMethods.GetFieldElementSystem(module.Fields["FK700753"], 1);
            // Each B11 letter maps to its own field key in sequence; InsertIRRS_SecB repeats this
            // same mapping, so the two must change together.
            string wB11a = cCommonMethods.GetFieldElementSystem(module.Fields["FK700862"], 1);
            string wB11b = cCommonMethods.GetFieldElementSystem(module.Fields["FK700863"], 1);
            string wB11c = cCommonMethods.GetFieldElementSystem(module.Fields["FK700864"], 1);
            string wB11d = cCommonMethods.GetFieldElementSystem(module.Fields["FK700865"], 1);
            string wB11e = cCommonMethods.GetFieldElementSystem(module.Fields["FK700866"], 1);
            string wB11f = cCommonMethods.GetFieldElementSystem(module.Fields["FK700867"], 1);
            string wB11g = cCommonMethods.GetFieldElementSystem(module.Fields["FK700868"], 1);
            string wB11h = cCommonMethods.GetFieldElementSystem(module.Fields["FK700869"], 1);
            string wB11i = cCommonMethods.GetFieldElementSystem(module.Fields["FK700870"], 1);
            string wB11j = cCommonMethods.GetFieldElementSystem(module.Fields["FK700871"], 1);
            string wB11k = cCommonMethods.GetFieldElementSystem(module.Fields["FK700872"], 1);
            string wB11l = cCommonMethods.GetFieldElementSystem(module.Fields["FK700873"], 1);

            cCommand com = new cCommand(eCommandType.TextStatement, @" update t set  t.B4 = @b4 ,t.ResidenceCode = @rc ,t.B11a = @b11a ,t.B11b = @b11b ,t.B11c = @b11c ,t.B11d = @b11d ,t.B11e = @b11e ,t.B11f = @b11f ,t.B11g = @b11g ,t.B11h = @b11h ,t.B11i = @b11i ,t.B11j = @b11j ,t.B11k = @b11k ,t.B11l = @b11l  from IRRS_SecB t inner join VH_Record r on t.RecordID = r.RecordID  inner join VH_Visit v on v.RecordID = r.RecordID  where r.AppType = 700000  and v.InstitutionNumber = @inst  and r.PatientID = @pID  and r.RecordID <> @rID ");
            com.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
com.Parameters.Include(new cParameter("@pID", DbType.Int64, 0, wPatientID));
com.Parameters.Include(new cParameter("@inst", DbType.Int64, 0, wInstID));
// All section B values are read as strings but bound as Int32.
com.Parameters.Include(new cParameter("@b4", DbType.Int32, 0, wB4));
com.Parameters.Include(new cParameter("@rc", DbType.Int32, 0, wResidenceCode));
com.Parameters.Include(new cParameter("@b11a", DbType.Int32, 0, wB11a));
com.Parameters.Include(new cParameter("@b11b", DbType.Int32, 0, wB11b));
com.Parameters.Include(new cParameter("@b11c", DbType.Int32, 0, wB11c));
com.Parameters.Include(new cParameter("@b11d", DbType.Int32, 0, wB11d));
com.Parameters.Include(new cParameter("@b11e", DbType.Int32, 0, wB11e));
com.Parameters.Include(new cParameter("@b11f", DbType.Int32, 0, wB11f));
com.Parameters.Include(new cParameter("@b11g", DbType.Int32, 0, wB11g));
com.Parameters.Include(new cParameter("@b11h", DbType.Int32, 0, wB11h));
com.Parameters.Include(new cParameter("@b11i", DbType.Int32, 0, wB11i));
com.Parameters.Include(new cParameter("@b11j", DbType.Int32, 0, wB11j));
com.Parameters.Include(new cParameter("@b11k", DbType.Int32, 0, wB11k));
com.Parameters.Include(new cParameter("@b11l", DbType.Int32, 0, wB11l));
return com;
        }
        
        /// <summary>
        /// Inserts a complete IRRS_SecB row for each matching record lacking one, the current
        /// record included. Its fields and bindings mirror UpdateIRRS_SecB.
        /// </summary>
        private static ICommand InsertIRRS_SecB(IModule module) {

            string wPatientID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700305"], 1);
            string wInstID = cCommonMethods.GetFieldElementSystem(module.Fields["FK700111"], 1);

            string wB4 = cCommonMethods.GetFieldElementSystem(module.Fields["FK700604"], 1);
            string wResidenceCode = cCommonMethods.GetFieldElementSystem(module.Fields["FK700753"], 1);
            string wB11a = cCommonMethods.GetFieldElementSystem(module.Fields["FK700862"], 1);
            string wB11b = cCommonMethods.GetFieldElementSystem(module.Fields["FK700863"], 1);
            string wB11c = cCommonMethods.GetFieldElementSystem(module.Fields["FK700864"], 1);
            string wB11d = cCommonMethods.GetFieldElementSystem(module.Fields["FK700865"], 1);
            string wB11e = cCommonMethods.GetFieldElementSystem(module.Fields["FK700866"], 1);
            string wB11f = cCommonMethods.GetFieldElementSystem(module.Fields["FK700867"], 1);
            string wB11g = cCommonMethods.GetFieldElementSystem(module.Fields["FK700868"], 1);
            string wB11h = cCommonMethods.GetFieldElementSystem(module.Fields["FK700869"], 1);
            string wB11i = cCommonMethods.GetFieldElementSystem(module.Fields["FK700870"], 1);
            string wB11j = cCommonMethods.GetFieldElementSystem(module.Fields["FK700871"], 1);
            string wB11k = cCommonMethods.GetFieldElementSystem(module.Fields["FK700872"], 1);
            string wB11l = cCommonMethods.GetFieldElementSystem(module.Fields["FK700873"], 1);

            // The insert column list and the select list pair up by position, so their order must
            // stay identical.
            cCommand com = new cCommand(eCommandType.TextStatement, @" insert into IRRS_SecB (RecordID, B4, ResidenceCode,  B11a, B11b, B11c, B11d, B11e, B11f, B11g, B11h, B11i, B11j, B11k, B11l)  select r.RecordID, @b4, @rc,  @b11a, @b11b, @b11c, @b11d, @b11e, @b11f, @b11g, @b11h, @b11i, @b11j, @b11k, @b11l  from VH_Record r left join IRRS_SecB t on t.RecordID = r.RecordID  inner join VH_Visit v on v.RecordID = r.RecordID  where r.AppType = 700000  and v.InstitutionNumber = @inst  and r.PatientID = @pID  and not exists (select 1 from IRRS_SecB er where er.RecordID = r.RecordID) ");
            com.Parameters.Include(new cParameter("@pID", DbType.Int64, 0, wPatientID));
com.Parameters.Include(new cParameter("@inst", DbType.Int64, 0, wInstID));
com.Parameters.Include(new cParameter("@b4", DbType.Int32, 0, wB4));
com.Parameters.Include(new cParameter("@rc", DbType.Int32, 0, wResidenceCode));
com.Parameters.Include(new cParameter("@b11a", DbType.Int32, 0, wB11a));
com.Parameters.Include(new cParameter("@b11b", DbType.Int32, 0, wB11b));
com.Parameters.Include(new cParameter("@b11c", DbType.Int32, 0, wB11c));
com.Parameters.Include(new cParameter("@b11d", DbType.Int32, 0, wB11d));
com.Parameters.Include(new cParameter("@b11e", DbType.Int32, 0, wB11e));
com.Parameters.Include(new cParameter("@b11f", DbType.Int32, 0, wB11f));
com.Parameters.Include(new cParameter("@b11g", DbType.Int32, 0, wB11g));
com.Parameters.Include(new cParameter("@b11h", DbType.Int32, 0, wB11h));
com.Parameters.Include(new cParameter("@b11i", DbType.Int32, 0, wB11i));
com.Parameters.Include(new cParameter("@b11j", DbType.Int32, 0, wB11j));
com.Parameters.Include(new cParameter("@b11k", DbType.Int32, 0, wB11k));
com.Parameters.Include(new cParameter("@b11l", DbType.Int32, 0, wB11l));
return com;
        }
    }
}
