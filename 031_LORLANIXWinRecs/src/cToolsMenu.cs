/*
 * Builds the Tools menu entries that the current user may see. Each entry is gated by profile
 * flags, CD-key permissions or per-module operation rights read through the core controller.
 * Execute stores the click handler and then builds the list. CreateMenu attaches that handler to
 * every leaf item and stores the maintenance work type in the item's Tag. The file-creation entry
 * becomes a popup tree of per-module submenus. A submenu is kept only when at least one of its
 * leaves is allowed, and entries that fail their check come back as null.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;

namespace LORLANIX.WinRecs
{
    internal class cToolsMenu
    {
        /// <summary>
        /// Set by Execute and read by CreateMenu when it wires each item's Click. It must therefore
        /// be assigned before any Build method runs, or items are created with a null handler.
        /// </summary>
        private SmartItemClickEventHandler MenuClickEvent { get; set; }

        public cToolsMenu(ICoreController coreController)
        {
            CoreController = coreController;
        }

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Assigning the handler before calling Build is required, because every leaf created
        /// during the build subscribes to whatever MenuClickEvent holds at that moment.
        /// </summary>
        public List<MenuItem> Execute(SmartItemClickEventHandler eventHandler)
        {
            MenuClickEvent = eventHandler;
            return Build();
        }

        /// <summary>
        /// The list keeps a fixed order and position for every top-level entry. A builder whose
        /// access check fails contributes null rather than being left out, so the list always has
        /// twelve slots.
        /// </summary>
        private List<MenuItem> Build()
        {
            return new List<MenuItem>()
            {
                BuildCreateFileMenu(),
                BuildBatchGrouperMenu(),
                BuildBatchInterchangeMenu(),
                BuildChartManagementMenu(),
                BuildPurgeRecoverMenu(),
                BuildEditEngineMenu(),
                BuildAbstractProfileMenu(),
                BuildWinRecsPatchMenu(),
                BuildDatabaseUpdateMenu(),
                BuildScheduleReportMenu(),
                BuildSetViewPermissionMenu(),
                BuildHDIUMenu(),
            };
        }

        private MenuItem BuildFileCreateMenu()
        {
            // The profile flag is compared after upper-casing, so both "y" and "Y" grant access,
            // and any other value yields null. This builds a single leaf rather than the popup
            // tree built by BuildCreateFileMenu.
            if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessFileCreate).ToUpper() == "Y")
            {
                return CreateMenu(CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ToolFileManagement], eMaintenanceWorkType.FileManagement);
            }

            return null;
        }

        private MenuItem BuildBatchGrouperMenu()
        {
            // CheckElementAccess returns only NONE or FULL, so this test passes only when the CD
            // key and the profile flag both allow batch grouping.
            if (CheckElementAccess(eProfileElement.AccessBatchGrouper, CoreController.CoreControlDetail.Profile.ProfileCDKey.BatchGrouper) != eCDKeyPermission.NONE)
            {
                return CreateMenu(CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ToolBatchGrouper], eMaintenanceWorkType.BatchGrouper);
            }

            return null;
        }

        private MenuItem BuildBatchInterchangeMenu()
        {
            if (CheckElementAccess(eProfileElement.AccessBatchInterface, CoreController.CoreControlDetail.Profile.ProfileCDKey.BatchInterface) != eCDKeyPermission.NONE)
            {
                return CreateMenu(CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ToolBatchInterface], eMaintenanceWorkType.BatchInterchange);
            }

            return null;
        }

        private MenuItem BuildChartManagementMenu()
        {
            // Unlike the other profile checks, this one parses the element as a boolean instead of
            // comparing it with "Y". The label is a fixed string rather than a string resource.
            if (LORLANIX.Common.cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ModifyCharts)))
            {
                return CreateMenu("Chart Management", eMaintenanceWorkType.ChartManagement);
            }

            return null;
        }

        private MenuItem BuildPurgeRecoverMenu()
        {
            if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessPurgeRecover).ToUpper() == "Y")
            {
                return CreateMenu(CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ToolPurgeRecover], eMaintenanceWorkType.PurgeRecover);
            }

            return null;
        }

        private MenuItem BuildEditEngineMenu()
        {
            if (CheckElementAccess(eProfileElement.AccessEditsEngine, CoreController.CoreControlDetail.Profile.ProfileCDKey.EditEngine) != eCDKeyPermission.NONE)
            {
                return CreateMenu(CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ToolEditsManagement], eMaintenanceWorkType.EditEngine);
            }

            return null;
        }

        private MenuItem BuildAbstractProfileMenu()
        {
            if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessAbstractProfile).ToUpper() == "Y")
            {
                return CreateMenu(CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ToolAbstractProfile], eMaintenanceWorkType.AbstractProfile);
            }

            return null;
        }

        private MenuItem BuildWinRecsPatchMenu()
        {
            if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessWinRecsPatchWRP).ToUpper() == "Y")
            {
                return CreateMenu(CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ToolWinRecsPatch], eMaintenanceWorkType.WinRecsPatchWRP);
            }

            return null;
        }

        private MenuItem BuildDatabaseUpdateMenu()
        {
            if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessDatabaseUpdate).ToUpper() == "Y")
            {
                return CreateMenu(CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ToolDatabaseUpdate], eMaintenanceWorkType.DatabaseUpdate);
            }

            return null;
        }

        private MenuItem BuildScheduleReportMenu()
        {
            if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessScheduler).ToUpper() == "Y")
            {
                return CreateMenu(CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ToolSchedule], eMaintenanceWorkType.ScheduleReport);
            }

            return null;
        }

        private MenuItem BuildSetViewPermissionMenu()
        {
            // A coder or an administrator sees this entry regardless of any profile flag.
            if (CoreController.CoreControlDetail.User.IsLORLANIXCoder || CoreController.CoreControlDetail.User.UserProfile.IsAdmin == eIsAdmin.YES)
            {
                return CreateMenu(CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ToolViewPermission], eMaintenanceWorkType.SetViewPermission);
            }

            return null;
        }

        private MenuItem BuildHDIUMenu()
        {
            // The coder flag alone is enough, so the profile flag is consulted only for other
            // users.
            if (CoreController.CoreControlDetail.User.IsLORLANIXCoder || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessHDIU).ToUpper() == "Y")
            {
                return CreateMenu(CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ToolHDIU], eMaintenanceWorkType.HDIU);
            }

            return null;
        }

        private MenuItem BuildCreateFileMenu()
        {
            // Without the profile flag, no file-creation submenu is built at all, even if module
            // rights would allow some files.
            if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessFileCreate).ToUpper() != "Y")
            {
                return null;
            }

            // The parent is returned even if none of the module submenus below were added, so it
            // can appear with no children.
            MenuItem menu = CreateParenteMenu(CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ToolFileManagement]);
            BuildCreateFileMenuItems(menu);
            menu.Visible = true;
            return menu;
        }

        private void BuildCreateFileMenuItems(MenuItem parent)
        {
            // Each module builder returns null when the user has no allowed file in that module.
            // The null checks keep empty branches out of the popup, and the order of calls fixes
            // the order of submenus.
            SmartItem menu = null;

            menu = BuildFilesNodeDAD();
            if (menu != null)
            {
                parent.Items.Add(menu);
            }

            menu = BuildFilesNodeSDS();
            if (menu != null)
            {
                parent.Items.Add(menu);
            }

            menu = BuildFilesNodeNACRS();
            if (menu != null)
            {
                parent.Items.Add(menu);
            }

            menu = BuildFilesNodeCJRR();
            if (menu != null)
            {
                parent.Items.Add(menu);
            }

            menu = BuildFilesNodeVALREFEN();
            if (menu != null)
            {
                parent.Items.Add(menu);
            }

            menu = BuildFilesNodeCCRS();
            if (menu != null)
            {
                parent.Items.Add(menu);
            }

            menu = BuildFilesNodeIRRS();
            if (menu != null)
            {
                parent.Items.Add(menu);
            }

            menu = BuildFilesNodeMHRS();
            if (menu != null)
            {
                parent.Items.Add(menu);
            }

            menu = BuildFilesNodeIAR();
            if (menu != null)
            {
                parent.Items.Add(menu);
            }
        }

        private SmartItem BuildFilesNodeDAD()
        {
            SmartItem submenu = CreateParenteMenu("DAD");

            // Submit rights gate the submission, institution and detailed error entries, while
            // Correct rights gate correction and deletion. With only Correct granted, the submenu
            // holds two items; with both granted, it holds five.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentDAD][eOperation.Submit] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Submission File", eMaintenanceWorkType.FileDAD_CIHI_Submit));
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentDAD][eOperation.Correct] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Correction File", eMaintenanceWorkType.FileDAD_CIHI_Correct));
                submenu.Items.Add(CreateMenu("CIHI Deletion File", eMaintenanceWorkType.FileDAD_CIHI_Delete));
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentDAD][eOperation.Submit] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Institution File", eMaintenanceWorkType.FileDAD_CIHI_Institution));
                submenu.Items.Add(CreateMenu("CIHI Detailed Error File", eMaintenanceWorkType.FileDAD_CIHI_Error));
            }

            // The submenu survives only if at least one right produced a leaf. Otherwise null
            // tells the caller to skip it.
            if (submenu.Items.Count > 0)
            {
                return submenu;
            }

            return null;
        }

        private SmartItem BuildFilesNodeSDS()
        {
            SmartItem submenu = CreateParenteMenu("SDS");

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentSDS][eOperation.Submit] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Submission File", eMaintenanceWorkType.FileSDS_CIHI_Submit));
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentSDS][eOperation.Correct] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Correction File", eMaintenanceWorkType.FileSDS_CIHI_Correct));
                submenu.Items.Add(CreateMenu("CIHI Deletion File", eMaintenanceWorkType.FileSDS_CIHI_Delete));
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentSDS][eOperation.Submit] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Institution File", eMaintenanceWorkType.FileSDS_CIHI_Institution));
                submenu.Items.Add(CreateMenu("CIHI Detailed Error File", eMaintenanceWorkType.FileSDS_CIHI_Error));
            }

            if (submenu.Items.Count > 0)
            {
                return submenu;
            }

            return null;
        }

        private SmartItem BuildFilesNodeNACRS()
        {
            // Four level submenus are tried in order, and each is added only when it has at least
            // one allowed file.
            SmartItem submenu = CreateParenteMenu("NACRS");

            // Level 0
            SmartItem menu = BuildFilesNodeNACRS0();
            if (menu != null)
            {
                submenu.Items.Add(menu);
            }

            // Level 1
            menu = BuildFilesNodeNACRS1();
            if (menu != null)
            {
                submenu.Items.Add(menu);
            }

            // Level 2
            menu = BuildFilesNodeNACRS2();
            if (menu != null)
            {
                submenu.Items.Add(menu);
            }

            // Level 3
            menu = BuildFilesNodeNACRS3();
            if (menu != null)
            {
                submenu.Items.Add(menu);
            }

            // The facility and rejection entries are appended only when some level submenu was
            // added. For example, with no rights on any NACRS level, nothing is added here and the
            // method returns null. With Submit on level 2 only, the submenu holds level 2 plus
            // these two entries.
            if (submenu.Items.Count > 0)
            {
                submenu.Items.Add(CreateMenu("CIHI Facility Information File", eMaintenanceWorkType.FileNACRS_CIHI_Facility));
                submenu.Items.Add(CreateMenu("CIHI Electronic Rejection/Data Quality Warning File", eMaintenanceWorkType.FileNACRS_CIHI_Error));
            }

            // This re-checks the count after the shared entries were appended. It can be true only
            // when the previous check already was.
            if (submenu.Items.Count > 0)
            {
                return submenu;
            }

            return null;
        }

        private SmartItem BuildFilesNodeNACRS0()
        {
            SmartItem submenu = CreateParenteMenu("NACRS Level 0 (Clinic Lite)");

            // Correction and deletion share one leaf here, whereas DAD and SDS offer them as
            // separate entries.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS0][eOperation.Submit] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Submission File", eMaintenanceWorkType.FileNACRS0_CIHI_Submit));
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS0][eOperation.Correct] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Correction/Deletion File", eMaintenanceWorkType.FileNACRS0_CIHI_CorrectDelete));
            }

            if (submenu.Items.Count > 0)
            {
                return submenu;
            }

            return null;
        }

        private SmartItem BuildFilesNodeNACRS1()
        {
            SmartItem submenu = CreateParenteMenu("NACRS Level 1");

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS1][eOperation.Submit] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Submission File", eMaintenanceWorkType.FileNACRS1_CIHI_Submit));
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS1][eOperation.Correct] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Correction/Deletion File", eMaintenanceWorkType.FileNACRS1_CIHI_CorrectDelete));
            }

            if (submenu.Items.Count > 0)
            {
                return submenu;
            }

            return null;
        }

        private SmartItem BuildFilesNodeNACRS2()
        {
            SmartItem submenu = CreateParenteMenu("NACRS Level 2");

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS2][eOperation.Submit] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Submission File", eMaintenanceWorkType.FileNACRS2_CIHI_Submit));
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS2][eOperation.Correct] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Correction/Deletion File", eMaintenanceWorkType.FileNACRS2_CIHI_CorrectDelete));
            }

            if (submenu.Items.Count > 0)
            {
                return submenu;
            }

            return null;
        }

        private SmartItem BuildFilesNodeNACRS3()
        {
            SmartItem submenu = CreateParenteMenu("NACRS Level 3");

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS3][eOperation.Submit] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Submission File", eMaintenanceWorkType.FileNACRS3_CIHI_Submit));
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS3][eOperation.Correct] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Correction/Deletion File", eMaintenanceWorkType.FileNACRS3_CIHI_CorrectDelete));
            }

            if (submenu.Items.Count > 0)
            {
                return submenu;
            }

            return null;
        }

        private SmartItem BuildFilesNodeCJRR()
        {
            SmartItem submenu = CreateParenteMenu("CJRR");

            // Only Submit rights are checked for this module, so the submenu has either one leaf
            // or none.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCJRRH][eOperation.Submit] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Insert/Update Data Submission File", eMaintenanceWorkType.FileCJRR_CIHI_InsertUpdate));
            }

            if (submenu.Items.Count > 0)
            {
                return submenu;
            }

            return null;
        }

        private SmartItem BuildFilesNodeVALREFEN()
        {
            SmartItem submenu = CreateParenteMenu("VALREFEN");

            // Both entries depend on the same Submit right, so they appear together or not at all.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentVALREFEN_Admit][eOperation.Submit] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Insert/Update Data Submission File", eMaintenanceWorkType.FileVALREFEN_CIHI_InsertUpdate));
                submenu.Items.Add(CreateMenu("CIHI Contact Information File", eMaintenanceWorkType.FileVALREFEN_CIHI_Contact));
            }

            if (submenu.Items.Count > 0)
            {
                return submenu;
            }

            return null;
        }

        private SmartItem BuildFilesNodeCCRS()
        {
            SmartItem submenu = CreateParenteMenu("MDS (CCRS)");

            // Like VALREFEN, insert/update and contact entries share a single Submit check on one
            // module identifier.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCCRS_0A][eOperation.Submit] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Insert/Update Data Submission File", eMaintenanceWorkType.FileCCRS_CIHI_InsertUpdate));
                submenu.Items.Add(CreateMenu("CIHI Contact Information File", eMaintenanceWorkType.FileCCRS_CIHI_Contact));
            }

            if (submenu.Items.Count > 0)
            {
                return submenu;
            }

            return null;
        }

        private SmartItem BuildFilesNodeIRRS()
        {
            SmartItem submenu = CreateParenteMenu("IRRS");

            // A single controller entry is shown instead of separate file types.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_01][eOperation.Submit] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Submission Service Controller", eMaintenanceWorkType.FileIRRS_CIHI_Controller));
            }

            if (submenu.Items.Count > 0)
            {
                return submenu;
            }

            return null;
        }

        private SmartItem BuildFilesNodeMHRS()
        {
            SmartItem submenu = CreateParenteMenu("MHRS");

            // This module identifier is also checked by BuildFilesNodeIAR, so that submenu
            // requires this right as well.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentMHRSA][eOperation.Submit] != eOperationAccess.No)
            {
                submenu.Items.Add(CreateMenu("CIHI Insert/Update Data Submission File", eMaintenanceWorkType.FileMHRS_CIHI_InsertUpdate));
                submenu.Items.Add(CreateMenu("CIHI Contact Information File", eMaintenanceWorkType.FileMHRS_CIHI_Contact));
            }

            if (submenu.Items.Count > 0)
            {
                return submenu;
            }

            return null;
        }

        private SmartItem BuildFilesNodeIAR()
        {
            SmartItem submenu = CreateParenteMenu("MHRS IAR");

            // Two conditions must both hold: the module Submit right and a CD-key SubmitIAR value
            // of exactly FULL. Any other CD-key value hides the entry even when the module right
            // is granted.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentMHRSA][eOperation.Submit] != eOperationAccess.No &&
                CoreController.CoreControlDetail.Profile.ProfileCDKey.SubmitIAR == eCDKeyPermission.FULL)
            {
                submenu.Items.Add(CreateMenu("MHRS IAR Insert/Update Data Submission File", eMaintenanceWorkType.FileMHRS_IAR_InsertUpdate));
            }

            if (submenu.Items.Count > 0)
            {
                return submenu;
            }

            return null;
        }

        private SmartItem BuildFilesNodeOCAN()
        {
            // OCAN IAR
            SmartItem submenu = CreateParenteMenu("OCAN");

            // OCAN IAR InsertUpdate
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Core][eOperation.Submit] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Self][eOperation.Submit] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Full][eOperation.Submit] != eOperationAccess.No)
            {
                // Any one of the three module variants having Submit rights is enough to add this
                // entry.
                submenu.Items.Add(CreateMenu("OACAN IAR Insert/Update Data Submission File", eMaintenanceWorkType.FileOCAN_IAR_InsertUpdate));
            }

            if (submenu.Items.Count > 0)
            {
                return submenu;
            }

            return null;
        }

        private MenuItem CreateParenteMenu(string text)
        {
            // Popup items act as containers for child items. Leaves come from CreateMenu so that
            // only leaves carry a Tag and a click handler.
            return new PopupMenuItem(text);
        }

        private MenuItem CreateMenu(string text, eMaintenanceWorkType maintenanceWorkType)
        {
            // The Tag carries the maintenance work type, so one shared click handler can tell
            // which entry was chosen.
            MenuItem item = new MenuItem(text);
            item.Tag = maintenanceWorkType;
            // This subscribes whatever handler Execute stored. Items created before Execute runs
            // would get no handler or an earlier one.
            item.Click += MenuClickEvent;
            return item;
        }

        /// <summary>
        /// This combines a CD-key permission with a profile flag into NONE or FULL. A CD key of
        /// NONE wins over any profile. Any other CD-key value, including a partial level, becomes
        /// FULL when the profile flag is "Y" or "y".
        /// </summary>
        private eCDKeyPermission CheckElementAccess(eProfileElement profileElement, eCDKeyPermission cdKeyPermission)
        {
            // If CD Key permission is not enabled return out CD Key permission, regardless of profile
            // If CD Key permission is enabled then check profile - if profile does NOT allow access return that, otherwise return full edit as default
            if (cdKeyPermission == eCDKeyPermission.NONE)
            {
                // This returns before the profile is read, so the profile element is never looked
                // up when the CD key denies access.
                return eCDKeyPermission.NONE;
            }
            if (CoreController.CoreControlDetail.Profile.GetProfileElement(profileElement).ToUpper() == "Y")
            {
                return eCDKeyPermission.FULL;
            }

            // A CD key that allows access still yields NONE when the profile flag is anything
            // other than "Y".
            return eCDKeyPermission.NONE;
        }
    }
}
