namespace LORLANIX.WinRecs
{
    internal static class cLoadToolsWorkType
    {
        public static void Execute(LORLANIX.ClassInterfaces.ICoreController coreController, eMaintenanceWorkType maintenanceWorkType)
        {
            // Each case opens the maintenance window, opens its own form, or hands off to a
            // helper. A work type with no case falls through and nothing opens.
            switch (maintenanceWorkType)
            {
                // File Management
                case eMaintenanceWorkType.FileManagement:
                    // These three cases differ only in their elements class. The two-argument
                    // launch passes null settings, and because the launch is modal the call
                    // returns only after the window closes.
                    MaintenanceWorkType oMaintWorkType = new MaintenanceWorkType(maintenanceWorkType, new cFileCreateElements(coreController));
                    cLaunchMaintenanceWindow.Execute(coreController, oMaintWorkType);
                    break;

                // Batch Grouper
                case eMaintenanceWorkType.BatchGrouper:
                    MaintenanceWorkType oMaintWorkType2 = new MaintenanceWorkType(maintenanceWorkType, new cBatchGrouperElements(coreController));
                    cLaunchMaintenanceWindow.Execute(coreController, oMaintWorkType2);
                    break;

                // Chart Management
                case eMaintenanceWorkType.ChartManagement:
                    MaintenanceWorkType oMaintWorkType3 = new MaintenanceWorkType(maintenanceWorkType, new cChartManagementElements(coreController));
                    cLaunchMaintenanceWindow.Execute(coreController, oMaintWorkType3);
                    break;

                // Batch Interchange
                case eMaintenanceWorkType.BatchInterchange:
                    // BatchInterchange goes to the launch as its IMaintenanceWorkType with no
                    // MaintenanceWorkType wrapper, so it must supply its own work type and
                    // elements.
                    BatchInterchange oWork = new BatchInterchange(coreController);
                    cLaunchMaintenanceWindow.Execute(coreController, oWork);
                    break;

                // Purge & Recover
                case eMaintenanceWorkType.PurgeRecover:
                    // Have to make sure the Hospital filtering is correct
                    cShowHospitalLinkFilter.Execute(coreController);
                    // The filter runs first, so the purge window is built while whatever it set is
                    // in effect. Because the launch is modal, ResetHospitalLinks runs only once
                    // the purge window has closed.
                    PurgeRecover oPurgeRecover = new PurgeRecover(coreController);
                    cLaunchMaintenanceWindow.Execute(coreController, oPurgeRecover);
                    coreController.ResetHospitalLinks();
                    break;

                // EditEngine Maintenance
                case eMaintenanceWorkType.EditEngine:
                    // EditEngine, Abstract Profile, WinRecs Patch and Database Update all use
                    // ShowDialog, so each blocks this method until its form closes.
                    fEMTEditMaint oEditMaint = new fEMTEditMaint(coreController);
                    oEditMaint.ShowDialog();
                    break;

                // Abstract Profile
                case eMaintenanceWorkType.AbstractProfile:
                    fAbstractProfile oAbstractProfile = new fAbstractProfile(coreController);
                    oAbstractProfile.ShowDialog();
                    break;

                // WinRecs Patch (.wrp)
                case eMaintenanceWorkType.WinRecsPatchWRP:
                    fWinRecsPatch oWinRecsPatch = new fWinRecsPatch(coreController);
                    oWinRecsPatch.ShowDialog();
                    break;

                // DATABASE UPDATE
                case eMaintenanceWorkType.DatabaseUpdate:
                    fDatabaseUpdate oDatabaseUpdate = new fDatabaseUpdate(coreController);
                    oDatabaseUpdate.ShowDialog();
                    break;

                // Set View Permission
                case eMaintenanceWorkType.SetViewPermission:
                    fSetViewPermission oSetViewPermission = new fSetViewPermission(coreController);
                    // Show is modeless: the call returns at once and no reference is kept, so each
                    // request opens a further window, unlike the HDIU case.
                    oSetViewPermission.Show();
                    break;

                // Schedule Report
                case eMaintenanceWorkType.ScheduleReport:
                    ExecuteScheduleReport(coreController);
                    break;

                // HDIU
                case eMaintenanceWorkType.HDIU:
                    ExecuteHDIU(coreController);
                    break;

                // File Create
                case eMaintenanceWorkType.FileDAD_CIHI_Institution:
                case eMaintenanceWorkType.FileDAD_CIHI_Error:
                case eMaintenanceWorkType.FileDAD_CIHI_Submit:
                case eMaintenanceWorkType.FileDAD_CIHI_Correct:
                case eMaintenanceWorkType.FileDAD_CIHI_Delete:
                case eMaintenanceWorkType.FileDAD_CIHI_Separation:
                case eMaintenanceWorkType.FileSDS_CIHI_Institution:
                case eMaintenanceWorkType.FileSDS_CIHI_Error:
                case eMaintenanceWorkType.FileSDS_CIHI_Submit:
                case eMaintenanceWorkType.FileSDS_CIHI_Correct:
                case eMaintenanceWorkType.FileSDS_CIHI_Delete:
                case eMaintenanceWorkType.FileSDS_CIHI_Separation:
                case eMaintenanceWorkType.FileNACRS_CIHI_Facility:
                case eMaintenanceWorkType.FileNACRS_CIHI_Error:
                case eMaintenanceWorkType.FileNACRS0_CIHI_Submit:
                case eMaintenanceWorkType.FileNACRS0_CIHI_CorrectDelete:
                case eMaintenanceWorkType.FileNACRS0_CIHI_PeriodClosure:
                case eMaintenanceWorkType.FileNACRS1_CIHI_Submit:
                case eMaintenanceWorkType.FileNACRS1_CIHI_CorrectDelete:
                case eMaintenanceWorkType.FileNACRS1_CIHI_PeriodClosure:
                case eMaintenanceWorkType.FileNACRS2_CIHI_Submit:
                case eMaintenanceWorkType.FileNACRS2_CIHI_CorrectDelete:
                case eMaintenanceWorkType.FileNACRS2_CIHI_PeriodClosure:
                case eMaintenanceWorkType.FileNACRS3_CIHI_Submit:
                case eMaintenanceWorkType.FileNACRS3_CIHI_CorrectDelete:
                case eMaintenanceWorkType.FileNACRS3_CIHI_PeriodClosure:
                case eMaintenanceWorkType.FileCJRR_CIHI_InsertUpdate:
                case eMaintenanceWorkType.FileCCRS_CIHI_Contact:
                case eMaintenanceWorkType.FileCCRS_CIHI_InsertUpdate:
                case eMaintenanceWorkType.FileVALREFEN_CIHI_Contact:
                case eMaintenanceWorkType.FileVALREFEN_CIHI_InsertUpdate:
                case eMaintenanceWorkType.FileMHRS_CIHI_Contact:
                case eMaintenanceWorkType.FileMHRS_CIHI_InsertUpdate:
                case eMaintenanceWorkType.FileMHRS_IAR_InsertUpdate:
                case eMaintenanceWorkType.FileOCAN_IAR_InsertUpdate:
                case eMaintenanceWorkType.FileIRRS_CIHI_Controller:
                    // All file-creation types share one branch and reach ExecuteFileCreate with
                    // null batch settings, so forms that accept settings start without them on
                    // this path.
                    ExecuteFileCreate(coreController, maintenanceWorkType, null);
                    break;
            }
        }

