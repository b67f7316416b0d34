/*
 * Fetches, for one record, a single row of nineteen validate codes: one for its client group and
 * one for each of eighteen activity ratings. ClientGroup in VALREFEN_Health and each rating in
 * VALREFEN_Activity hold a lookup RecordID, and each is resolved through its own aliased join.
 * Left joins keep the row when the health or activity row or a lookup is missing, giving null in
 * that column.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    internal static class cFetchGrouperFIM
    {
        public static DataSet Execute(long recordID)
        {
            // The caller owns the returned DataSet and is responsible for disposing it.
            IDataAccess db = cDataAccess.GetInstance();
            return db.RetrieveStatement(Command(recordID));
        }

        private static ICommand Command(long recordID)
        {
            StringBuilder query = new StringBuilder();
            // Every column is named ValidateCode, so callers must read by position. Column 0 is
            // the client group, and columns 1 to 18 follow the join order from Eating to Memory.
            query.Append(" select l1.ValidateCode,l2.ValidateCode,l3.ValidateCode,l4.ValidateCode, ");
            query.Append(" l5.ValidateCode,l6.ValidateCode,l7.ValidateCode,l8.ValidateCode,l9.ValidateCode, ");
            query.Append(" l10.ValidateCode,l11.ValidateCode,l12.ValidateCode,l13.ValidateCode,l14.ValidateCode, ");
            query.Append(" l15.ValidateCode,l16.ValidateCode,l17.ValidateCode,l18.ValidateCode,l19.ValidateCode ");
            // with (nolock) reads without shared locks, so rows being changed by other
            // transactions may be read uncommitted.
            query.Append(" from VH_Record r with (nolock) ");
            query.Append(" left join VALREFEN_Health h with (nolock) on r.RecordID = h.RecordID ");
            query.Append(" left join VALREFEN_Activity a with (nolock) on r.RecordID = a.RecordID ");
            // Only the client group resolves through LU_Rehab_Client_Group, while the activity
            // ratings resolve through LU_LookUps.
            query.Append(" left join LU_Rehab_Client_Group l1 with (nolock) on h.ClientGroup = l1.RecordID ");
            query.Append(" left join LU_LookUps l2 with (nolock) on a.Eating = l2.RecordID ");
            query.Append(" left join LU_LookUps l3 with (nolock) on a.Grooming = l3.RecordID ");
            query.Append(" left join LU_LookUps l4 with (nolock) on a.Bathing = l4.RecordID ");
            query.Append(" left join LU_LookUps l5 with (nolock) on a.DressUpper = l5.RecordID ");
            query.Append(" left join LU_LookUps l6 with (nolock) on a.DressLower = l6.RecordID ");
            query.Append(" left join LU_LookUps l7 with (nolock) on a.Toileting = l7.RecordID ");
            query.Append(" left join LU_LookUps l8 with (nolock) on a.Bladder = l8.RecordID ");
            query.Append(" left join LU_LookUps l9 with (nolock) on a.Bowel = l9.RecordID ");
            query.Append(" left join LU_LookUps l10 with (nolock) on a.BedTransfer = l10.RecordID ");
            query.Append(" left join LU_LookUps l11 with (nolock) on a.ToiletTransfer = l11.RecordID ");
            query.Append(" left join LU_LookUps l12 with (nolock) on a.ShowerTransfer = l12.RecordID ");
            query.Append(" left join LU_LookUps l13 with (nolock) on a.Walk = l13.RecordID ");
            query.Append(" left join LU_LookUps l14 with (nolock) on a.Stairs = l14.RecordID ");
            query.Append(" left join LU_LookUps l15 with (nolock) on a.Comprehension = l15.RecordID ");
            query.Append(" left join LU_LookUps l16 with (nolock) on a.Expression = l16.RecordID ");
            query.Append(" left join LU_LookUps l17 with (nolock) on a.SocialInteract = l17.RecordID ");
            query.Append(" left join LU_LookUps l18 with (nolock) on a.ProblemSolve = l18.RecordID ");
            query.Append(" left join LU_LookUps l19 with (nolock) on a.Memory = l19.RecordID ");
            // Profile records are excluded, and a null IsProfile counts as not a profile. A
            // profile or an unknown ID yields an empty table rather than a row of nulls.
            query.Append(" where isnull(r.IsProfile, 0) = 0 and r.RecordID = @rID ");

            cCommand command = new cCommand(eCommandType.ParameterizedQuery, query.ToString());
            // The record ID is bound as a 64-bit parameter rather than written into the text.
            command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));

            return command;
        }
    }
}
