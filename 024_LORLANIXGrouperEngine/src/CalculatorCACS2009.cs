/*
 * Assigns a CACS cell, MAC, weight and description to one record. It reads the first diagnosis, up
 * to ten interventions with their attributes and up to five anaesthetic codes from the shared
 * holding object, and looks each step up in year-keyed tables. The constructor runs the whole
 * chain: the MAC from the diagnosis, then the lowest-ranked anaesthetic technique and intervention
 * split, then cell rules for anaesthesia, gender and discharge, then the rehab, mental health and
 * main-problem stages. The cell value "3000" marks a record for which no intervention produced a
 * cell, and each of those later stages acts only while the cell is still "3000".
 * IdentifyMajorInvestigativeTech writes the outputs and can run more than once per record.
 */
using System;
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;

namespace LORLANIX.GrouperEngine {
    //==============================
    //Methods associated with this  calculation
    //==============================
    //InitilizeCalculation
    //AssignMAC
    //AssignInterventionCells4_5_1
    //Anaesthetic_Loop4_5_2
    //Intervention_Loop4_5_3
    //LookUpInterventionSplit
    //AssignInterventionCells
    //AssignRehab
    //AssignMentalHealth
    //AssignCACSonMainProblem
    //AgeInYears
    //IdentifyMajorInvestigativeTech
    internal class CalculatorCACS2009 {
        private MainDataAccess grouperDataAccess;
        private GlobalDataHolding grouperDataHolding;

        /// <summary>
        /// Gender code of the first diagnosis; AssignCACSonMainProblem sends a mismatch with the
        /// patient's gender to 9990.
        /// </summary>
        private string cDiagGender;
        /// <summary>
        /// First split from the MAC lookup, the starting point for the main-problem split and age
        /// lookups.
        /// </summary>
        private string cCACSSplit1;
        private string cacsCell;
        private string mac;
        private string acwValue;
        private string cacsDescription;
        /// <summary>
        /// CACS_* fields hold the intervention, location, status, extent and technique codes behind
        /// the chosen cell; later stages blank them whenever 9990, a discharge cell or a 7000/7100
        /// cell is set.
        /// </summary>
        string CACS_INTERVENTION_CODE;
        string CACS_LOCATION_ATTRIBUTE_CODE;
        string CACS_STATUS_ATTRIBUTE_CODE;
        string CACS_EXTENT_ATTRIBUTE_CODE;
        string CACS_ANAESTHETIC_TECHNIQUE_CODE;
        /// <summary>
        /// LOW_* fields hold the best candidate seen so far, the one with the smallest rank;
        /// CURRENT_* fields hold the candidate being tested.
        /// </summary>
        string LOW_INTERVENTION_CODE;
        string LOW_LOCATION;
        string LOW_ANAESTHETIC_FLAG;
        string LOW_ANAESTHETIC_TECHNIQUE;
        string LOW_INTERVENTION_SPLIT_CODE;
        string LOW_GENDER_VALIDATION_CODE;
        string CURRENT_GENDER_VALIDATION_CODE;
        string CURRENT_INTERVENTION_CODE;
        string CURRENT_INTERVENTION_SPLIT_CODE;
        string CURRENT_LOCATION;
        string CURRENT_ANAESTHETIC_FLAG;
        string CURRENT_INTERVENTION_SPLIT_RANK;
        string CURRENT_ANAESTHETIC_RANK;
        string LOW_INTERVENTION_SPLIT_RANK;
        string LOW_ANAESTHETIC_RANK;
        string MIT_CODE;
        int MIN_RANK;
        /// <summary>
        /// These start empty, so a null slot 0 leaves them as "" and the later string tests compare
        /// against "" rather than null.
        /// </summary>
        string diagCodes1 = "";
        string intervCodes1 = "";
        string intervExtent1 = "";
        string intervStatus1 = "";
        string intervLocation1 = "";
        string intervAnest1 = "";
        string intervOOH1 = "";

        public CalculatorCACS2009(MainDataAccess da1, GlobalDataHolding dh1) {
            grouperDataHolding = dh1;
            grouperDataAccess = da1;
            InitilizeCalculation();
        }

