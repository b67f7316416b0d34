/*
 * Validates a fiscal year entry, returning a message for the batch year field that is set to show
 * when the trimmed entry is empty.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.WinRecs
{
    public class cFileContactValidateCCRS
    {
        internal cFileContactValidateCCRS(ICoreController coreController)
        {

            CoreController = coreController;

        }

        private ICoreController CoreController { get; set; }

        public cMaintenanceMessage vFiscalYear(string fiscalYear)
        {
            // A message is returned on every call, so callers read ShowMessage to learn whether
            // the entry failed.
            cMaintenanceMessage maintenanceMessage = new cMaintenanceMessage("txtBatchYear", "year", "Fiscal Year is required");

            // Trimming makes a whitespace-only entry count as empty.
            if (fiscalYear.Trim().Length == 0)
            {
                maintenanceMessage.ShowMessage = true;
            }

            return maintenanceMessage;
        }
    }
}
