/*
 * Implements a batch job whose Run only creates and returns an empty message collection from the
 * context. Its private routines show three patterns: running a stored procedure through
 * context.DB, creating a record through context.Api, and loading and editing an existing record.
 * Each API routine logs the reported errors and returns before saving when the API reports an
 * error.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DataAccess;

namespace LORLANIX.BatchInterchange
{
    public class SampleCodeBatchJob : IBatchJob
    {
        private readonly BatchJobContext context;
        private readonly LayoutType layoutType;

        public SampleCodeBatchJob(BatchJobContext context, LayoutType layoutType)
        {
            this.context = context;
            this.layoutType = layoutType;
        }

        public IInterchangeMessages Run()
        {
            return context.CreateMessages();
        }

        /// <summary>
        /// Any exception from the stored procedure call is caught and logged as a fail entry with
        /// the exception text after "FAIL: ", so nothing reaches the caller.
        /// </summary>
        private void SampleSqlCodeJob(IInterchangeMessages messages)
        {
            try
            {
                IDataAccess cda = context.DB;
                cda.ExecuteNonQuery(new cCommand(eCommandType.StoredProcedure, "Some_unspecified_job_in_StoredProc_form", null));
            }
            catch (Exception ex)
            {
                messages.LogFail("FAIL: " + ex.Message, 0, "", 0, 0, 0, 0, 0);
            }
        }

        private void SampleCreateNewRecord(IInterchangeMessages messages)
        {
            IWinRecsApi api = context.Api;

            //Create New Record
            IWinRecsRecord record = api.GetRecord(eModuleID.CentralPatientIndex);
            // NewRecord must succeed before values are set; on error, each Error or Warning entry
            // is logged at its level and the record is not saved.
            IWinRecsApiResult<bool> result = api.NewRecord(record, 0, 0);
            if (result.IsError)
            {
                foreach (var error in result.Errors)
                {
                    if (error.Level == WinRecsApiErrorLevel.Error)
                    {
                        messages.LogError(error.Message, 0, "", 0, 0, 0, 0, 0);
                    }
                    else if (error.Level == WinRecsApiErrorLevel.Warning)
                    {
                        messages.LogWarning(error.Message, 0, "", 0, 0, 0, 0, 0);
                    }
                }
                return;
            }

            //Edit Record
            record.SetSystemValue("FK12345", 1, "42");
            // Values are set on occurrence 1 of each field, then VerifyRecord, SaveRecord and
            // CloseRecord run in that order.
            record.SetInterfaceInValue("FK54321", 1, "24");
            api.VerifyRecord(record);
            api.SaveRecord(record);
            api.CloseRecord(record);
        }

        private void SampleEditRecord(IInterchangeMessages messages)
        {
            // The id is fixed, so this routine always loads record 42.
            int testRecordId = 42;
            IWinRecsApi api = context.Api;

            //Fill Record
            IWinRecsRecord record = api.GetRecord(eModuleID.CentralPatientIndex);
            IWinRecsApiResult<bool> result = api.FillRecord(record, testRecordId);
            if (result.IsError)
            {
                foreach (var error in result.Errors)
                {
                    if (error.Level == WinRecsApiErrorLevel.Error)
                    {
                        messages.LogError(error.Message, 0, "", 0, 0, 0, 0, 0);
                    }
                    else if (error.Level == WinRecsApiErrorLevel.Warning)
                    {
                        messages.LogWarning(error.Message, 0, "", 0, 0, 0, 0, 0);
                    }
                }
                return;
            }

            //Edit Record
            if (record.GetValidateValue("FK12345", 1) != "Forty-two")
            {
                record.SetSystemValue("FK12345", 1, "42");
                record.SetInterfaceInValue("FK54321", 1, "24");
            }
            api.VerifyRecord(record);
            api.SaveRecord(record);
            api.CloseRecord(record);
        }
    }
}
