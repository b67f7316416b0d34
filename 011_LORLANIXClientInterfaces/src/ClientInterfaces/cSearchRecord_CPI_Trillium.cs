/*
 * Finds the CPI_Record RecordID for a chart number, keeping only rows whose HospitalID is null or
 * 0, and returns it as one DataRow through the shared cDataAccess instance.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_CPI_Trillium
    {
        public static DataRow GetPatientID(string chartNumber)
        {
            return GetRow(Command(chartNumber));
        }

        private static DataRow GetRow(ICommand query) =>
             cDataAccess.GetInstance().ExecuteQuerySingleton(query);

        private static ICommand Command(
            string chartNumber)
        {
            // isnull(HospitalID, 0) = 0 treats a null HospitalID the same as 0. With top 1 and no
            // order by, which row comes back among several matches is not fixed.
            var query = @"select top 1 RecordID from CPI_Record with (nolock) where ChartNumber = @ChartNumber and isnull(HospitalID, 0) = 0 ";
            var cmd = new cCommand(eCommandType.ParameterizedQuery, query, "");
            cmd.Parameters.Include(new cParameter("@ChartNumber", DbType.String, 50, chartNumber));
            return cmd;
        }
    }
}
