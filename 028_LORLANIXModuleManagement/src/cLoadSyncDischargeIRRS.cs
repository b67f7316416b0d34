#region Using

using System;

using System.Data;
using Microsoft.Data.SqlClient;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

using LORLANIX.EditsRules;
using LORLANIX.Utility;

#endregion

namespace LORLANIX.ModuleManagement
{
    // <summary>
    // This static class contains methods to IRRS.05 modules.
    // </summary>
    internal static class cLoadSyncDischargeIRRS
    {
        // <summary>
        // This method applies sync related discharge items.
        // </summary>
        // <param name="module"> the module.</param>
        public static void Execute(IModule module)
        {
            // null check
            if (module.ModuleDataAccess.LinkKey <= 0 || module.ModuleDataAccess.EnctrKey <= 0)
            {
                // Both a link and an encounter are needed. Without either, neither update below
                // runs.
                return;
            }

            // The discharge date is applied first, then the reassessment items. The two are
            // independent, and each overwrites its fields.
            UpdateVH_Visit(module);
            UpdateIRRS_SecR(module);
        }

        // <summary>
        //    update visit
        // </summary>
        // <param name="module"> the module.</param>
        private static void UpdateVH_Visit(IModule module)
        {
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command_VH_Visit(module)))
            {
                // It stays empty when no row matches, so the discharge-date field is then cleared,
                // not left as it was.
                string value = "";

                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // When several completed discharge records share the encounter, the first row
                    // returned is used. The query has no ORDER BY, so which row comes first is not
                    // fixed.
                    value = ds.Tables[0].Rows[0][0].ToString();
                }
                
                ForceInputValue(module, "FK703402", value);
            }
        }

        // <summary>
        // target command.
        // </summary>
        // <param name="module">the module.</param>
        // <returns>the command.</returns>
        private static ICommand Command_VH_Visit(IModule module)
        {
            long enctrid = module.ModuleDataAccess.EnctrKey;

            // sql
            cCommand command = new cCommand(eCommandType.TextStatement,
                " select " +
                " v.DischargeDate " +
                " from VH_Visit v " +
                " inner join VH_Record r on v.RecordID = r.RecordID " +
                "  inner join VH_Status s on v.RecordID = s.RecordID " +
                " where r.AppID in (700004, 700005) " +
                " and s.IsFileCreate = 335522 " +
                " and r.EnctrID = @eID ");

            // parameter
            cParameter parameter = new cParameter("@eID", DbType.Int64, 0, enctrid);

            // command configuration
            command.Parameters.Include(parameter);

            return command;
        }

         // <summary>
        // reassess.
        // </summary>
        // <param name="module"> the module.</param>
        private static void UpdateIRRS_SecR(IModule module)
        {
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command_IRRS_SecR(module)))
            {
                // Both reassessment fields are cleared when no completed discharge is found.
                string r2 = "";
                string r4 = "";

                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    r2 = ds.Tables[0].Rows[0][0].ToString();
                    // Column 0 is R2 and column 1 is R4, in the order of the select list.
                    r4 = ds.Tables[0].Rows[0][1].ToString();
                }
                
                // Both fields are always overwritten, with no regard to what the user has entered.
                ForceInputValue(module, "FK703403", r2);
                ForceInputValue(module, "FK703405", r4);
            }
        }

        // <summary>
        // target command.
        // </summary>
        // <param name="module">the module.</param>
        // <returns>the command.</returns>
        private static ICommand Command_IRRS_SecR(IModule module)
        {
            long enctrid = module.ModuleDataAccess.EnctrKey;

            // sql
            cCommand command = new cCommand(eCommandType.TextStatement,
                " select " +
                "  sr.R2 " +
                ",sr.R4 " +
                " from IRRS_SecR sr " +
                " inner join VH_Record r on sr.RecordID = r.RecordID " +
                "  inner join VH_Status s on sr.RecordID = s.RecordID " +
                " where r.AppID in (700004, 700005) " +
                " and s.IsFileCreate = 335522 " +
                " and r.EnctrID = @eID ");


            // parameter
            cParameter parameter = new cParameter("@eID", DbType.Int64, 0, enctrid);

            // command configuration
            command.Parameters.Include(parameter);

            return command;
        }

        // <summary>
        // Assign input value method.
        // </summary>
        // <param name="module"> IModule.</param>
        // <param name="fKey"> string.</param>
        // <param name="parent"> string.</param>
        private static void AssignInputValue(IModule module, string fKey, string parent)
        {
            // The value is written only when it is non-blank after trimming and the field has no
            // Display text. A null value would throw at Trim.
            if (module.Fields.FieldExists(fKey) && module.Fields[fKey].FieldElements[1][eFieldValueKey.Display].Length == 0 && parent.Trim().Length > 0)
            {
                module.Fields[fKey].FieldElements[1][eFieldValueKey.System] = parent;
            }
        }

        // <summary>
        // Force input value method.
        // </summary>
        // <param name="module"> IModule.</param>
        // <param name="fKey"> string.</param>
        // <param name="parent"> string.</param>
        private static void ForceInputValue(IModule module, string fKey, string parent)
        {
            // Only the field's existence is checked. Any value, including an empty string,
            // replaces the current Value.
            if (module.Fields.FieldExists(fKey))
            {
                module.Fields[fKey].FieldElements[1][eFieldValueKey.System] = parent;
            }
        }


    }
}
