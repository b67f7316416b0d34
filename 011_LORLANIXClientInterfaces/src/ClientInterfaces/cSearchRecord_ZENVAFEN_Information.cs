/*
 * Provides two lookups through the shared cDataAccess instance, each returning one DataRow.
 * GetDiseaseSequenceNumber returns the highest disease sequence number across a patient's
 * non-deleted AppID 400000 records. GetStage maps a diagnosis code and stage code to an AJCC stage
 * chapter and stage value that are all valid on a register date.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_ZENVAFEN_Information
    {
        public static DataRow GetDiseaseSequenceNumber (string patientID)
        {
            return GetRow(Command_DiseaseSequenceNumber(patientID));
        }

        public static DataRow GetStage(string diagnosisCode, string stage, string stagingVersion, string registerDat)
        {
            return GetRow(Command_Stage(diagnosisCode, stage, stagingVersion, registerDat));
        }

        private static DataRow GetRow(ICommand query) 
            => cDataAccess.GetInstance().ExecuteQuerySingleton(query);

        private static ICommand Command_DiseaseSequenceNumber(string patientID)
        {
            // max over no matching rows still yields one row, whose value is DBNull, so callers
            // must handle that case before adding to the number. Records with IsDelete 1 or 3 are
            // skipped, and a null IsDelete counts as 0.
            var cmd = new cCommand(eCommandType.ParameterizedQuery,

                @"
select max([DiseaseSequenceNum])
from VH_Record r 
    inner join CC_DiseaseRegister d on r.RecordID = d.RecordID 
where r.patientID = @patientID and r.AppID = 400000 and isnull(r.IsDelete, 0) not in (1, 3)", "");
            cmd.Parameters.Include(new cParameter("@patientID", DbType.String, 50, patientID));
            return cmd;
        }

        private static ICommand Command_Stage(string diagnosisCode, string stage, string stagingVersion, string registerDate)
        {
            // The diagnosis code is linked to staging chapters only through its topography, and
            // every one of the four lookup rows must be valid on the register date. distinct
            // removes repeats that arise when several topography rows lead to the same chapter and
            // value. An empty staging version accepts versions '08' and '09', and ordering by
            // StageVersion descending puts '09' first.
            var cmd = new cCommand(eCommandType.ParameterizedQuery,

                @"
select distinct c.RecordID as StageChapter, v.RecordID as StageValue, v.StageVersion
-- select  m.RecordID, m.Morphology, v.*
from [dbo].[LU_CC_Reference_ICD10CA_ICDO3] d
    inner join [dbo].[LU_CC_AJCC_Stage_Match] m on d.Topography = m.[Topography] --and left(d.Morphology, 4) = m.[Morphology]
    inner join [dbo].[LU_CC_AJCC_Stage_Chapter] c on m.ChapterKey = c.ChapterKey and m.StageVersion = c.StageVersion 
    inner join [dbo].[LU_CC_AJCC_Stage_Value] v on c.ChapterKey = v.ChapterKey and m.StageVersion = v.StageVersion 
where d.ICD10CA = @diagnosisCode 
    and @registerDate between d.ValidFrom and d.ValidTo 
    and @registerDate between m.ValidFrom and m.ValidTo 
    and @registerDate between c.ValidFrom and c.ValidTo 
    and @registerDate between v.ValidFrom and v.ValidTo 
    and (v.StageVersion = @stageVerson or (@stageVerson = '' and v.StageVersion in ('08', '09')))
    and v.ValidateCode = @stage
order by v.StageVersion desc
", "");
            cmd.Parameters.Include(new cParameter("@diagnosisCode", DbType.String, 50, diagnosisCode));
            // registerDate arrives as a string but is bound as DateTime, so it must be convertible
            // to a date for the between checks.
            cmd.Parameters.Include(new cParameter("@registerDate", DbType.DateTime, 50, registerDate));
            // The parameter name @stageVerson must stay spelled exactly as in the query text, or
            // the version filter will not bind.
            cmd.Parameters.Include(new cParameter("@stageVerson", DbType.String, 50, stagingVersion));
            cmd.Parameters.Include(new cParameter("@stage", DbType.String, 50, stage));
            return cmd;
        }
    }
}
