/*
 * Finds the topography and morphology linked to an ICD-10-CA diagnosis code on a given date. It
 * also returns their lookup IDs, the high stage version with its ID, and a validity flag.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class cGetZENVAFEN_TopographyByDiagnosisCode
    {
        public static DataSet Execute(string diagnosisCode, string searchDate)
        {
            // Only diagnosisCode is checked; searchDate is passed through as given.
            if (diagnosisCode.Length <= 0)
            {
                return null;
            }

            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(diagnosisCode, searchDate));
        }



        private const string query = @"
select Topography, TopographyID = isnull((select top 1 RecordID from LU_CC_Topographys where ValidateCode = Topography and @searchDate between validfrom and validto), 0), 
    Morphology, MorphologyID = isnull((select top 1 RecordID = RecordID from LU_CC_Morphologys_O3 where ValidateCode = Morphology and @searchDate between validfrom and validto), 0), 
    HighStageVersion = isnull(HighStageVersion, ''), 
    HighStageVersionID = isnull((select top 1 v.RecordID from LU_LookUps v where lookupid = 400302 and v.ValidateCode = HighStageVersion), 0),
    IsValid = (case when @searchDate >= HighStartDate then 1 else 0 end)
from LU_CC_Reference_ICD10CA_ICDO3 
where ICD10CA = @diagnosisCode and @searchDate between validfrom and validto
";
        private static ICommand Command(string diagnosisCode, string searchDate)
        {
            cCommand CommandObj = new cCommand(LORLANIX.ClassInterfaces.eCommandType.ParameterizedQuery, query);
            CommandObj.Parameters.Include(new LORLANIX.DataAccess.cParameter("@diagnosisCode", DbType.String, 50, diagnosisCode));
            // The date is bound as a string and compared after the server converts it.
            CommandObj.Parameters.Include(new LORLANIX.DataAccess.cParameter("@searchDate", DbType.String, 50, searchDate));
            return CommandObj;
        }
    }
}
