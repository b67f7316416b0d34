/*
 * Looks up a chart's patient volumes together with a location record found from an interchange
 * code, and returns the query result as a DataSet. Execute opens a data-access instance, builds
 * the command with Command and runs it. Any exception thrown there is caught and null is returned,
 * so callers get null on failure.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;



namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    internal static class cGetVolume
    {
        public static DataSet Execute(string chartNumber, string location)
        {
            try
            {
                using (IDataAccess da = cDataAccess.GetInstance())
                {
                    ICommand ct = Command(chartNumber, location);
                    return da.RetrieveStatement(ct);
                }
            }
            catch 
            { 
            
            }

            return null;
        }

        private static ICommand Command(string chartNumber, string location)
        {
            // The location is the RecordID whose interchange code matches @loc_s, taking the one
            // with the latest Validto, and it is 0 when none matches. Every volume of the chart is
            // returned, highest VolumeNumber first, and each row repeats that location.
            var ct = new cCommand(eCommandType.ParameterizedQuery, @"
--declare @VolumeID      int
declare @loc int

set nocount on
set @loc = (select top 1 l.RecordID from LU_LOC_Location l inner join LU_LOC_Location_Interchange x on l.RecordID = x.RecordID where x.InterchangeCode = @loc_s order by Validto desc)
--set @VolumeID = (select top 1 v.RecordID from CPI_Record c inner join Vol_Record v on c.RecordID = v.PatientID where c.ChartNumber = @chart order by v.VolumeNumber desc)
select v.RecordID, isnull(@loc, 0) as Location from CPI_Record c inner join Vol_Record v on c.RecordID = v.PatientID where c.ChartNumber = @chart order by v.VolumeNumber desc

set nocount off
--select isnull(@VolumeID, 0), isnull(@loc, 0)
", "");
            ct.Parameters.Include(new cParameter("@chart", DbType.String, 50, chartNumber));
            ct.Parameters.Include(new cParameter("@loc_s", DbType.String, 50, location));

            return ct;
        }
    }
}