        /// <summary>
        /// Only the first diagnosis and the first intervention's attributes are copied here; the
        /// ranking loops read all slots straight from the holding object.
        /// </summary>
        private void InitilizeCalculation() {
            if (grouperDataHolding.GetDiagnosisCodes[0] != null) {
                diagCodes1 = grouperDataHolding.GetDiagnosisCodes[0];
            }
            if (grouperDataHolding.GetinterventionCodes[0] != null) {
                intervCodes1 = grouperDataHolding.GetinterventionCodes[0];
            }
            if (grouperDataHolding.GetIntervExtCodes[0] != null) {
                intervExtent1 = grouperDataHolding.GetIntervExtCodes[0];
            }
            if (grouperDataHolding.GetIntervLocCodes[0] != null) {
                intervLocation1 = grouperDataHolding.GetIntervLocCodes[0];
            }
            if (grouperDataHolding.GetIntervStatusCodes[0] != null) {
                intervStatus1 = grouperDataHolding.GetIntervStatusCodes[0];
            }
            if (grouperDataHolding.GetIntervAnestCodes[0] != null) {
                intervAnest1 = grouperDataHolding.GetIntervAnestCodes[0];
            }
            if (grouperDataHolding.GetIntervOOHCodes[0] != null) {
                intervOOH1 = grouperDataHolding.GetIntervOOHCodes[0];
            }
            // The rank start values must be set before the loops run, because a candidate is kept
            // only if its rank is below the current low. A technique ranked 99 or higher, or a
            // split ranked 999 or higher, can therefore never be chosen.
            CURRENT_INTERVENTION_SPLIT_RANK = "999";
            CURRENT_ANAESTHETIC_RANK = "99";
            LOW_INTERVENTION_SPLIT_RANK = "999";
            LOW_ANAESTHETIC_RANK = "99";
            AssignMAC();
        }

        private void AssignMAC() {
            // No diagnosis, or a diagnosis with no MAC row, gives cell 9990 with MAC 99 and goes
            // straight to weighting, skipping every intervention, rehab and mental health stage.
            if (diagCodes1 == "") {
                cacsCell = "9990";
                mac = "99";
                IdentifyMajorInvestigativeTech();
            }
            else {
                System.Data.DataView dv = grouperDataAccess.CACS_AssignMAC2009(grouperDataHolding.GrouperYear, diagCodes1);
                if (dv.Count != 0) {
                    cCACSSplit1 = dv[0]["CACS_SPLIT1_CODE"].ToString();
                    mac = dv[0]["MAC_CODE"].ToString();
                    cDiagGender = dv[0]["DIANOSIS_GENDER_VALIDATION_CODE"].ToString();
                    // Ranking must finish before AssignInterventionCells reads the LOW_* values.
                    AssignInterventionCells4_5_1();
                    AssignInterventionCells();
                } else {
                    cacsCell = "9990";
                    mac = "99";
                    IdentifyMajorInvestigativeTech();
                }
            }
        }

        private void AssignInterventionCells4_5_1() {
            // With no first intervention both loops are skipped, so the split rank stays "999" and
            // AssignInterventionCells also ends at cell 3000.
            if (grouperDataHolding.GetinterventionCodes[0] != "" && grouperDataHolding.GetinterventionCodes[0] != null) {
                Anaesthetic_Loop4_5_2();
                Intervention_Loop4_5_3();
            } else {
                cacsCell = "3000";
            }
        }

        private void Anaesthetic_Loop4_5_2() {
            // Keeps the technique with the lowest numeric rank across all five slots; ties keep
            // the earlier slot because the test is strict. Example: ranks 3, 1, 1 in slots 0 to 2
            // keep slot 1. Codes with no rank row are skipped, and a rank that does not parse as a
            // 16-bit number throws.
            for (int i = 0; i < 5; i++) {
                if (grouperDataHolding.GetIntervAnestCodes[i] != null && grouperDataHolding.GetIntervAnestCodes[i].Length > 0) {
                    System.Data.DataView dv = grouperDataAccess.CACS_AnaestheticRank(grouperDataHolding.GrouperYear, grouperDataHolding.GetIntervAnestCodes[i]);
                    if (dv.Count != 0) {
                        CURRENT_ANAESTHETIC_RANK = dv[0]["ANAESTHETIC_RANK"].ToString();
                        if (Convert.ToInt16(CURRENT_ANAESTHETIC_RANK) < Convert.ToInt16(LOW_ANAESTHETIC_RANK)) {
                            LOW_ANAESTHETIC_RANK = CURRENT_ANAESTHETIC_RANK;
                            LOW_ANAESTHETIC_TECHNIQUE = grouperDataHolding.GetIntervAnestCodes[i];
                        }
                    }
                }
            }
        }