        /// <summary>
        /// This is the batch-driven entry point. The work type is read from the settings object
        /// instead of coming from a menu choice, and the same settings go on to the form.
        /// </summary>
        public static void Execute(LORLANIX.ClassInterfaces.ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            // With null settings the value 0 is cast to eMaintenanceWorkType. A form then opens
            // only if 0 is one of the members handled in ExecuteFileCreate.
            eMaintenanceWorkType maintenanceWorkType = (eMaintenanceWorkType)(batchFileSettings != null ? (int)batchFileSettings.MaintenanceWorkType : 0);
            ExecuteFileCreate(coreController, maintenanceWorkType, batchFileSettings);
        }

        /// <summary>
        /// Cases come in two shapes. Controller-only forms are shown and nothing follows. Forms
        /// that take batchFileSettings are shown, and then, if they report IsWorkStandard, their
        /// messages are added to a batch verify tool window.
        /// </summary>
        private static void ExecuteFileCreate(LORLANIX.ClassInterfaces.ICoreController coreController, eMaintenanceWorkType maintenanceWorkType, cBatchFileSettings batchFileSettings)
        {
            switch (maintenanceWorkType)
            {
                // File Create - DAD-CIHI - Institution
                case eMaintenanceWorkType.FileDAD_CIHI_Institution:
                    // The Institution, Facility, Error Import, Delete and Contact forms take only
                    // the controller, so batch settings never reach them and no verify window
                    // follows them.
                    fFileCreateInstitutionDAD oFCInstitutionDAD = new fFileCreateInstitutionDAD(coreController);
                    oFCInstitutionDAD.ShowDialog();
                    break;

                // File Create - DAD-CIHI - Error Import
                case eMaintenanceWorkType.FileDAD_CIHI_Error:
                    fFileCreateErrorImportDAD oFCErrorImportDAD = new fFileCreateErrorImportDAD(coreController);
                    oFCErrorImportDAD.ShowDialog();
                    break;

                // File Create - DAD-CIHI - Submit
                case eMaintenanceWorkType.FileDAD_CIHI_Submit:
                    // Settings may be null here when the request came from the menu rather than
                    // from the batch overload.
                    fFileCreateSubmitDAD oFCSubmitDAD = new fFileCreateSubmitDAD(coreController, batchFileSettings);
                    oFCSubmitDAD.ShowDialog();

                    // IsWorkStandard and BatchFileMessages are read after ShowDialog returns. A
                    // form shown with ShowDialog is hidden, not disposed, when it closes, so its
                    // properties can still be read.
                    if (oFCSubmitDAD.IsWorkStandard)
                    {
                        // The verify window is added through the single shared manager from
                        // GetInstance, so it is shown by that manager, not as part of this closed
                        // form.
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCSubmitDAD.BatchFileMessages);
                    }
                    break;

                // File Create - DAD-CIHI - Correct
                case eMaintenanceWorkType.FileDAD_CIHI_Correct:
                    fFileCreateCorrectDAD oFCCorrectDAD = new fFileCreateCorrectDAD(coreController, batchFileSettings);
                    oFCCorrectDAD.ShowDialog();

                    if (oFCCorrectDAD.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCCorrectDAD.BatchFileMessages);
                    }
                    break;

