/*
 * Copies shared identifying values from the record being saved onto the other records with the
 * same link key. Execute does nothing when LinkKey is zero or negative. Otherwise each Update
 * method reads element 1 System values from the module's fields and builds one parameterized
 * update that matches other records by LinkID and excludes the saving record by RecordID. All six
 * commands go to ExecuteStatements as one set. The two _Key variants also join VH_Status and leave
 * out records whose IsFileCreate equals 312732.
 */
using System;
using System.Text;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    // put synch of external fields in their own save because the current saving methods don't allow it
    // use all commands for error handling, but will likely only have 1 parameter and 1 update per command
    // this module ALREADY updates the external fields so we are simply updating other records with the same changes
    internal static class cSaveSyncRecordsMHRSA
    {
        public static void Execute(IModule module)
        {
            // if no link, then don't whip
            if (module.ModuleDataAccess.LinkKey <= 0)
            {
                return;
            }
            // create command set
            cCommands cmds = new cCommands();
            // update vh_record table
            cmds.Include(UpdateVH_Record(module));
            // update vh_visit table
            cmds.Include(UpdateVH_Visit(module));
            // Kept apart from UpdateVH_Visit because only this command adds the VH_Status filter.
            // Admit date and time reach every linked record, while the institution number reaches
            // only those that pass the filter.
            cmds.Include(UpdateVH_Visit_Key(module));
            // update vh_demographic table
            cmds.Include(UpdateVH_Demographic(module));
            // update mhrs_secaa table
            cmds.Include(UpdateMHRS_SecAA(module));
            // Split from UpdateMHRS_SecAA for the same reason: AA3 alone is limited by the
            // VH_Status filter.
            cmds.Include(UpdateMHRS_SecAA_Key(module));
            // execute commands
            cDataAccess.GetInstance().ExecuteStatements(cmds);
        }

        private static ICommand UpdateVH_Record(IModule module)
        {
            // vh_record fields
            Int64 recordID = module.ModuleDataAccess.RecordKey;
            Int64 linkID = module.ModuleDataAccess.LinkKey;
            // GetFieldElementSystem(field, 1) reads element 1 of the field; the same call supplies
            // every value this class copies.
            string uniqueIdentifier = cCommonMethods.GetFieldElementSystem(module.Fields["FK300109"], 1);
            string accountRecord = cCommonMethods.GetFieldElementSystem(module.Fields["FK300110"], 1);
            StringBuilder sb = new StringBuilder();
            sb.Append(" update VH_Record set UniversalEpisodeIdentifier = @uniID, HospitalAccountRecord = @hRec ");
            sb.Append(" where LinkID = @lID and RecordID <> @rID ");
            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString());
            cmd.Parameters.Include(new cParameter("@uniID", DbType.String, 50, uniqueIdentifier));
            cmd.Parameters.Include(new cParameter("@hRec", DbType.String, 50, accountRecord));
            cmd.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            cmd.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            // return
            return cmd;
        }
        
        /// <summary>
        /// Visit rows are reached through their VH_Record row to match on LinkID. A linked record
        /// with no VH_Visit row drops out of the inner join and is not updated.
        /// </summary>
        private static ICommand UpdateVH_Visit(IModule module)
        {
            // vh_visit fields
            Int64 recordID = module.ModuleDataAccess.RecordKey;
            Int64 linkID = module.ModuleDataAccess.LinkKey;
            string admitDate = cCommonMethods.GetFieldElementSystem(module.Fields["FK300401"], 1);
            string admitTime = cCommonMethods.GetFieldElementSystem(module.Fields["FK300422"], 1);
            StringBuilder sb = new StringBuilder();
            sb.Append(" update v set v.AdmitDate = @aDate, v.AdmitTime = @aTime ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sb.Append(" where r.LinkID = @lID and r.RecordID <> @rID ");
            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString());
            cmd.Parameters.Include(new cParameter("@aDate", DbType.String, 50, admitDate));
            cmd.Parameters.Include(new cParameter("@aTime", DbType.String, 50, admitTime));
            cmd.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            cmd.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            // return
            return cmd;
        }

        /// <summary>
        /// Uses the same join as UpdateVH_Visit plus VH_Status. A linked record with no VH_Status
        /// row drops out of the inner join and keeps its old institution number.
        /// </summary>
        private static ICommand UpdateVH_Visit_Key(IModule module)
        {
            // vh_visit fields
            Int64 recordID = module.ModuleDataAccess.RecordKey;
            Int64 linkID = module.ModuleDataAccess.LinkKey;
            string instNumber = cCommonMethods.GetFieldElementSystem(module.Fields["FK300211"], 1);
            StringBuilder sb = new StringBuilder();
            sb.Append(" update v set v.InstitutionNumber = @inst ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join VH_Status s with (nolock) on r.RecordID = s.RecordID ");// CHANGES ONLY FOR CARBON COPIES THAT ARE NOT BEING SENT
            sb.Append(" where r.LinkID = @lID and r.RecordID <> @rID ");
            // Null IsFileCreate is tested separately because comparing null with <> yields
            // unknown, which on its own would exclude those rows.
            sb.Append(" and (s.IsFileCreate is null or s.IsFileCreate <> 312732) ");
            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString());
            cmd.Parameters.Include(new cParameter("@inst", DbType.Int64, 0, instNumber));
            cmd.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            cmd.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            // return
            return cmd;
        }

        private static ICommand UpdateVH_Demographic(IModule module)
        {
            // vh_demographic fields
            Int64 recordID = module.ModuleDataAccess.RecordKey;
            Int64 linkID = module.ModuleDataAccess.LinkKey;
            string lastName = cCommonMethods.GetFieldElementSystem(module.Fields["FK300201"], 1);
            string firstName = cCommonMethods.GetFieldElementSystem(module.Fields["FK300202"], 1);
            string middleName = cCommonMethods.GetFieldElementSystem(module.Fields["FK300203"], 1);
            string hcnProvince = cCommonMethods.GetFieldElementSystem(module.Fields["FK300206"], 1);
            string hcn = cCommonMethods.GetFieldElementSystem(module.Fields["FK300208"], 1);
            StringBuilder sb = new StringBuilder();
            sb.Append(" update d set d.LastName = @lName, d.FirstName = @fName, d.MiddleName = @mName, d.HCNProvince = @hcnP, d.HealthCareNumber = @hcn ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Demographic d with (nolock) on r.RecordID = d.RecordID ");
            sb.Append(" where r.LinkID = @lID and r.RecordID <> @rID ");
            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString());
            cmd.Parameters.Include(new cParameter("@lName", DbType.String, 50, lastName));
            cmd.Parameters.Include(new cParameter("@fName", DbType.String, 50, firstName));
            cmd.Parameters.Include(new cParameter("@mName", DbType.String, 50, middleName));
            cmd.Parameters.Include(new cParameter("@hcnP", DbType.String, 50, hcnProvince));
            cmd.Parameters.Include(new cParameter("@hcn", DbType.String, 50, hcn));
            cmd.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            cmd.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            // return
            return cmd;
        }

        /// <summary>
        /// Maps fields to columns as written: FK300205 goes to X10, FK300212 to AA5 and FK300207 to
        /// X4, all bound as Int64.
        /// </summary>
        private static ICommand UpdateMHRS_SecAA(IModule module)
        {
            // mhrs_secaa fields
            Int64 recordID = module.ModuleDataAccess.RecordKey;
            Int64 linkID = module.ModuleDataAccess.LinkKey;
            string aa10 = cCommonMethods.GetFieldElementSystem(module.Fields["FK300205"], 1);
            string aa5 = cCommonMethods.GetFieldElementSystem(module.Fields["FK300212"], 1);
            string aa4 = cCommonMethods.GetFieldElementSystem(module.Fields["FK300207"], 1);
            StringBuilder sb = new StringBuilder();
            sb.Append(" update aa set aa.X10 = @x10, aa.AA5 = @aa5, aa.X4 = @x4 ");
            sb.Append(" from VH_Record r with (nolock) inner join MHRS_SecAA aa with (nolock) on r.RecordID = aa.RecordID ");
            sb.Append(" where r.LinkID = @lID and r.RecordID <> @rID ");
            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString());
            cmd.Parameters.Include(new cParameter("@x10", DbType.Int64, 0, aa10));
            cmd.Parameters.Include(new cParameter("@aa5", DbType.Int64, 0, aa5));
            cmd.Parameters.Include(new cParameter("@x4", DbType.Int64, 0, aa4));
            cmd.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            cmd.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            // return
            return cmd;
        }  

        /// <summary>
        /// Copies AA3 only to linked records that pass the same IsFileCreate test as
        /// UpdateVH_Visit_Key. A record without an MHRS_SecAA or VH_Status row is skipped by the
        /// inner joins.
        /// </summary>
        private static ICommand UpdateMHRS_SecAA_Key(IModule module)
        {
            // mhrs_secaa fields
            Int64 recordID = module.ModuleDataAccess.RecordKey;
            Int64 linkID = module.ModuleDataAccess.LinkKey;
            string accountNum = cCommonMethods.GetFieldElementSystem(module.Fields["FK300210"], 1);
            StringBuilder sb = new StringBuilder();
            sb.Append(" update aa set aa.AA3 = @aa3 ");
            sb.Append(" from VH_Record r with (nolock) inner join MHRS_SecAA aa with (nolock) on r.RecordID = aa.RecordID inner join VH_Status s with (nolock) on r.RecordID = s.RecordID "); // CHANGES ONLY FOR CARBON COPIES THAT ARE NOT BEING SENT
            sb.Append(" where r.LinkID = @lID and r.RecordID <> @rID ");
            sb.Append(" and (s.IsFileCreate is null or s.IsFileCreate <> 312732) ");
            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString());
            cmd.Parameters.Include(new cParameter("@aa3", DbType.String, 50, accountNum));
            cmd.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            cmd.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            // return
            return cmd;
        }

    }
}