        private void Intervention_Loop4_5_3() {
            for (int i = 0; i < 10; i++) {
                // Skips empty or null codes, and slots whose OOH code is "Y" or whose status is
                // "A".
                if (grouperDataHolding.GetinterventionCodes[i] != "" && grouperDataHolding.GetinterventionCodes[i] != null && grouperDataHolding.GetIntervOOHCodes[i] != "Y" && grouperDataHolding.GetIntervStatusCodes[i] != "A") {
                    System.Data.DataView excludeDataView = grouperDataAccess.CACS_Anaesthetic_Exclution(grouperDataHolding.GrouperYear, grouperDataHolding.GetinterventionCodes[i], LOW_ANAESTHETIC_TECHNIQUE);
                    // A row in the exclusion table for this intervention and the lowest-ranked
                    // technique drops the intervention from the ranking.
                    if (excludeDataView.Count != 0) {
                    } else {
                        // The lookup tries code plus location first. Only if that finds nothing
                        // does it retry by code alone, and then the candidate carries an empty
                        // location.
                        System.Data.DataView intervAssDataView1 = grouperDataAccess.CACS_IntervAss4_5_3_2(grouperDataHolding.GrouperYear, grouperDataHolding.GetinterventionCodes[i], grouperDataHolding.GetIntervLocCodes[i]);
                        if (intervAssDataView1.Count != 0) {
                            CURRENT_ANAESTHETIC_FLAG = intervAssDataView1[0]["AnaesFlag"].ToString();
                            CURRENT_INTERVENTION_SPLIT_CODE = intervAssDataView1[0]["IntervSplit"].ToString();
                            CURRENT_GENDER_VALIDATION_CODE = intervAssDataView1[0]["IntervGender"].ToString();
                            CURRENT_INTERVENTION_CODE = intervAssDataView1[0]["IntervCode"].ToString();
                            CURRENT_LOCATION = intervAssDataView1[0]["LocAttribute"].ToString();
                            LookUpInterventionSplit();
                        } else {
                            System.Data.DataView intervAssDataView2 = grouperDataAccess.CACS_IntervAss4_5_3_3(grouperDataHolding.GrouperYear, grouperDataHolding.GetinterventionCodes[i]);
                            if (intervAssDataView2.Count != 0) {
                                CURRENT_ANAESTHETIC_FLAG = intervAssDataView2[0]["AnaesFlag"].ToString();
                                CURRENT_INTERVENTION_SPLIT_CODE = intervAssDataView2[0]["IntervSplit"].ToString();
                                CURRENT_GENDER_VALIDATION_CODE = intervAssDataView2[0]["IntervGender"].ToString();
                                CURRENT_INTERVENTION_CODE = intervAssDataView2[0]["IntervCode"].ToString().Trim();
                                CURRENT_LOCATION = "";
                                LookUpInterventionSplit();
                            }
                        }
                    }
                }
            }
        }

        private void LookUpInterventionSplit() {
            // A split with no rank row is ignored. A lower rank replaces the LOW_* fields
            // together, so the winning code, location, flag and gender come from one candidate;
            // the technique is not among them and still comes from the anaesthetic loop. Example:
            // splits ranked 40 then 25 keep the second; 25 then 25 keep the first.
            System.Data.DataView dv = grouperDataAccess.CACS_Interv_Split4_5_3_4(grouperDataHolding.GrouperYear, CURRENT_INTERVENTION_SPLIT_CODE);
            if (dv.Count != 0) {
                CURRENT_INTERVENTION_SPLIT_RANK = dv[0]["INTERVENTION_RANK"].ToString();
                if (Convert.ToInt32(CURRENT_INTERVENTION_SPLIT_RANK) < Convert.ToInt32(LOW_INTERVENTION_SPLIT_RANK)) {
                    LOW_INTERVENTION_SPLIT_RANK = CURRENT_INTERVENTION_SPLIT_RANK;
                    LOW_INTERVENTION_SPLIT_CODE = CURRENT_INTERVENTION_SPLIT_CODE;
                    LOW_INTERVENTION_CODE = CURRENT_INTERVENTION_CODE;
                    LOW_LOCATION = CURRENT_LOCATION;
                    LOW_ANAESTHETIC_FLAG = CURRENT_ANAESTHETIC_FLAG;
                    LOW_GENDER_VALIDATION_CODE = CURRENT_GENDER_VALIDATION_CODE;
                }
            }
        }