                // File Create - DAD-CIHI - Delete
                case eMaintenanceWorkType.FileDAD_CIHI_Delete:
                    fFileCreateDeleteDAD oFCDeleteDAD = new fFileCreateDeleteDAD(coreController);
                    oFCDeleteDAD.ShowDialog();
                    break;

                // File Create - SDS-CIHI - Institution
                case eMaintenanceWorkType.FileSDS_CIHI_Institution:
                    fFileCreateInstitutionSDS oFCInstitutionSDS = new fFileCreateInstitutionSDS(coreController);
                    oFCInstitutionSDS.ShowDialog();
                    break;

                // File Create - SDS-CIHI - Error Import
                case eMaintenanceWorkType.FileSDS_CIHI_Error:
                    fFileCreateErrorImportSDS oFCErrorImportSDS = new fFileCreateErrorImportSDS(coreController);
                    oFCErrorImportSDS.ShowDialog();
                    break;

                // File Create - SDS-CIHI - Submit
                case eMaintenanceWorkType.FileSDS_CIHI_Submit:
                    fFileCreateSubmitSDS oFCSubmitSDS = new fFileCreateSubmitSDS(coreController, batchFileSettings);
                    oFCSubmitSDS.ShowDialog();

                    if (oFCSubmitSDS.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCSubmitSDS.BatchFileMessages);
                    }
                    break;

                // File Create - SDS-CIHI - Correct
                case eMaintenanceWorkType.FileSDS_CIHI_Correct:
                    fFileCreateCorrectSDS oFCCorrectSDS = new fFileCreateCorrectSDS(coreController, batchFileSettings);
                    oFCCorrectSDS.ShowDialog();

