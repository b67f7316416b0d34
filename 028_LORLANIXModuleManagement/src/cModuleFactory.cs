/*
 * Builds the module object for a module id. Create first asks two independent helpers for optional
 * extra search criteria, labelled F4 and F5. It then picks the case for the id, which builds a
 * cModuleElement (module type, caption and one of the int constants) and a cModuleDataAccess
 * (column names, notes table, record table and both criteria sets). The case hands these, with the
 * user id, the core controller, a trigger and a grouper, to the module's own class. No id appears
 * in both helpers, so each module gets at most one non-null criteria set, and an id with no case
 * throws only after both helpers have run.
 */
using LORLANIX.ModuleManagement;
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
	/// <summary>
	/// Static and internal, holding only constants, so calls share no state and each call to Create
	/// builds new objects.
	/// </summary>
	internal static class cModuleFactory
	{
		/// <summary>
		/// The values 0 to 4 are passed as the last argument of each cModuleElement and reach it as
		/// plain ints. Several modules share one value: for example, every CCRS and IRRS case
		/// passes BLUE, which is 2.
		/// </summary>
		const int GRAPE = 0;
		const int GREEN = 1;
		const int BLUE = 2;
		const int YELLOW = 3;
		const int RED = 4;

		/// <summary>
		/// userID and coreController go to the module constructor, and coreController also goes to
		/// the element; isProfile goes only to the element. Every case calls its module class with
		/// the same argument order: user id, controller, element, data access, trigger, grouper.
		/// The trigger or grouper may be null.
		/// </summary>
		public static IModule Create(long userID, ICoreController coreController, eModuleID moduleID, bool isProfile)
		{
			// Both sets are built before the switch, even for ids it rejects. For example,
			// CurrentNACRS1 gets a three-entry F4 set and a null F5 set, because
			// GetExtraSearchCriteriaF5 has no case for it.
			var extraSearchCriteriaF4 = GetExtraSearchCriteriaF4(moduleID);
			var extraSearchCriteriaF5 = GetExtraSearchCriteriaF5(moduleID);

			// Each case assigns both just before it uses them, and every branch returns or throws,
			// so neither is read after the switch.
			IModuleElement me;
			IModuleDataAccess mda;

			switch (moduleID)
			{
				// CPI module
				case eModuleID.CentralPatientIndex:
					me = new cModuleElement(coreController, isProfile, eModuleType.CPI, moduleID, "[CPI] Central Patient Index", GRAPE);
					// CPI, VOL, ROI, DEF and LOC read their own *_Record table and pass "" as the
					// fourth column. VisitHistory reads VH_Record. Every case from CCR onward
					// reads VH_Record and passes "AppType". ((int)moduleID).ToString() gives the
					// enum's numeric value as text, so an id whose value is 12 passes "12".
					mda = new cModuleDataAccess("RecordID", "0", "0", "", ((int)moduleID).ToString(), "CPI_RecordNotes", "CPI_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					// The first six cases each get their own trigger class and no grouper.
					return new ModuleCPI(userID, coreController, me, mda, new cModuleTriggerCPI(), null);

				// VOL
				case eModuleID.Volumes:
					me = new cModuleElement(coreController, isProfile, eModuleType.VOL, moduleID, "[VOL] Chart Volumes", GRAPE);
					mda = new cModuleDataAccess("RecordID", "0", "0", "", ((int)moduleID).ToString(), "VOL_RecordNotes", "VOL_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleVOL(userID, coreController, me, mda, new cModuleTriggerVOL(), null);
				// VHST
				case eModuleID.VisitHistory:
					me = new cModuleElement(coreController, isProfile, eModuleType.VHIST, moduleID, "[VHST] Visit History", GREEN);
					// VisitHistory is the first case to pass the trailing true; cases without it
					// use the shorter argument list.
					mda = new cModuleDataAccess("RecordID", "0", "0", "", ((int)moduleID).ToString(), "VH_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleVHST(userID, coreController, me, mda, new cModuleTriggerVHST(), null);
				// ROI
				case eModuleID.ReleaseInformation:
					me = new cModuleElement(coreController, isProfile, eModuleType.ROI, moduleID, "[ROI] Release of Information", BLUE);
					mda = new cModuleDataAccess("RecordID", "0", "0", "", ((int)moduleID).ToString(), "ROI_RecordNotes", "ROI_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleROI(userID, coreController, me, mda, new cModuleTriggerROI(), null);
				// DEF
				case eModuleID.ChartDeficiency:
					me = new cModuleElement(coreController, isProfile, eModuleType.DEF, moduleID, "[DEF] Chart Deficiency", BLUE);
					mda = new cModuleDataAccess("RecordID", "0", "0", "", ((int)moduleID).ToString(), "DEF_RecordNotes", "DEF_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleDEF(userID, coreController, me, mda, new cModuleTriggerDEF(), null);
				// LOC
				case eModuleID.ChartLocator:
					me = new cModuleElement(coreController, isProfile, eModuleType.LOC, moduleID, "[LOC] Chart Locator", YELLOW);
					mda = new cModuleDataAccess("RecordID", "0", "0", "", ((int)moduleID).ToString(), "LOC_RecordNotes", "LOC_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleLOC(userID, coreController, me, mda, new cModuleTriggerLOC(), null);
				// CCR
				case eModuleID.CurrentCCR:
					// CCR and DAD share eModuleType.DAD, the DAD notes table, cModuleTriggerDAD
					// and cModuleGrouperDAD. They differ in caption, in the constant passed and in
					// their F4 filter on VH_Visit.DischargeDate.
					me = new cModuleElement(coreController, isProfile, eModuleType.DAD, moduleID, "[CCR] Concurrent Review Inpatient ", BLUE);
					mda = new cModuleDataAccess("RecordID", "0", "0", "AppType", ((int)moduleID).ToString(), "DAD_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleCCR(userID, coreController, me, mda, new cModuleTriggerDAD(), new cModuleGrouperDAD());
				// DAD
				case eModuleID.CurrentDAD:
					me = new cModuleElement(coreController, isProfile, eModuleType.DAD, moduleID, "[DAD] AbsCare Inpatient ", GREEN);
					mda = new cModuleDataAccess("RecordID", "0", "0", "AppType", ((int)moduleID).ToString(), "DAD_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleDAD(userID, coreController, me, mda, new cModuleTriggerDAD(), new cModuleGrouperDAD());
				// SDS
				case eModuleID.CurrentSDS:
					me = new cModuleElement(coreController, isProfile, eModuleType.SDS, moduleID, "[SDS] AbsCare Day Surgery", RED);
					mda = new cModuleDataAccess("RecordID", "0", "0", "AppType", ((int)moduleID).ToString(), "SDS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleSDS(userID, coreController, me, mda, new cModuleTriggerSDS(), new cModuleGrouperSDS());
				// NACRS 0 (Lite)
				case eModuleID.CurrentNACRS0:
					// The four NACRS levels share eModuleType.NACRS, YELLOW, the NACRS notes table
					// and cModuleTriggerNACRS. Only levels 2 and 3 get cModuleGrouperNACRS. Level
					// 0, levels 1 and 2 together, and level 3 each have a distinct F4 filter.
					me = new cModuleElement(coreController, isProfile, eModuleType.NACRS, moduleID, "[NACRS] Level 0 (Clinic Lite) AmCare", YELLOW);
					mda = new cModuleDataAccess("RecordID", "0", "0", "AppType", ((int)moduleID).ToString(), "NACRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleNACRS0(userID, coreController, me, mda, new cModuleTriggerNACRS(), null);
				// NACRS 1 Clinic
				case eModuleID.CurrentNACRS1:
					me = new cModuleElement(coreController, isProfile, eModuleType.NACRS, moduleID, "[NACRS] Level 1 AmCare", YELLOW);
					mda = new cModuleDataAccess("RecordID", "0", "0", "AppType", ((int)moduleID).ToString(), "NACRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleNACRS1(userID, coreController, me, mda, new cModuleTriggerNACRS(), null);
				// NACRS 2 ED
				case eModuleID.CurrentNACRS2:
					me = new cModuleElement(coreController, isProfile, eModuleType.NACRS, moduleID, "[NACRS] Level 2 AmCare", YELLOW);
					mda = new cModuleDataAccess("RecordID", "0", "0", "AppType", ((int)moduleID).ToString(), "NACRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleNACRS2(userID, coreController, me, mda, new cModuleTriggerNACRS(), new cModuleGrouperNACRS());
				// NACRS 3 Urgent and Emergency Care Centre
				case eModuleID.CurrentNACRS3:
					me = new cModuleElement(coreController, isProfile, eModuleType.NACRS, moduleID, "[NACRS] Level 3 AmCare", YELLOW);
					mda = new cModuleDataAccess("RecordID", "0", "0", "AppType", ((int)moduleID).ToString(), "NACRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleNACRS3(userID, coreController, me, mda, new cModuleTriggerNACRS(), new cModuleGrouperNACRS());
				// CJRRH
				case eModuleID.CurrentCJRRH:
					// Hip and knee have separate element types, notes tables and trigger classes,
					// and neither has a grouper.
					me = new cModuleElement(coreController, isProfile, eModuleType.CJRRH, moduleID, "[CJRR] Hip Canadian Joint Replacement Registry", GRAPE);
					mda = new cModuleDataAccess("RecordID", "0", "0", "AppType", ((int)moduleID).ToString(), "CJRRH_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleCJRRH(userID, coreController, me, mda, new cModuleTriggerCJRRH(), null);
				// CJRRK
				case eModuleID.CurrentCJRRK:
					me = new cModuleElement(coreController, isProfile, eModuleType.CJRRK, moduleID, "[CJRR] Knee Canadian Joint Replacement Registry", GRAPE);
					mda = new cModuleDataAccess("RecordID", "0", "0", "AppType", ((int)moduleID).ToString(), "CJRRK_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleCJRRK(userID, coreController, me, mda, new cModuleTriggerCJRRK(), null);
				// NRSA (CCRS QA VALREFEN Admission)
				case eModuleID.CurrentVALREFEN_Admit:
					me = new cModuleElement(coreController, isProfile, eModuleType.VALREFEN, moduleID, "[VALREFEN] Admission National Rehabilitation Reporting System", GRAPE);
					// The registry families (VALREFEN, CCRS, IRRS, MHRS) pass the column names "LinkID"
					// and "AppID" here. The other modules pass "0" and the numeric module id as
					// text. Keep to the family's pattern when adding a case.
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "VALREFEN_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					// Unlike the other four VALREFEN cases, admission has no case in
					// GetExtraSearchCriteriaF5, so its data access receives null for both criteria
					// sets. All five VALREFEN cases share cModuleTriggerVALREFEN and
					// cModuleGrouperVALREFEN.
					return new ModuleNRSA(userID, coreController, me, mda, new cModuleTriggerVALREFEN(), new cModuleGrouperVALREFEN());
				// NRSI (interim)
				case eModuleID.CurrentVALREFEN_Interim:
					me = new cModuleElement(coreController, isProfile, eModuleType.VALREFEN, moduleID, "[VALREFEN] Interim National Rehabilitation Reporting System", GRAPE);
					// Interim, discharge, post-discharge and follow-up omit the trailing true that
					// admission passes.
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "VALREFEN_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleNRSI(userID, coreController, me, mda, new cModuleTriggerVALREFEN(), new cModuleGrouperVALREFEN());
				// NRSD (CCRS QA VALREFEN Discharge)
				case eModuleID.CurrentVALREFEN_Disch:
					me = new cModuleElement(coreController, isProfile, eModuleType.VALREFEN, moduleID, "[VALREFEN] Discharge National Rehabilitation Reporting System", GRAPE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "VALREFEN_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleNRSD(userID, coreController, me, mda, new cModuleTriggerVALREFEN(), new cModuleGrouperVALREFEN());
				// NRSP (CCRS QA VALREFEN PD)
				case eModuleID.CurrentVALREFEN_Post:
					me = new cModuleElement(coreController, isProfile, eModuleType.VALREFEN, moduleID, "[VALREFEN] Post-Discharge National Rehabilitation Reporting System", GRAPE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "VALREFEN_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleNRSP(userID, coreController, me, mda, new cModuleTriggerVALREFEN(), new cModuleGrouperVALREFEN());
				// NRSF (CCRS QA VALREFEN FU)
				case eModuleID.CurrentVALREFEN_Follow:
					me = new cModuleElement(coreController, isProfile, eModuleType.VALREFEN, moduleID, "[VALREFEN] Follow-Up National Rehabilitation Reporting System", GRAPE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "VALREFEN_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleNRSF(userID, coreController, me, mda, new cModuleTriggerVALREFEN(), new cModuleGrouperVALREFEN());
				// CCRS QA AD
				case eModuleID.CurrentCCRS_0A:
					me = new cModuleElement(coreController, isProfile, eModuleType.CCRS, moduleID, "[MDS-AD] Admission Background Continuing Care Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "CCRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					// CCRS 0A, 09, 17, 06, 07 and 08 pass a null trigger, while 05, 01, 02 and 03
					// pass cModuleTriggerCCRS. Every CCRS case uses ModuleGrouperCCRS, and only 0A
					// passes the trailing true.
					return new ModuleCCRS0A(userID, coreController, me, mda, null, new ModuleGrouperCCRS());
				// CCRS QA BA
				case eModuleID.CurrentCCRS_09:
					me = new cModuleElement(coreController, isProfile, eModuleType.CCRS, moduleID, "[MDS-AD] Re-Entry Continuing Care Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "CCRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleCCRS09(userID, coreController, me, mda, null, new ModuleGrouperCCRS());
				// CCRS QA UP
				case eModuleID.CurrentCCRS_17:
					me = new cModuleElement(coreController, isProfile, eModuleType.CCRS, moduleID, "[MDS-UP] Update Record Continuing Care Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "CCRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleCCRS17(userID, coreController, me, mda, null, new ModuleGrouperCCRS());
				// CCRS QA QA
				case eModuleID.CurrentCCRS_05:
					me = new cModuleElement(coreController, isProfile, eModuleType.CCRS, moduleID, "[MDS-QA] Quarterly Assessment Continuing Care Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "CCRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleCCRS05(userID, coreController, me, mda, new cModuleTriggerCCRS(), new ModuleGrouperCCRS());
				// CCRS QA FA
				case eModuleID.CurrentCCRS_01:
					me = new cModuleElement(coreController, isProfile, eModuleType.CCRS, moduleID, "[MDS-FA] Full Admission Assessment Continuing Care Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "CCRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleCCRS01(userID, coreController, me, mda, new cModuleTriggerCCRS(), new ModuleGrouperCCRS());
				// CCRS QA A
				case eModuleID.CurrentCCRS_02:
					me = new cModuleElement(coreController, isProfile, eModuleType.CCRS, moduleID, "[MDS-FA] Full Assessment Continuing Care Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "CCRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleCCRS02(userID, coreController, me, mda, new cModuleTriggerCCRS(), new ModuleGrouperCCRS());
				// CCRS QA SC
				case eModuleID.CurrentCCRS_03:
					me = new cModuleElement(coreController, isProfile, eModuleType.CCRS, moduleID, "[MDS-FA] Significant Change Assessment Continuing Care Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "CCRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleCCRS03(userID, coreController, me, mda, new cModuleTriggerCCRS(), new ModuleGrouperCCRS());
				// CCRS QA DU
				case eModuleID.CurrentCCRS_06:
					me = new cModuleElement(coreController, isProfile, eModuleType.CCRS, moduleID, "[MDS-DC] Discharge-Return Not Anticipated Continuing Care Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "CCRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleCCRS06(userID, coreController, me, mda, null, new ModuleGrouperCCRS());
				// CCRS QA DH
				case eModuleID.CurrentCCRS_07:
					me = new cModuleElement(coreController, isProfile, eModuleType.CCRS, moduleID, "[MDS-DC] Discharge-Return Anticipated Continuing Care Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "CCRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleCCRS07(userID, coreController, me, mda, null, new ModuleGrouperCCRS());
				// CCRS QA RP
				case eModuleID.CurrentCCRS_08:
					me = new cModuleElement(coreController, isProfile, eModuleType.CCRS, moduleID, "[MDS-DC] Discharged Prior to Assessment Continuing Care Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "CCRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleCCRS08(userID, coreController, me, mda, null, new ModuleGrouperCCRS());
				// IRRS01
				case eModuleID.CurrentIRRS_01:
					me = new cModuleElement(coreController, isProfile, eModuleType.IRRS, moduleID, "[IRRS-1] First Assessment Integrated interRAI Reporting System", BLUE);
					// IRRS is the only family that passes a third column name, "EnctrID", where
					// all other cases pass "0". IRRS 01 and 0R pass the trailing true; 02 to 06 do
					// not.
					mda = new cModuleDataAccess("RecordID", "LinkID", "EnctrID", "AppType", "AppID", "IRRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleIRRS01(userID, coreController, me, mda, new cModuleTriggerIRRS(), new ModuleGrouperIRRS());
				// IRRS0R
				case eModuleID.CurrentIRRS_0R:
					me = new cModuleElement(coreController, isProfile, eModuleType.IRRS, moduleID, "[IRRS-R] Referral Request Integrated interRAI Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "EnctrID", "AppType", "AppID", "IRRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleIRRS0R(userID, coreController, me, mda, new cModuleTriggerIRRS(), new ModuleGrouperIRRS());
				// IRRS02
				case eModuleID.CurrentIRRS_02:
					me = new cModuleElement(coreController, isProfile, eModuleType.IRRS, moduleID, "[IRRS-2] Routine Reassessment Integrated interRAI Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "EnctrID", "AppType", "AppID", "IRRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleIRRS02(userID, coreController, me, mda, new cModuleTriggerIRRS(), new ModuleGrouperIRRS());
				// IRRS03
				case eModuleID.CurrentIRRS_03:
					me = new cModuleElement(coreController, isProfile, eModuleType.IRRS, moduleID, "[IRRS-3] Return Assessment Integrated interRAI Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "EnctrID", "AppType", "AppID", "IRRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleIRRS03(userID, coreController, me, mda, new cModuleTriggerIRRS(), new ModuleGrouperIRRS());
				// IRRS04
				case eModuleID.CurrentIRRS_04:
					me = new cModuleElement(coreController, isProfile, eModuleType.IRRS, moduleID, "[IRRS-4] Significant Change in Status Reassessment Integrated interRAI Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "EnctrID", "AppType", "AppID", "IRRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleIRRS04(userID, coreController, me, mda, new cModuleTriggerIRRS(), new ModuleGrouperIRRS());
				// IRRS05
				case eModuleID.CurrentIRRS_05:
					me = new cModuleElement(coreController, isProfile, eModuleType.IRRS, moduleID, "[IRRS-5] Discharge Assessment Integrated interRAI Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "EnctrID", "AppType", "AppID", "IRRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleIRRS05(userID, coreController, me, mda, new cModuleTriggerIRRS(), new ModuleGrouperIRRS());
				// IRRS06
				case eModuleID.CurrentIRRS_06:
					me = new cModuleElement(coreController, isProfile, eModuleType.IRRS, moduleID, "[IRRS-6] Discharge Tracking Only Integrated interRAI Reporting System", BLUE);
					mda = new cModuleDataAccess("RecordID", "LinkID", "EnctrID", "AppType", "AppID", "IRRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleIRRS06(userID, coreController, me, mda, new cModuleTriggerIRRS(), new ModuleGrouperIRRS());
				// MHRSA
				case eModuleID.CurrentMHRSA:
					// The MHRS cases name their own enum member instead of moduleID. Inside each
					// case the two are equal, so the element gets the same id either way. A and S
					// pass the trailing true; C, Q and D do not.
					me = new cModuleElement(coreController, isProfile, eModuleType.MHRS, eModuleID.CurrentMHRSA, "[MHRS] Mental Health Registry System - Full Admission ", GREEN);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "MHRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleMHRSA(userID, coreController, me, mda, new ModuleTriggerMHRS(), new ModuleGrouperMHRS());
				// MHRSS
				case eModuleID.CurrentMHRSS:
					me = new cModuleElement(coreController, isProfile, eModuleType.MHRS, eModuleID.CurrentMHRSS, "[MHRS] Mental Health Registry System - Short Stay ", GREEN);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "MHRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleMHRSS(userID, coreController, me, mda, new ModuleTriggerMHRS(), new ModuleGrouperMHRS());
				// MHRSC
				case eModuleID.CurrentMHRSC:
					me = new cModuleElement(coreController, isProfile, eModuleType.MHRS, eModuleID.CurrentMHRSC, "[MHRS] Mental Health Registry System - Change in Status ", GREEN);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "MHRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleMHRSC(userID, coreController, me, mda, new ModuleTriggerMHRS(), new ModuleGrouperMHRS());
				// MHRSQ
				case eModuleID.CurrentMHRSQ:
					me = new cModuleElement(coreController, isProfile, eModuleType.MHRS, eModuleID.CurrentMHRSQ, "[MHRS] Mental Health Registry System - Quarterly ", GREEN);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "MHRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleMHRSQ(userID, coreController, me, mda, new ModuleTriggerMHRS(), new ModuleGrouperMHRS());
				// MHRSD
				case eModuleID.CurrentMHRSD:
					me = new cModuleElement(coreController, isProfile, eModuleType.MHRS, eModuleID.CurrentMHRSD, "[MHRS] Mental Health Registry System - Discharge ", GREEN);
					mda = new cModuleDataAccess("RecordID", "LinkID", "0", "AppType", "AppID", "MHRS_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5);
					return new ModuleMHRSD(userID, coreController, me, mda, new ModuleTriggerMHRS(), new ModuleGrouperMHRS());
				// OCANC
				case eModuleID.CurrentOCAN_Core:
					me = new cModuleElement(coreController, isProfile, eModuleType.OCAN, moduleID, "[OCAN] Core OCAN Form", RED);
					// The OCAN cases pass neither a trigger nor a grouper, and neither criteria
					// helper lists them, so both criteria sets are null too.
					mda = new cModuleDataAccess("RecordID", "0", "0", "AppType", ((int)moduleID).ToString(), "OCAN_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleOCANC(userID, coreController, me, mda, null, null);
				// OCANS
				case eModuleID.CurrentOCAN_Self:
					me = new cModuleElement(coreController, isProfile, eModuleType.OCAN, moduleID, "[OCAN] Core + Self Form", RED);
					mda = new cModuleDataAccess("RecordID", "0", "0", "AppType", ((int)moduleID).ToString(), "OCAN_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleOCANS(userID, coreController, me, mda, null, null);
				// OCANF
				case eModuleID.CurrentOCAN_Full:
					me = new cModuleElement(coreController, isProfile, eModuleType.OCAN, moduleID, "[OCAN]  Full OCAN Form", RED);
					mda = new cModuleDataAccess("RecordID", "0", "0", "AppType", ((int)moduleID).ToString(), "OCAN_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleOCANF(userID, coreController, me, mda, null, null);
				// ZENVAFEN
				case eModuleID.CurrentZENVAFEN_Register:
					me = new cModuleElement(coreController, isProfile, eModuleType.ZENVAFEN, eModuleID.CurrentZENVAFEN_Register, "[ZENVAFEN] Cancer Care Registration", YELLOW);
					// Casting the named member gives the same text as casting moduleID, since this
					// case matched it. ZENVAFEN uses the CC_RecordNotes table rather than one
					// named after the module.
					mda = new cModuleDataAccess("RecordID", "0", "0", "AppType", ((int)eModuleID.CurrentZENVAFEN_Register).ToString(), "CC_RecordNotes", "VH_Record", "", extraSearchCriteriaF4, extraSearchCriteriaF5, true);
					return new ModuleZENVAFEN(userID, coreController, me, mda, new cModuleTriggerZENVAFEN(), null);
				// Any eModuleID member without a case lands here, as does an integer cast to the
				// enum that matches no member; no module is returned.
				default:
					throw new ArgumentException("No module definition.");
			}
		}

		/// <summary>
		/// Builds the F4 set for the listed ids and returns null, not the empty collection it
		/// allocated, for all others. Each entry is a cModuleExtraSearchTable built from a kind
		/// (From, Join or None), a table name or join clause, and a SQL predicate.
		/// </summary>
		private static IModuleExtraSearchTables GetExtraSearchCriteriaF4(eModuleID moduleID)
		{
			// Extra search tables for F4 search
			var eSearch = new cModuleExtraSearchTables();
			switch (moduleID)
			{
				// DAD and CCR use the same VH_Visit entry and split on SQL Server's isdate. DAD
				// keeps visits whose DischargeDate parses as a date (1) and CCR keeps those where
				// it does not (0), so a visit with a valid discharge date appears under DAD only.
				case eModuleID.CurrentDAD:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.From, "VH_Visit", " isdate(VH_Visit.DischargeDate) = 1 "));
					return eSearch;

				case eModuleID.CurrentCCR:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.From, "VH_Visit", " isdate(VH_Visit.DischargeDate) = 0 "));
					return eSearch;

				// The LEFT JOIN to LU_MISCodes, aliased em, keeps a row in three cases: its code
				// has no AmCareGroup (including when no code row matches), the group is CL, OT or
				// DI, or VH_Status.IsLiteSubmit is 4550 or 4551. Example: a visit with group ED
				// and IsLiteSubmit 0 fails all three tests and is dropped.
				case eModuleID.CurrentNACRS0:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.From, "VH_Visit", ""));
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.From, "VH_Status", ""));
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.Join, " LEFT JOIN LU_MISCodes em ON VH_VISIT.MISCode = em.RecordID", " ((em.AmCareGroup is null or em.AmCareGroup in ('CL', 'OT', 'DI')) or VH_Status.IsLiteSubmit in (4550, 4551)) "));
					return eSearch;

				// Levels 1 and 2 fall through to one set: IsFileCreate must be 4001 or 4003, and
				// the code group must be null or ED. A visit with no LU_MISCodes match passes the
				// group test, because the LEFT JOIN leaves em.AmCareGroup null.
				case eModuleID.CurrentNACRS1:
				case eModuleID.CurrentNACRS2:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.From, "VH_Status", " VH_Status.IsFileCreate in (4001,4003) "));
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.From, "VH_Visit", ""));
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.Join, " LEFT JOIN LU_MISCodes em ON VH_VISIT.MISCode = em.RecordID", " ((em.AmCareGroup is null or em.AmCareGroup = 'ED')) "));
					return eSearch;

				// Level 3 filters on VH_Status alone. The explicit null test is needed because IN
				// never matches a null in SQL, so a row with no IsLiteSubmit would otherwise be
				// dropped.
				case eModuleID.CurrentNACRS3:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.From, "VH_Status", " (VH_Status.IsLiteSubmit is null or VH_Status.IsLiteSubmit in (0, 4552)) "));
					return eSearch;

				// Rows whose status ValidateCode is 'C' are dropped. As an INNER JOIN, this also
				// drops rows whose Status has no LU_DEF_Status match, and a null ValidateCode
				// fails the <> 'C' test in SQL.
				case eModuleID.ChartDeficiency:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.From, "DEF_Information", ""));
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.Join, " INNER JOIN LU_DEF_Status em ON DEF_Information.Status = em.RecordID", " em.ValidateCode <> 'C' "));
					return eSearch;

				case eModuleID.ChartLocator:
					// The None kind with an empty table name adds only the predicate; the square
					// brackets quote the Status column name.
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " LOC_Record.[Status] = 0 "));
					return eSearch;
				// All other ids get null here, including CPI, VOL, VHST, ROI, SDS, CJRR, OCAN,
				// ZENVAFEN and every registry family.
				default:
					return null;
			}
		}

		/// <summary>
		/// Builds the F5 set for the registry ids; every other id, VALREFEN admission included,
		/// gets null. Several cases use an anti-join: a LEFT JOIN from CPI_Record to VH_Record with
		/// the predicate r.RecordID is null keeps a patient only when no joined record exists.
		/// </summary>
		private static IModuleExtraSearchTables GetExtraSearchCriteriaF5(eModuleID moduleID)
		{
			// Extra search tables for F5 search
			var eSearch = new cModuleExtraSearchTables();
			switch (moduleID)
			{

				// Interim and discharge share three predicates that must all hold: AssessmentType
				// 9001, a LinkID not already used by a record with AppID 100001, and a RecordID
				// with no VALREFEN_Administrative row of AdmitClass 9334.
				case eModuleID.CurrentVALREFEN_Disch:
				case eModuleID.CurrentVALREFEN_Interim:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " VH_Record.AssessmentType = 9001 "));
					// The inner LinkID is not null test matters. NOT IN against a list holding any
					// null matches no row, which would empty the whole search.
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " VH_Record.LinkID not in (select LinkID from VH_Record vhr where vhr.AppID = 100001 and vhr.LinkID is not null) "));
					// The \t puts a tab character into the SQL text, where it acts only as
					// whitespace before where.
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " VH_Record.RecordID not in (select RecordID from VALREFEN_Administrative\twhere AdmitClass = 9334) "));
					return eSearch;

				// Post-discharge keeps type 9002 records whose RecordID has no
				// VALREFEN_Administrative row with DischReason 9458; unlike follow-up, it does not
				// exclude by LinkID.
				case eModuleID.CurrentVALREFEN_Post:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " VH_Record.AssessmentType = 9002 "));
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " VH_Record.RecordID not in (select RecordID from VALREFEN_Administrative\twhere DischReason = 9458) "));
					return eSearch;

				case eModuleID.CurrentVALREFEN_Follow:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " VH_Record.AssessmentType = 9002 "));
					// Follow-up adds the LinkID exclusion with AppID 100002 in place of 100001, so
					// a record whose LinkID is already carried by such a record is left out.
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " VH_Record.LinkID not in (select LinkID from VH_Record vhr where vhr.AppID = 100002 and vhr.LinkID is not null) "));
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " VH_Record.RecordID not in (select RecordID from VALREFEN_Administrative\twhere DischReason = 9458) "));
					return eSearch;

				// A CPI_Record row qualifies only when it has no current VH_Record of AppType
				// 200000 other than types 26049, 26050 or 26051. Example: a patient whose only
				// current record of that AppType has type 26050 still qualifies, because the join
				// condition excludes that row.
				case eModuleID.CurrentCCRS_0A:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.Join, " left join VH_Record r on CPI_Record.RecordID = r.PatientID and r.AppType = 200000 and r.IsCurrent = 1 and" +
																						  "(r.AssessmentType <> 26049 and r.AssessmentType <> 26050 and r.AssessmentType <> 26051) ", " r.RecordID is null "));
					return eSearch;

				// 09 takes the opposite set: current records of exactly the three types that 0A's
				// join exempts.
				case eModuleID.CurrentCCRS_09:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " VH_Record.IsCurrent = 1 and VH_Record.AssessmentType in (26049, 26050, 26051) "));
					return eSearch;

				// Adds VH_Status as a source and requires AssessmentType 26041 together with
				// IsFileCreate 27089.
				case eModuleID.CurrentCCRS_17:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.From, "VH_Status", " VH_Record.AssessmentType = 26041 and VH_Status.IsFileCreate = 27089 "));
					return eSearch;

				// Keeps current records of type 26041, or of type 26042 when no record sharing its
				// LinkID has type 26043. The scalar subquery yields null when no such row exists,
				// which is what the is null test checks.
				case eModuleID.CurrentCCRS_01:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " (VH_Record.IsCurrent = 1 and (VH_Record.AssessmentType = 26041 or (VH_Record.AssessmentType = 26042 and (select r.RecordID from VH_Record r where r.LinkID = VH_Record.LinkID and r.AssessmentType = 26043) is null ))) "));
					return eSearch;

				// 08 keeps current records of type 26041, the same type that 01 accepts without
				// further conditions.
				case eModuleID.CurrentCCRS_08:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " VH_Record.IsCurrent = 1 and VH_Record.AssessmentType = 26041 "));
					return eSearch;

				// Five CCRS ids fall through to one predicate that admits nine assessment types,
				// all restricted to current records.
				case eModuleID.CurrentCCRS_05:
				case eModuleID.CurrentCCRS_02:
				case eModuleID.CurrentCCRS_03:
				case eModuleID.CurrentCCRS_06:
				case eModuleID.CurrentCCRS_07:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " VH_Record.IsCurrent = 1 and VH_Record.AssessmentType in (26042, 26043, 26044, 26045, 26046, 26047, 26048, 26052, 26053) "));
					return eSearch;

				// Same anti-join shape as CCRS 0A, for AppType 700000, with types 330005 and
				// 330006 exempt.
				case eModuleID.CurrentIRRS_01:
				case eModuleID.CurrentIRRS_0R:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.Join, " left join VH_Record r on CPI_Record.RecordID = r.PatientID and r.AppType = 700000 and r.IsCurrent = 1 and" +
																						  " (r.AssessmentType <> 330005 and r.AssessmentType <> 330006) ", " r.RecordID is null "));
					return eSearch;

				// IRRS 03 keeps current records of exactly the two types that the 01 and 0R join
				// exempts.
				case eModuleID.CurrentIRRS_03:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " VH_Record.IsCurrent = 1 and VH_Record.AssessmentType in (330005, 330006) "));
					return eSearch;

				// A record passes with one of the five listed types, or with type 330005 when
				// DischAssessType is 330022, or with 330006 when DischTrackType is 330032. isnull
				// turns a missing IRRS_SecA row into 0, which fails both comparisons. IsCurrent
				// sits in the ON clause, so a record whose IsCurrent is not 1 gets no IRRS_SecA
				// match. with (nolock) is a SQL Server hint that reads without shared locks.
				case eModuleID.CurrentIRRS_02:
				case eModuleID.CurrentIRRS_04:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.Join, " left join IRRS_SecA isa with (nolock) on VH_Record.RecordID = isa.RecordID and VH_Record.IsCurrent = 1 ", " (VH_Record.AssessmentType in (330000, 330001, 330002, 330003, 330004) or" +
																																																																											 " (VH_Record.AssessmentType = 330005 and isnull(isa.DischAssessType, 0) = 330022) or" +
																																																																											 " (VH_Record.AssessmentType = 330006 and isnull(isa.DischTrackType, 0) = 330032)) "));
					return eSearch;

				// IRRS 05 and 06 accept current records of all seven types named in the 02 and 04
				// test.
				case eModuleID.CurrentIRRS_05:
				case eModuleID.CurrentIRRS_06:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " VH_Record.IsCurrent = 1 and VH_Record.AssessmentType in (330000, 330001, 330002, 330003, 330004, 330005, 330006) "));
					return eSearch;

				// Same anti-join as CCRS 0A, for AppType 300000, with types 300005 and 300007
				// exempt.
				case eModuleID.CurrentMHRSA:
				case eModuleID.CurrentMHRSS:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.Join, " left join VH_Record r on CPI_Record.RecordID = r.PatientID and r.AppType = 300000 and r.IsCurrent = 1 and" +
																						  " (r.AssessmentType <> 300005 and r.AssessmentType <> 300007) ", " r.RecordID is null "));

					return eSearch;

				// Change, quarterly and discharge share one filter: current records of type
				// 300003, 300004 or 300006.
				case eModuleID.CurrentMHRSC:
				case eModuleID.CurrentMHRSQ:
				case eModuleID.CurrentMHRSD:
					eSearch.Include(new cModuleExtraSearchTable(eExtraTableType.None, "", " VH_Record.IsCurrent = 1 and VH_Record.AssessmentType in (300003, 300004, 300006) "));
					return eSearch;

				// The non-registry ids and VALREFEN admission return null.
				default:
					return null;
			}

		}
	}
}
