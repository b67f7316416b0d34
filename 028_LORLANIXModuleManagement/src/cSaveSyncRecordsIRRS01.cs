/*
 * Copies values from a submitted module's fields into the shared record, demographic, visit and
 * IRRS section tables as one batch of SQL statements. Execute first checks that the module has
 * positive link and encounter keys. It then checks that the module ID or its client group / cancer
 * type code qualifies. It asks each private builder for a parameterized command and adds the
 * commands to a single cCommands collection. Most table groups come as an update of existing rows
 * followed by an insert for matching records that still lack a row, and the whole collection goes
 * to the shared cDataAccess instance in one ExecuteStatements call.
 */
namespace LORLANIX.ModuleManagement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;

    /// <summary>
    /// Holds no fields, so each Execute call builds its statements only from the module passed in
    /// and nothing carries over between submissions; the builders are private and reached only
    /// through Execute.
    /// </summary>
    internal static class cSaveSyncRecordsIRRS01
    {
        /// <summary>
        /// Builds and runs the sync batch for one submitted module. The Include calls below gather
        /// statements in a fixed order: record links, demographics and visit first, then the
        /// IRRS_Visit pairs, then the section tables. Within each pair the update comes before the
        /// insert, so the update reaches rows that already existed and the insert then covers
        /// matching records that still have no row, provided the batch runs statements in the order
        /// added.
        /// </summary>
        public static void Execute(IModule module)
        {
            // Both keys must be positive before anything is built, because the builders select
            // their targets by LinkKey and EnctrKey; returning here leaves the database untouched.
            // RecordKey is not checked, and it is only used later to keep the current record out
            // of some updates.
            if (module.ModuleDataAccess.LinkKey <= 0 || module.ModuleDataAccess.EnctrKey <= 0) { return; }

            // fk700114 Patient Type / Client Group code
            var clientGroup = cCommonMethods.GetFieldElementSystem(module.Fields["FK700114"]);
            // fk700115 Cancer Type Code
            var cancerType = cCommonMethods.GetFieldElementSystem(module.Fields["FK700115"]);

            // Table Name 	Usage 	Note
            // IRRS_VisitP	FE	
            // IRRS_VisitE	ED CompID – FK700000
            // IRRS_VisitR	RE	
            // IRRS_SecA	    FE : Client group=Start from New Patient Assessment, Cancer type=Start from New Breast Symptomatic Assessment Form
            //              ED CompID – FK700000
            //              RE : CompID<>FK700000 AND CompID=FK700406/FK700504/FK700605
            // IRRS_SecAD	FE : Client group =Start from New Patient Assessment, Cancer type ≠ Start from New Breast Symptomatic Assessment Form
            // IRRS_SecB	FE
            // EX_VisitA    FE

            // Skip unless Component is one of these or the client group / cancer type matches :
            var applist = new List<int> { 700000, 700002, 700015, 700004, 700005 };
            // The module passes if any one of three tests holds: its ID, cast to int, is in
            // applist; the client group matches "330022"; or the cancer type matches "330032". For
            // example, a module with ID 700002 passes whatever its codes are, while a module whose
            // ID is outside the list passes only when one of the two codes matches.
            if (!applist.Contains((int)module.ModuleElement.ModuleID)
                && clientGroup != "330022"
                && cancerType != "330032")
            {
                // Skipping here means no statement is built at all, including the record link and
                // demographic updates that do not themselves depend on the client group or cancer
                // type.
                return;
            }

            // Collects every command built below so that all of them reach the data layer together
            // in the single call at the end of this method.
            cCommands updateCommands = new cCommands();

            #region UpdateRecordLinks

            // Added first; it sets RegionID and HospitalID on every VH_Record row that shares the
            // module's LinkKey, the current record included.
            updateCommands.Include(UpdateRecordLinks(module));

            #endregion

            #region UpdateVH_Demographics

            // Copies identity and health card values to the patient's other records at the same
            // institution, so the match depends on the PatientID and InstitutionNumber already
            // stored on those records.
            updateCommands.Include(UpdateVH_DemographicP(module));
            // Copies the legal name fields to the other records that share this LinkKey; unlike
            // the line above, it matches by link, not by patient and institution.
            updateCommands.Include(UpdateVH_DemographicL(module));

            #endregion

            #region UpdateVH_Visits

            // Updates the VH_Visit rows of records in this encounter from the module's visit
            // fields.
            updateCommands.Include(UpdateVH_Visit(module));

            #endregion

            #region Update IRRS_VisitP

            // IRRS_Visit is shared by the P, E and R pairs, and each pair writes its own columns.
            // P selects records by patient and institution, so it can reach records outside this
            // encounter.
            updateCommands.Include(UpdateIRRS_VisitP(module));
            // Inserts only where a matching record has no IRRS_Visit row yet; the new row carries
            // RecordID and the patient ID column only.
            updateCommands.Include(InsertIRRS_VisitP(module));

            #endregion

            #region Update IRRS_VisitE

            // Runs after P's insert, so an IRRS_Visit row that P has just created for a record in
            // this encounter is reached by this update rather than inserted a second time.
            updateCommands.Include(UpdateIRRS_VisitE(module));
            // Inserts only for encounter records that still have no IRRS_Visit row after the P
            // pair. A row made by P therefore blocks this insert, and that row gets its encounter
            // and sensitivity values only through the update above.
            updateCommands.Include(InsertIRRS_VisitE(module));

            #endregion

            #region Update IRRS_VisitR, only for RE Component submission

            // The referral ID is written only when the submitted module is CurrentIRRS_0R; for any
            // other module, the referral column of existing rows is left as it is.
            if (module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_0R)
            {
                updateCommands.Include(UpdateIRRS_VisitR(module));
                // Like the E insert, this adds a row only for records still without an IRRS_Visit
                // row, so records already given a row by P or E get the referral value from the
                // update above.
                updateCommands.Include(InsertIRRS_VisitR(module));
            }

            #endregion

            #region Update IRRS_SecA

            // Writes the A4, A6b, A7 and A12 section columns and the suffix for records in this
            // encounter.
            updateCommands.Include(UpdateIRRS_SecA(module));
            // Inserts a full IRRS_SecA row, A2b and A2c aside, for encounter records without one.
            updateCommands.Include(InsertIRRS_SecA(module));

            #endregion

            #region Update IRRS_SecA_A2 columns if CompID=FK700406/FK700504/FK700605
            // Field A2b does not exist in EX_VisitA, moved findings from the containing block of IRRS_SecA

            updateCommands.Include(UpdateIRRS_SecA_A2(module));
            // Runs after the SecA insert has already given a row to encounter records of AppType
            // 700000 that lacked one. The A2 values reach those records through the update just
            // above, and this insert adds nothing for them.
            updateCommands.Include(InsertIRRS_SecA_A2(module));

            #endregion

            #region Update IRRS_SecB

            // Writes the section B patient type, residence, lab result and staging codes for
            // records in this encounter.
            updateCommands.Include(UpdateIRRS_SecB(module));
            // Inserts section B rows only for encounter records that still have none.
            updateCommands.Include(InsertIRRS_SecB(module));

            #endregion

            #region Update IRRS_SecAD

            // Added for every module that passed the gate above; no client group or cancer type
            // test is applied to this pair.
            updateCommands.Include(UpdateIRRS_SecAD(module));
            // Inserts section AD rows only for encounter records that still have none.
            updateCommands.Include(InsertIRRS_SecAD(module));

            #endregion

            // Sends the whole batch. For CurrentIRRS_06 modules, the two A2 builders returned
            // null, and that null is what was passed to Include for each of them.
            cDataAccess.GetInstance().ExecuteStatements(updateCommands);
        }

        /// <summary>
        /// Builds an update that stamps the module's region and hospital codes onto all VH_Record
        /// rows with the module's LinkID. No record is excluded, so the current record is updated
        /// too, unlike in the demographic and visit builders.
        /// </summary>
        private static ICommand UpdateRecordLinks(IModule module)
        {
            var linkKey = module.ModuleDataAccess.LinkKey;

            // FK700104 Region ID
            var regionId = cCommonMethods.GetFieldElementSystem(module.Fields["FK700104"]);
            // FK700105 Hospital ID
            var hospitalId = cCommonMethods.GetFieldElementSystem(module.Fields["FK700105"]);

            cCommand command = new cCommand(eCommandType.TextStatement,
                "update r " +
                "set r.RegionID = @rID, r.HospitalID = @hID " +
                "from VH_Record r " +
                "where r.LinkID = @lID ", "");
            // Parameters are bound by name, so the order they are added in need not match their
            // order in the SQL. Every numeric parameter in this class uses size 0 and every string
            // parameter uses size 50.
            command.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkKey));
            command.Parameters.Include(new cParameter("@rID", System.Data.DbType.Int64, 0, regionId));
            command.Parameters.Include(new cParameter("@hID", System.Data.DbType.Int64, 0, hospitalId));

            return command;
        }

        /// <summary>
        /// Builds an update that copies gender, birth date, health card number, version, province
        /// and postal code onto the VH_Demographic rows of the same patient's other records. A
        /// target must have AppType 700000, a visit at the submitted institution and the submitted
        /// patient ID, and its RecordID must differ from the current record's.
        /// </summary>
        private static ICommand UpdateVH_DemographicP(IModule module)
        {
            // Used only to exclude the current record from the target set.
            long recordKey = module.ModuleDataAccess.RecordKey;

            // FK700305 OHIP (Should be fill "Patient ID" in DB)
            var patientId = cCommonMethods.GetFieldElementSystem(module.Fields["FK700305"]);
            // FK700111 *** Institution Number
            var instNumber = cCommonMethods.GetFieldElementSystem(module.Fields["FK700111"]);
            // FK700202 Gender Code
            var genderCode = cCommonMethods.GetFieldElementSystem(module.Fields["FK700202"]);
            // FK700252 Birthdate
            var birthDate = cCommonMethods.GetFieldElementSystem(module.Fields["FK700252"]);
            // FK700302 Health Card Number
            var hcn = cCommonMethods.GetFieldElementSystem(module.Fields["FK700302"]);
            // FK700303 Health Card Number Version Code
            var hcVersionCode = cCommonMethods.GetFieldElementSystem(module.Fields["FK700303"]);
            // FK700304 Province issued BC
            var hcProv = cCommonMethods.GetFieldElementSystem(module.Fields["FK700304"]);
            // FK700752 Patient Postal Code
            var postalCode = cCommonMethods.GetFieldElementSystem(module.Fields["FK700752"]);

            // The inner join on VH_Visit limits targets to records with at least one visit row. A
            // record with several matching visit rows still receives the same values, since every
            // value comes from a parameter rather than from the joined rows.
            cCommand command = new cCommand(eCommandType.TextStatement,
                " update t set " +
                " t.Gender = @g " +
                ",t.BirthDate = @bd " +
                ",t.HealthCareNumber = @hcn " +
                ",t.HCNVersion = @hcv " +
                ",t.HCNProvince = @hcp " +
                ",t.PostalCode = @pc " +
                " from VH_Demographic t inner join VH_Record r on t.RecordID = r.RecordID " +
                " inner join VH_Visit v on v.RecordID = r.RecordID " +
                " where r.AppType = 700000 " +
                " and v.InstitutionNumber = @inst " +
                " and r.PatientID = @pID " +
                " and r.RecordID <> @rID ");
            command.Parameters.Include(new cParameter("@rID", System.Data.DbType.Int64, 0, recordKey));
            command.Parameters.Include(new cParameter("@pID", System.Data.DbType.Int64, 0, patientId));
            command.Parameters.Include(new cParameter("@inst", System.Data.DbType.Int64, 0, instNumber));
            // Gender and province are bound as Int32 codes; birth date, health card number,
            // version and postal code go in as strings of up to 50 characters.
            command.Parameters.Include(new cParameter("@g", System.Data.DbType.Int32, 0, genderCode));
            command.Parameters.Include(new cParameter("@bd", System.Data.DbType.String, 50, birthDate));
            command.Parameters.Include(new cParameter("@hcn", System.Data.DbType.String, 50, hcn));
            command.Parameters.Include(new cParameter("@hcv", System.Data.DbType.String, 50, hcVersionCode));
            command.Parameters.Include(new cParameter("@hcp", System.Data.DbType.Int32, 0, hcProv));
            command.Parameters.Include(new cParameter("@pc", System.Data.DbType.String, 50, postalCode));

            return command;
        }

        /// <summary>
        /// Builds an update that copies the four legal name fields onto the VH_Demographic rows of
        /// every other AppType 700000 record that shares this LinkID. No institution filter
        /// applies, so linked records at other institutions are renamed too.
        /// </summary>
        private static ICommand UpdateVH_DemographicL(IModule module)
        {
            long recordKey = module.ModuleDataAccess.RecordKey;
            long linkKey = module.ModuleDataAccess.LinkKey;

            // FK700152 *** First Name - Legal
            var fName = cCommonMethods.GetFieldElementSystem(module.Fields["FK700152"]);
            // FK700153 Middle Name - Legal
            var mName = cCommonMethods.GetFieldElementSystem(module.Fields["FK700153"]);
            // FK700154 *** Last Name - Legal
            var lName = cCommonMethods.GetFieldElementSystem(module.Fields["FK700154"]);
            // FK700156 Maiden Name - Legal
            var mdName = cCommonMethods.GetFieldElementSystem(module.Fields["FK700156"]);

            // Targets are found through VH_Record alone, so records without a visit row are still
            // updated, unlike in the patient-level demographic update.
            cCommand command = new cCommand(eCommandType.TextStatement,
                " update t set " +
                " t.FirstName = @fn " +
                ",t.MiddleName = @mn " +
                ",t.LastName = @ln " +
                ",t.MaidenName = @mdn " +
                " from VH_Demographic t inner join VH_Record r on t.RecordID = r.RecordID " +
                " where r.AppType = 700000 " +
                " and r.LinkID = @lID " +
                " and r.RecordID <> @rID ");
            // @rID keeps the submitted record out of the target set; only the other linked records
            // receive the names.
            command.Parameters.Include(new cParameter("@rID", System.Data.DbType.Int64, 0, recordKey));
            command.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkKey));
            command.Parameters.Include(new cParameter("@fn", System.Data.DbType.String, 50, fName));
            command.Parameters.Include(new cParameter("@mn", System.Data.DbType.String, 50, mName));
            command.Parameters.Include(new cParameter("@ln", System.Data.DbType.String, 50, lName));
            command.Parameters.Include(new cParameter("@mdn", System.Data.DbType.String, 50, mdName));

            return command;
        }

        /// <summary>
        /// Builds an update of the visit columns for VH_Visit rows of AppType 700000 records whose
        /// EnctrID equals the module's encounter key. The date of service goes into AdmitDate and
        /// the open-by value goes into VisitNurseArea; the other fields map to the columns of the
        /// same name.
        /// </summary>
        private static ICommand UpdateVH_Visit(IModule module)
        {
            // The one @eID parameter serves every place the SQL names it.
            long encounterKey = module.ModuleDataAccess.EnctrKey;

            // FK700111 Institution Number
            var instNumber = cCommonMethods.GetFieldElementSystem(module.Fields["FK700111"]);
            // FK700603 Date of Service (should be filled in "Admit Date" in VH_Visit table)
            var serviceDate = cCommonMethods.GetFieldElementSystem(module.Fields["FK700603"]);
            // FK700504 MIS Code
            var misCode = cCommonMethods.GetFieldElementSystem(module.Fields["FK700504"]);
            // FK700410 Register Number
            var regNum = cCommonMethods.GetFieldElementSystem(module.Fields["FK700410"]);
            // FK700411	*** Encounter Number
            var encNum = cCommonMethods.GetFieldElementSystem(module.Fields["FK700411"]);
            // FK700416 *** Open By (Physician)
            var vnArea = cCommonMethods.GetFieldElementSystem(module.Fields["FK700416"]);

            cCommand command = new cCommand(eCommandType.TextStatement,
                " update t set " +
                " t.InstitutionNumber = @inst " +
                ",t.AdmitDate = @ad " +
                ",t.MISCode = @mis " +
                ",t.RegisterNumber = @rn " +
                ",t.EncounterNumber = @en " +
                ",t.VisitNurseArea = @vna " +
                " from VH_Visit t inner join VH_Record r on t.RecordID = r.RecordID " +
                " where r.AppType = 700000 " +
                " and r.EnctrID = @eID " +
                " and r.RecordID <> @eID ");
            // Institution number and MIS code are bound as Int32 here, while the date of service,
            // register number and encounter number go in as strings of up to 50 characters.
            command.Parameters.Include(new cParameter("@eID", System.Data.DbType.Int64, 0, encounterKey));
            command.Parameters.Include(new cParameter("@inst", System.Data.DbType.Int32, 0, instNumber));
            command.Parameters.Include(new cParameter("@ad", System.Data.DbType.String, 50, serviceDate));
            command.Parameters.Include(new cParameter("@mis", System.Data.DbType.Int32, 0, misCode));
            command.Parameters.Include(new cParameter("@rn", System.Data.DbType.String, 50, regNum));
            command.Parameters.Include(new cParameter("@en", System.Data.DbType.String, 50, encNum));
            command.Parameters.Include(new cParameter("@vna", System.Data.DbType.String, 50, vnArea));

            return command;
        }

        /// <summary>
        /// Builds an update that spreads the module's patient-level ID into the IRRS_Visit rows of
        /// the same patient's other records at the submitted institution. It picks its targets the
        /// same way UpdateVH_DemographicP does: AppType 700000, same patient ID, a visit at the
        /// institution, and a RecordID other than the current one.
        /// </summary>
        private static ICommand UpdateIRRS_VisitP(IModule module)
        {
            long recordKey = module.ModuleDataAccess.RecordKey;

            // FK700305 OHIP (Should be fill "Patient ID" in DB)
            var patientId = cCommonMethods.GetFieldElementSystem(module.Fields["FK700305"]);
            // Same institution number field as the visit update; here it only selects target
            // records through VH_Visit.
            var instNumber = cCommonMethods.GetFieldElementSystem(module.Fields["FK700111"]);
            // FK704409 CIHI Patient ID
            var cihiID = cCommonMethods.GetFieldElementSystem(module.Fields["FK704409"]);

            // Only rows that already exist in IRRS_Visit are touched; missing rows are added by
            // InsertIRRS_VisitP, which Execute adds next.
            cCommand command = new cCommand(eCommandType.TextStatement,
                " update t set " +
                " t.cihiPatientID = @cihip " +
                " from IRRS_Visit t inner join VH_Record r on t.RecordID = r.RecordID " +
                " inner join VH_Visit v on r.RecordID = v.RecordID " +
                " where r.AppType = 700000 " +
                " and r.PatientID = @pID " +
                " and v.InstitutionNumber = @inst " +
                " and r.RecordID <> @rID ");
            command.Parameters.Include(new cParameter("@rID", System.Data.DbType.Int64, 0, recordKey));
            command.Parameters.Include(new cParameter("@pID", System.Data.DbType.Int64, 0, patientId));
            command.Parameters.Include(new cParameter("@inst", System.Data.DbType.Int64, 0, instNumber));
            command.Parameters.Include(new cParameter("@cihip", System.Data.DbType.String, 50, cihiID));

            return command;
        }

        /// <summary>
        /// Builds an insert that gives each AppType 700000 record of this patient at this
        /// institution an IRRS_Visit row if it has none. No RecordKey filter applies, so the
        /// current record also gets a row when it lacks one. Columns other than RecordID and the
        /// patient ID keep their table defaults unless a later statement in the batch sets them.
        /// </summary>
        private static ICommand InsertIRRS_VisitP(IModule module)
        {
            // Reads the same patient ID and institution fields as UpdateIRRS_VisitP, so the insert
            // selects the same records as the update, plus the current one.
            var patientId = cCommonMethods.GetFieldElementSystem(module.Fields["FK700305"]);
            var instNumber = cCommonMethods.GetFieldElementSystem(module.Fields["FK700111"]);
            // FK704409 CIHI Patient ID
            var cihiID = cCommonMethods.GetFieldElementSystem(module.Fields["FK704409"]);

            // The not exists subquery means a second submission finds the row created by the first
            // and inserts nothing for that record.
            cCommand command = new cCommand(eCommandType.TextStatement,
                " insert into IRRS_Visit (RecordID, cihiPatientID) " +
                " select r.RecordID, @cihip " +
                " from VH_Record r left join IRRS_Visit t on t.RecordID = r.RecordID " +
                " inner join VH_Visit v on r.RecordID = v.RecordID " +
                " where r.AppType = 700000 " +
                " and r.PatientID = @pID " +
                " and v.InstitutionNumber = @inst " +
                " and not exists (select 1 from IRRS_Visit er where er.RecordID = r.RecordID) ");
            command.Parameters.Include(new cParameter("@pID", System.Data.DbType.Int64, 0, patientId));
            command.Parameters.Include(new cParameter("@inst", System.Data.DbType.Int64, 0, instNumber));
            command.Parameters.Include(new cParameter("@cihip", System.Data.DbType.String, 50, cihiID));

            return command;
        }

        /// <summary>
        /// Builds an update that writes the encounter ID and sensitivity level into the existing
        /// IRRS_Visit rows of records in this encounter.
        /// </summary>
        private static ICommand UpdateIRRS_VisitE(IModule module)
        {
            long encounterKey = module.ModuleDataAccess.EnctrKey;

            // FK704410 CIHI Encounter ID
            var cihiEncounterId = cCommonMethods.GetFieldElementSystem(module.Fields["FK704410"]);
            // FK700408 Sensitivity Level
            var sensLevel = cCommonMethods.GetFieldElementSystem(module.Fields["FK700408"]);

            cCommand command = new cCommand(eCommandType.TextStatement,
                " update t set " +
                " t.cihiEncounterID = @cihie,t.SensitivityLevel = @sl " +
                " from IRRS_Visit t inner join VH_Record r on t.RecordID = r.RecordID " +
                " where r.AppType = 700000 " +
                " and r.EnctrID = @eID " +
                " and r.RecordID <> @eID ");
            command.Parameters.Include(new cParameter("@eID", System.Data.DbType.Int64, 0, encounterKey));
            command.Parameters.Include(new cParameter("@cihie", System.Data.DbType.String, 50, cihiEncounterId));
            // Sensitivity level is bound as an Int32 code and the encounter ID as a string of up
            // to 50 characters; the insert below uses the same types.
            command.Parameters.Include(new cParameter("@sl", System.Data.DbType.Int32, 0, sensLevel));

            return command;
        }

        /// <summary>
        /// Builds an insert of an IRRS_Visit row with the encounter ID and sensitivity level for
        /// each AppType 700000 record in this encounter that still has no row. If an earlier
        /// statement in the batch already created that row, these values reach it only through
        /// UpdateIRRS_VisitE.
        /// </summary>
        private static ICommand InsertIRRS_VisitE(IModule module)
        {
            long encounterKey = module.ModuleDataAccess.EnctrKey;

            // FK704410 CIHI Encounter ID
            var cihiEncounterId = cCommonMethods.GetFieldElementSystem(module.Fields["FK704410"]);
            // FK700408 Sensitivity Level
            var sensLevel = cCommonMethods.GetFieldElementSystem(module.Fields["FK700408"]);

            // No RecordKey filter applies here, so the current record qualifies as long as it
            // belongs to the encounter.
            cCommand command = new cCommand(eCommandType.TextStatement,
                " insert into IRRS_Visit (RecordID, cihiEncounterID, SensitivityLevel) " +
                " select r.RecordID, @cihie, @sl " +
                " from VH_Record r left join IRRS_Visit t on t.RecordID = r.RecordID " +
                " where r.AppType = 700000 " +
                " and r.EnctrID = @eID " +
                " and not exists (select 1 from IRRS_Visit er where er.RecordID = r.RecordID) ");
            command.Parameters.Include(new cParameter("@eID", System.Data.DbType.Int64, 0, encounterKey));
            command.Parameters.Include(new cParameter("@cihie", System.Data.DbType.String, 50, cihiEncounterId));
            command.Parameters.Include(new cParameter("@sl", System.Data.DbType.Int32, 0, sensLevel));

            return command;
        }

        /// <summary>
        /// Builds an update of the referral ID column on existing IRRS_Visit rows in this
        /// encounter; Execute calls it only for CurrentIRRS_0R modules.
        /// </summary>
        private static ICommand UpdateIRRS_VisitR(IModule module)
        {
            long encounterKey = module.ModuleDataAccess.EnctrKey;

            // FK704413 Referral ID (CIHI generated)
            var cihiReferralId = cCommonMethods.GetFieldElementSystem(module.Fields["FK704413"]);

            cCommand command = new cCommand(eCommandType.TextStatement,
                " update t set " +
                " t.cihiReferralID = @cihir " +
                " from IRRS_Visit t inner join VH_Record r on t.RecordID = r.RecordID " +
                " where r.AppType = 700000 " +
                " and r.EnctrID = @eID " +
                " and r.RecordID <> @eID ");
            command.Parameters.Include(new cParameter("@eID", System.Data.DbType.Int64, 0, encounterKey));
            command.Parameters.Include(new cParameter("@cihir", System.Data.DbType.String, 50, cihiReferralId));

            return command;
        }

        /// <summary>
        /// Builds the matching insert for encounter records still without an IRRS_Visit row; the
        /// new row holds RecordID and the referral ID only.
        /// </summary>
        private static ICommand InsertIRRS_VisitR(IModule module)
        {
            long encounterKey = module.ModuleDataAccess.EnctrKey;

            // FK704413 Referral ID (CIHI generated)
            var cihiReferralId = cCommonMethods.GetFieldElementSystem(module.Fields["FK704413"]);

            // Uses the same not exists guard as the other IRRS_Visit inserts, so once any of them
            // has created a record's row, the others skip that record.
            cCommand command = new cCommand(eCommandType.TextStatement,
                " insert into IRRS_Visit (RecordID, cihiReferralID) " +
                " select r.RecordID, @cihir " +
                " from VH_Record r left join IRRS_Visit t on t.RecordID = r.RecordID " +
                " where r.AppType = 700000 " +
                " and r.EnctrID = @eID " +
                " and not exists (select 1 from IRRS_Visit er where er.RecordID = r.RecordID) ");
            command.Parameters.Include(new cParameter("@eID", System.Data.DbType.Int64, 0, encounterKey));
            command.Parameters.Include(new cParameter("@cihir", System.Data.DbType.String, 50, cihiReferralId));

            return command;
        }

        /// <summary>
        /// Builds an update of section A on existing IRRS_SecA rows for the encounter: the earliest
        /// contact date (A6b), event date (A12), submission date (A4), suffix, and the eleven
        /// presenting symptom values A7a to A7k.
        /// </summary>
        private static ICommand UpdateIRRS_SecA(IModule module)
        {
            long encounterKey = module.ModuleDataAccess.EnctrKey;

            // FK700112 A6b Earliest Contact Date
            var dateOfContact = cCommonMethods.GetFieldElementSystem(module.Fields["FK700112"]);
            // FK700405 *** A12 Event Date
            var eventDate = cCommonMethods.GetFieldElementSystem(module.Fields["FK700405"]);
            // FK700254 *** A4 Submission / Source Document Date
            var submitDate = cCommonMethods.GetFieldElementSystem(module.Fields["FK700254"]);
            // FK700155 A1d Suffix
            var suffix = cCommonMethods.GetFieldElementSystem(module.Fields["FK700155"]);
            // FK700352 A7a Presenting Symptom Physical Breast Exam
            var pspbe = cCommonMethods.GetFieldElementSystem(module.Fields["FK700352"]);
            // FK700353 A7b Presenting Symptom Radiological Breast Exam
            var psrbe = cCommonMethods.GetFieldElementSystem(module.Fields["FK700353"]);
            // FK700354 A7c Presenting Symptom - Abnormality in Breast Cancer Screening
            var psabcs = cCommonMethods.GetFieldElementSystem(module.Fields["FK700354"]);
            // FK700355 Presenting Symptom Breast Pain
            var psbp = cCommonMethods.GetFieldElementSystem(module.Fields["FK700355"]);
            // FK700356 Presenting Symptom - Breast Lump
            var psbl = cCommonMethods.GetFieldElementSystem(module.Fields["FK700356"]);
            // FK700357 Presenting Symptom - Swelling, Thickening of Breast
            var pssbt = cCommonMethods.GetFieldElementSystem(module.Fields["FK700357"]);
            // FK700358 Presenting Symptom - Skin Abnormalities
            var pssa = cCommonMethods.GetFieldElementSystem(module.Fields["FK700358"]);
            // FK700359 Presenting Symptom - Nipple Discharge
            var psnd = cCommonMethods.GetFieldElementSystem(module.Fields["FK700359"]);
            // FK700360 Presenting Symptom - Nipple Retraction
            var psnr = cCommonMethods.GetFieldElementSystem(module.Fields["FK700360"]);
            // FK700361 Presenting Symptom - Nipple Bleeding
            var psnb = cCommonMethods.GetFieldElementSystem(module.Fields["FK700361"]);
            // FK700362 Presenting Symptom - Other
            var psOther = cCommonMethods.GetFieldElementSystem(module.Fields["FK700362"]);

            // A2b and A2c are not set here; they are written by the separate A2 builders, which
            // skip CurrentIRRS_06 modules and AppID 700005 records.
            cCommand command = new cCommand(eCommandType.TextStatement,
                " update t set " +
                " t.A6b = @a6b " +
                ",t.A12 = @a12 " +
                ",t.A4 = @a4 " +
                ",t.Suffix = @a1d " +
                ",t.A7a = @a7a " +
                ",t.A7b = @a7b " +
                ",t.A7c = @a7c " +
                ",t.A7d = @a7d " +
                ",t.A7e = @a7e " +
                ",t.A7f = @a7f " +
                ",t.A7g = @a7g " +
                ",t.A7h = @a7h " +
                ",t.A7i = @a7i " +
                ",t.A7j = @a7j " +
                ",t.A7k = @a7k " +
                " from IRRS_SecA t inner join VH_Record r on t.RecordID = r.RecordID " +
                " where r.AppType = 700000 " +
                " and r.EnctrID = @eID " +
                " and r.RecordID <> @eID ");
            // A6b and A4 are bound as Int32 while A12 and the suffix go in as strings. Each
            // parameter name maps to exactly one SET clause above, so a new column needs both a
            // clause and a parameter.
            command.Parameters.Include(new cParameter("@eID", System.Data.DbType.Int64, 0, encounterKey));
            command.Parameters.Include(new cParameter("@a6b", System.Data.DbType.Int32, 0, dateOfContact));
            command.Parameters.Include(new cParameter("@a12", System.Data.DbType.String, 50, eventDate));
            command.Parameters.Include(new cParameter("@a4", System.Data.DbType.Int32, 0, submitDate));
            command.Parameters.Include(new cParameter("@a1d", System.Data.DbType.String, 50, suffix));
            command.Parameters.Include(new cParameter("@a7a", System.Data.DbType.Int32, 0, pspbe));
            command.Parameters.Include(new cParameter("@a7b", System.Data.DbType.Int32, 0, psrbe));
            command.Parameters.Include(new cParameter("@a7c", System.Data.DbType.Int32, 0, psabcs));
            command.Parameters.Include(new cParameter("@a7d", System.Data.DbType.Int32, 0, psbp));
            command.Parameters.Include(new cParameter("@a7e", System.Data.DbType.Int32, 0, psbl));
            command.Parameters.Include(new cParameter("@a7f", System.Data.DbType.Int32, 0, pssbt));
            command.Parameters.Include(new cParameter("@a7g", System.Data.DbType.Int32, 0, pssa));
            command.Parameters.Include(new cParameter("@a7h", System.Data.DbType.Int32, 0, psnd));
            command.Parameters.Include(new cParameter("@a7i", System.Data.DbType.Int32, 0, psnr));
            command.Parameters.Include(new cParameter("@a7j", System.Data.DbType.Int32, 0, psnb));
            command.Parameters.Include(new cParameter("@a7k", System.Data.DbType.Int32, 0, psOther));

            return command;
        }

        /// <summary>
        /// Builds the insert counterpart: a full section A row, A2b and A2c aside, for each AppType
        /// 700000 encounter record without an IRRS_SecA row. The column list and the select list
        /// must stay in the same order, because the insert matches them by position, not by name.
        /// </summary>
        private static ICommand InsertIRRS_SecA(IModule module)
        {
            long encounterKey = module.ModuleDataAccess.EnctrKey;

            // FK700112 A6b Earliest Contact Date
            var dateOfContact = cCommonMethods.GetFieldElementSystem(module.Fields["FK700112"]);
            // FK700405 *** A12 Event Date
            var eventDate = cCommonMethods.GetFieldElementSystem(module.Fields["FK700405"]);
            // FK700254 *** A4 Submission / Source Document Date
            var submitDate = cCommonMethods.GetFieldElementSystem(module.Fields["FK700254"]);
            // FK700155 A1d Suffix
            var suffix = cCommonMethods.GetFieldElementSystem(module.Fields["FK700155"]);
            // FK700352 A7a Presenting Symptom Physical Breast Exam
            var pspbe = cCommonMethods.GetFieldElementSystem(module.Fields["FK700352"]);
            // FK700353 A7b Presenting Symptom Radiological Breast Exam
            var psrbe = cCommonMethods.GetFieldElementSystem(module.Fields["FK700353"]);
            // FK700354 A7c Presenting Symptom - Abnormality in Breast Cancer Screening
            var psabcs = cCommonMethods.GetFieldElementSystem(module.Fields["FK700354"]);
            // FK700355 Presenting Symptom Breast Pain
            var psbp = cCommonMethods.GetFieldElementSystem(module.Fields["FK700355"]);
            // FK700356 Presenting Symptom - Breast Lump
            var psbl = cCommonMethods.GetFieldElementSystem(module.Fields["FK700356"]);
            // FK700357 Presenting Symptom - Swelling, Thickening of Breast
            var pssbt = cCommonMethods.GetFieldElementSystem(module.Fields["FK700357"]);
            // FK700358 Presenting Symptom - Skin Abnormalities
            var pssa = cCommonMethods.GetFieldElementSystem(module.Fields["FK700358"]);
            // FK700359 Presenting Symptom - Nipple Discharge
            var psnd = cCommonMethods.GetFieldElementSystem(module.Fields["FK700359"]);
            // FK700360 Presenting Symptom - Nipple Retraction
            var psnr = cCommonMethods.GetFieldElementSystem(module.Fields["FK700360"]);
            // FK700361 Presenting Symptom - Nipple Bleeding
            var psnb = cCommonMethods.GetFieldElementSystem(module.Fields["FK700361"]);
            // FK700362 Presenting Symptom - Other
            var psOther = cCommonMethods.GetFieldElementSystem(module.Fields["FK700362"]);

            cCommand command = new cCommand(eCommandType.TextStatement,
                " insert into IRRS_SecA (RecordID,A6b,A12,A4,Suffix,A7a,A7b,A7c,A7d,A7e,A7f,A7g,A7h,A7i,A7j,A7k) " +
                " select r.RecordID,@a6b,@a12,@a4,@a1d,@a7a,@a7b,@a7c,@a7d,@a7e,@a7f,@a7g,@a7h,@a7i,@a7j,@a7k " +
                " from VH_Record r left join IRRS_SecA t on t.RecordID = r.RecordID " +
                " where r.AppType = 700000 " +
                " and r.EnctrID = @eID " +
                " and not exists (select 1 from IRRS_SecA er where er.RecordID = r.RecordID) ");
            command.Parameters.Include(new cParameter("@eID", System.Data.DbType.Int64, 0, encounterKey));
            command.Parameters.Include(new cParameter("@a6b", System.Data.DbType.Int32, 0, dateOfContact));
            command.Parameters.Include(new cParameter("@a12", System.Data.DbType.String, 50, eventDate));
            command.Parameters.Include(new cParameter("@a4", System.Data.DbType.Int32, 0, submitDate));
            command.Parameters.Include(new cParameter("@a1d", System.Data.DbType.String, 50, suffix));
            command.Parameters.Include(new cParameter("@a7a", System.Data.DbType.Int32, 0, pspbe));
            command.Parameters.Include(new cParameter("@a7b", System.Data.DbType.Int32, 0, psrbe));
            command.Parameters.Include(new cParameter("@a7c", System.Data.DbType.Int32, 0, psabcs));
            command.Parameters.Include(new cParameter("@a7d", System.Data.DbType.Int32, 0, psbp));
            command.Parameters.Include(new cParameter("@a7e", System.Data.DbType.Int32, 0, psbl));
            command.Parameters.Include(new cParameter("@a7f", System.Data.DbType.Int32, 0, pssbt));
            command.Parameters.Include(new cParameter("@a7g", System.Data.DbType.Int32, 0, pssa));
            command.Parameters.Include(new cParameter("@a7h", System.Data.DbType.Int32, 0, psnd));
            command.Parameters.Include(new cParameter("@a7i", System.Data.DbType.Int32, 0, psnr));
            command.Parameters.Include(new cParameter("@a7j", System.Data.DbType.Int32, 0, psnb));
            command.Parameters.Include(new cParameter("@a7k", System.Data.DbType.Int32, 0, psOther));

            return command;
        }

        /// <summary>
        /// Builds an update of the referral source columns A2b and A2c on existing IRRS_SecA rows
        /// for the encounter, skipping records whose AppID is 700005.
        /// </summary>
        private static ICommand UpdateIRRS_SecA_A2(IModule module)
        {
            // For a CurrentIRRS_06 module, no command is built and null is returned to Execute, so
            // A2b and A2c keep whatever values they already hold.
            if (module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_06) { return null; }

            long encounterKey = module.ModuleDataAccess.EnctrKey;

            // FK700203 A2b Referral Source Type Code
            var a2b = cCommonMethods.GetFieldElementSystem(module.Fields["FK700203"]);
            // FK700204 A2c Referral Source Identifier
            var a2c = cCommonMethods.GetFieldElementSystem(module.Fields["FK700204"]);

            cCommand command = new cCommand(eCommandType.TextStatement,
                " update t set " +
                " t.A2b = @a2b " +
                ",t.A2c = @a2c " +
                " from IRRS_SecA t inner join VH_Record r on t.RecordID = r.RecordID " +
                " where r.AppType = 700000 " +
                " and r.AppID <> 700005 " +
                " and r.EnctrID = @eID " +
                " and r.RecordID <> @eID ");
            command.Parameters.Include(new cParameter("@eID", System.Data.DbType.Int64, 0, encounterKey));
            // A2b is bound as an Int32 type code and A2c as a string identifier of up to 50
            // characters.
            command.Parameters.Include(new cParameter("@a2b", System.Data.DbType.Int32, 0, a2b));
            command.Parameters.Include(new cParameter("@a2c", System.Data.DbType.String, 50, a2c));

            return command;
        }

        /// <summary>
        /// Builds an insert of an IRRS_SecA row holding only A2b and A2c for encounter records
        /// whose AppID is not 700005 and that still have no IRRS_SecA row. The other section A
        /// columns of such a row keep their table defaults.
        /// </summary>
        private static ICommand InsertIRRS_SecA_A2(IModule module)
        {
            // Same guard as the update: nothing is built for CurrentIRRS_06 modules.
            if (module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_06) { return null; }

            long encounterKey = module.ModuleDataAccess.EnctrKey;

            // FK700203 A2b Referral Source Type Code
            var a2b = cCommonMethods.GetFieldElementSystem(module.Fields["FK700203"]);
            // FK700204 A2c Referral Source Identifier
            var a2c = cCommonMethods.GetFieldElementSystem(module.Fields["FK700204"]);

            // Shares the not exists guard on IRRS_SecA with InsertIRRS_SecA, so whichever of the
            // two inserts runs first for a record decides which columns its new row is created
            // with.
            cCommand command = new cCommand(eCommandType.TextStatement,
                " insert into IRRS_SecA (RecordID,A2b,A2c) " +
                " select r.RecordID,@a2b,@a2c " +
                " from VH_Record r left join IRRS_SecA t on t.RecordID = r.RecordID " +
                " where r.AppType = 700000 " +
                " and r.AppID <> 700005 " +
                " and r.EnctrID = @eID " +
                " and not exists (select 1 from IRRS_SecA er where er.RecordID = r.RecordID) ");
            command.Parameters.Include(new cParameter("@eID", System.Data.DbType.Int64, 0, encounterKey));
            command.Parameters.Include(new cParameter("@a2b", System.Data.DbType.Int32, 0, a2b));
            command.Parameters.Include(new cParameter("@a2c", System.Data.DbType.String, 50, a2c));

            return command;
        }

        /// <summary>
        /// Builds an update of section B on existing IRRS_SecB rows for the encounter: the patient
        /// type (B4), the residence code, the lab results B5a and B5b, and the twelve staging codes
        /// B11a to B11l.
        /// </summary>
        private static ICommand UpdateIRRS_SecB(IModule module)
        {
            long encounterKey = module.ModuleDataAccess.EnctrKey;

            // FK700604 B4 Patient Type Code
            var patientTypeCode = cCommonMethods.GetFieldElementSystem(module.Fields["FK700604"]);
            // FK700753 B4a Residence Code
            var residentCode = cCommonMethods.GetFieldElementSystem(module.Fields["FK700753"]);
            // FK700702 B5a Laboratory Test Result Code (ER Positive)
            var b5a = cCommonMethods.GetFieldElementSystem(module.Fields["FK700702"]);
            // FK700703 B5b Laboratory Test Result Code (Progesterone Recptor Positive)
            var b5b = cCommonMethods.GetFieldElementSystem(module.Fields["FK700703"]);
            // FK700862 B11a TNM Grade - Clinical
            var b11a = cCommonMethods.GetFieldElementSystem(module.Fields["FK700862"]);
            // FK700863 B11b TNM Grade - Pathologic
            var b11b = cCommonMethods.GetFieldElementSystem(module.Fields["FK700863"]);
            // FK700864 B11c TNM Her2/neu Status - Clinical
            var b11c = cCommonMethods.GetFieldElementSystem(module.Fields["FK700864"]);
            // FK700865 B11d TNM Her2/neu Status - Pathologic
            var b11d = cCommonMethods.GetFieldElementSystem(module.Fields["FK700865"]);
            // FK700866 B11e TNM Stage - Clinical
            var b11e = cCommonMethods.GetFieldElementSystem(module.Fields["FK700866"]);
            // FK700867 B11f TNM Stage - Pathologic
            var b11f = cCommonMethods.GetFieldElementSystem(module.Fields["FK700867"]);
            // FK700868 B11g TNM Stage - Post-therapy
            var b11g = cCommonMethods.GetFieldElementSystem(module.Fields["FK700868"]);
            // FK700869 B11h TNM Primary Tumour - Clinical 
            var b11h = cCommonMethods.GetFieldElementSystem(module.Fields["FK700869"]);
            // FK700870 B11i TNM Primary Tumour - Pathologic
            var b11i = cCommonMethods.GetFieldElementSystem(module.Fields["FK700870"]);
            // FK700871 B11j TNM Regional Lymph Nodes - Clinical
            var b11j = cCommonMethods.GetFieldElementSystem(module.Fields["FK700871"]);
            // FK700872 B11k TNM Regional Lymph Nodes - Pathologic
            var b11k = cCommonMethods.GetFieldElementSystem(module.Fields["FK700872"]);
            // FK700873 B11l TNM Tumour Metastasis - Clinical
            var b11l = cCommonMethods.GetFieldElementSystem(module.Fields["FK700873"]);

            cCommand command = new cCommand(eCommandType.TextStatement,
                " update t set " +
                " t.B4 = @b4 " +
                ",t.ResidenceCode = @rc " +
                ",t.B5a = @b5a " +
                ",t.B5b = @b5b " +
                ",t.B11a = @b11a " +
                ",t.B11b = @b11b " +
                ",t.B11c = @b11c " +
                ",t.B11d = @b11d " +
                ",t.B11e = @b11e " +
                ",t.B11f = @b11f " +
                ",t.B11g = @b11g " +
                ",t.B11h = @b11h " +
                ",t.B11i = @b11i " +
                ",t.B11j = @b11j " +
                ",t.B11k = @b11k " +
                ",t.B11l = @b11l " +
                " from IRRS_SecB t inner join VH_Record r on t.RecordID = r.RecordID " +
                " where r.AppType = 700000 " +
                " and r.EnctrID = @eID " +
                " and r.RecordID <> @eID ");
            // Every section B value, the residence code included, is bound as an Int32 code with
            // size 0.
            command.Parameters.Include(new cParameter("@eID", System.Data.DbType.Int64, 0, encounterKey));
            command.Parameters.Include(new cParameter("@b4", System.Data.DbType.Int32, 0, patientTypeCode));
            command.Parameters.Include(new cParameter("@rc", System.Data.DbType.Int32, 0, residentCode));
            command.Parameters.Include(new cParameter("@b5a", System.Data.DbType.Int32, 0, b5a));
            command.Parameters.Include(new cParameter("@b5b", System.Data.DbType.Int32, 0, b5b));
            command.Parameters.Include(new cParameter("@b11a", System.Data.DbType.Int32, 0, b11a));
            command.Parameters.Include(new cParameter("@b11b", System.Data.DbType.Int32, 0, b11b));
            command.Parameters.Include(new cParameter("@b11c", System.Data.DbType.Int32, 0, b11c));
            command.Parameters.Include(new cParameter("@b11d", System.Data.DbType.Int32, 0, b11d));
            command.Parameters.Include(new cParameter("@b11e", System.Data.DbType.Int32, 0, b11e));
            command.Parameters.Include(new cParameter("@b11f", System.Data.DbType.Int32, 0, b11f));
            command.Parameters.Include(new cParameter("@b11g", System.Data.DbType.Int32, 0, b11g));
            command.Parameters.Include(new cParameter("@b11h", System.Data.DbType.Int32, 0, b11h));
            command.Parameters.Include(new cParameter("@b11i", System.Data.DbType.Int32, 0, b11i));
            command.Parameters.Include(new cParameter("@b11j", System.Data.DbType.Int32, 0, b11j));
            command.Parameters.Include(new cParameter("@b11k", System.Data.DbType.Int32, 0, b11k));
            command.Parameters.Include(new cParameter("@b11l", System.Data.DbType.Int32, 0, b11l));

            return command;
        }

        /// <summary>
        /// Builds the insert counterpart for AppType 700000 encounter records lacking an IRRS_SecB
        /// row, with the same sixteen values as the update.
        /// </summary>
        private static ICommand InsertIRRS_SecB(IModule module)
        {
            long encounterKey = module.ModuleDataAccess.EnctrKey;

            // FK700604 B4 Patient Type Code
            var patientTypeCode = cCommonMethods.GetFieldElementSystem(module.Fields["FK700604"]);
            // FK700753 B4a Residence Code
            var residentCode = cCommonMethods.GetFieldElementSystem(module.Fields["FK700753"]);
            // FK700702 B5a Laboratory Test Result Code (ER Positive)
            var b5a = cCommonMethods.GetFieldElementSystem(module.Fields["FK700702"]);
            // FK700703 B5b Laboratory Test Result Code (Progesterone Recptor Positive)
            var b5b = cCommonMethods.GetFieldElementSystem(module.Fields["FK700703"]);
            // FK700862 B11a TNM Grade - Clinical
            var b11a = cCommonMethods.GetFieldElementSystem(module.Fields["FK700862"]);
            // FK700863 B11b TNM Grade - Pathologic
            var b11b = cCommonMethods.GetFieldElementSystem(module.Fields["FK700863"]);
            // FK700864 B11c TNM Her2/neu Status - Clinical
            var b11c = cCommonMethods.GetFieldElementSystem(module.Fields["FK700864"]);
            // FK700865 B11d TNM Her2/neu Status - Pathologic
            var b11d = cCommonMethods.GetFieldElementSystem(module.Fields["FK700865"]);
            // FK700866 B11e TNM Stage - Clinical
            var b11e = cCommonMethods.GetFieldElementSystem(module.Fields["FK700866"]);
            // FK700867 B11f TNM Stage - Pathologic
            var b11f = cCommonMethods.GetFieldElementSystem(module.Fields["FK700867"]);
            // FK700868 B11g TNM Stage - Post-therapy
            var b11g = cCommonMethods.GetFieldElementSystem(module.Fields["FK700868"]);
            // FK700869 B11h TNM Primary Tumour - Clinical 
            var b11h = cCommonMethods.GetFieldElementSystem(module.Fields["FK700869"]);
            // FK700870 B11i TNM Primary Tumour - Pathologic
            var b11i = cCommonMethods.GetFieldElementSystem(module.Fields["FK700870"]);
            // FK700871 B11j TNM Regional Lymph Nodes - Clinical
            var b11j = cCommonMethods.GetFieldElementSystem(module.Fields["FK700871"]);
            // FK700872 B11k TNM Regional Lymph Nodes - Pathologic
            var b11k = cCommonMethods.GetFieldElementSystem(module.Fields["FK700872"]);
            // FK700873 B11l TNM Tumour Metastasis - Clinical
            var b11l = cCommonMethods.GetFieldElementSystem(module.Fields["FK700873"]);

            // The column list is split over two string pieces, and the select list follows the
            // same split and order, which the positional match of the insert relies on.
            cCommand command = new cCommand(eCommandType.TextStatement,
                " insert into IRRS_SecB (RecordID, B4, ResidenceCode, B5a, B5b, " +
                " B11a, B11b, B11c, B11d, B11e, B11f, B11g, B11h, B11i, B11j, B11k, B11l) " +
                " select r.RecordID, @b4, @rc, @b5a, @b5b, " +
                " @b11a, @b11b, @b11c, @b11d, @b11e, @b11f, @b11g, @b11h, @b11i, @b11j, @b11k, @b11l " +
                " from VH_Record r left join IRRS_SecB t on t.RecordID = r.RecordID " +
                " where r.AppType = 700000 " +
                " and r.EnctrID = @eID " +
                " and not exists (select 1 from IRRS_SecB er where er.RecordID = r.RecordID) ");
            command.Parameters.Include(new cParameter("@eID", System.Data.DbType.Int64, 0, encounterKey));
            command.Parameters.Include(new cParameter("@b4", System.Data.DbType.Int32, 0, patientTypeCode));
            command.Parameters.Include(new cParameter("@rc", System.Data.DbType.Int32, 0, residentCode));
            command.Parameters.Include(new cParameter("@b5a", System.Data.DbType.Int32, 0, b5a));
            command.Parameters.Include(new cParameter("@b5b", System.Data.DbType.Int32, 0, b5b));
            command.Parameters.Include(new cParameter("@b11a", System.Data.DbType.Int32, 0, b11a));
            command.Parameters.Include(new cParameter("@b11b", System.Data.DbType.Int32, 0, b11b));
            command.Parameters.Include(new cParameter("@b11c", System.Data.DbType.Int32, 0, b11c));
            command.Parameters.Include(new cParameter("@b11d", System.Data.DbType.Int32, 0, b11d));
            command.Parameters.Include(new cParameter("@b11e", System.Data.DbType.Int32, 0, b11e));
            command.Parameters.Include(new cParameter("@b11f", System.Data.DbType.Int32, 0, b11f));
            command.Parameters.Include(new cParameter("@b11g", System.Data.DbType.Int32, 0, b11g));
            command.Parameters.Include(new cParameter("@b11h", System.Data.DbType.Int32, 0, b11h));
            command.Parameters.Include(new cParameter("@b11i", System.Data.DbType.Int32, 0, b11i));
            command.Parameters.Include(new cParameter("@b11j", System.Data.DbType.Int32, 0, b11j));
            command.Parameters.Include(new cParameter("@b11k", System.Data.DbType.Int32, 0, b11k));
            command.Parameters.Include(new cParameter("@b11l", System.Data.DbType.Int32, 0, b11l));

            return command;
        }

        /// <summary>
        /// Builds an update of section AD on existing IRRS_SecAD rows for the encounter: the
        /// requisition date, the mammogram date, and the three radiological result values AD4a to
        /// AD4c.
        /// </summary>
        private static ICommand UpdateIRRS_SecAD(IModule module)
        {
            long encounterKey = module.ModuleDataAccess.EnctrKey;

            // FK700502 AD1 Radiological Imaging Exam Requisition Date
            var reqDate = cCommonMethods.GetFieldElementSystem(module.Fields["FK700502"]);
            // FK700503 AD2 Date of Mammogram
            var ryOrMDate = cCommonMethods.GetFieldElementSystem(module.Fields["FK700503"]);
            // FK700505 AD4a Breast Assessment - Radiological Imaging Exam Result Code
            var ry = cCommonMethods.GetFieldElementSystem(module.Fields["FK700505"]);
            // FK700506 AD4b Breast Assessment - Radiological Imaging Exam Final Assessment
            var ryFAs = cCommonMethods.GetFieldElementSystem(module.Fields["FK700506"]);
            // FK700507 AD4c Breast Assessment - Radiological Imaging Exam Breast Density
            var ryBds = cCommonMethods.GetFieldElementSystem(module.Fields["FK700507"]);

            cCommand command = new cCommand(eCommandType.TextStatement,
                " update t set " +
                " t.AD1 = @ad1 " +
                ",t.AD2 = @ad2 " +
                ",t.AD4a = @ad4a " +
                ",t.AD4b = @ad4b " +
                ",t.AD4c = @ad4c " +
                " from IRRS_SecAD t inner join VH_Record r on t.RecordID = r.RecordID " +
                " where r.AppType = 700000 " +
                " and r.EnctrID = @eID " +
                " and r.RecordID <> @eID ");
            command.Parameters.Include(new cParameter("@eID", System.Data.DbType.Int64, 0, encounterKey));
            // AD1, AD2 and AD4a are bound as Int32, and AD4b and AD4c as strings of up to 50
            // characters; the insert below uses the same types.
            command.Parameters.Include(new cParameter("@ad1", System.Data.DbType.Int32, 0, reqDate));
            command.Parameters.Include(new cParameter("@ad2", System.Data.DbType.Int32, 0, ryOrMDate));
            command.Parameters.Include(new cParameter("@ad4a", System.Data.DbType.Int32, 0, ry));
            command.Parameters.Include(new cParameter("@ad4b", System.Data.DbType.String, 50, ryFAs));
            command.Parameters.Include(new cParameter("@ad4c", System.Data.DbType.String, 50, ryBds));

            return command;
        }

        /// <summary>
        /// Builds the insert counterpart for AppType 700000 encounter records without an IRRS_SecAD
        /// row, with the same five values as the update.
        /// </summary>
        private static ICommand InsertIRRS_SecAD(IModule module)
        {
            long encounterKey = module.ModuleDataAccess.EnctrKey;

            // FK700502 AD1 Radiological Imaging Exam Requisition Date
            var reqDate = cCommonMethods.GetFieldElementSystem(module.Fields["FK700502"]);
            // FK700503 AD2 Date of Mammogram
            var ryOrMDate = cCommonMethods.GetFieldElementSystem(module.Fields["FK700503"]);
            // FK700505 AD4a Breast Assessment - Radiological Imaging Exam Result Code
            var ry = cCommonMethods.GetFieldElementSystem(module.Fields["FK700505"]);
            // FK700506 AD4b Breast Assessment - Radiological Imaging Exam Final Assessment
            var ryFAs = cCommonMethods.GetFieldElementSystem(module.Fields["FK700506"]);
            // FK700507 AD4c Breast Assessment - Radiological Imaging Exam Breast Density
            var ryBds = cCommonMethods.GetFieldElementSystem(module.Fields["FK700507"]);

            // The not exists guard makes a repeated submission insert nothing for records that
            // already have a section AD row; those rows get new values only through the update
            // above.
            cCommand command = new cCommand(eCommandType.TextStatement,
                " insert into IRRS_SecAD (RecordID,AD1,AD2,AD4a,AD4b,AD4c) " +
                " select r.RecordID,@ad1,@ad2,@ad4a,@ad4b,@ad4c " +
                " from VH_Record r left join IRRS_SecAD t on t.RecordID = r.RecordID " +
                " where r.AppType = 700000 " +
                " and r.EnctrID = @eID " +
                " and not exists (select 1 from IRRS_SecAD er where er.RecordID = r.RecordID) ");
            command.Parameters.Include(new cParameter("@eID", System.Data.DbType.Int64, 0, encounterKey));
            command.Parameters.Include(new cParameter("@ad1", System.Data.DbType.Int32, 0, reqDate));
            command.Parameters.Include(new cParameter("@ad2", System.Data.DbType.Int32, 0, ryOrMDate));
            command.Parameters.Include(new cParameter("@ad4a", System.Data.DbType.Int32, 0, ry));
            command.Parameters.Include(new cParameter("@ad4b", System.Data.DbType.String, 50, ryFAs));
            command.Parameters.Include(new cParameter("@ad4c", System.Data.DbType.String, 50, ryBds));

            // Returned to Execute, which adds it last before the single ExecuteStatements call
            // sends the batch.
            return command;
        }
    }
}
