/*
 * Builds the maintenance menu tree for control-file work areas, showing only the entries the
 * current user may read. LoadMaintenanceMenuItems calls three builders in a fixed order: chart
 * maintenance, abstracting and clinical. Each builder creates a parentless group item, then adds
 * child items through cCreateMaintenanceSmartItem.Execute, one per module where the user's Read
 * access is anything other than No. A builder returns null when its group ends up with no
 * children. Every permission check and label lookup reads the shared
 * CoreController.CoreControlDetail when the menu is loaded.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Supplies the control-file branch of the maintenance menu through IMaintenanceMenuNodes. It
	/// holds no menu state between calls, so each call to LoadMaintenanceMenuItems builds a new set
	/// of nodes.
	/// </summary>
	internal class cControlFileMenuNodes : IMaintenanceMenuNodes
	{
		private const int GRAPE = 1;
		private const int GREEN = 2;
		private const int BLUE = 3;
		private const int YELLOW = 4;
		private const int RED = 5;

        /// <summary>
        /// The controller is kept rather than copying its details. The permission tables and string
        /// resources are looked up only when LoadMaintenanceMenuItems runs, not when the object is
        /// built.
        /// </summary>
        public cControlFileMenuNodes(ICoreController coreController)
		{
			CoreController = coreController;
		}

		/// <summary>
		/// The single source of user permissions (UserModuleOperations) and localized labels
		/// (StringResource) for every builder below.
		/// </summary>
		private ICoreController CoreController { get; set; }

		/// <summary>
		/// Always returns a list of exactly three entries, in the order chart maintenance,
		/// abstracting, clinical. An entry is null when its builder found nothing the user may
		/// read, so callers must skip null entries. Example: a user who can read only Volumes gets
		/// [chart group, null, null].
		/// </summary>
		public List<SmartItem> LoadMaintenanceMenuItems()
		{
			return new List<SmartItem>
			{
				BuildChartMaintNode(),
				BuildAbstractingNode(),
				BuildClinicalNode()
			};
		}

		private SmartItem BuildChartMaintNode()
		{
			// Group node: it has a null parent, a fixed key "ChartMaint", and work area None, so
			// it only groups the entries below it and opens no work area of its own.
			SmartItem chartMaintenanceNode = cCreateMaintenanceSmartItem.Execute(null, "ChartMaint", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleChartMaint], eMaintenanceWorkAreaType.None);

			//CPI
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CentralPatientIndex][eOperation.Read] != eOperationAccess.No)
			{
				// Leaf keys come from eMaintenanceWorkAreaType.ToString(), so each key equals the
				// enum member name (here "CtrlFileCPI"). Renaming an enum member changes the key.
				// The entry is hidden only when access is exactly No; every other access level
				// shows it.
				cCreateMaintenanceSmartItem.Execute(chartMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileCPI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCPI], eMaintenanceWorkAreaType.CtrlFileCPI);
			}

			//VOL
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.Volumes][eOperation.Read] != eOperationAccess.No)
			{
				// Children are added in source order, so the order of these blocks is the order
				// the entries appear under the group.
				cCreateMaintenanceSmartItem.Execute(chartMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileVOL.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVOL], eMaintenanceWorkAreaType.CtrlFileVOL);
			}

			//VHST
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.VisitHistory][eOperation.Read] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(chartMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileVHST.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVH], eMaintenanceWorkAreaType.CtrlFileVHST);
			}

			//LOC
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(chartMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileLOC.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleLOC], eMaintenanceWorkAreaType.CtrlFileLOC);
			}

			//DEF
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] != eOperationAccess.No)
			{
				// Each leaf is gated only on its own module's Read access; no leaf depends on
				// another being present.
				cCreateMaintenanceSmartItem.Execute(chartMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileDEF.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleDEF], eMaintenanceWorkAreaType.CtrlFileDEF);
			}

			//ROI
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Read] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(chartMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileROI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleROI], eMaintenanceWorkAreaType.CtrlFileROI);
			}


			// Items.Count counts the entries placed under this group by the checks above. Example:
			// no Read access on any of the six modules gives 0, and the method returns null
			// instead of an empty group.
			if (chartMaintenanceNode.Items.Count > 0)
			{
				return chartMaintenanceNode;
			}
			return null;
		}

		private SmartItem BuildAbstractingNode()
		{
			// Abstracting group with key "Abst". It follows the same pattern: a parentless None
			// node whose children each need their own module's Read access.
			SmartItem abstractingMaintenanceNode = cCreateMaintenanceSmartItem.Execute(null, "Abst", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleAbstract], eMaintenanceWorkAreaType.None);

			//NACRS Ctrl File
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS0][eOperation.Read] != eOperationAccess.No)
			{
				// NACRS0 through NACRS3 are gated on four separate module IDs, so a user can see
				// any subset of the four.
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileNACRS0.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS0], eMaintenanceWorkAreaType.CtrlFileNACRS0);
			}

			//NACRS Ctrl File
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS1][eOperation.Read] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileNACRS1.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS1], eMaintenanceWorkAreaType.CtrlFileNACRS1);
			}

			//NACRS CtrlFileNACRS2
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS2][eOperation.Read] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileNACRS2.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS2], eMaintenanceWorkAreaType.CtrlFileNACRS2);
			}

			//NACRS Ctrl File
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS3][eOperation.Read] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileNACRS3.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS3], eMaintenanceWorkAreaType.CtrlFileNACRS3);
			}

			//Mental Hygiene
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCCR][eOperation.Read] != eOperationAccess.No)
			{
				// Access is checked against eModuleID.CurrentCCR, and the entry uses the
				// CtrlFileCCR work area.
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileCCR.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCR], eMaintenanceWorkAreaType.CtrlFileCCR);
			}

			//Ambulatory
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentDAD][eOperation.Read] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileDAD.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleDAD], eMaintenanceWorkAreaType.CtrlFileDAD);
			}

			//Day Surgery
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentSDS][eOperation.Read] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileSDS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleSDS], eMaintenanceWorkAreaType.CtrlFileSDS);
			}

			//Hemodialysis
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCJRRH][eOperation.Read] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileCJRRH.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCJRRH], eMaintenanceWorkAreaType.CtrlFileCJRRH);
			}

			//Chemotherapy
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCJRRK][eOperation.Read] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileCJRRK.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCJRRK], eMaintenanceWorkAreaType.CtrlFileCJRRK);
			}

			//Complex Continuing Care
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CCMv2017][eOperation.Read] != eOperationAccess.No)
			{
				// Here the module ID (CCMv2017), the work area (CtrlFileCCMR) and the label
				// (ComplexContinuingRecord) have unrelated names. Changing one of them does not
				// change the others, so all three must be edited together.
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileCCMR.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ComplexContinuingRecord], eMaintenanceWorkAreaType.CtrlFileCCMR);
			}

			// Returns null when none of the ten module checks passed, for example for a user with
			// no abstracting access.
			if (abstractingMaintenanceNode.Items.Count > 0)
			{
				return abstractingMaintenanceNode;
			}
			return null;
		}

		private SmartItem BuildClinicalNode()
		{
			// Unlike the other two groups, the direct children of this group are subgroup nodes
			// (work area None) that hold the actual leaves. This gives three levels: clinical,
			// then subgroup, then control file.
			SmartItem clinicalMaintenanceNode = cCreateMaintenanceSmartItem.Execute(null, "Clinic", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleClinical], eMaintenanceWorkAreaType.None);

			//National Rehabilitation
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentVALREFEN_Admit][eOperation.Read] != eOperationAccess.No)
			{
				// Once the user can view the VALREFEN module, the admit, discharge and post-discharge
				// follow-up entries are always added. Only impairment and program have separate
				// View checks.
				var nationalReportingSierra = cCreateMaintenanceSmartItem.Execute(clinicalMaintenanceNode, "ClinicVALREFEN", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVALREFEN], eMaintenanceWorkAreaType.None);
				// NRSA is added with no check beyond the VALREFEN_Admit Read check that guards
				// this block.
				cCreateMaintenanceSmartItem.Execute(nationalReportingSierra, eMaintenanceWorkAreaType.CtrlFileNRSA.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNRSA], eMaintenanceWorkAreaType.CtrlFileNRSA);
				// The impairment and program entries need both the VALREFEN View check above and their
				// own module's View access.
				if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentVALREFEN_Interim][eOperation.Read] != eOperationAccess.No)
				{
					cCreateMaintenanceSmartItem.Execute(nationalReportingSierra, eMaintenanceWorkAreaType.CtrlFileNRSI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNRSI], eMaintenanceWorkAreaType.CtrlFileNRSI);
				}
				cCreateMaintenanceSmartItem.Execute(nationalReportingSierra, eMaintenanceWorkAreaType.CtrlFileNRSD.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNRSD], eMaintenanceWorkAreaType.CtrlFileNRSD);
				// Only NRSI (CurrentVALREFEN_Interim) and NRSP (CurrentVALREFEN_Post) have inner
				// checks. NRSA, NRSD and NRSF are added whenever the outer check passes, so this
				// subgroup always has at least three entries.
				if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentVALREFEN_Post][eOperation.Read] != eOperationAccess.No)
				{
					cCreateMaintenanceSmartItem.Execute(nationalReportingSierra, eMaintenanceWorkAreaType.CtrlFileNRSP.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNRSP], eMaintenanceWorkAreaType.CtrlFileNRSP);
				}
				// Order under this subgroup: NRSA, then NRSI if permitted, NRSD, NRSP if
				// permitted, and NRSF.
				cCreateMaintenanceSmartItem.Execute(nationalReportingSierra, eMaintenanceWorkAreaType.CtrlFileNRSF.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNRSF], eMaintenanceWorkAreaType.CtrlFileNRSF);
			}

			//Complex Continuing Care
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCCRS_0A][eOperation.Read] != eOperationAccess.No)
			{
				// The single CurrentCCRS_0A Read check gates the whole subgroup. All ten CCRS
				// entries below are added together, with no check of their own.
				var complexContinuingReportingSierra = cCreateMaintenanceSmartItem.Execute(clinicalMaintenanceNode, "ClinicCCRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS], eMaintenanceWorkAreaType.None);
				// The entries run 0A, 01, 02, 03, 05, 06, 07, 08, 09, 17. Each uses its own
				// work-area name as its key.
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS0A.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS0A], eMaintenanceWorkAreaType.CtrlFileCCRS0A);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS01.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS01], eMaintenanceWorkAreaType.CtrlFileCCRS01);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS02.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS02], eMaintenanceWorkAreaType.CtrlFileCCRS02);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS03.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS03], eMaintenanceWorkAreaType.CtrlFileCCRS03);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS05.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS05], eMaintenanceWorkAreaType.CtrlFileCCRS05);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS06.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS06], eMaintenanceWorkAreaType.CtrlFileCCRS06);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS07.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS07], eMaintenanceWorkAreaType.CtrlFileCCRS07);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS08.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS08], eMaintenanceWorkAreaType.CtrlFileCCRS08);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS09.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS09], eMaintenanceWorkAreaType.CtrlFileCCRS09);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS17.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS17], eMaintenanceWorkAreaType.CtrlFileCCRS17);
			}

			//Intermediate Care
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_01][eOperation.Read] != eOperationAccess.No)
			{
				// Gated only on CurrentIRRS_01. The seven entries that follow (01 to 06 and 0R)
				// are added unconditionally once that check passes.
				var intermediateCareReportingSierra = cCreateMaintenanceSmartItem.Execute(clinicalMaintenanceNode, "ClinicIRRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS], eMaintenanceWorkAreaType.None);
				cCreateMaintenanceSmartItem.Execute(intermediateCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileIRRS01.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS1], eMaintenanceWorkAreaType.CtrlFileIRRS01);
				cCreateMaintenanceSmartItem.Execute(intermediateCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileIRRS02.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS2], eMaintenanceWorkAreaType.CtrlFileIRRS02);
				cCreateMaintenanceSmartItem.Execute(intermediateCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileIRRS03.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS3], eMaintenanceWorkAreaType.CtrlFileIRRS03);
				cCreateMaintenanceSmartItem.Execute(intermediateCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileIRRS04.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS4], eMaintenanceWorkAreaType.CtrlFileIRRS04);
				cCreateMaintenanceSmartItem.Execute(intermediateCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileIRRS05.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS5], eMaintenanceWorkAreaType.CtrlFileIRRS05);
				cCreateMaintenanceSmartItem.Execute(intermediateCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileIRRS06.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS6], eMaintenanceWorkAreaType.CtrlFileIRRS06);
				// The work area is named CtrlFileIRRS0R, while its label resource is ModuleIRRSR.
				cCreateMaintenanceSmartItem.Execute(intermediateCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileIRRS0R.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRSR], eMaintenanceWorkAreaType.CtrlFileIRRS0R);
			}

			//Mental Hyageine Continuing Care
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentMHRSA][eOperation.Read] != eOperationAccess.No)
			{
				// Gated only on CurrentMHRSA. The five entries (admission, short stay, quarterly,
				// change, discharge) all appear together once that check passes.
				var mentalHyageineContinuingCareReportingSierra = cCreateMaintenanceSmartItem.Execute(clinicalMaintenanceNode, "ClinicMHRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleMhrs], eMaintenanceWorkAreaType.None);
				cCreateMaintenanceSmartItem.Execute(mentalHyageineContinuingCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileMHRSA.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleMhrsAdmission], eMaintenanceWorkAreaType.CtrlFileMHRSA);
				cCreateMaintenanceSmartItem.Execute(mentalHyageineContinuingCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileMHRSS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleMhrsShortStay], eMaintenanceWorkAreaType.CtrlFileMHRSS);
				cCreateMaintenanceSmartItem.Execute(mentalHyageineContinuingCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileMHRSQ.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleMhrsQuarterly], eMaintenanceWorkAreaType.CtrlFileMHRSQ);
				cCreateMaintenanceSmartItem.Execute(mentalHyageineContinuingCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileMHRSC.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleMhrsChange], eMaintenanceWorkAreaType.CtrlFileMHRSC);
				cCreateMaintenanceSmartItem.Execute(mentalHyageineContinuingCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileMHRSD.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleMhrsDisch], eMaintenanceWorkAreaType.CtrlFileMHRSD);
			}

			//Ontario Client Assessment Network
			if ((CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Core][eOperation.Read] != eOperationAccess.No) || (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Self][eOperation.Read] != eOperationAccess.No) || (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Full][eOperation.Read] != eOperationAccess.No))
			{
				// This subgroup is created when any one of the three OCAN modules is readable.
				// Because it repeats the three checks inside, it always receives at least one
				// child.
				var ontarioClientAssessmentNetwork = cCreateMaintenanceSmartItem.Execute(clinicalMaintenanceNode, "ClinicOCAN", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.OCAN], eMaintenanceWorkAreaType.None);
				// Each OCAN entry depends on its own module. Example: a user with Read only on
				// CurrentOCAN_Self sees the OCAN subgroup with a single OCANS entry.
				if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Core][eOperation.Read] != eOperationAccess.No)
				{
					cCreateMaintenanceSmartItem.Execute(ontarioClientAssessmentNetwork, eMaintenanceWorkAreaType.CtrlFileOCANC.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleOCANC], eMaintenanceWorkAreaType.CtrlFileOCANC);
				}
				if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Self][eOperation.Read] != eOperationAccess.No)
				{
					cCreateMaintenanceSmartItem.Execute(ontarioClientAssessmentNetwork, eMaintenanceWorkAreaType.CtrlFileOCANS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleOCANS], eMaintenanceWorkAreaType.CtrlFileOCANS);
				}
				if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Full][eOperation.Read] != eOperationAccess.No)
				{
					cCreateMaintenanceSmartItem.Execute(ontarioClientAssessmentNetwork, eMaintenanceWorkAreaType.CtrlFileOCANF.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleOCANF], eMaintenanceWorkAreaType.CtrlFileOCANF);
				}
			}

			// This counts subgroups, not leaves. Every subgroup added above always carries at
			// least one entry, so a count above zero means at least one non-empty subgroup.
			// Example: no access to VALREFEN, CCRS, IRRS, MHRS or any OCAN module gives 0, and the
			// method returns null.
			if (clinicalMaintenanceNode.Items.Count > 0)
			{
				return clinicalMaintenanceNode;
			}
			return null;
		}
	}
}
