using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static  class cSaveROILegalComments
    {
        public static void Execute(long patientID, string comments)
        {

            // A zero patient id or empty comments skips the write; negative ids are not filtered
            // here.
            if (patientID == 0 || comments.Length == 0)
            {
                return;
            }
            // Overwrites the chart's ROILegalComments on CPI_Admin; a chart saved without any of its CPI_Admin fields (no health
            // card) has no row yet, and gets one.
            cDataAccess.GetInstance().ExecuteNonQuery(Command(patientID,comments));
        }

        private static ICommand  Command(long patientID, string comments)
        {
            
            cCommand command = new cCommand(eCommandType.TextStatement,"update CPI_Admin set ROILegalComments = @ROILegalComments where RecordID = @patientID; " +
                "insert into CPI_Admin (RecordID, ROILegalComments) select @patientID, @ROILegalComments where not exists (select 1 from CPI_Admin where RecordID = @patientID)","");

            command.Parameters.Include(new cParameter("@patientID", DbType.Int32, 10, patientID));
            // The parameter size is set to 255 characters for the comment text.
            command.Parameters.Include(new cParameter("@ROILegalComments", DbType.String, 255, comments));
            return command;
            
        }
    }
}
