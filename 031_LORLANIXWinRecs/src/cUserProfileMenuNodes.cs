/*
 * Builds the user-profile maintenance menu as a list of SmartItem nodes. The list holds seven
 * fixed entries, each keyed by the name of its work-area type and labelled from the controller's
 * string resources. An eighth entry is a "Module" parent whose children depend on the current
 * profile's CD key permissions. The controller is supplied once at construction and read again on
 * every call, so the nodes reflect the profile and resources at the moment the menu is loaded.
 */
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    internal class cUserProfileMenuNodes : IMaintenanceMenuNodes
    {
        /// <summary>
        /// Keeps the controller so that both builders read the string resources and the profile at
        /// call time. Nothing else is captured.
        /// </summary>
        public cUserProfileMenuNodes(ICoreController coreController)
        {
            this.CoreController = coreController;
        }

        /// <summary>
        /// Read on every build and never cached, so a change to the profile between two calls
        /// changes which module children appear.
        /// </summary>
        private ICoreController CoreController { get; set; }

        #region IMaintenanceMenuNodes

        /// <summary>
        /// Creates the top-level nodes by passing a null parent to
        /// cCreateMaintenanceSmartItem.Execute. The module group is built last, by
        /// BuildModuleSettingsNode.
        /// </summary>
        public List<SmartItem> LoadMaintenanceMenuItems()
        {
            // Each key is the enum member's name produced by interpolation. For example,
            // UserLookUp gives the key "UserLookUp", which is the same text ToString() gives in
            // the module builder. Each label is looked up in StringResource.
            List<SmartItem> list = new List<SmartItem>
            {
                cCreateMaintenanceSmartItem.Execute(null, $"{eMaintenanceWorkAreaType.UserLookUp}", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Profile], eMaintenanceWorkAreaType.UserLookUp),
                cCreateMaintenanceSmartItem.Execute(null, $"{eMaintenanceWorkAreaType.UserOptions}", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.SettingsOptions], eMaintenanceWorkAreaType.UserOptions),
                cCreateMaintenanceSmartItem.Execute(null, $"{eMaintenanceWorkAreaType.UserAccessTools}", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.AccessTools], eMaintenanceWorkAreaType.UserAccessTools),
                cCreateMaintenanceSmartItem.Execute(null, $"{eMaintenanceWorkAreaType.UserAccessOptions}", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.AccessOptions], eMaintenanceWorkAreaType.UserAccessOptions),
                cCreateMaintenanceSmartItem.Execute(null, $"{eMaintenanceWorkAreaType.UserAccessMaint}", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.AccessMaint], eMaintenanceWorkAreaType.UserAccessMaint),
                cCreateMaintenanceSmartItem.Execute(null, $"{eMaintenanceWorkAreaType.UserFilePath}", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileFolderPath], eMaintenanceWorkAreaType.UserFilePath),
                cCreateMaintenanceSmartItem.Execute(null, $"{eMaintenanceWorkAreaType.UserNTAuth}", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DomainAuthentication], eMaintenanceWorkAreaType.UserNTAuth),
                this.BuildModuleSettingsNode()
            };
            // The list always holds eight entries. The last one is whatever
            // BuildModuleSettingsNode returns, and that value can be null.
            return list;
        }

        /// <summary>
        /// Builds the "Module" parent node, then hangs module entries under it by passing it as the
        /// parent argument. Each child is added in code order, and most are gated on one or more
        /// ProfileCDKey permissions. The method returns null when the parent ends up with no items.
        /// </summary>
        private SmartItem BuildModuleSettingsNode()
        {
            // The parent uses the literal key "Module" instead of an enum name, and its work area
            // is None instead of a module's own type.
            SmartItem result = cCreateMaintenanceSmartItem.Execute(null, "Module", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleSettings], eMaintenanceWorkAreaType.None);
            // The return value is ignored. The Items count check at the end relies on these calls
            // placing children under result. The CPI entry has no permission check.
            cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserCPI.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCPI], eMaintenanceWorkAreaType.UserCPI);
            // The gating rule is that any permission other than NONE adds the entry, whatever its
            // level.
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserVOL.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVOL], eMaintenanceWorkAreaType.UserVOL);
            }
            // The VHST entry, like CPI, is added without a permission check.
            cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserVHST.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVH], eMaintenanceWorkAreaType.UserVHST);
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartLocator] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserLOC.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleLOC], eMaintenanceWorkAreaType.UserLOC);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartDeficiency] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserDEF.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleDEF], eMaintenanceWorkAreaType.UserDEF);
            }
            // The ROI entry is gated on the CurrentZENVAFEN_Register key, not on a key named after
            // ROI.
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentZENVAFEN_Register] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserROI.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleROI], eMaintenanceWorkAreaType.UserROI);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentCCR] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserCCR.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCR], eMaintenanceWorkAreaType.UserCCR);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentDAD] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserDAD.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleDAD], eMaintenanceWorkAreaType.UserDAD);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentSDS] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserSDS.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleSDS], eMaintenanceWorkAreaType.UserSDS);
            }
            // The shared NACRS entry appears when at least one of the four NACRS keys is not NONE.
            // The numbered entries below each follow their own key. For example, if only
            // CurrentNACRS1 is licensed, the node gets UserNACRS and UserNACRS1 but not 0, 2 or 3.
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS0] != eCDKeyPermission.NONE || this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS1] != eCDKeyPermission.NONE || this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS2] != eCDKeyPermission.NONE || this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS3] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserNACRS.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS], eMaintenanceWorkAreaType.UserNACRS);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS0] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserNACRS0.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS0], eMaintenanceWorkAreaType.UserNACRS0);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS1] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserNACRS1.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS1], eMaintenanceWorkAreaType.UserNACRS1);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS2] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserNACRS2.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS2], eMaintenanceWorkAreaType.UserNACRS2);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS3] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserNACRS3.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS3], eMaintenanceWorkAreaType.UserNACRS3);
            }
            // Either the H key or the K key is enough to add the single CJRR entry.
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentCJRRH] != eCDKeyPermission.NONE || this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentCJRRK] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserCJRR.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCJRR], eMaintenanceWorkAreaType.UserCJRR);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentVALREFEN_Admit] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserVALREFEN.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVALREFEN], eMaintenanceWorkAreaType.UserVALREFEN);
            }
            // The UserMDS work area is labelled ModuleCCRS and is gated on the CurrentCCRS_0A key.
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentCCRS_0A] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserMDS.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS], eMaintenanceWorkAreaType.UserMDS);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentIRRS_01] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserIRRS.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS], eMaintenanceWorkAreaType.UserIRRS);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentMHRSA] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserMHRS.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleMhrs], eMaintenanceWorkAreaType.UserMHRS);
            }
            // The single OCAN entry appears if any of the Core, Self or Full keys is not NONE.
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentOCAN_Core] != eCDKeyPermission.NONE || this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentOCAN_Self] != eCDKeyPermission.NONE || this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentOCAN_Full] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserOCAN.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleOCAN], eMaintenanceWorkAreaType.UserOCAN);
            }
            // The ZENVAFEN entry is gated on the CCMv2017 key, not on a CurrentZENVAFEN key.
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CCMv2017] != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserZENVAFEN.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleZENVAFEN], eMaintenanceWorkAreaType.UserZENVAFEN);
            }
            // Returns the parent only when at least one child was attached. Otherwise null is
            // returned, and that null becomes the list's last entry.
            if (result.Items.Count > 0)
            {
                return result;
            }
            return null;
        }
        #endregion IMaintenanceMenuNodes
    }
}
