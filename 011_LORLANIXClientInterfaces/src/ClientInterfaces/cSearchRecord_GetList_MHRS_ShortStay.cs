/*
 * Lists every visit record for a chart and institution code whose admit date or MHRS_SecAA AA3
 * value matches, with its AppID, newest VH_Visit record id first. Execute builds the parameterized
 * query in Command and returns the whole DataSet from RetrieveStatement rather than a single row.
 * The query applies no AppID filter, so records of any application type come back.
 */
using System;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_GetList_MHRS_ShortStay
    {
        /// <summary>
        /// An empty admitDate or caseNumber switches off that criterion. If both are empty, the
        /// result has no rows.
        /// </summary>
        public static DataSet Execute(string chartNumber, string institutionNumber, string admitDate, string caseNumber)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(chartNumber, institutionNumber, admitDate, caseNumber));
        }

        /// <summary>
        /// The left join keeps visits that lack an MHRS_SecAA row, so they can still match by admit
        /// date. No top clause is used, so every match is listed.
        /// </summary>
        private static ICommand Command(string chartNumber, string institutionNumber, string admitDate, string caseNumber)
        {
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, @"
select VH_Record.RecordID, VH_Record.AppID from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
left join MHRS_SecAA with (nolock) on VH_Record.RecordID = MHRS_SecAA.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and ((VH_Visit.AdmitDate = @admitdate and @admitdate <> '') or (MHRS_SecAA.AA3 = @caseNumber and @caseNumber <> ''))
and INST_Interchange.InterchangeCode = @institutionNumber 
order by VH_Visit.recordid desc");

            command.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            command.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            command.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            command.Parameters.Include(new cParameter("@caseNumber", DbType.String, 50, caseNumber));
            return command;
        }
    }
}