                    if (oFCCorrectSDS.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCCorrectSDS.BatchFileMessages);
                    }
                    break;

                // File Create - SDS-CIHI - Delete
                case eMaintenanceWorkType.FileSDS_CIHI_Delete:
                    fFileCreateDeleteSDS oFCDeleteSDS = new fFileCreateDeleteSDS(coreController);
                    oFCDeleteSDS.ShowDialog();
                    break;

                // File Create - NACRS-CIHI - Facility
                case eMaintenanceWorkType.FileNACRS_CIHI_Facility:
                    fFileCreateFacilityNACRS oFCFacilityNACRS = new fFileCreateFacilityNACRS(coreController);
                    oFCFacilityNACRS.ShowDialog();
                    break;

                // File Create - NACRS-CIHI - Error Import
                case eMaintenanceWorkType.FileNACRS_CIHI_Error:
                    fFileCreateErrorImportNACRS oFCErrorImportNACRS = new fFileCreateErrorImportNACRS(coreController);
                    oFCErrorImportNACRS.ShowDialog();
                    break;

                // File Create - NACRS0-CIHI - Submit
                case eMaintenanceWorkType.FileNACRS0_CIHI_Submit:
                    // NACRS levels 0 to 3 each have a Submit case and a Correct/Delete case, all
                    // with the same settings-then-verify steps. Only the form class changes from
                    // level to level.
                    fFileCreateSubmitNACRS0 oFCSubmitNACRS0 = new fFileCreateSubmitNACRS0(coreController, batchFileSettings);
                    oFCSubmitNACRS0.ShowDialog();

                    if (oFCSubmitNACRS0.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCSubmitNACRS0.BatchFileMessages);
                    }
                    break;

                // File Create - NACRS0-CIHI - Correct/Delete
                case eMaintenanceWorkType.FileNACRS0_CIHI_CorrectDelete:
                    fFileCreateCorrectDeleteNACRS0 oFCCorrectDeleteNACRS0 = new fFileCreateCorrectDeleteNACRS0(coreController, batchFileSettings);
                    oFCCorrectDeleteNACRS0.ShowDialog();

                    if (oFCCorrectDeleteNACRS0.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCCorrectDeleteNACRS0.BatchFileMessages);
                    }
                    break;

                // File Create - NACRS1-CIHI - Submit
                case eMaintenanceWorkType.FileNACRS1_CIHI_Submit:
                    fFileCreateSubmitNACRS1 oFCSubmitNACRS1 = new fFileCreateSubmitNACRS1(coreController, batchFileSettings);
                    oFCSubmitNACRS1.ShowDialog();

                    if (oFCSubmitNACRS1.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCSubmitNACRS1.BatchFileMessages);
                    }
                    break;

                // File Create - NACRS1-CIHI - Correct/Delete
                case eMaintenanceWorkType.FileNACRS1_CIHI_CorrectDelete:
                    fFileCreateCorrectDeleteNACRS1 oFCCorrectDeleteNACRS1 = new fFileCreateCorrectDeleteNACRS1(coreController, batchFileSettings);
                    oFCCorrectDeleteNACRS1.ShowDialog();

                    if (oFCCorrectDeleteNACRS1.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCCorrectDeleteNACRS1.BatchFileMessages);
                    }
                    break;

                // File Create - NACRS2-CIHI - Submit
                case eMaintenanceWorkType.FileNACRS2_CIHI_Submit:
                    fFileCreateSubmitNACRS2 oFCSubmitNACRS2 = new fFileCreateSubmitNACRS2(coreController, batchFileSettings);
                    oFCSubmitNACRS2.ShowDialog();

                    if (oFCSubmitNACRS2.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCSubmitNACRS2.BatchFileMessages);
                    }
                    break;

                // File Create - NACRS2-CIHI - Correct/Delete
                case eMaintenanceWorkType.FileNACRS2_CIHI_CorrectDelete:
                    fFileCreateCorrectDeleteNACRS2 oFCCorrectDeleteNACRS2 = new fFileCreateCorrectDeleteNACRS2(coreController, batchFileSettings);
                    oFCCorrectDeleteNACRS2.ShowDialog();

                    if (oFCCorrectDeleteNACRS2.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCCorrectDeleteNACRS2.BatchFileMessages);
                    }
                    break;

                // File Create - NACRS3-CIHI - Submit
                case eMaintenanceWorkType.FileNACRS3_CIHI_Submit:
                    fFileCreateSubmitNACRS3 oFCSubmitNACRS3 = new fFileCreateSubmitNACRS3(coreController, batchFileSettings);
                    oFCSubmitNACRS3.ShowDialog();

                    if (oFCSubmitNACRS3.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCSubmitNACRS3.BatchFileMessages);
                    }
                    break;

                // File Create - NACRS3-CIHI - Correct/Delete
                case eMaintenanceWorkType.FileNACRS3_CIHI_CorrectDelete:
                    fFileCreateCorrectDeleteNACRS3 oFCCorrectDeleteNACRS3 = new fFileCreateCorrectDeleteNACRS3(coreController, batchFileSettings);
                    oFCCorrectDeleteNACRS3.ShowDialog();

                    if (oFCCorrectDeleteNACRS3.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCCorrectDeleteNACRS3.BatchFileMessages);
                    }
                    break;

                // File Create - CJRR-CIHI - Insert/Update
                case eMaintenanceWorkType.FileCJRR_CIHI_InsertUpdate:
                    // CJRR has a single Insert/Update case, handled in the same way as the Submit
                    // forms.
                    fFileCreateInsertUpdateCJRR oFCInsertUpdateCJRR = new fFileCreateInsertUpdateCJRR(coreController, batchFileSettings);
                    oFCInsertUpdateCJRR.ShowDialog();

                    if (oFCInsertUpdateCJRR.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCInsertUpdateCJRR.BatchFileMessages);
                    }
                    break;

                // File Create - CCRS-CIHI - Contact
                case eMaintenanceWorkType.FileCCRS_CIHI_Contact:
                    fFileCreateContactCCRS oFCContactCCRS = new fFileCreateContactCCRS(coreController);
                    oFCContactCCRS.ShowDialog();
                    break;

                // File Create - CCRS-CIHI - InsertUpdate
                case eMaintenanceWorkType.FileCCRS_CIHI_InsertUpdate:
                    // For CCRS, VALREFEN and MHRS, the Contact case opens a controller-only form,
                    // while InsertUpdate takes settings and may add a verify window.
                    fFileCreateCCRS oFCInsertUpdateCCRS = new fFileCreateCCRS(coreController, batchFileSettings);
                    oFCInsertUpdateCCRS.ShowDialog();

                    if (oFCInsertUpdateCCRS.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCInsertUpdateCCRS.BatchFileMessages);
                    }
                    break;

                // File Create - VALREFEN-CIHI - Contact
                case eMaintenanceWorkType.FileVALREFEN_CIHI_Contact:
                    fFileCreateContactVALREFEN oFCContactVALREFEN = new fFileCreateContactVALREFEN(coreController);
                    oFCContactVALREFEN.ShowDialog();
                    break;

                // File Create - VALREFEN-CIHI - InsertUpdate
                case eMaintenanceWorkType.FileVALREFEN_CIHI_InsertUpdate:
                    fFileCreateVALREFEN oFCInsertUpdateVALREFEN = new fFileCreateVALREFEN(coreController, batchFileSettings);
                    oFCInsertUpdateVALREFEN.ShowDialog();

                    if (oFCInsertUpdateVALREFEN.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCInsertUpdateVALREFEN.BatchFileMessages);
                    }
                    break;

                // File Create - MHRS-CIHI - Contact
                case eMaintenanceWorkType.FileMHRS_CIHI_Contact:
                    fFileCreateContactMHRS oFCContactMHRS = new fFileCreateContactMHRS(coreController);
                    oFCContactMHRS.ShowDialog();
                    break;

                // File Create - MHRS-CIHI - InsertUpdate
                case eMaintenanceWorkType.FileMHRS_CIHI_InsertUpdate:
                    fFileCreateMHRS oFCInsertUpdateMHRS = new fFileCreateMHRS(coreController, batchFileSettings);
                    oFCInsertUpdateMHRS.ShowDialog();

                    if (oFCInsertUpdateMHRS.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCInsertUpdateMHRS.BatchFileMessages);
                    }
                    break;

                // File Create - MHRS-IAR - InsertUpdate
                case eMaintenanceWorkType.FileMHRS_IAR_InsertUpdate:
                    // The IAR variant of MHRS has its own form class but the same settings and
                    // verify handling as the CIHI variant.
                    fFileCreateIAR_MHRS oFCInsertUpdateIAR_MHRS = new fFileCreateIAR_MHRS(coreController, batchFileSettings);
                    oFCInsertUpdateIAR_MHRS.ShowDialog();

                    if (oFCInsertUpdateIAR_MHRS.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oFCInsertUpdateIAR_MHRS.BatchFileMessages);
                    }
                    break;

                // IRRS-CIHI - Submission Service Controller
                case eMaintenanceWorkType.FileIRRS_CIHI_Controller:
                    // IRRS opens a batch verify form directly instead of a file-creation form, yet
                    // the same IsWorkStandard check decides whether a verify tool window is added
                    // afterwards.
                    fBatchVerifyIRRS oBatchVerifyIRRS = new fBatchVerifyIRRS(coreController, batchFileSettings);
                    oBatchVerifyIRRS.ShowDialog();

                    if (oBatchVerifyIRRS.IsWorkStandard)
                    {
                        cDockWindowManager.GetInstance().AddBatchVerifyToolWindow(oBatchVerifyIRRS.BatchFileMessages);
                    }
                    break;
            }
        }

        // Schedule Report
        private static void ExecuteScheduleReport(LORLANIX.ClassInterfaces.ICoreController coreController)
        {
            // Arguments are built as switches: server /s, database /d, user /u, then optional /m.
            System.Text.StringBuilder sArgument = new System.Text.StringBuilder();

            // Server and database names come from the shared data access instance, so the
            // scheduler is pointed at the database this session uses. For example, server S,
            // database D and user U give " /s S /d D /u U".
            sArgument.Append(" /s " + LORLANIX.DataAccess.cDataAccess.GetInstance().ServerName);
            sArgument.Append(" /d " + LORLANIX.DataAccess.cDataAccess.GetInstance().DatabaseName);
            sArgument.Append(" /u " + coreController.CoreControlDetail.User.UserName);

            // No /t /n here: the scheduler reads /t and /n as the SMTP server and port (without /t it
            // takes them from the hospital elements), and it takes no database user or password.

            string email = "";

            try
            {
                // The email flag in the profile is tried first. The directory lookup is used only
                // when that value is null or empty.
                email = coreController.CoreControlDetail.Profile.GetProfileElement(LORLANIX.ClassInterfaces.eProfileElement.FLAG_UserEmail);

                if (string.IsNullOrEmpty(email))
                {
                    email = CurrentUserEmailAddress();
                }
            }
            catch
            {
            }

            // The /m switch is left out when neither source gives an address. That includes the
            // case where either lookup throws, since the empty catch keeps whatever value email
            // had before the throw.
            if (!string.IsNullOrEmpty(email))
            {
                sArgument.Append(" /m " + email);
            }

            // First try and resolve the report schedule bridge by the actual file location
            string workingDirectory = GetWorkingDirectory();
            // File path to executable as it currently sits.
            string executablePath = System.IO.Path.Combine(workingDirectory, "LORLANIX.WinRecs.ReportSchedule.exe");

            // hasFile records whether any candidate path has been found. Each later probe runs
            // only while it is still false.
            bool hasFile = false;

            try
            {
                if (System.IO.File.Exists(executablePath))
                {
                    hasFile = true;
                }
            }
            catch
            {
                // trap any errors
            }

            // The search order is: the program's own folder, its ReportBridge subfolder, the
            // per-version folder under local application data, then that folder's ReportBridge
            // subfolder. The first hit stops the search.
            if (!hasFile)
            {
                // Check for the ReportBridge sub directory
                workingDirectory = System.IO.Path.Combine(workingDirectory, "ReportBridge");

                // File path to executable as it currently sits.
                executablePath = System.IO.Path.Combine(workingDirectory, "LORLANIX.WinRecs.ReportSchedule.exe");

                try
                {
                    if (System.IO.File.Exists(executablePath))
                    {
                        hasFile = true;
                    }
                }
                catch
                {
                    // trap any errors
                }
            }

            // Second try resolving by the current known database version.
            // This way users can update/change database versions and not
            // need to do a full install.
            string localWinRecsPath = "";

            // localWinRecsPath is filled only on this branch, so it stays empty when the
            // executable was found next to the program.
            if (!hasFile)
            {
                localWinRecsPath = GetLocalWinRecsPath();

                executablePath = System.IO.Path.Combine(localWinRecsPath, "LORLANIX.WinRecs.ReportSchedule.exe");

                try
                {
                    if (System.IO.File.Exists(executablePath))
                    {
                        hasFile = true;
                    }
                }
                catch
                {
                    // trap any errors
                }

                if (!hasFile)
                {
                    // Same as above
                    // Check for the ReportBridge sub directory
                    localWinRecsPath = System.IO.Path.Combine(localWinRecsPath, "ReportBridge");

                    executablePath = System.IO.Path.Combine(localWinRecsPath, "LORLANIX.WinRecs.ReportSchedule.exe");

                    try
                    {
                        if (System.IO.File.Exists(executablePath))
                        {
                            hasFile = true;
                        }
                    }
                    catch
                    {
                        // trap any errors
                    }
                }
            }

            // Reaching here means all four probes failed. The message names the two ReportBridge
            // subfolders, because both path variables were last set to them.
            if (!hasFile)
            {
                System.Windows.Forms.MessageBox.Show($"Cannot find schedule report bridge. The file LORLANIX.WinRecs.ReportSchedule.exe could not be found in the directory {workingDirectory} or {localWinRecsPath}.");
                return;
            }

            System.Diagnostics.ProcessStartInfo oStart = new System.Diagnostics.ProcessStartInfo();

            oStart.CreateNoWindow = false;
            // With UseShellExecute false the file is started directly as a process, and
            // WorkingDirectory becomes the child process's current folder.
            oStart.UseShellExecute = false;
            oStart.WorkingDirectory = workingDirectory;
            oStart.FileName = executablePath;
            oStart.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            oStart.Arguments = sArgument.ToString();

            try
            {
                // Start returns once the process is launched. Nothing waits for it, so the
                // scheduler runs on its own and its exit is not observed here. A failure to start
                // is reported in a message box.
                System.Diagnostics.Process.Start(oStart);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show($"Fail launch schedule report bridge. The file LORLANIX.WinRecs.ReportSchedule.exe is in the directory {workingDirectory}.");
            }

            oStart = null;
            sArgument = null;
        }

        // In a method of its own so that a runtime without System.DirectoryServices.AccountManagement (Mono) fails inside the caller's try.
        private static string CurrentUserEmailAddress() => System.DirectoryServices.AccountManagement.UserPrincipal.Current.EmailAddress;

        /// <summary>
        /// Called for the HDIU menu entry. A second request while the window is open brings that
        /// window back instead of creating another one.
        /// </summary>
        private static void ExecuteHDIU(LORLANIX.ClassInterfaces.ICoreController coreController)
        {
            // Act like a singleton and disallow more than 1 open at a time.
            if (hdiu != null)
            {
                hdiu.RestoreWindow();
                return;
            }

            // Creation and setup happen while holding lockingObject, the only place that object is
            // used.
            lock (lockingObject)
            {
                hdiu = new LORLANIX.WinRecs.Windows.Tools.HDIU.fHDIU(coreController);
                hdiu.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

                // ShowInTaskbar gives the modeless window its own taskbar entry, so it can be
                // found again after it is hidden behind other windows.
                hdiu.ShowInTaskbar = true;

                // The handler clears the static field, so the next request creates a fresh window
                // instead of calling RestoreWindow on a closed form.
                hdiu.FormClosed += (s, e) =>
                {
                    // Reset when the user closes it.
                    hdiu = null;
                };

                // Show is modeless, so this method returns while the window stays open, kept alive
                // through the hdiu field.
                hdiu.Show();
            }
        }

        // Get current executed path
        private static string GetWorkingDirectory()
        {
            // The parent of the running executable's full path, for example the folder that holds
            // WinRecs.exe, is the first place the schedule bridge is looked for.
            return System.IO.Directory.GetParent(System.Windows.Forms.Application.ExecutablePath).FullName;
        }

        // Get local WinRecs bin directory path for the database version
        private static string GetLocalWinRecsPath()
        {
            System.Version databaseVersion = GetDatabaseVersion();

            // For example, display version 3.2 with build 15 gives
            // %LocalAppData%\LORLANIX\WinRecs3\3.2.15\bin.
            return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), $@"LORLANIX\WinRecs3\{databaseVersion}\bin");
        }

        /// <summary>
        /// Builds a System.Version from the display version and build in the shared cVersion
        /// instance.
        /// </summary>
        private static System.Version GetDatabaseVersion()
        {
            LORLANIX.Common.cVersion oVersion = LORLANIX.Common.cVersion.GetInstance();

            // For example, "4.1" and "7" give "4.1.7". System.Version needs two to four numeric
            // parts, so a non-numeric part, or a display version that already has four parts,
            // throws here.
            return new System.Version(oVersion.DisplayVersion + "." + oVersion.DisplayBuild);
        }

        /// <summary>
        /// Lock object for HDIU window creation. It is static, so one lock covers every caller.
        /// </summary>
        private static object lockingObject = new object();
        /// <summary>
        /// The single open HDIU window, shared by all callers for the life of the application. null
        /// means no window is open.
        /// </summary>
        private static LORLANIX.WinRecs.Windows.Tools.HDIU.fHDIU hdiu = null;
    }
}