        private void AssignInterventionCells() {
            // A ranked winner supplies the output intervention, location and technique codes, with
            // status and extent blanked.
            if (LOW_INTERVENTION_SPLIT_RANK != "999") {
                CACS_INTERVENTION_CODE = LOW_INTERVENTION_CODE;
                CACS_LOCATION_ATTRIBUTE_CODE = LOW_LOCATION;
                CACS_ANAESTHETIC_TECHNIQUE_CODE = LOW_ANAESTHETIC_TECHNIQUE;
                CACS_STATUS_ATTRIBUTE_CODE = "";
                CACS_EXTENT_ATTRIBUTE_CODE = "";
            }
            // With no ranked split, the fallback is split 3000 with flag 8. The flag-8 step below
            // then sets the cell to 3000, which lets the rehab and mental health stages run.
            if (LOW_INTERVENTION_SPLIT_RANK == "999") {
                LOW_INTERVENTION_SPLIT_CODE = "3000";
                LOW_ANAESTHETIC_FLAG = "8";
            }
            // A split that needs anaesthesia goes to 9990 when no technique was ranked. Otherwise
            // the split, flag and technique are refined from the table. If that table has no row,
            // the visit also goes to 9990.
            if (LOW_ANAESTHETIC_FLAG == "Y") {
                if (LOW_ANAESTHETIC_RANK == "99") {
                    cacsCell = "9990";
                    CACS_INTERVENTION_CODE = "";
                    CACS_LOCATION_ATTRIBUTE_CODE = "";
                    CACS_ANAESTHETIC_TECHNIQUE_CODE = "";
                } else if (LOW_ANAESTHETIC_RANK != "99") {
                    System.Data.DataView dv = grouperDataAccess.CACS_Interv_Split4_5_6_2(grouperDataHolding.GrouperYear, LOW_INTERVENTION_SPLIT_CODE, LOW_ANAESTHETIC_FLAG, LOW_ANAESTHETIC_TECHNIQUE);
                    if (dv.Count != 0) {
                        cacsCell = dv[0]["CACSCode"].ToString();
                        // The refined row can change the flag; if it comes back as 8, the next
                        // step replaces the cell with the refined split code.
                        LOW_INTERVENTION_SPLIT_CODE = dv[0]["IntervSplit"].ToString();
                        LOW_ANAESTHETIC_FLAG = dv[0]["AnaesFlag"].ToString();
                        LOW_ANAESTHETIC_TECHNIQUE = dv[0]["AnaesTech"].ToString();
                    } else {
                        cacsCell = "9990";
                        CACS_INTERVENTION_CODE = "";
                        CACS_LOCATION_ATTRIBUTE_CODE = "";
                        CACS_ANAESTHETIC_TECHNIQUE_CODE = "";
                    }
                }
            }
            // Flag 8 makes the split code itself the cell; any other flag leaves the cell as set
            // before.
            if (LOW_ANAESTHETIC_FLAG == "8") {
                cacsCell = LOW_INTERVENTION_SPLIT_CODE;
            }
            // The gender check runs after the cell is chosen and overrides it. A winner limited to
            // one gender sends the record to 9990 unless its code is B, the patient's gender is O
            // or the two codes match. Example: code F with a patient of M gives 9990.
            if (LOW_GENDER_VALIDATION_CODE != "B" && grouperDataHolding.Gender != "O" && LOW_GENDER_VALIDATION_CODE != grouperDataHolding.Gender && LOW_GENDER_VALIDATION_CODE != null) {
                cacsCell = "9990";
                CACS_INTERVENTION_CODE = "";
                CACS_LOCATION_ATTRIBUTE_CODE = "";
                CACS_ANAESTHETIC_TECHNIQUE_CODE = "";
            }
            // Discharge disposition 02 or 11 overrides every earlier cell with 7010 or 7000. The
            // third branch takes every other value, null included.
            if (grouperDataHolding.DischargeDisp == "02") {
                cacsCell = "7010";
                CACS_INTERVENTION_CODE = "";
                CACS_LOCATION_ATTRIBUTE_CODE = "";
                CACS_ANAESTHETIC_TECHNIQUE_CODE = "";
                IdentifyMajorInvestigativeTech();
            } else if (grouperDataHolding.DischargeDisp == "11") {
                cacsCell = "7000";
                CACS_INTERVENTION_CODE = "";
                CACS_LOCATION_ATTRIBUTE_CODE = "";
                CACS_ANAESTHETIC_TECHNIQUE_CODE = "";
                IdentifyMajorInvestigativeTech();
            } else if (grouperDataHolding.DischargeDisp != "11" && grouperDataHolding.DischargeDisp != "02") {
                // A split that itself maps to 7000 or 7100 loses its intervention codes, as the
                // discharge cells do.
                if (cacsCell == "7000" || cacsCell == "7100") {
                    CACS_INTERVENTION_CODE = "";
                    CACS_LOCATION_ATTRIBUTE_CODE = "";
                    CACS_ANAESTHETIC_TECHNIQUE_CODE = "";
                }
                IdentifyMajorInvestigativeTech();
            }
            // Reached on every path, after the weights have already been written once; later
            // stages may write them again.
            AssignRehab();
        }

