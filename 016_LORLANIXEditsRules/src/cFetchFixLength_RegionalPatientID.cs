using System.Data;
using System.Data.Common;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Fix Length RegionalPatientID (P)
    /// 1. Patient Health Numbers must be 10 digits in length: If less, zeroes will be added in the leftmost positions; 
    ///    if more, digits in the rightmost positions will be truncated. 
    ///    e.g. - if Patient Health Number is “36595”, it should be reported as “0000036595”; 
    ///    if the Patient Health Number is “123-45468-4900”, it should be reported as “1234546849”. 
    ///    
    /// 2. Chart Numbers must be 7 digits in length: If less, zeroes will be added in the leftmost positions; 
    ///    if more, digits in the rightmost positions will be truncated. 
    ///    e.g. - if Chart Number is “249”, it should be reported as “0000249”; 
    ///    if the Chart Number is “12349824”, it should be reported as “1234982”. 
    ///        
    /// <CPI_Record><RegionPatientID></RegionPatientID></CPI_Record>
    /// </summary>
    public static class cFetchFixLength_RegionalPatientID
    {
        public static System.Data.DataSet Execute(long patientID)
        {
            // Zero yields null rather than an empty data set, so callers must test for null.
            if (patientID == 0)
                return null;

            return cDataAccess.GetInstance().RetrieveStatement(Command(patientID));
        }

        /// <summary>
        /// This method queries on database.
        /// </summary>
        /// <returns></returns>
        private static ICommand Command(long patientID)
        {
            StringBuilder query = new StringBuilder();

            // Nulls become empty strings, so the result never carries a DB null in either column.
            query.Append("select isnull(FixChartNumber, ''), isnull(RegionPatientID, '') ");
            query.Append("from CPI_Record with (nolock) ");
            query.Append("where RecordID = ");
            // The ID is a long, so appending it gives only digits and a minus sign.
            query.Append(patientID);

            cCommand command = new cCommand(eCommandType.TextAdHocQuery, query.ToString());

            return command;
        }
    }
}
