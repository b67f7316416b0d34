/*
 * Opens the chart locator dialog on a newly created record, prefilled with the selected member's
 * chart number when there is one. Execute calls CreateLOC_Record, which first gets a module from
 * NewRecord and then builds and shows the form around it.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Windows.Forms;
using LORLANIX.Utils.Logging;

namespace LORLANIX.WinRecs
{
    // Right Click Launch Referral Locator with a member's chart number selected.
    internal static class cLaunchLocator
    {
        #region Public Methods
        /// <summary>
        /// Any exception from creating the record or showing the dialog is logged and swallowed, so
        /// the caller never sees it.
        /// </summary>
        public static void Execute(IModule module)
        {
            try
            {
                CreateLOC_Record(module);
            }
            catch (Exception e) { Log.GetLogger().Exception(e); }
        }
        #endregion Public Methods

        #region Private Methods
        private static void CreateLOC_Record(IModule module)
        {
            IModule lModule = NewRecord(module.CoreController);

            fChartLocator form = new fChartLocator(module.CoreController, lModule);

            // An empty chart number means no member was right-clicked, so the form opens without
            // hot-link settings.
            if (cGetChartNumber.GetChartNumber(module).Length > 0)
            {
                // Right clicked a member
                form.IsHotLink = true;
                form.ChartNumber = cGetChartNumber.GetChartNumber(module);
            }
            form.ShowDialog();
        }

        private static IModule NewRecord(ICoreController coreController)
        {
            IModule returnLModule = null;
            fSplash fSplash = new fSplash(coreController);

            // The splash stays visible only while the module is fetched, and the using block
            // disposes it afterwards.
            using (fSplash)
            {
                fSplash.Show();
                returnLModule = coreController.GetModule(eModuleOwner.Module, eModuleID.ChartLocator);
                fSplash.Close();
            }
			// The new-record step runs on the fetched module before it is returned, so the form
			// receives it already processed.
			cRecordNew.Execute(coreController, returnLModule, false, 0, 0, 0);
			return returnLModule;
        }
        #endregion Private Methods
    }
}
