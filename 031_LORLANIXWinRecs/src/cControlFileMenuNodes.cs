using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Builds the control-file maintenance menu as up to three top-level groups: chart maintenance,
	/// abstracting and clinical. Each leaf is added only when the user's View access for its module
	/// is not None, so the tree shows only what the user may open.
	/// </summary>
	internal class cControlFileMenuNodes : IMaintenanceMenuNodes
	{
		/// <summary>
		/// These five constants are not referenced by any code in this class, so changing them has
		/// no effect on how the menu is built.
		/// </summary>
		private const int GRAPE = 1;
		private const int GREEN = 2;
		private const int BLUE = 3;
		private const int YELLOW = 4;
		private const int RED = 5;

        public cControlFileMenuNodes(ICoreController coreController)
		{
			CoreController = coreController;
		}

		private ICoreController CoreController { get; set; }

		/// <summary>
		/// The list always holds three slots in the same order, but any slot can be null when the
		/// user can view nothing in that group. Callers must skip null entries rather than assume
		/// three usable nodes.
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

		/// <summary>
		/// Each leaf's key is the work-area enum name, so the key and the work-area type passed to
		/// the factory stay paired. Adding an entry means keeping both in step.
		/// </summary>
		private SmartItem BuildChartMaintNode()
		{
			// The group node is created before any permission check, with work area None, so it is
			// only a heading and never opens a work area itself.
			SmartItem chartMaintenanceNode = cCreateMaintenanceSmartItem.Execute(null, "ChartMaint", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ChartMaintenanceTitle], eMaintenanceWorkAreaType.None);

			//CPI
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileCPI][eOperation.View] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(chartMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileCPI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CPI], eMaintenanceWorkAreaType.CtrlFileCPI);
			}

			//VOL
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileVOL][eOperation.View] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(chartMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileVOL.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.VOL], eMaintenanceWorkAreaType.CtrlFileVOL);
			}

			//VHST
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileVHST][eOperation.View] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(chartMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileVHST.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.VHST], eMaintenanceWorkAreaType.CtrlFileVHST);
			}

			//LOC
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileLOC][eOperation.View] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(chartMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileLOC.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CtrlFileLOCTitle], eMaintenanceWorkAreaType.CtrlFileLOC);
			}

			//DEF
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileDEF][eOperation.View] != eOperationAccess.No)
			{
				// The DEF entry is labelled with the IGRP string resource, not one named after
				// DEF. Keep that pairing if the resources are renamed.
				cCreateMaintenanceSmartItem.Execute(chartMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileDEF.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.IGRP], eMaintenanceWorkAreaType.CtrlFileDEF);
			}

			//ROI
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileROI][eOperation.View] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(chartMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileROI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ROI], eMaintenanceWorkAreaType.CtrlFileROI);
			}


			// Returning null instead of an empty heading keeps a group with no viewable children
			// out of the menu. For example, a user with View on no chart modules gets null here.
			if (chartMaintenanceNode.Items.Count > 0)
			{
				return chartMaintenanceNode;
			}
			return null;
		}

		/// <summary>
		/// Four entries use modules NACRS0 to NACRS3 but show the OCRS, PPCS, NACRS and MCIS
		/// labels, so the labels are not read from the module suffix.
		/// </summary>
		private SmartItem BuildAbstractingNode()
		{
			SmartItem abstractingMaintenanceNode = cCreateMaintenanceSmartItem.Execute(null, "Abst", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.AbstractingHeader], eMaintenanceWorkAreaType.None);

			//NACRS Ctrl File
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileNACRS0][eOperation.View] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileNACRS0.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.OCRS], eMaintenanceWorkAreaType.CtrlFileNACRS0);
			}

			//NACRS Ctrl File
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileNACRS1][eOperation.View] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileNACRS1.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PPCS], eMaintenanceWorkAreaType.CtrlFileNACRS1);
			}

			//NACRS CtrlFileNACRS2
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileNACRS2][eOperation.View] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileNACRS2.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NACRS], eMaintenanceWorkAreaType.CtrlFileNACRS2);
			}

			//NACRS Ctrl File
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileNACRS3][eOperation.View] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileNACRS3.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.MCIS], eMaintenanceWorkAreaType.CtrlFileNACRS3);
			}

			//Mental Hygiene
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileCCR][eOperation.View] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileCCR.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.MentalHygiene], eMaintenanceWorkAreaType.CtrlFileCCR);
			}

			//Ambulatory
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileDAD][eOperation.View] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileDAD.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Ambulatory], eMaintenanceWorkAreaType.CtrlFileDAD);
			}

			//Day Surgery
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileSDS][eOperation.View] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileSDS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DaySurgery], eMaintenanceWorkAreaType.CtrlFileSDS);
			}

			//Hemodialysis
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileCJRRH][eOperation.View] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileCJRRH.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Hemodialysis], eMaintenanceWorkAreaType.CtrlFileCJRRH);
			}

			//Chemotherapy
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileCJRRK][eOperation.View] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileCJRRK.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Chemotherapy], eMaintenanceWorkAreaType.CtrlFileCJRRK);
			}

			//Complex Continuing Care
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileCCMR][eOperation.View] != eOperationAccess.No)
			{
				cCreateMaintenanceSmartItem.Execute(abstractingMaintenanceNode, eMaintenanceWorkAreaType.CtrlFileCCMR.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ComplexContinuingRecord], eMaintenanceWorkAreaType.CtrlFileCCMR);
			}

			// As with chart maintenance, the group is kept only when at least one child survived
			// the permission checks.
			if (abstractingMaintenanceNode.Items.Count > 0)
			{
				return abstractingMaintenanceNode;
			}
			return null;
		}

		/// <summary>
		/// Unlike the other groups, the clinical group nests sub-groups, each with its own
		/// None-typed heading. Permission is checked at the sub-group level, and most leaves inside
		/// are added with no further check.
		/// </summary>
		private SmartItem BuildClinicalNode()
		{
			SmartItem clinicalMaintenanceNode = cCreateMaintenanceSmartItem.Execute(null, "Clinic", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ClinicalHeader], eMaintenanceWorkAreaType.None);

			//National Rehabilitation
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileVALREFEN][eOperation.View] != eOperationAccess.No)
			{
				// Once the user can view the VALREFEN module, the admit, discharge and post-discharge
				// follow-up entries are always added. Only impairment and program have separate
				// View checks.
				var nationalReportingSierra = cCreateMaintenanceSmartItem.Execute(clinicalMaintenanceNode, "ClinicVALREFEN", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NationalRehabilitationReportingSystem], eMaintenanceWorkAreaType.None);
				cCreateMaintenanceSmartItem.Execute(nationalReportingSierra, eMaintenanceWorkAreaType.CtrlFileNRSA.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NationalRehabilitationAdmit], eMaintenanceWorkAreaType.CtrlFileNRSA);
				// The impairment and program entries need both the VALREFEN View check above and their
				// own module's View access.
				if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileNRSI][eOperation.View] != eOperationAccess.No)
				{
					cCreateMaintenanceSmartItem.Execute(nationalReportingSierra, eMaintenanceWorkAreaType.CtrlFileNRSI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NationalRehabilitationImpairment], eMaintenanceWorkAreaType.CtrlFileNRSI);
				}
				cCreateMaintenanceSmartItem.Execute(nationalReportingSierra, eMaintenanceWorkAreaType.CtrlFileNRSD.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NationalRehabilitationDischarge], eMaintenanceWorkAreaType.CtrlFileNRSD);
				if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileNRSP][eOperation.View] != eOperationAccess.No)
				{
					cCreateMaintenanceSmartItem.Execute(nationalReportingSierra, eMaintenanceWorkAreaType.CtrlFileNRSP.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NationalRehabilitationProgram], eMaintenanceWorkAreaType.CtrlFileNRSP);
				}
				cCreateMaintenanceSmartItem.Execute(nationalReportingSierra, eMaintenanceWorkAreaType.CtrlFileNRSF.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NationalRehabilitationPostDischargeFollowup], eMaintenanceWorkAreaType.CtrlFileNRSF);
			}

			//Complex Continuing Care
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileCCRS][eOperation.View] != eOperationAccess.No)
			{
				// All ten CCRS leaves depend on the single CCRS View permission. None has a
				// separate check.
				var complexContinuingReportingSierra = cCreateMaintenanceSmartItem.Execute(clinicalMaintenanceNode, "ClinicCCRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ComplexContinuingReportingSystem], eMaintenanceWorkAreaType.None);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS0A.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.HealthService], eMaintenanceWorkAreaType.CtrlFileCCRS0A);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS01.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ComplexContinuingAdmit], eMaintenanceWorkAreaType.CtrlFileCCRS01);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS02.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ComplexContinuingAssessment], eMaintenanceWorkAreaType.CtrlFileCCRS02);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS03.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ComplexContinuingCarePlan], eMaintenanceWorkAreaType.CtrlFileCCRS03);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS05.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ComplexContinuingAccessEligibility], eMaintenanceWorkAreaType.CtrlFileCCRS05);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS06.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ComplexContinuingPrimaryCaregiver], eMaintenanceWorkAreaType.CtrlFileCCRS06);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS07.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ComplexContinuingNextCaregiver], eMaintenanceWorkAreaType.CtrlFileCCRS07);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS08.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ComplexContinuingTransitionCoordination], eMaintenanceWorkAreaType.CtrlFileCCRS08);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS09.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ComplexContinuingReview], eMaintenanceWorkAreaType.CtrlFileCCRS09);
				cCreateMaintenanceSmartItem.Execute(complexContinuingReportingSierra, eMaintenanceWorkAreaType.CtrlFileCCRS17.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ComplexContinuingAudit], eMaintenanceWorkAreaType.CtrlFileCCRS17);
			}

			//Intermediate Care
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileIRRS][eOperation.View] != eOperationAccess.No)
			{
				// All seven IRRS leaves are gated only by the IRRS View permission. The sub-group
				// heading uses the ClinicalReportingStandards label.
				var intermediateCareReportingSierra = cCreateMaintenanceSmartItem.Execute(clinicalMaintenanceNode, "ClinicIRRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ClinicalReportingStandards], eMaintenanceWorkAreaType.None);
				cCreateMaintenanceSmartItem.Execute(intermediateCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileIRRS01.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.InitialScreen], eMaintenanceWorkAreaType.CtrlFileIRRS01);
				cCreateMaintenanceSmartItem.Execute(intermediateCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileIRRS02.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Triage], eMaintenanceWorkAreaType.CtrlFileIRRS02);
				cCreateMaintenanceSmartItem.Execute(intermediateCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileIRRS03.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Disrange], eMaintenanceWorkAreaType.CtrlFileIRRS03);
				cCreateMaintenanceSmartItem.Execute(intermediateCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileIRRS04.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ReEvaluation], eMaintenanceWorkAreaType.CtrlFileIRRS04);
				cCreateMaintenanceSmartItem.Execute(intermediateCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileIRRS05.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CarePlan], eMaintenanceWorkAreaType.CtrlFileIRRS05);
				cCreateMaintenanceSmartItem.Execute(intermediateCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileIRRS06.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.OutputCare], eMaintenanceWorkAreaType.CtrlFileIRRS06);
				cCreateMaintenanceSmartItem.Execute(intermediateCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileIRRS0R.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.EvaluationResults], eMaintenanceWorkAreaType.CtrlFileIRRS0R);
			}

			//Mental Hyageine Continuing Care
			if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileMHRS][eOperation.View] != eOperationAccess.No)
			{
				// All five MHRS leaves depend only on the MHRS View permission.
				var mentalHyageineContinuingCareReportingSierra = cCreateMaintenanceSmartItem.Execute(clinicalMaintenanceNode, "ClinicMHRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.MentalHyageneContinuingCare], eMaintenanceWorkAreaType.None);
				cCreateMaintenanceSmartItem.Execute(mentalHyageineContinuingCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileMHRSA.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Admit], eMaintenanceWorkAreaType.CtrlFileMHRSA);
				cCreateMaintenanceSmartItem.Execute(mentalHyageineContinuingCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileMHRSS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ADTStay], eMaintenanceWorkAreaType.CtrlFileMHRSS);
				cCreateMaintenanceSmartItem.Execute(mentalHyageineContinuingCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileMHRSQ.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ADTSupportiveLaw], eMaintenanceWorkAreaType.CtrlFileMHRSQ);
				cCreateMaintenanceSmartItem.Execute(mentalHyageineContinuingCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileMHRSC.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ADTSeclusion], eMaintenanceWorkAreaType.CtrlFileMHRSC);
				cCreateMaintenanceSmartItem.Execute(mentalHyageineContinuingCareReportingSierra, eMaintenanceWorkAreaType.CtrlFileMHRSD.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DALSaveFrequencyList], eMaintenanceWorkAreaType.CtrlFileMHRSD);
			}

			//Ontario Client Assessment Network
			if ((CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileOCANC][eOperation.View] != eOperationAccess.No) || (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileOCANS][eOperation.View] != eOperationAccess.No) || (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileOCANF][eOperation.View] != eOperationAccess.No))
			{
				// The OCAN heading is created when any one of the three OCAN modules is viewable,
				// and each child is then checked on its own. A user with View on only OCANS
				// therefore gets a heading with just the screening entry.
				var ontarioClientAssessmentNetwork = cCreateMaintenanceSmartItem.Execute(clinicalMaintenanceNode, "ClinicOCAN", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.OCAN], eMaintenanceWorkAreaType.None);
				if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileOCANC][eOperation.View] != eOperationAccess.No)
				{
					cCreateMaintenanceSmartItem.Execute(ontarioClientAssessmentNetwork, eMaintenanceWorkAreaType.CtrlFileOCANC.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.OCANComprehensive], eMaintenanceWorkAreaType.CtrlFileOCANC);
				}
				if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileOCANS][eOperation.View] != eOperationAccess.No)
				{
					cCreateMaintenanceSmartItem.Execute(ontarioClientAssessmentNetwork, eMaintenanceWorkAreaType.CtrlFileOCANS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.OCANScreening], eMaintenanceWorkAreaType.CtrlFileOCANS);
				}
				if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CtrlFileOCANF][eOperation.View] != eOperationAccess.No)
				{
					cCreateMaintenanceSmartItem.Execute(ontarioClientAssessmentNetwork, eMaintenanceWorkAreaType.CtrlFileOCANF.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.OCANReassessment], eMaintenanceWorkAreaType.CtrlFileOCANF);
				}
			}

			// The clinical group counts only its direct children, which are the sub-group
			// headings. It is kept whenever at least one sub-group was added.
			if (clinicalMaintenanceNode.Items.Count > 0)
			{
				return clinicalMaintenanceNode;
			}
			return null;
		}
	}
}
