using LORLANIX.ClassInterfaces;
using System.Collections.Generic;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Supplies the user-profile section of the maintenance menu. Module-specific entries appear
    /// only for modules whose CD key permission is not Custom201.
    /// </summary>
    internal class cUserProfileMenuNodes : IMaintenanceMenuNodes
    {
        public cUserProfileMenuNodes(ICoreController coreController)
        {
            this.CoreController = coreController;
        }

        private ICoreController CoreController { get; set; }

        #region IMaintenanceMenuNodes

        /// <summary>
        /// The fixed entries come first, in this order, and the module settings node is always
        /// last. That last element is null when the module node has no children, so the list can
        /// hold a null item.
        /// </summary>
        public List<SmartItem> LoadMaintenanceMenuItems()
        {
            // Each entry's key is the work-area enum name, and its caption comes from the string
            // resources.
            List<SmartItem> list = new List<SmartItem>
            {
                cCreateMaintenanceSmartItem.Execute(null, $"{eMaintenanceWorkAreaType.UserLookUp}", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mGRUPROF], eMaintenanceWorkAreaType.UserLookUp),
                cCreateMaintenanceSmartItem.Execute(null, $"{eMaintenanceWorkAreaType.UserOptions}", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mGRUOPTIONS], eMaintenanceWorkAreaType.UserOptions),
                cCreateMaintenanceSmartItem.Execute(null, $"{eMaintenanceWorkAreaType.UserAccessTools}", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mGRUATOOLS], eMaintenanceWorkAreaType.UserAccessTools),
                cCreateMaintenanceSmartItem.Execute(null, $"{eMaintenanceWorkAreaType.UserAccessOptions}", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mGRUAOPTIONS], eMaintenanceWorkAreaType.UserAccessOptions),
                cCreateMaintenanceSmartItem.Execute(null, $"{eMaintenanceWorkAreaType.UserAccessMaint}", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mGRUAOPTGEN], eMaintenanceWorkAreaType.UserAccessMaint),
                cCreateMaintenanceSmartItem.Execute(null, $"{eMaintenanceWorkAreaType.UserFilePath}", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mGRUFILEPATH], eMaintenanceWorkAreaType.UserFilePath),
                cCreateMaintenanceSmartItem.Execute(null, $"{eMaintenanceWorkAreaType.UserNTAuth}", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mGRUNTAUTH], eMaintenanceWorkAreaType.UserNTAuth),
                this.BuildModuleSettingsNode()
            };
            return list;
        }

        /// <summary>
        /// Builds the "Module" parent node, which has no work area of its own, and attaches module
        /// entries beneath it. Children are added in the order of the calls below, so that order is
        /// the display order. Returns null rather than an empty parent.
        /// </summary>
        private SmartItem BuildModuleSettingsNode()
        {
            SmartItem result = cCreateMaintenanceSmartItem.Execute(null, "Module", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUSET], eMaintenanceWorkAreaType.None);
            // CPI is added without any permission check.
            cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserCPI.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUCPI], eMaintenanceWorkAreaType.UserCPI);
            // Each guarded entry is shown only when its module's key is anything other than
            // Custom201.
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Data] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserVOL.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUVOL], eMaintenanceWorkAreaType.UserVOL);
            }
            // VHST is added without any permission check, like CPI.
            cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserVHST.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUVHST], eMaintenanceWorkAreaType.UserVHST);
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Hospital] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserLOC.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODULOC], eMaintenanceWorkAreaType.UserLOC);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.MCC] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserDEF.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUDEF], eMaintenanceWorkAreaType.UserDEF);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentZENVAFEN_Register] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserROI.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUROI], eMaintenanceWorkAreaType.UserROI);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentCCR] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserCCR.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUCCR], eMaintenanceWorkAreaType.UserCCR);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentDAD] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserDAD.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUDAD], eMaintenanceWorkAreaType.UserDAD);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentSDS] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserSDS.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUSDS], eMaintenanceWorkAreaType.UserSDS);
            }
            // The shared NACRS entry is shown if any one of the four NACRS-related keys allows it.
            // The four numbered NACRS entries that follow each depend on their own single key.
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.NACRSMR] != eCDKeyPermission.Custom201 || this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.NACRSMS] != eCDKeyPermission.Custom201 || this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.NRCRSANP] != eCDKeyPermission.Custom201 || this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.NRCRSED] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserNACRS.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUNACRS], eMaintenanceWorkAreaType.UserNACRS);
            }
            // NACRS0 through NACRS3 map one-to-one onto NACRSMR, NACRSMS, NRCRSANP and NRCRSED, in
            // that order.
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.NACRSMR] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserNACRS0.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUNACRS0], eMaintenanceWorkAreaType.UserNACRS0);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.NACRSMS] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserNACRS1.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUNACRS1], eMaintenanceWorkAreaType.UserNACRS1);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.NRCRSANP] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserNACRS2.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUNACRS2], eMaintenanceWorkAreaType.UserNACRS2);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.NRCRSED] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserNACRS3.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUNACRS3], eMaintenanceWorkAreaType.UserNACRS3);
            }
            // CJRR is shown when either the CJRH or the CJRP key allows it.
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CJRH] != eCDKeyPermission.Custom201 || this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CJRP] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserCJRR.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUCJRR], eMaintenanceWorkAreaType.UserCJRR);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.NRSRAD] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserVALREFEN.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUNRS], eMaintenanceWorkAreaType.UserVALREFEN);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.MDS] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserMDS.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUMDS], eMaintenanceWorkAreaType.UserMDS);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.NIRSAD] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserIRRS.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUIRRS], eMaintenanceWorkAreaType.UserIRRS);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.MHRSRM] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserMHRS.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUMHRS], eMaintenanceWorkAreaType.UserMHRS);
            }
            // OCAN is shown when any of the three OCAN keys allows it.
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.OCANTAA] != eCDKeyPermission.Custom201 || this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.OCANKDA] != eCDKeyPermission.Custom201 || this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.OCANBC] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserOCAN.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUOCAN], eMaintenanceWorkAreaType.UserOCAN);
            }
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CCMRS] != eCDKeyPermission.Custom201)
            {
                cCreateMaintenanceSmartItem.Execute(result, eMaintenanceWorkAreaType.UserZENVAFEN.ToString(), this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.mMODUCCM], eMaintenanceWorkAreaType.UserZENVAFEN);
            }
            // An empty module node is dropped by returning null, so no empty parent is displayed.
            if (result.Items.Count > 0)
            {
                return result;
            }
            return null;
        }
        #endregion IMaintenanceMenuNodes
    }
}
