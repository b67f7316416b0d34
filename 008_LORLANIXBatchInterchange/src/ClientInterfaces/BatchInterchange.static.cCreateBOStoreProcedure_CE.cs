/*
 * Recreates one of two SQL Server stored procedures that list record IDs due for batch export
 * under a given layout number. Execute calls Command with step 0 and then step 1. Each resulting
 * statement runs at once through the shared data-access instance, so the drop always runs before
 * its matching create. Each procedure body filters export history on the same number that selects
 * it, so it tracks only its own layout's exports.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Linq;

namespace LORLANIX.ClientInterfaces
{
    public static class cCreateBOStoreProcedure_CE
    {        
        /// <summary>
        /// The existence check turns the drop into a no-op when the procedure is absent, so a first
        /// run on a fresh database still succeeds.
        /// </summary>
        private const string drop_10951 = @"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[BAT_BatchOutScript_10951]') AND type in (N'P', N'PC'))
	drop procedure [dbo].[BAT_BatchOutScript_10951] ";

        private const string drop_10952 = @"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[BAT_BatchOutScript_10952]') AND type in (N'P', N'PC'))
	drop procedure [dbo].[BAT_BatchOutScript_10952] ";

		/// <summary>
		/// Returns records that are valid (Y or W) and never exported under layout 10951, or
		/// pending (P) and already exported under it. SQL binds AND before OR, so the two branches
		/// stay separate. Distinct folds the extra rows the diagnosis left joins produce when a
		/// record has several diagnoses.
		/// </summary>
		private const string create_10951 = @"CREATE procedure [dbo].[BAT_BatchOutScript_10951]
as
--Modify in source code: LORLANIX.BatchInterchange.static.cCreateBOStoreProcedure_CE.cs
select distinct
    VH_Record.RecordID
from VH_Record
    join VH_Visit on VH_Record.RecordID = VH_Visit.RecordID
    join VH_Status on VH_Record.RecordID = VH_Status.RecordID
    join LU_LookUps Lookup_IsValid on Lookup_IsValid.LookUpID = 32302
        and VH_Status.IsValid = Lookup_IsValid.RecordID
    join LU_LookUps Lookup_IsCorrect on Lookup_IsCorrect.LookUpID = 32305
        and VH_Status.IsCorrect = Lookup_IsCorrect.RecordID
	left join LU_MISCodes Lookup_MISCodes on Lookup_MISCodes.RecordID = VH_Visit.MISCode
	left join NACRS_Diagnosis on VH_Record.RecordID = NACRS_Diagnosis.RecordID
	left join ICD_Diagnosis10 on NACRS_Diagnosis.Code = ICD_Diagnosis10.RecordID
where VH_Record.AppType = 30000
    and VH_Visit.AdmitDate >= '2021/12/03'	-- #20371, changed from '2020/04/01'
	and VH_Visit.EncounterNumber not like 'CC%'
	and VH_Record.HospitalAccountRecord > '1'
    and ( 
	    (Lookup_IsValid.ValidateCode = 'Y' or Lookup_IsValid.ValidateCode = 'W')
        and not exists (
            select *
            from BAT_ExportHistoryLog
                join BAT_ExportHistoryList
                on BAT_ExportHistoryLog.AuditId = BAT_ExportHistoryList.AuditId
            where BAT_ExportHistoryLog.LayoutId = 10951
                and BAT_ExportHistoryList.ExportedId = VH_Record.RecordID
		) or (
			Lookup_IsCorrect.ValidateCode = 'P' -- Pending
			and exists (
				select *
				from BAT_ExportHistoryLog
					join BAT_ExportHistoryList
					on BAT_ExportHistoryLog.AuditId = BAT_ExportHistoryList.AuditId
				where BAT_ExportHistoryLog.LayoutId = 10951
					and BAT_ExportHistoryList.ExportedId = VH_Record.RecordID
    )))";

		/// <summary>
		/// Uses the same selection rule as 10951, but with AppType 10000 and its own lookup lists.
		/// It has no one-to-many joins, so it needs no distinct.
		/// </summary>
		private const string create_10952 = @"create procedure [dbo].[BAT_BatchOutScript_10952]
as
--Modify in source code: LORLANIX.BatchInterchange.static.cCreateBOStoreProcedure_CE.cs
select
    VH_Record.RecordID
from VH_Record
    join VH_Visit on VH_Record.RecordID = VH_Visit.RecordID
    join VH_Status on VH_Record.RecordID = VH_Status.RecordID
    join LU_LookUps Lookup_IsValid on Lookup_IsValid.LookUpID = 12602
        and VH_Status.IsValid = Lookup_IsValid.RecordID
    join LU_LookUps Lookup_IsCorrect on Lookup_IsCorrect.LookUpID = 12605
        and VH_Status.IsCorrect = Lookup_IsCorrect.RecordID
where VH_Record.AppType = 10000 -- DAD
    and VH_Visit.DischargeDate >= '2020/04/01'
    and ( 
        Lookup_IsValid.ValidateCode in ('Y', 'W') -- Yes, Warnings
        and not exists (
            select *
            from BAT_ExportHistoryLog
                join BAT_ExportHistoryList
                on BAT_ExportHistoryLog.AuditId = BAT_ExportHistoryList.AuditId
            where BAT_ExportHistoryLog.LayoutId = 10952
                and BAT_ExportHistoryList.ExportedId = VH_Record.RecordID
    ) or (
        Lookup_IsCorrect.ValidateCode = 'P' -- Pending
        and exists (
            select *
            from BAT_ExportHistoryLog
                join BAT_ExportHistoryList
                on BAT_ExportHistoryLog.AuditId = BAT_ExportHistoryList.AuditId
            where BAT_ExportHistoryLog.LayoutId = 10952
                and BAT_ExportHistoryList.ExportedId = VH_Record.RecordID
    )))";

        /// <summary>
        /// Each statement runs in its own call because CREATE PROCEDURE must start its batch and
        /// fails if the procedure still exists.
        /// </summary>
        public static void Execute( int recordID ) 
		{
            for (int i = 0; i < 2; i++)
                cDataAccess.GetInstance().ExecuteNonQuery( Command(recordID, i) );
        }

        /// <summary>
        /// Maps the layout number and step to one script. For example, (10952, 1) yields
        /// create_10952.
        /// </summary>
        private static ICommand Command(int recordID, int i) 
		{
			string sqlRef = "";

            if ( recordID == 10951 )
			{
				if ( i == 0 )
				{
					sqlRef = drop_10951;
				}
				else
				{
                    sqlRef = create_10951;
                }
			}
			else if ( recordID == 10952 )
			{
                if ( i == 0 )
                {
                    sqlRef = drop_10952;
                }
                else
                {
                    sqlRef = create_10952;
                }
            }

            return new cCommand(eCommandType.TextStatement, sqlRef, "");
        }
	}		
}
