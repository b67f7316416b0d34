/*
 * Copies patient, visit, payer and activity values from the current module onto every record that
 * shares its link key. Each private builder reads a few fields from the module, puts them into one
 * parameterised UPDATE, and returns it as a command. Every UPDATE reaches its target table by
 * joining VH_Record and filtering only on LinkID, so the module's own record is overwritten along
 * with the others. Execute gathers the nine commands and hands them to the data access layer in a
 * single call, and does nothing when the link key is not positive.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Data;

namespace LORLANIX.ModuleManagement
{
    internal static class cSaveSyncRecordsNRSA
    {
        /// <summary>
        /// Returns without touching the database when LinkKey is zero or negative, so an unlinked
        /// module never reaches any of the builders below.
        /// </summary>
        public static void Execute(IModule module)
        {
            if (module.ModuleDataAccess.LinkKey <= 0)
                return;

            // Every builder reads the module's fields when it is called here, so the module must
            // already hold the values to be shared before Execute runs.
            ICommands commands = new cCommands();
            commands.Include(UpdateRecordLinks(module));
            commands.Include(UpdateRecord(module));
            commands.Include(UpdateVisit(module));
            commands.Include(UpdateDemographic(module));
            commands.Include(UpdateDemographicVALREFEN(module));
            commands.Include(UpdateHCN(module));
            commands.Include(UpdateAbstract(module));
            commands.Include(UpdateAdmin(module));
            commands.Include(UpdateActivity(module));

            // All nine statements go to the data access layer in one ExecuteStatements call,
            // queued in the order they were included.
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        /// <summary>
        /// Sets RegionID and HospitalID on every VH_Record row carrying this link; no assessment
        /// type is left out, unlike the UPDATE in UpdateRecord.
        /// </summary>
        private static ICommand UpdateRecordLinks(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            // Every builder in this file reads element 1 of each field through the same helper,
            // except the sensitivity value in UpdateAbstract.
            string region = cCommonMethods.GetFieldElementSystem(module.Fields["FK100102"], 1);
            string hospital = cCommonMethods.GetFieldElementSystem(module.Fields["FK100103"], 1);

            ICommand command = new cCommand(eCommandType.TextStatement,
                " update r set r.RegionID = @rID, r.HospitalID = @hID " +
                " from VH_Record r " +
                " where r.LinkID = @lID ",
               "");
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, region));
            command.Parameters.Include(new cParameter("@hID", DbType.Int64, 0, hospital));
            return command;
        }
        
        /// <summary>
        /// Rows whose AssessmentType is 26041 or 26042 are left out of the filter, so those records
        /// keep their own episode identifier and account record while every other record in the
        /// link is overwritten.
        /// </summary>
        private static ICommand UpdateRecord(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string episodeNumber = cCommonMethods.GetFieldElementSystem(module.Fields["FK100127"], 1);
            string hospitalAccountRecord = cCommonMethods.GetFieldElementSystem(module.Fields["FK100128"], 1);

            ICommand command = new cCommand(eCommandType.TextStatement,
                " update r set r.UniversalEpisodeIdentifier = @epID, r.HospitalAccountRecord = @hAcc " +
                " from VH_Record r " +
                " where r.LinkID = @lID and r.AssessmentType <> 26041 and r.AssessmentType <> 26042 ",
                "");
            command.Parameters.Include(new cParameter("@epID", DbType.String, 50, episodeNumber));
            command.Parameters.Include(new cParameter("@hAcc", DbType.String, 50, hospitalAccountRecord));
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            return command;
        }

        /// <summary>
        /// Reaches VH_Visit through its RecordID join to VH_Record, so every visit row belonging to
        /// any record in the link gets the same institution, admit date, encounter and register
        /// number.
        /// </summary>
        private static ICommand UpdateVisit(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string facility = cCommonMethods.GetFieldElementSystem(module.Fields["FK100104"], 1);
            string admissionDate = cCommonMethods.GetFieldElementSystem(module.Fields["FK100908"], 1);
            string encounterNumber = cCommonMethods.GetFieldElementSystem(module.Fields["FK100114"], 1);
            string registryNumber = cCommonMethods.GetFieldElementSystem(module.Fields["FK100115"], 1);

            ICommand command = new cCommand(eCommandType.TextStatement,
                " update v set v.InstitutionNumber = @inst, v.AdmitDate = @aDate, v.EncounterNumber = @enc, v.RegisterNumber = @regNo " +
                " from VH_Visit v " +
                " inner join VH_Record r on v.RecordID = r.RecordID " +
                " where r.LinkID = @lID ",
                "");
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            // The facility value goes into InstitutionNumber, so a different column name than the
            // field key suggests must be kept in mind when editing.
            command.Parameters.Include(new cParameter("@inst", DbType.Int64, 0, facility));
            command.Parameters.Include(new cParameter("@aDate", DbType.String, 50, admissionDate));
            command.Parameters.Include(new cParameter("@enc", DbType.String, 50, encounterNumber));
            command.Parameters.Include(new cParameter("@regNo", DbType.String, 50, registryNumber));
            return command;
        }
        
        /// <summary>
        /// Writes the name, gender, birth date and postal code columns of VH_Demographic for every
        /// record in the link; the health card columns of the same table are set by a separate
        /// statement in UpdateHCN.
        /// </summary>
        private static ICommand UpdateDemographic(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string maiden = cCommonMethods.GetFieldElementSystem(module.Fields["FK100202"], 1);
            string last = cCommonMethods.GetFieldElementSystem(module.Fields["FK100203"], 1);
            string middle = cCommonMethods.GetFieldElementSystem(module.Fields["FK100204"], 1);
            string first = cCommonMethods.GetFieldElementSystem(module.Fields["FK100205"], 1);
            string gender = cCommonMethods.GetFieldElementSystem(module.Fields["FK100207"], 1);
            string dob = cCommonMethods.GetFieldElementSystem(module.Fields["FK100208"], 1);
            string postal = cCommonMethods.GetFieldElementSystem(module.Fields["FK100212"], 1);

            ICommand command = new cCommand(eCommandType.TextStatement,
                " update d set d.MaidenName = @maid, d.LastName = @last, d.MiddleName = @middle, d.FirstName = @first, d.Gender = @gender, d.BirthDate = @dob, d.PostalCode = @postal " +
                " from VH_Demographic d " +
                " inner join VH_Record r on d.RecordID = r.RecordID " +
                " where r.LinkID = @lID ",
                "");
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            command.Parameters.Include(new cParameter("@maid", DbType.String, 50, maiden));
            command.Parameters.Include(new cParameter("@last", DbType.String, 50, last));
            command.Parameters.Include(new cParameter("@middle", DbType.String, 50, middle));
            command.Parameters.Include(new cParameter("@first", DbType.String, 50, first));
            // Gender is the only value in this statement declared as Int32; the other six go as
            // strings of size 50.
            command.Parameters.Include(new cParameter("@gender", DbType.Int32, 0, gender));
            command.Parameters.Include(new cParameter("@dob", DbType.String, 50, dob));
            command.Parameters.Include(new cParameter("@postal", DbType.String, 50, postal));
            return command;
        }
        
        /// <summary>
        /// These demographic values are kept in VALREFEN_Demographic, separate from the VH_Demographic
        /// row written by UpdateDemographic, and are joined the same way by RecordID.
        /// </summary>
        private static ICommand UpdateDemographicVALREFEN(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string birthEst = cCommonMethods.GetFieldElementSystem(module.Fields["FK100209"], 1);
            string langISO = cCommonMethods.GetFieldElementSystem(module.Fields["FK100210"], 1);
            // The field keys do not follow column order: FK100220 feeds LanguageCode while
            // FK100210 feeds LanguageISO, so swapping these reads would cross the two columns.
            string lang = cCommonMethods.GetFieldElementSystem(module.Fields["FK100220"], 1);
            string country = cCommonMethods.GetFieldElementSystem(module.Fields["FK100211"], 1);
            string prov = cCommonMethods.GetFieldElementSystem(module.Fields["FK100213"], 1);
            string res = cCommonMethods.GetFieldElementSystem(module.Fields["FK100214"], 1);

            ICommand command = new cCommand(eCommandType.TextStatement,
                " update d set d.BirthDateEstimated = @bEst, d.LanguageCode = @lang, d.LanguageISO = @lISO, d.ResidenceCountry = @cntry, d.Province = @prov, d.ResidenceCode = @res " +
                " from VALREFEN_Demographic d " +
                " inner join VH_Record r on d.RecordID = r.RecordID " +
                " where r.LinkID = @lID ",
                "");
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            // Each field holds a text code, sent as the text it is, so a blank stays blank.
            command.Parameters.Include(new cParameter("@bEst", DbType.String, 50, birthEst));
            command.Parameters.Include(new cParameter("@lang", DbType.String, 50, lang));
            command.Parameters.Include(new cParameter("@lISO", DbType.String, 50, langISO));
            command.Parameters.Include(new cParameter("@cntry", DbType.String, 50, country));
            command.Parameters.Include(new cParameter("@prov", DbType.String, 50, prov));
            command.Parameters.Include(new cParameter("@res", DbType.String, 50, res));
            return command;
        }

        /// <summary>
        /// Targets the same VH_Demographic rows as UpdateDemographic; the SET columns are
        /// unqualified, and in this UPDATE ... FROM form they resolve to the target alias d.
        /// </summary>
        private static ICommand UpdateHCN(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string hcn = cCommonMethods.GetFieldElementSystem(module.Fields["FK100110"], 1);
            string hcnVer = cCommonMethods.GetFieldElementSystem(module.Fields["FK100111"], 1);
            string hcnProv = cCommonMethods.GetFieldElementSystem(module.Fields["FK100112"], 1);

            ICommand command = new cCommand(eCommandType.TextStatement,
                " update d set HealthCareNumber = @hcn, HCNVersion = @hcnV, HCNProvince = @hcnP " +
                " from VH_Demographic d " +
                " inner join VH_Record r on d.RecordID = r.RecordID " +
                " where r.LinkID = @lID ",
                "");
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            command.Parameters.Include(new cParameter("@hcn", DbType.String, 50, hcn));
            command.Parameters.Include(new cParameter("@hcnV", DbType.String, 50, hcnVer));
            // The health card province is declared as Int32, while the number and version go as
            // strings.
            command.Parameters.Include(new cParameter("@hcnP", DbType.Int32, 0, hcnProv));
            return command;
        }
        
        /// <summary>
        /// Site, sensitivity level and program type in VALREFEN_ClientInfo are shared across the link.
        /// </summary>
        private static ICommand UpdateAbstract(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string site = cCommonMethods.GetFieldElementSystem(module.Fields["FK100113"], 1);
            object sens = cCommonMethods.FormatParameterValue(module.Fields["FK100121"].FieldElements[1]); // a number: a blank is null
            string prog = cCommonMethods.GetFieldElementSystem(module.Fields["FK100106"], 1);
            
            ICommand command = new cCommand(eCommandType.TextStatement,
                " update a set a.SiteNumber = @site, a.SensitivityLevel = @sens, a.ProgramType = @prog " +
                " from VALREFEN_ClientInfo a " +
                " inner join VH_Record r on a.RecordID = r.RecordID " +
                " where r.LinkID = @lID ",
                "");
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            command.Parameters.Include(new cParameter("@site", DbType.String, 50, site));
            // @sens carries the object built by FormatParameterValue rather than a string, the
            // only parameter in this file prepared that way.
            command.Parameters.Include(new cParameter("@sens", DbType.Int32, 0, sens));
            command.Parameters.Include(new cParameter("@prog", DbType.String, 50, prog));
            return command;
        }

        /// <summary>
        /// Every responsible-payer flag in VALREFEN_Administrative is copied as a block, so all records
        /// in the link end up with the same payer set.
        /// </summary>
        private static ICommand UpdateAdmin(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            // The ten fields FK101021 to FK101030 map in order onto the ten RP_ columns; adding a
            // payer needs a field read, a SET column and a parameter, all three.
            string rpPP = cCommonMethods.GetFieldElementSystem(module.Fields["FK101021"], 1);
            string rpPELRARO = cCommonMethods.GetFieldElementSystem(module.Fields["FK101022"], 1);
            string rpOP = cCommonMethods.GetFieldElementSystem(module.Fields["FK101023"], 1);
            string rpDVA = cCommonMethods.GetFieldElementSystem(module.Fields["FK101024"], 1);
            string rpFNIHB = cCommonMethods.GetFieldElementSystem(module.Fields["FK101025"], 1);
            string rpOth = cCommonMethods.GetFieldElementSystem(module.Fields["FK101026"], 1);
            string rpCS = cCommonMethods.GetFieldElementSystem(module.Fields["FK101027"], 1);
            string rpCI = cCommonMethods.GetFieldElementSystem(module.Fields["FK101028"], 1);
            string rpOS = cCommonMethods.GetFieldElementSystem(module.Fields["FK101029"], 1);
            string rpPD = cCommonMethods.GetFieldElementSystem(module.Fields["FK101030"], 1);

            ICommand command = new cCommand(eCommandType.TextStatement,
                " update a set a.RP_ProvincePlan = @rpPP, a.RP_PELRARO_WSIB = @rpPELRARO, a.RP_OtherProvince = @rpOP, a.RP_Fed_DVA = @rpDVA, a.RP_Fed_FNIHB = @rpFNIHB, a.RP_Fed_Other = @rpOth, a.RP_CanadaSelf = @rpCS, a.RP_CanadaInsure = @rpCI, a.RP_OtherSelf = @rpOS, a.RP_ProvinceDefinition = @rpPD " +
                " from VALREFEN_Administrative a " +
                " inner join VH_Record r on a.RecordID = r.RecordID " +
                " where r.LinkID = @lID ",
                "");
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            command.Parameters.Include(new cParameter("@rpPP", DbType.String, 50, rpPP));
            command.Parameters.Include(new cParameter("@rpPELRARO", DbType.String, 50, rpPELRARO));
            command.Parameters.Include(new cParameter("@rpOP", DbType.String, 50, rpOP));
            command.Parameters.Include(new cParameter("@rpDVA", DbType.String, 50, rpDVA));
            command.Parameters.Include(new cParameter("@rpFNIHB", DbType.String, 50, rpFNIHB));
            command.Parameters.Include(new cParameter("@rpOth", DbType.String, 50, rpOth));
            command.Parameters.Include(new cParameter("@rpCS", DbType.String, 50, rpCS));
            command.Parameters.Include(new cParameter("@rpCI", DbType.String, 50, rpCI));
            command.Parameters.Include(new cParameter("@rpOS", DbType.String, 50, rpOS));
            command.Parameters.Include(new cParameter("@rpPD", DbType.String, 50, rpPD));
            return command;
        }

        /// <summary>
        /// Comprehension and expression modes are the only VALREFEN_Activity columns shared across the
        /// link; other activity data stays on each record.
        /// </summary>
        private static ICommand UpdateActivity(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string comp = cCommonMethods.GetFieldElementSystem(module.Fields["FK101837"], 1);
            string express = cCommonMethods.GetFieldElementSystem(module.Fields["FK101839"], 1);
            
            ICommand command = new cCommand(eCommandType.TextStatement,
                " update a set a.ComprehensionMode = @cm, a.ExpressionMode = @em " +
                " from VALREFEN_Activity a " +
                " inner join VH_Record r on a.RecordID = r.RecordID " +
                " where r.LinkID = @lID ",
                "");
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            // Both modes are declared as Int32 parameters.
            command.Parameters.Include(new cParameter("@cm", DbType.Int32, 0, comp));
            command.Parameters.Include(new cParameter("@em", DbType.Int32, 0, express));
            return command;
        }
    }
}
