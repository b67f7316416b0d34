/*
 * Opens a module by ID behind a splash window that shows progress, and docks it as a tool window
 * unless it is the chart locator. A chart locator module instead gets a new record started and its
 * locator dialog shown modally before the module is returned.
 */
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cModuleCreate
    {
        public static IModule Execute(ICoreController coreController, eModuleID moduleID)
        {
            IModule baseModule = null;
            fSplash splash = new fSplash(coreController);

            // The using block disposes the splash even if getting the module throws.
            using(splash)
            {
                splash.Show();
                baseModule = ExecuteOperation(splash, coreController, moduleID);
                splash.Close();
            }

            if(eModuleID.ChartLocator == baseModule.ModuleElement.ModuleID)
            {
                // The locator's transaction is a new record of the module, as cLaunchLocator starts it.
                cRecordNew.Execute(coreController, baseModule, false, 0, 0, 0);
                new fChartLocator(coreController, baseModule).ShowDialog();
            }   
            return baseModule;
        }

        private static IModule ExecuteOperation(fSplash splash, ICoreController coreController, eModuleID moduleID)
        {
            // The progress values are fixed steps; between them, only GetModule and the docking
            // call do work.
            splash.UpdateProgress(10);

            splash.UpdateProgress(30);

            splash.UpdateProgress(40);

            IModule baseModule = coreController.GetModule(eModuleOwner.Module, moduleID);

            splash.UpdateProgress(60);

            splash.UpdateProgress(70);

            splash.UpdateProgress(90);

            if(eModuleID.ChartLocator != moduleID)
            {
                cDockWindowManager.GetInstance().AddModuleToolWindow(baseModule);
            }

            splash.UpdateProgress(100);

            return baseModule;
        }
    }
}