        private void AssignRehab() {
            // A null category means no rehab match was found; the empty split is what the category
            // lookup receives when the diagnosis has no rehab split.
            string rehabIntervCat = null;
            string rehabDiagSplit = "";

            // Rehab applies only to cell 3000 with a first intervention that is not OOH "Y" and
            // not status "A"; everything else passes on to mental health.
            if (cacsCell != "3000") {
                AssignMentalHealth();
            } else if (intervOOH1 == "Y" || intervStatus1 == "A") {
                AssignMentalHealth();
            } else {
                // Three tries from most to least specific: the record's status and program, then
                // status 98 with the program, then 98 for both. Only a match on the first try
                // keeps a status attribute on the output.
                System.Data.DataView dv1 = grouperDataAccess.CACS_RehabInterv(grouperDataHolding.GrouperYear, intervCodes1, intervStatus1, grouperDataHolding.ProgramCode);
                if (dv1.Count != 0) {
                    rehabIntervCat = dv1[0]["IntervCat"].ToString();
                    CACS_STATUS_ATTRIBUTE_CODE = dv1[0]["StatusAttribute"].ToString();
                    intervStatus1 = "";
                } else {
                    System.Data.DataView dv2 = grouperDataAccess.CACS_RehabInterv(grouperDataHolding.GrouperYear, intervCodes1, "98", grouperDataHolding.ProgramCode);
                    if (dv2.Count != 0) {
                        rehabIntervCat = dv2[0]["IntervCat"].ToString();
                        CACS_STATUS_ATTRIBUTE_CODE = "";
                        intervStatus1 = "";
                    } else {
                        System.Data.DataView dv3 = grouperDataAccess.CACS_RehabInterv(grouperDataHolding.GrouperYear, intervCodes1, "98", "98");
                        if (dv3.Count != 0) {
                            rehabIntervCat = dv3[0]["IntervCat"].ToString();
                            CACS_STATUS_ATTRIBUTE_CODE = "";
                            intervStatus1 = "";
                        }
                    }
                }
                if (rehabIntervCat != null) {
                    CACS_INTERVENTION_CODE = intervCodes1;
                    CACS_LOCATION_ATTRIBUTE_CODE = "";
                    CACS_EXTENT_ATTRIBUTE_CODE = "";
                    CACS_ANAESTHETIC_TECHNIQUE_CODE = "";
                }
                if (rehabIntervCat == null) {
                    AssignMentalHealth();
                } else {
                    // The cell comes from the diagnosis split and intervention category. With no
                    // row it falls back to the split itself, which is empty if the diagnosis had
                    // no rehab split.
                    System.Data.DataView dv4 = grouperDataAccess.CACS_RehabDiagSplitAss(grouperDataHolding.GrouperYear, diagCodes1);
                    if (dv4.Count != 0) rehabDiagSplit = dv4[0]["RehabDiagSplit"].ToString();
                    System.Data.DataView dv5 = grouperDataAccess.CACS_RehabIntervCatAss(grouperDataHolding.GrouperYear, rehabDiagSplit, rehabIntervCat);
                    if (dv5.Count != 0) cacsCell = dv5[0]["CACSCode"].ToString(); else cacsCell = rehabDiagSplit;
                    IdentifyMajorInvestigativeTech();
                }
            }
        }

