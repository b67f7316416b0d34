/*
 * Copies every service interruption row stored under the link record into the current module's
 * repeating interruption group, one occurrence per row in Occurrence order. Rows are written to
 * occurrences 1, 2, 3 and so on. New occurrences are created only when the group has too few, so
 * occurrences beyond the row count keep whatever they held.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cDefaultServiceInteruptVALREFEN
    {
        public static void Execute(IModule module, long linkID)
        {
            int row = 1; //start at one
            // The group is located through FK101103's GroupID. The six fields below are then
            // written at the same occurrence index.
            IFieldGroup group = module.Fields.GetFieldGroup(module.Fields["FK101103"].FieldDetail.GroupID);

            //-- populate fields from last service interuption --//
            using (System.Data.DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(linkID)))
            {
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    // Adds one occurrence when the group is short. With 2 existing occurrences and
                    // 3 rows, the third pass creates occurrence 3 before writing to it.
                    if (group.GetOccurrenceCount() < row)
                        group.CreateOccurrence();

                    // Columns are read by position, so this order must match the select list built
                    // in Command.
                    module.Fields["FK101104"].FieldElements[row][eFieldValueKey.System] = dr[0].ToString(); //interupt start
                    module.Fields["FK101105"].FieldElements[row][eFieldValueKey.System] = dr[1].ToString(); //interupt return
                    module.Fields["FK101108"].FieldElements[row][eFieldValueKey.System] = dr[2].ToString(); //interupt reason
                    module.Fields["FK101107"].FieldElements[row][eFieldValueKey.System] = dr[3].ToString(); //interupt transfer
                    module.Fields["FK101109"].FieldElements[row][eFieldValueKey.System] = dr[4].ToString(); //interupt LOS
                    module.Fields["FK101106"].FieldElements[row][eFieldValueKey.System] = dr[5].ToString(); //interupt reason icd code

                    row += 1;
                }
            }
        }

        private static ICommand Command(long linkID)
        {
            cCommand command = new cCommand(eCommandType.ParameterizedQuery,
            @"select [InteruptStartDate], [InteruptReturnDate], [InteruptReason], [InteruptTransfer], [InteruptLOS], [InteruptReasonICD] " +
             "from [VALREFEN_ServiceInterupt] where [RecordID] = @recordID order by [Occurrence] ");
            // The filter is RecordID equal to linkID, so the rows come from the linked record, not
            // from the one being edited.
            command.Parameters.Include(new cParameter("@recordID", System.Data.DbType.Int64, 0, linkID));

            return command;
        }
    }
}