        private void AssignMentalHealth() {
            string mhIntervSplit = null;

            // A cell other than 3000, OOH "Y" or status "A" goes on to the main-problem stage,
            // which sends any cell other than 3000 straight to weighting.
            if (cacsCell != "3000" || intervOOH1 == "Y" || intervStatus1 == "A") {
                AssignCACSonMainProblem();
            } else {
                // Four tries in order, each only if the previous one found nothing: by program, by
                // extent, by status, then a generic lookup. A match on the first two blanks both
                // status and extent, the status try keeps them, and the generic try blanks only
                // the output attributes.
                System.Data.DataView dv1 = grouperDataAccess.CACS_MHIntervAss(grouperDataHolding.GrouperYear, intervCodes1, grouperDataHolding.ProgramCode);
                if (dv1.Count != 0) {
                    mhIntervSplit = dv1[0]["MHIntervSplit"].ToString();
                    intervExtent1 = "";
                    intervStatus1 = "";
                    CACS_STATUS_ATTRIBUTE_CODE = "";
                    CACS_EXTENT_ATTRIBUTE_CODE = "";
                }
                if (mhIntervSplit == null) {
                    System.Data.DataView dv2 = grouperDataAccess.CACS_MHIntervAssE(grouperDataHolding.GrouperYear, intervCodes1, intervExtent1);
                    if (dv2.Count != 0) {
                        mhIntervSplit = dv2[0]["MHIntervSplit"].ToString();
                        intervExtent1 = "";
                        intervStatus1 = "";
                        CACS_STATUS_ATTRIBUTE_CODE = "";
                        CACS_EXTENT_ATTRIBUTE_CODE = "";
                    }
                }
                if (mhIntervSplit == null) {
                    System.Data.DataView dv3 = grouperDataAccess.CACS_MHIntervAssS(grouperDataHolding.GrouperYear, intervCodes1, intervStatus1);
                    if (dv3.Count != 0) mhIntervSplit = dv3[0]["MHIntervSplit"].ToString();
                }
                if (mhIntervSplit == null) {
                    System.Data.DataView dv4 = grouperDataAccess.CACS_MHIntervAss98(grouperDataHolding.GrouperYear, intervCodes1);
                    if (dv4.Count != 0) {
                        mhIntervSplit = dv4[0]["MHIntervSplit"].ToString();
                        CACS_STATUS_ATTRIBUTE_CODE = "";
                        CACS_EXTENT_ATTRIBUTE_CODE = "";
                    }
                }
                if (mhIntervSplit != null) {
                    CACS_INTERVENTION_CODE = intervCodes1;
                    CACS_LOCATION_ATTRIBUTE_CODE = "";
                    CACS_ANAESTHETIC_TECHNIQUE_CODE = "";
                }
                if (mhIntervSplit == null) {
                    AssignCACSonMainProblem();
                } else {
                    // A mental health cell sets the MAC to 19, whatever the diagnosis lookup gave.
                    // Without a diagnosis-type row the split itself becomes the cell.
                    System.Data.DataView dv5 = grouperDataAccess.CACS_MHDiagTypeAss(grouperDataHolding.GrouperYear, diagCodes1, mhIntervSplit);
                    if (dv5.Count != 0) cacsCell = dv5[0]["CACSCode"].ToString(); else cacsCell = mhIntervSplit;
                    mac = "19";
                    IdentifyMajorInvestigativeTech();
                }
            }
        }

        private void AssignCACSonMainProblem() {
            string cacsSplit2 = "";
            // Any cell other than 3000 is settled by this point and only needs weighting.
            if (cacsCell != "3000") {
                IdentifyMajorInvestigativeTech();
            } else if ((cDiagGender == "M" || cDiagGender == "F") && cDiagGender != grouperDataHolding.Gender) {
                cacsCell = "9990";
                IdentifyMajorInvestigativeTech();
            } else {
                // The second split is refined only when the year has any minor investigative
                // technique row; otherwise, or when no split row exists, the first split carries
                // through. The age lookup then refines it, falling back to the split unchanged.
                System.Data.DataView dv1 = grouperDataAccess.CACS_MinorInvestTech(grouperDataHolding.GrouperYear);
                if (dv1.Count != 0) {
                    System.Data.DataView dv2 = grouperDataAccess.CACS_MinorInvestTechSplit(grouperDataHolding.GrouperYear, cCACSSplit1);
                    if (dv2.Count != 0) cacsSplit2 = dv2[0]["CACSSplit2"].ToString(); else cacsSplit2 = cCACSSplit1;
                } else {
                    cacsSplit2 = cCACSSplit1;
                }
                System.Data.DataView dv3 = grouperDataAccess.CACS_AgeSplit(grouperDataHolding.GrouperYear, cacsSplit2, AgeInYears());
                if (dv3.Count != 0) cacsCell = dv3[0]["CACSCode"].ToString(); else cacsCell = cacsSplit2;
                IdentifyMajorInvestigativeTech();
            }
        }

        /// <summary>
        /// Reads the raw age from the holding object, not the values normalised by CalculatorAge.
        /// Months of 12 or more are divided with truncation (30 months gives 2), days and under 12
        /// months give 0, and years or any other code return the units unchanged.
        /// </summary>
        private int AgeInYears() {
            if (grouperDataHolding.AgeCode == "M" && grouperDataHolding.AgeUnits >= 12) {
                return grouperDataHolding.AgeUnits / 12;
            } else if (grouperDataHolding.AgeCode == "Y") {
                return grouperDataHolding.AgeUnits;
            } else if (grouperDataHolding.AgeCode == "D") {
                return 0;
            } else if (grouperDataHolding.AgeCode == "M" && grouperDataHolding.AgeUnits < 12) {
                return 0;
            } else {
                return grouperDataHolding.AgeUnits;
            }
        }

        private void IdentifyMajorInvestigativeTech() {
            string cacsMajorTechIndicator;
            // The indicator is the year's first MajorInvTech value, or "0" when the table has no
            // row.
            System.Data.DataView dv1 = grouperDataAccess.CACS_MajorInvestTech(grouperDataHolding.GrouperYear);
            if (dv1.Count != 0) cacsMajorTechIndicator = dv1[0]["MajorInvTech"].ToString();
            else cacsMajorTechIndicator = "0";
            // The cell is tested as a substring of "7000|7010", which matches both cells; with a
            // non-zero indicator either one becomes 9990 before weighting.
            if (cacsCell != null && "7000|7010".Contains(cacsCell) && cacsMajorTechIndicator != "0") cacsCell = "9990";
            System.Data.DataView dv2 = grouperDataAccess.CACS_WeightAss(grouperDataHolding.GrouperYear, cacsCell, cacsMajorTechIndicator);
            if (dv2.Count != 0) {
                acwValue = dv2[0]["CACSRIW"].ToString();
                cacsDescription = dv2[0]["CACSDescription"].ToString();
            } else {
                acwValue = null;
                cacsDescription = null;
            }
            // Cell 9990 with no weight row still gets weight 0.0000; any other cell without a row
            // writes a null weight and description.
            if (cacsCell == "9990" && acwValue == null) acwValue = "0.0000";
            // All four values are written on every call, so the values from the last call are the
            // record's result.
            grouperDataHolding.ACWValue = acwValue;
            grouperDataHolding.CACSValue = cacsCell;
            grouperDataHolding.CACSDescription = cacsDescription;
            grouperDataHolding.MACValue = mac;
        }
    }
}
