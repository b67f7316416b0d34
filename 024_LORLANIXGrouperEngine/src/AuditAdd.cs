/*
 * Compares freshly calculated grouper results in the shared GlobalDataHolding object with the rows
 * already stored for the same UID and grouper year, writes one audit row per differing field
 * through MainDataAccess, and then saves the current results. Everything runs from the
 * constructor, and only when UID parses as an int; InitilizeCalculation then picks the CMG, CACS
 * or DPG path from InstType and GrouperYear. Each path reads the stored rows and compares them
 * field by field, and the GrouperChange field records whether a key value moved or a stored row
 * was missing. That flag decides whether status and validation updates run before the save methods
 * write values back.
 */
using System;
using System.Data;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// Checks which fields are different and inserts an audit record for each changed field
    /// </summary>
    class AuditAdd
    {
        //* used to access the grouper database and various functions
        LORLANIX.GrouperEngine.DataAccess.MainDataAccess cmgDataAccess;
        //* Holds various grouper variables
        LORLANIX.GrouperEngine.Interface.GlobalDataHolding cmgDataHolding;
        //* if the grouper has changed (if no chagnes returned then don't update.)
        bool GrouperChange = false;

        /// <summary>
        /// Initilize Grouper
        /// </summary>
        /// <param name="da1">Grouper Data Access</param>
        /// <param name="dh1">Global Data Holding reference</param>
        public AuditAdd(LORLANIX.GrouperEngine.DataAccess.MainDataAccess da1, LORLANIX.GrouperEngine.Interface.GlobalDataHolding dh1)
        {
            //* set the global data holding
            cmgDataHolding = dh1;
            //* set the da
            cmgDataAccess = da1;
            //* load the PPC data if it contains a UID.
            if (IsNumeric(cmgDataHolding.UID))
            {
                //* start the validation and grouper calculation
                InitilizeCalculation();
            }

        }

        /// <summary>
        /// Initilize the grouper calculation and validation
        /// </summary>
        private void InitilizeCalculation()
        {
            //* if the institution does cmg grouper option
            if (cmgDataHolding.InstType == "A")
            {


                // GrouperYear is parsed with int.Parse, so a non-numeric year throws
                // FormatException here. For InstType "A", a year such as 2010 runs only the DPG
                // audit, which saves both DPG and CMG data. A year of 2011 or later runs the CACS
                // audit with DADCACS set.
                if (int.Parse(cmgDataHolding.GrouperYear) < 2011)
                {
                    //* DAD DPG
                    DoDPGAuditAdd();
                }
                else
                {
                    // Passing true skips the CACSON_RIW comparison. It also forces the level-3
                    // status and validation calls in DoCACSAuditAdd, whatever LevelCode holds.
                    DoCACSAuditAdd(true);
                }
            }
            else if (cmgDataHolding.InstType == "1")
            {
                //* CMG
                DoCMGAuditAdd();
            }
            else if (cmgDataHolding.InstType == "5")
            {
                //* CACS
                DoCACSAuditAdd();
            }
        }

        /// <summary>
        /// Writes an audit record for a changed field
        /// </summary>
        private void ChangeAuditValue(string FieldChanged, string OldValue, string NewValue)
        {
            // Every audit row is keyed by the current UID and GrouperYear. The old and new values
            // arrive as the strings the callers built, so a blank stored value is passed as an
            // empty string.
            cmgDataAccess.UpdateGrouperAudit(cmgDataHolding.UID, cmgDataHolding.GrouperYear, FieldChanged, OldValue, NewValue);
        }

        /// <summary>
        /// Initilize the grouper audit validation and grouper routines.
        /// </summary>
        private void DoCMGAuditAdd()
        {
            //* if record is not a pre grouped record then
            if (int.Parse(cmgDataHolding.OptimizeOccurrence) == 1)
            {     //* not a prempt record fill all the forms back out.
                // When OptimizeOccurrence isn't 1, this whole comparison block is skipped and
                // GrouperChange stays false. Such records get no status or validation update, but
                // they are still saved below. int.Parse throws if OptimizeOccurrence is not an
                // integer string.
                System.Data.DataView dv1 = cmgDataAccess.FindCMGData(cmgDataHolding.UID, cmgDataHolding.GrouperYear);
                // Only the first row of the view is compared. An empty view means no CMG result is
                // stored yet; the else branch counts that as a change without writing any audit
                // rows.
                if (dv1.Count > 0)
                {
                    // A DBNull column becomes an empty string through ToString, so IsNullOrEmpty
                    // catches both a null and a blank stored value. Because the test is an OR, a
                    // blank stored CMG writes an audit row even when the current CMGValue is also
                    // blank, recording "" to "".
                    if (string.IsNullOrEmpty(dv1[0]["CMG"].ToString()) || cmgDataHolding.CMGValue != dv1[0]["CMG"].ToString())
                    {
                        // The audit label is usually the column name, but not always. CMG_RIW is
                        // logged as "RIW", CMG_ELOS as "ELOS" and FlaggedIntervFactorCount as
                        // "FlaggedIntervStatus", so anything reading the audit must use these
                        // labels.
                        ChangeAuditValue("CMG", dv1[0]["CMG"].ToString(), cmgDataHolding.CMGValue);
                        // Setting GrouperChange here is what later triggers UpdateValidation and,
                        // for flagged records, UpdateRecordStatus. A CMG difference alone is
                        // enough to do that.
                        GrouperChange = true;
                    }
                    // MCC is compared as an exact string, so any difference in padding or case
                    // counts as a change and is audited.
                    if (string.IsNullOrEmpty(dv1[0]["MCC"].ToString()) || cmgDataHolding.MCCValue != dv1[0]["MCC"].ToString())
                    {
                        ChangeAuditValue("MCC", dv1[0]["MCC"].ToString(), cmgDataHolding.MCCValue);
                        GrouperChange = true;
                    }
                    // RIW is compared as decimals, not strings, so formatting differences are
                    // ignored: a stored "1.5" and a current "1.5000" are equal and write nothing.
                    // Convert.ToDecimal uses the current culture and throws FormatException on a
                    // non-numeric string. Nothing here catches that exception, so the run stops at
                    // that point.
                    if (string.IsNullOrEmpty(dv1[0]["CMG_RIW"].ToString()) || System.Convert.ToDecimal(cmgDataHolding.RIWValue) != System.Convert.ToDecimal(dv1[0]["CMG_RIW"].ToString()))
                    {
                        // The new value is logged as the decimal's ToString, which keeps the scale
                        // of the parsed string, so "1.5000" is logged as "1.5000". The old value
                        // is logged exactly as stored.
                        ChangeAuditValue("RIW", dv1[0]["CMG_RIW"].ToString(), System.Convert.ToDecimal(cmgDataHolding.RIWValue).ToString());
                        GrouperChange = true;
                    }
                    // ELOS is also compared numerically, so a stored "4.0" and a current "4" count
                    // as equal. Unlike RIW, the new value is logged as the raw ELOS string.
                    if (string.IsNullOrEmpty(dv1[0]["CMG_ELOS"].ToString()) || System.Convert.ToDecimal(cmgDataHolding.ELOS) != System.Convert.ToDecimal(dv1[0]["CMG_ELOS"].ToString()))
                    {
                        ChangeAuditValue("ELOS", dv1[0]["CMG_ELOS"].ToString(), cmgDataHolding.ELOS);
                        GrouperChange = true;
                    }
                    // TRIM, and CMG_Partition further down, write an audit row when they differ
                    // but do not set GrouperChange. A change in only these fields therefore leaves
                    // the validation and status calls unrun.
                    if (string.IsNullOrEmpty(dv1[0]["CMG_Trim"].ToString()) || cmgDataHolding.TRIM != dv1[0]["CMG_Trim"].ToString())
                        ChangeAuditValue("TRIM", dv1[0]["CMG_Trim"].ToString(), cmgDataHolding.TRIM);
                    //* new for 2011
                    if (string.IsNullOrEmpty(dv1[0]["CMGAgeCategory"].ToString()) || cmgDataHolding.AgeCategoryCode != dv1[0]["CMGAgeCategory"].ToString())
                    {
                        // Age category, comorbidity level and the intervention fields that follow
                        // are all plain string comparisons, and each one sets GrouperChange.
                        ChangeAuditValue("CMGAgeCategory", dv1[0]["CMGAgeCategory"].ToString(), cmgDataHolding.AgeCategoryCode);
                        GrouperChange = true;
                    }
                    if (string.IsNullOrEmpty(dv1[0]["ComorbidityLevel"].ToString()) || cmgDataHolding.Comorbidity_Level != dv1[0]["ComorbidityLevel"].ToString())
                    {
                        ChangeAuditValue("ComorbidityLevel", dv1[0]["ComorbidityLevel"].ToString(), cmgDataHolding.Comorbidity_Level);
                        GrouperChange = true;
                    }
                    // The stored FlaggedIntervFactorCount column is compared with
                    // FlaggedIntervStatusCode and logged under FlaggedIntervStatus. The column,
                    // the holder property and the audit label all have different names.
                    if (string.IsNullOrEmpty(dv1[0]["FlaggedIntervFactorCount"].ToString()) || cmgDataHolding.FlaggedIntervStatusCode != dv1[0]["FlaggedIntervFactorCount"].ToString())
                    {
                        ChangeAuditValue("FlaggedIntervStatus", dv1[0]["FlaggedIntervFactorCount"].ToString(), cmgDataHolding.FlaggedIntervStatusCode);
                        GrouperChange = true;
                    }
                    // Event counts are compared as text, not as numbers, so a stored "03" against
                    // a current "3" is audited as a change.
                    if (string.IsNullOrEmpty(dv1[0]["InterventionEventCount"].ToString()) || cmgDataHolding.IntervEventCntCode != dv1[0]["InterventionEventCount"].ToString())
                    {
                        ChangeAuditValue("InterventionEventCount", dv1[0]["InterventionEventCount"].ToString(), cmgDataHolding.IntervEventCntCode);
                        GrouperChange = true;
                    }
                    // OOHCount is also a string comparison, and a blank stored count always
                    // produces an audit row.
                    if (string.IsNullOrEmpty(dv1[0]["InterventionOOHCount"].ToString()) || cmgDataHolding.OOHCount != dv1[0]["InterventionOOHCount"].ToString())
                    {
                        ChangeAuditValue("InterventionOOHCount", dv1[0]["InterventionOOHCount"].ToString(), cmgDataHolding.OOHCount);
                        GrouperChange = true;
                    }
                    // The atypical code and the RI level below complete the set of CMG-table
                    // fields that drive GrouperChange.
                    if (string.IsNullOrEmpty(dv1[0]["InpatientRIWAtypicalCode"].ToString()) || cmgDataHolding.IP_RIW_ATypical_Code != dv1[0]["InpatientRIWAtypicalCode"].ToString())
                    {
                        ChangeAuditValue("InpatientRIWAtypicalCode", dv1[0]["InpatientRIWAtypicalCode"].ToString(), cmgDataHolding.IP_RIW_ATypical_Code);
                        GrouperChange = true;
                    }
                    if (string.IsNullOrEmpty(dv1[0]["InpatientRILevel"].ToString()) || cmgDataHolding.IP_RI_Level != dv1[0]["InpatientRILevel"].ToString())
                    {
                        ChangeAuditValue("InpatientRILevel", dv1[0]["InpatientRILevel"].ToString(), cmgDataHolding.IP_RI_Level);
                        GrouperChange = true;
                    }
                    // This is the last check on the CMG row. The stored partition is compared with
                    // MCCPartitionCode and, like TRIM, writes an audit row without setting
                    // GrouperChange.
                    if (string.IsNullOrEmpty(dv1[0]["CMG_Partition"].ToString()) || cmgDataHolding.MCCPartitionCode != dv1[0]["CMG_Partition"].ToString())
						ChangeAuditValue("CMG_Partition", dv1[0]["CMG_Partition"].ToString(), cmgDataHolding.MCCPartitionCode);
                }
                else
                    GrouperChange = true;
                // The view is disposed before dv1 is reused for the FI query, so the CMG row must
                // not be read after this point.
                dv1.Dispose();
                //* Fi File
                dv1 = cmgDataAccess.FindCMG_FIData(cmgDataHolding.UID, cmgDataHolding.GrouperYear);
                // FI differences only write audit rows; none of these checks sets GrouperChange,
                // so only a missing FI row (the else branch) marks a change. InpatientTypicalRIW
                // passes the stored value through cmgDataAccess.ROUND with 4 places and compares
                // it with the unrounded current decimal. The comparison is therefore made against
                // the stored value as ROUND returns it, not the raw column.
                if (dv1.Count > 0)
                {
                    //* MedicalCmg" Char(3)
                    if (string.IsNullOrEmpty(dv1[0]["MedicalCMG"].ToString()) || cmgDataHolding.MedicalCMG != dv1[0]["MedicalCMG"].ToString())
                        ChangeAuditValue("MedicalCMG", dv1[0]["MedicalCMG"].ToString(), cmgDataHolding.MedicalCMG);
                    //* InpatientTypicalRIW Int (15,4)
                    if (string.IsNullOrEmpty(dv1[0]["InpatientTypicalRIW"].ToString()) || System.Convert.ToDecimal(cmgDataHolding.InpatientTypicalRIW) != cmgDataAccess.ROUND(System.Convert.ToDecimal(dv1[0]["InpatientTypicalRIW"].ToString()), 4))
                        ChangeAuditValue("InpatientTypicalRIW", dv1[0]["InpatientTypicalRIW"].ToString(), cmgDataHolding.InpatientTypicalRIW);

                    //* FI_CardioversionFlag" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_CardioversionFlag"].ToString()) || cmgDataHolding.FI_CARDIOVERSION_FLAG != dv1[0]["FI_CardioversionFlag"].ToString())
                        ChangeAuditValue("FI_CardioversionFlag", dv1[0]["FI_CardioversionFlag"].ToString(), cmgDataHolding.FI_CARDIOVERSION_FLAG);
                    //* FI_CellSaverFlag" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_CellSaverFlag"].ToString()) || cmgDataHolding.FI_CELL_SAVER_FLAG != dv1[0]["FI_CellSaverFlag"].ToString())
                        ChangeAuditValue("FI_CellSaverFlag", dv1[0]["FI_CellSaverFlag"].ToString(), cmgDataHolding.FI_CELL_SAVER_FLAG);
                    //* FI_ChemotherapyFlag" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_ChemotherapyFlag"].ToString()) || cmgDataHolding.FI_CHEMOTHERAPY_FLAG != dv1[0]["FI_ChemotherapyFlag"].ToString())
                        ChangeAuditValue("FI_ChemotherapyFlag", dv1[0]["FI_ChemotherapyFlag"].ToString(), cmgDataHolding.FI_CHEMOTHERAPY_FLAG);
                    //* FI_DialysisFlag" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_DialysisFlag"].ToString()) || cmgDataHolding.FI_DIALYSIS_FLAG != dv1[0]["FI_DialysisFlag"].ToString())
                        ChangeAuditValue("FI_DialysisFlag", dv1[0]["FI_DialysisFlag"].ToString(), cmgDataHolding.FI_DIALYSIS_FLAG);
                    //* FI_HeartResuscitationFlag" Char(1),
                    if (string.IsNullOrEmpty(dv1[0]["FI_HeartResuscitationFlag"].ToString()) || cmgDataHolding.FI_HEART_RESUSCITATION_FLAG != dv1[0]["FI_HeartResuscitationFlag"].ToString())
                        ChangeAuditValue("FI_HeartResuscitationFlag", dv1[0]["FI_HeartResuscitationFlag"].ToString(), cmgDataHolding.FI_HEART_RESUSCITATION_FLAG);
                    //* FI_MechanicalVentGreat96Hours" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_MechanicalVentGreat96Hours"].ToString()) || cmgDataHolding.FI_MECH_VENTILATION_GE96_FLAG != dv1[0]["FI_MechanicalVentGreat96Hours"].ToString())
                        ChangeAuditValue("FI_MechanicalVentGreat96Hours", dv1[0]["FI_MechanicalVentGreat96Hours"].ToString(), cmgDataHolding.FI_MECH_VENTILATION_GE96_FLAG);
                    //* FI_MechanicalVentLess96Hours Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_MechanicalVentLess96Hours"].ToString()) || cmgDataHolding.FI_MECH_VENTILATION_LT96_FLAG != dv1[0]["FI_MechanicalVentLess96Hours"].ToString())
                        ChangeAuditValue("FI_MechanicalVentLess96Hours", dv1[0]["FI_MechanicalVentLess96Hours"].ToString(), cmgDataHolding.FI_MECH_VENTILATION_LT96_FLAG);
                    //* FI_FeedingTubeFlag" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_FeedingTubeFlag"].ToString()) || cmgDataHolding.FI_FEEDING_TUBE_FLAG != dv1[0]["FI_FeedingTubeFlag"].ToString())
                        ChangeAuditValue("FI_FeedingTubeFlag", dv1[0]["FI_FeedingTubeFlag"].ToString(), cmgDataHolding.FI_FEEDING_TUBE_FLAG);
                    //* FI_ParacentesisFlag" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_ParacentesisFlag"].ToString()) || cmgDataHolding.FI_PARACENTESIS_FLAG != dv1[0]["FI_ParacentesisFlag"].ToString())
                        ChangeAuditValue("FI_ParacentesisFlag", dv1[0]["FI_ParacentesisFlag"].ToString(), cmgDataHolding.FI_PARACENTESIS_FLAG);
                    //* FI_ParenteralNutritionFlag" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_ParenteralNutritionFlag"].ToString()) || cmgDataHolding.FI_PARENTERAL_NUTRITION_FLAG != dv1[0]["FI_ParenteralNutritionFlag"].ToString())
                        ChangeAuditValue("FI_ParenteralNutritionFlag", dv1[0]["FI_ParenteralNutritionFlag"].ToString(), cmgDataHolding.FI_PARENTERAL_NUTRITION_FLAG);
                    //* FI_PleurocentesisFlag" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_PleurocentesisFlag"].ToString()) || cmgDataHolding.FI_PLEUROCENTESIS_FLAG != dv1[0]["FI_PleurocentesisFlag"].ToString())
                        ChangeAuditValue("FI_PleurocentesisFlag", dv1[0]["FI_PleurocentesisFlag"].ToString(), cmgDataHolding.FI_PLEUROCENTESIS_FLAG);
                    //* FI_RadiotherapyFlag" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_RadiotherapyFlag"].ToString()) || cmgDataHolding.FI_RADIOTHERAPY_FLAG != dv1[0]["FI_RadiotherapyFlag"].ToString())
                        ChangeAuditValue("FI_RadiotherapyFlag", dv1[0]["FI_RadiotherapyFlag"].ToString(), cmgDataHolding.FI_RADIOTHERAPY_FLAG);
                    //* FI_TracheostomyFlag" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_TracheostomyFlag"].ToString()) || cmgDataHolding.FI_TRACHEOSTOMY_FLAG != dv1[0]["FI_TracheostomyFlag"].ToString())
                        ChangeAuditValue("FI_TracheostomyFlag", dv1[0]["FI_TracheostomyFlag"].ToString(), cmgDataHolding.FI_TRACHEOSTOMY_FLAG);
                    //* FI_VascularAccessDdeviceFlag" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_VascularAccessDdeviceFlag"].ToString()) || cmgDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG != dv1[0]["FI_VascularAccessDdeviceFlag"].ToString())
                        ChangeAuditValue("FI_VascularAccessDdeviceFlag", dv1[0]["FI_VascularAccessDdeviceFlag"].ToString(), cmgDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG);
                    //* FI_BiopsyFlag" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_BiopsyFlag"].ToString()) || cmgDataHolding.FI_BIOPSY_FLAG != dv1[0]["FI_BiopsyFlag"].ToString())
                        ChangeAuditValue("FI_BiopsyFlag", dv1[0]["FI_BiopsyFlag"].ToString(), cmgDataHolding.FI_BIOPSY_FLAG);
                    //* FI_EndoscopyFlag" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_EndoscopyFlag"].ToString()) || cmgDataHolding.FI_ENDOSCOPY_FLAG != dv1[0]["FI_EndoscopyFlag"].ToString())
                        ChangeAuditValue("FI_EndoscopyFlag", dv1[0]["FI_EndoscopyFlag"].ToString(), cmgDataHolding.FI_ENDOSCOPY_FLAG);
                    //* FI_ECMOFlag" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["FI_ECMOFlag"].ToString()) || cmgDataHolding.FI_ECMO_FLAG != dv1[0]["FI_ECMOFlag"].ToString())
                        ChangeAuditValue("FI_ECMOFlag", dv1[0]["FI_ECMOFlag"].ToString(), cmgDataHolding.FI_ECMO_FLAG);
                    //* "HL_CMG" Char(3)
                    if (string.IsNullOrEmpty(dv1[0]["HL_CMG"].ToString()) || cmgDataHolding.HL_CMG != dv1[0]["HL_CMG"].ToString())
                        ChangeAuditValue("HL_CMG", dv1[0]["HL_CMG"].ToString(), cmgDataHolding.HL_CMG);
                    //* CMGCareLevel" Char(1)
                    if (string.IsNullOrEmpty(dv1[0]["CMGCareLevel"].ToString()) || cmgDataHolding.CMGCareLevel != dv1[0]["CMGCareLevel"].ToString())
                        ChangeAuditValue("CMGCareLevel", dv1[0]["CMGCareLevel"].ToString(), cmgDataHolding.CMGCareLevel);
                    //* CMGProviderService" VarChar(3)
                    if (string.IsNullOrEmpty(dv1[0]["CMGProviderService"].ToString()) || cmgDataHolding.CMGProviderService != dv1[0]["CMGProviderService"].ToString())
                        ChangeAuditValue("CMGProviderService", dv1[0]["CMGProviderService"].ToString(), cmgDataHolding.CMGProviderService);
                    //* CMGProviderServiceGroup" VarChar(2)
                    if (string.IsNullOrEmpty(dv1[0]["CMGProviderServiceGroup"].ToString()) || cmgDataHolding.CMGProviderServiceGroup != dv1[0]["CMGProviderServiceGroup"].ToString())
                        ChangeAuditValue("CMGProviderServiceGroup", dv1[0]["CMGProviderServiceGroup"].ToString(), cmgDataHolding.CMGProviderServiceGroup);
                    //* CMGTransplantFlag" Yes no
                    if (string.IsNullOrEmpty(dv1[0]["CMGTransplantFlag"].ToString()) || cmgDataHolding.CMGTransplantFlag != dv1[0]["CMGTransplantFlag"].ToString())
                        ChangeAuditValue("CMGTransplantFlag", dv1[0]["CMGTransplantFlag"].ToString(), cmgDataHolding.CMGTransplantFlag);
                }
                else
                    GrouperChange = true;
                // The FI view is disposed and cleared, so dv1 stays null unless the HIG block
                // below assigns it.
                dv1.Dispose();
                dv1 = null;
                //* HIG file
                if (cmgDataHolding.UseHIG)
                {
                    // HIG rows are read and compared only when UseHIG is set. Otherwise HIG
                    // differences are neither audited nor able to affect GrouperChange.
                    dv1 = cmgDataAccess.FindHIGData(cmgDataHolding.UID, cmgDataHolding.GrouperYear);
                    // As with FI, HIG differences only write audit rows, and a missing HIG row is
                    // the only HIG case that sets GrouperChange. HIG_Weight passes the stored
                    // value through ROUND with 4 places before comparing. HIG_ELOS and the
                    // trim-day counts compare plain decimals.
                    if (dv1.Count > 0)
                    {
                        //* HIG_Code" Char(9)
                        if (string.IsNullOrEmpty(dv1[0]["HIG_Code"].ToString()) || cmgDataHolding.HIG_Code != dv1[0]["HIG_Code"].ToString())
                            ChangeAuditValue("HIG_Code", dv1[0]["HIG_Code"].ToString(), cmgDataHolding.HIG_Code);
                        //* HIG_Weight" Int (15,6)
                        if (string.IsNullOrEmpty(dv1[0]["HIG_Weight"].ToString()) || System.Convert.ToDecimal(cmgDataHolding.HIG_Weight) != cmgDataAccess.ROUND(System.Convert.ToDecimal(dv1[0]["HIG_Weight"].ToString()), 4))
                            ChangeAuditValue("HIG_Weight", dv1[0]["HIG_Weight"].ToString(), cmgDataHolding.HIG_Weight);
                        //* HIG_Age_Category" Char(2)
                        if (string.IsNullOrEmpty(dv1[0]["HIG_AgeCategory"].ToString()) || cmgDataHolding.HIG_Age_Category != dv1[0]["HIG_AgeCategory"].ToString())
                            ChangeAuditValue("HIG_AgeCategory", dv1[0]["HIG_AgeCategory"].ToString(), cmgDataHolding.HIG_Age_Category);
                        //* HIG_Atypical_Code" Char(1)
                        if (string.IsNullOrEmpty(dv1[0]["HIG_AtypicalCode"].ToString()) || cmgDataHolding.HIG_Atypical_Code != dv1[0]["HIG_AtypicalCode"].ToString())
                            ChangeAuditValue("HIG_AtypicalCode", dv1[0]["HIG_AtypicalCode"].ToString(), cmgDataHolding.HIG_Atypical_Code);
                        //* HIG_ELOS" Int (15,6)
                        if (string.IsNullOrEmpty(dv1[0]["HIG_ELOS"].ToString()) || System.Convert.ToDecimal(cmgDataHolding.HIG_ELOS) != System.Convert.ToDecimal(dv1[0]["HIG_ELOS"].ToString()))
                            ChangeAuditValue("HIG_ELOS", dv1[0]["HIG_ELOS"].ToString(), cmgDataHolding.HIG_ELOS);
                        //* HIG_FI_Total_Count" Char(2)
                        if (string.IsNullOrEmpty(dv1[0]["HIG_FI_TotalCount"].ToString()) || cmgDataHolding.HIG_FI_Total_Count != dv1[0]["HIG_FI_TotalCount"].ToString())
                            ChangeAuditValue("HIG_FI_TotalCount", dv1[0]["HIG_FI_TotalCount"].ToString(), cmgDataHolding.HIG_FI_Total_Count);
                        //* HIG_HomeCare_Flag" Char(1)
                        if (string.IsNullOrEmpty(dv1[0]["HIG_HomeCareFlag"].ToString()) || cmgDataHolding.HIG_HomeCare_Flag != dv1[0]["HIG_HomeCareFlag"].ToString())
                            ChangeAuditValue("HIG_HomeCareFlag", dv1[0]["HIG_HomeCareFlag"].ToString(), cmgDataHolding.HIG_HomeCare_Flag);
                        //* HIG_Maternal_Age_Flag" Char(1)
                        if (string.IsNullOrEmpty(dv1[0]["HIG_MaternalAgeFlag"].ToString()) || cmgDataHolding.HIG_Maternal_Age_Flag != dv1[0]["HIG_MaternalAgeFlag"].ToString())
                            ChangeAuditValue("HIG_MaternalAgeFlag", dv1[0]["HIG_MaternalAgeFlag"].ToString(), cmgDataHolding.HIG_Maternal_Age_Flag);
                        //* HIG_Palliative_Care_Flag" Char(1)
                        if (string.IsNullOrEmpty(dv1[0]["HIG_PalliativeCareFlag"].ToString()) || cmgDataHolding.HIG_Palliative_Care_Flag != dv1[0]["HIG_PalliativeCareFlag"].ToString())
                            ChangeAuditValue("HIG_PalliativeCareFlag", dv1[0]["HIG_PalliativeCareFlag"].ToString(), cmgDataHolding.HIG_Palliative_Care_Flag);
                        //* HIG_OOH_Flag" Char(1)
                        if (string.IsNullOrEmpty(dv1[0]["HIG_OOHFlag"].ToString()) || cmgDataHolding.HIG_OOH_Flag != dv1[0]["HIG_OOHFlag"].ToString())
                            ChangeAuditValue("HIG_OOHFlag", dv1[0]["HIG_OOHFlag"].ToString(), cmgDataHolding.HIG_OOH_Flag);
                        //* HIG_SCU_Flag" Char(1)
                        if (string.IsNullOrEmpty(dv1[0]["HIG_SCUFlag"].ToString()) || cmgDataHolding.HIG_SCU_Flag != dv1[0]["HIG_SCUFlag"].ToString())
                            ChangeAuditValue("HIG_SCUFlag", dv1[0]["HIG_SCUFlag"].ToString(), cmgDataHolding.HIG_SCU_Flag);
                        //* HIG_LongStay_Trim_Days" Int (15,6)
                        if (string.IsNullOrEmpty(dv1[0]["HIG_LongStayTrimDays"].ToString()) || System.Convert.ToDecimal(cmgDataHolding.HIG_LongStay_Trim_Days) != System.Convert.ToDecimal(dv1[0]["HIG_LongStayTrimDays"].ToString()))
                            ChangeAuditValue("HIG_LongStayTrimDays", dv1[0]["HIG_LongStayTrimDays"].ToString(), cmgDataHolding.HIG_LongStay_Trim_Days);
                        //* HIG_ShortStay_Trim_Days" Int (15,6)
                        if (string.IsNullOrEmpty(dv1[0]["HIG_ShortStayTrimDays"].ToString()) || System.Convert.ToDecimal(cmgDataHolding.HIG_ShortStay_Trim_Days) != System.Convert.ToDecimal(dv1[0]["HIG_ShortStayTrimDays"].ToString()))
                            ChangeAuditValue("HIG_ShortStayTrimDays", dv1[0]["HIG_ShortStayTrimDays"].ToString(), cmgDataHolding.HIG_ShortStay_Trim_Days);
                        //* HIG_PERDIEM_FACTOR" Int (15,6)
                        if (string.IsNullOrEmpty(dv1[0]["HIG_PerdiemFactor"].ToString()))
                        {
                            // When the stored per-diem factor is blank, it counts as matching only
                            // if the current value is exactly the string "0000.0000". This is a
                            // string test, not a numeric one, so any other form of zero, such as
                            // "0.0", still writes an audit row.
                            if (cmgDataHolding.HIG_PERDIEM_FACTOR != "0000.0000")
                                ChangeAuditValue("HIG_PerdiemFactor", dv1[0]["HIG_PerdiemFactor"].ToString(), cmgDataHolding.HIG_PERDIEM_FACTOR);
                        }
                        else if (!(System.Convert.ToDouble(cmgDataHolding.HIG_PERDIEM_FACTOR.Trim()) == System.Convert.ToDouble(dv1[0]["HIG_PerdiemFactor"].ToString())))
                        {
                            // When a stored value exists, both sides are compared as doubles after
                            // trimming the current value. A current "0001.5000" against a stored
                            // "1.5" therefore counts as the same and writes nothing.
                            ChangeAuditValue("HIG_PerdiemFactor", dv1[0]["HIG_PerdiemFactor"].ToString(), cmgDataHolding.HIG_PERDIEM_FACTOR);
                        }

                    }
                    else
                        GrouperChange = true;
                    // Disposing here ends HIG use of the view. At this point the GrouperChange
                    // flag reflects every CMG, FI and HIG check above.
                    dv1.Dispose();
                    dv1 = null;
                }
            }
            // GrouperChange is false when OptimizeOccurrence isn't 1, or when every stored row
            // existed and no flag-setting field differed. In that case the save still runs, but no
            // status or validation update is made.
            if (GrouperChange)
            {
                // Only records whose FlagRecord is exactly "Y" get their status updated.
                // Validation is updated for every changed record regardless of the flag.
                if (cmgDataHolding.FlagRecord == "Y")
                    cmgDataAccess.UpdateRecordStatus(cmgDataHolding.UID, cmgDataHolding.GrouperYear);
                cmgDataAccess.UpdateValidation(cmgDataHolding.UID);
            }
            // DoCMGSave writes the current CMG, FI and optional HIG results whether or not
            // anything changed, so saving is not gated by the audit outcome.
            DoCMGSave();
            // Years before 2011 also store DPG data through DoDPGSave, which first works out
            // InterventionCodeDPG.
            if (int.Parse(cmgDataHolding.GrouperYear) < 2011)
                DoDPGSave();
        }

        /// <summary>
        /// Update the cmg audit records
        /// </summary>
        private void DoCMGSave()
        {
            //* determine the diag code
            string[] DGs = cmgDataHolding.GetDiagnosisCodes;
            // DiagnosisCode is set on the shared holder before the parameterless update calls
            // below, so any value they read from it is the one settled here. A lookup happens only
            // if the first code is non-null and longer than one character, so "A" falls through to
            // "0". An empty array would throw IndexOutOfRangeException at DGs[0].
            if (DGs[0] != null && DGs[0].Length > 1)
            {
                // FindDiagnosis10 maps the code to a stored Code value, and only the first
                // matching row is used.
                System.Data.DataView dv1 = cmgDataAccess.FindDiagnosis10(DGs[0].ToString());
                // An unmatched code sets DiagnosisCode to "0". Every branch assigns DiagnosisCode,
                // so it never keeps a value from before this call.
                if (dv1.Count > 0)
                {
                    cmgDataHolding.DiagnosisCode = dv1[0]["Code"].ToString();
                }
                else
                    cmgDataHolding.DiagnosisCode = "0";
            }
            else
                cmgDataHolding.DiagnosisCode = "0";
            //* update the cmg data.
            cmgDataAccess.UpdateCMGData();
            // CMG_FI data is written straight after the CMG data and, unlike HIG, without any
            // condition.
            cmgDataAccess.UpdateCMG_FIData();
            if (cmgDataHolding.UseHIG)
            {
                // HIG is saved only when UseHIG is on and HIG_Code contains at least one non-space
                // character. A null, empty or all-blank code skips UpdateHIG.
                if (!string.IsNullOrEmpty(cmgDataHolding.HIG_Code))
                {
                    // Trim catches codes made only of spaces, such as a padded nine-character
                    // blank, which IsNullOrEmpty alone would let through.
                    if (cmgDataHolding.HIG_Code.Trim().Length > 0)
                    {
                        cmgDataAccess.UpdateHIG();
                    }
                }
            }
        }

        /// <summary>
        /// Initilize the Audit for CACS
        /// </summary>
        private void DoCACSAuditAdd(bool DADCACS = false)
        {
            //* if record is not a pre grouped record then
       
            if (int.Parse(cmgDataHolding.OptimizeOccurrence) == 1)
            {
                //* not a prempt record fill all the forms back out.
                System.Data.DataView dv1 = cmgDataAccess.FindCACSData(cmgDataHolding.UID, cmgDataHolding.GrouperYear);
                // An empty CACS view sets GrouperChange without writing any audit rows. The
                // investigative-data query below still runs either way.
                if (dv1.Count > 0)
                {
                    //* All the data checks here maybe less data checks
                    if (string.IsNullOrEmpty(dv1[0]["CACSCell"].ToString()) || cmgDataHolding.CACSValue.ToString() != dv1[0]["CACSCell"].ToString())
                    {
                        // CACSValue is converted with ToString before the comparison. CACSCell is
                        // one of the fields whose difference sets GrouperChange.
                        ChangeAuditValue("CACSCell", dv1[0]["CACSCell"].ToString(), cmgDataHolding.CACSValue);
                        GrouperChange = true;
                    }
                    if (string.IsNullOrEmpty(dv1[0]["MAC"].ToString()) || cmgDataHolding.MACValue != dv1[0]["MAC"].ToString())
                    {
                        ChangeAuditValue("MAC", dv1[0]["MAC"].ToString(), cmgDataHolding.MACValue);
                        GrouperChange = true;
                    }
                   
                    // ACW is compared as decimals, so a stored "0.85" and a current "0.8500"
                    // match. The logged new value is the decimal's ToString, which keeps the scale
                    // of the parsed ACWValue.
                    if (string.IsNullOrEmpty(dv1[0]["ACW"].ToString()) || System.Convert.ToDecimal(cmgDataHolding.ACWValue) != System.Convert.ToDecimal(dv1[0]["ACW"].ToString()))
                    {
                        ChangeAuditValue("ACW", dv1[0]["ACW"].ToString(), System.Convert.ToDecimal(cmgDataHolding.ACWValue).ToString());
                        GrouperChange = true;
                    }
                   
                    //* ACSAgeCategorty
                    if (string.IsNullOrEmpty(dv1[0]["AgeCategory"].ToString()) || cmgDataHolding.CACSAgeCategory != dv1[0]["AgeCategory"].ToString())
                    {
                        // The stored AgeCategory column is logged as CACSAgeCategory, and
                        // AnaestheticCategory below as CACSAnaestheticCategory. The audit labels
                        // carry a CACS prefix that the columns lack.
                        ChangeAuditValue("CACSAgeCategory", dv1[0]["AgeCategory"].ToString(), cmgDataHolding.CACSAgeCategory);
                        GrouperChange = true;
                    }
                    //*ACSAnaestheticCategory
                    if (string.IsNullOrEmpty(dv1[0]["AnaestheticCategory"].ToString()) || cmgDataHolding.CACSAnaesthetic != dv1[0]["AnaestheticCategory"].ToString())
                    {
                        ChangeAuditValue("CACSAnaestheticCategory", dv1[0]["AnaestheticCategory"].ToString(), cmgDataHolding.CACSAnaesthetic);
                        GrouperChange = true;
                    }
                  
                    //* MITTotalCount
                    if (string.IsNullOrEmpty(dv1[0]["MITTotalCount"].ToString()) || cmgDataHolding.CACSMIT_Total_Count != dv1[0]["MITTotalCount"].ToString())
                    {
                        // MITTotalCount is logged under the longer label
                        // CACSInvestigativeTechnologyTotalCount. It is the last check on this row
                        // that sets GrouperChange.
                        ChangeAuditValue("CACSInvestigativeTechnologyTotalCount", dv1[0]["MITTotalCount"].ToString(), cmgDataHolding.CACSMIT_Total_Count);
                        GrouperChange = true;
                    }
                    // The CACSON_RIW check runs only when DADCACS is false, which is the InstType
                    // "5" path; the DAD path for InstType "A" skips it. Neither outcome touches
                    // GrouperChange.
                    if (!DADCACS)
                    {
                        // When ACW_HBAM is blank, an audit row is written only if PROV_CACS_RIW is
                        // above zero: "0.0000" writes nothing, while "0.7" writes "" to "0.7". A
                        // stored value is otherwise compared numerically.
                        if (string.IsNullOrEmpty(dv1[0]["ACW_HBAM"].ToString()))
                        {
                            if (Convert.ToDecimal(cmgDataHolding.PROV_CACS_RIW) > 0)
                                ChangeAuditValue("CACSON_RIW", dv1[0]["ACW_HBAM"].ToString(), Convert.ToDecimal(cmgDataHolding.PROV_CACS_RIW).ToString());
                        }
                        else if (Convert.ToDecimal(cmgDataHolding.PROV_CACS_RIW) != Convert.ToDecimal(dv1[0]["ACW_HBAM"].ToString()))
                            ChangeAuditValue("CACSON_RIW", dv1[0]["ACW_HBAM"].ToString(), Convert.ToDecimal(cmgDataHolding.PROV_CACS_RIW).ToString());
                    }
                    //* Base
                    if (string.IsNullOrEmpty(dv1[0]["ACW_Base"].ToString()) || cmgDataAccess.ROUND(System.Convert.ToDecimal(cmgDataHolding.CACSBaseRIW), 4) != System.Convert.ToDecimal(dv1[0]["ACW_Base"].ToString()))
                        ChangeAuditValue("ACW_Base", dv1[0]["ACW_Base"].ToString(), System.Convert.ToDecimal(cmgDataHolding.CACSBaseRIW).ToString());
                }
                else
                    GrouperChange = true;
                // The ACW_Base check just above rounds the current CACSBaseRIW with ROUND to 4
                // places but compares it with the unrounded stored value. That is the reverse of
                // the FI and HIG weight checks. It logs the unrounded current value and does not
                // set GrouperChange.
                dv1.Dispose();
                dv1 = null;
                //*2011 MIT File
                dv1 = cmgDataAccess.FindCACS_InvestigativeData(cmgDataHolding.UID, cmgDataHolding.GrouperYear);
                // The investigative (MIT) row is compared whether or not the CACS row existed. A
                // missing MIT row sets GrouperChange, but differences inside it only write audit
                // rows.
                if (dv1.Count > 0)
                {
                    //* "CACSPartition" char (3),
                    if (string.IsNullOrEmpty(dv1[0]["CACSPartition"].ToString()) || cmgDataHolding.CACSPartitionCode != dv1[0]["CACSPartition"].ToString())
                        ChangeAuditValue("CACSPartition", dv1[0]["CACSPartition"].ToString(), cmgDataHolding.CACSPartitionCode);
                    // "MIT_Category_01" char (2),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_01"].ToString()))
                    {
                        // Category slots are indexed from 0 while the columns are numbered from
                        // 01, so CACSMIT_Category[0] pairs with MIT_Category_01 and [9] with
                        // MIT_Category_10. Both arrays must hold at least ten entries, or the
                        // later slots throw IndexOutOfRangeException. A blank stored category is
                        // audited only when the current one isn't the empty string, and then "" is
                        // written as the old value.
                        if (cmgDataHolding.CACSMIT_Category[0] != "")
                            ChangeAuditValue("CACSMITCategory_01", "", cmgDataHolding.CACSMIT_Category[0]);
                    }
                    else if (cmgDataHolding.CACSMIT_Category[0] != dv1[0]["MIT_Category_01"].ToString())
                        ChangeAuditValue("CACSMITCategory_01", dv1[0]["MIT_Category_01"].ToString(), cmgDataHolding.CACSMIT_Category[0]);
                    // "MIT_Category_Count_01" integer )
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_Count_01"].ToString()))
                    {
                        // For counts, the blank-stored case treats "0" as no change: a blank
                        // stored count against a current 0 writes nothing, while a current 2
                        // writes "" to "2". Non-blank counts are compared as strings, so a stored
                        // "02" against a current "2" counts as different.
                        if (cmgDataHolding.CACSMIT_Category_Count[0].ToString() != "0")
                            ChangeAuditValue("CACSMITCategoryCount_01", "", cmgDataHolding.CACSMIT_Category_Count[0].ToString());
                    }
                    else if (cmgDataHolding.CACSMIT_Category_Count[0].ToString() != dv1[0]["MIT_Category_Count_01"].ToString())
                        ChangeAuditValue("CACSMITCategoryCount_01", dv1[0]["MIT_Category_Count_01"].ToString(), cmgDataHolding.CACSMIT_Category_Count[0].ToString());
                    // "MIT_Category_02" char (2),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_02"].ToString()))
                    {
                        // Each remaining slot repeats the same two-step pattern as slot 01. When a
                        // slot is added or changed, the array index and the two-digit column
                        // suffix must move together.
                        if (cmgDataHolding.CACSMIT_Category[1] != "")
                            ChangeAuditValue("CACSMITCategory_02", "", cmgDataHolding.CACSMIT_Category[1]);
                    }
                    else if (cmgDataHolding.CACSMIT_Category[1] != dv1[0]["MIT_Category_02"].ToString())
                        ChangeAuditValue("CACSMITCategory_02", dv1[0]["MIT_Category_02"].ToString(), cmgDataHolding.CACSMIT_Category[1]);
                    // "MIT_Category_Count_02" integer ),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_Count_02"].ToString()))
                    {
                        // The slot 02 count uses index 1 and follows the same blank-as-zero rule
                        // as slot 01.
                        if (cmgDataHolding.CACSMIT_Category_Count[1].ToString() != "0")
                            ChangeAuditValue("CACSMITCategoryCount_02", "", cmgDataHolding.CACSMIT_Category_Count[1].ToString());
                    }
                    else if (cmgDataHolding.CACSMIT_Category_Count[1].ToString() != dv1[0]["MIT_Category_Count_02"].ToString())
                        ChangeAuditValue("CACSMITCategoryCount_02", dv1[0]["MIT_Category_Count_02"].ToString(), cmgDataHolding.CACSMIT_Category_Count[1].ToString());
                    // "MIT_Category_03" char (2),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_03"].ToString()))
                    {
                        if (cmgDataHolding.CACSMIT_Category[2] != "")
                            ChangeAuditValue("CACSMITCategory_03", "", cmgDataHolding.CACSMIT_Category[2]);
                    }
                    else if (cmgDataHolding.CACSMIT_Category[2] != dv1[0]["MIT_Category_03"].ToString())
                        ChangeAuditValue("CACSMITCategory_03", dv1[0]["MIT_Category_03"].ToString(), cmgDataHolding.CACSMIT_Category[2]);
                    // "MIT_Category_Count_03" integer ),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_Count_03"].ToString()))
                    {
                        if (cmgDataHolding.CACSMIT_Category_Count[2].ToString() != "0")
                            ChangeAuditValue("CACSMITCategoryCount_03", "", cmgDataHolding.CACSMIT_Category_Count[2].ToString());
                    }
                    else if (cmgDataHolding.CACSMIT_Category_Count[2].ToString() != dv1[0]["MIT_Category_Count_03"].ToString())
                        ChangeAuditValue("CACSMITCategoryCount_03", dv1[0]["MIT_Category_Count_03"].ToString(), cmgDataHolding.CACSMIT_Category_Count[2].ToString());
                    // "MIT_Category_04" char (2),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_04"].ToString()))
                    {
                        // A null entry in CACSMIT_Category is not equal to "". Against a blank
                        // stored column it therefore writes an audit row, passing null as the new
                        // value.
                        if (cmgDataHolding.CACSMIT_Category[3] != "")
                            ChangeAuditValue("CACSMITCategory_04", "", cmgDataHolding.CACSMIT_Category[3]);
                    }
                    else if (cmgDataHolding.CACSMIT_Category[3] != dv1[0]["MIT_Category_04"].ToString())
                        ChangeAuditValue("CACSMITCategory_04", dv1[0]["MIT_Category_04"].ToString(), cmgDataHolding.CACSMIT_Category[3]);
                    // "MIT_Category_Count_04" integer )
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_Count_04"].ToString()))
                    {
                        if (cmgDataHolding.CACSMIT_Category_Count[3].ToString() != "0")
                            ChangeAuditValue("CACSMITCategoryCount_04", "", cmgDataHolding.CACSMIT_Category_Count[3].ToString());
                    }
                    else if (cmgDataHolding.CACSMIT_Category_Count[3].ToString() != dv1[0]["MIT_Category_Count_04"].ToString())
                        ChangeAuditValue("CACSMITCategoryCount_04", dv1[0]["MIT_Category_Count_04"].ToString(), cmgDataHolding.CACSMIT_Category_Count[3].ToString());
                    // "MIT_Category_05" char (2),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_05"].ToString()))
                    {
                        // Category comparisons are exact and case-sensitive, so a stored "A1" and
                        // a current "a1" produce an audit row.
                        if (cmgDataHolding.CACSMIT_Category[4] != "")
                            ChangeAuditValue("CACSMITCategory_05", "", cmgDataHolding.CACSMIT_Category[4]);
                    }
                    else if (cmgDataHolding.CACSMIT_Category[4] != dv1[0]["MIT_Category_05"].ToString())
                        ChangeAuditValue("CACSMITCategory_05", dv1[0]["MIT_Category_05"].ToString(), cmgDataHolding.CACSMIT_Category[4]);
                    // "MIT_Category_Count_05" integer ),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_Count_05"].ToString()))
                    {
                        if (cmgDataHolding.CACSMIT_Category_Count[4].ToString() != "0")
                            ChangeAuditValue("CACSMITCategoryCount_05", "", cmgDataHolding.CACSMIT_Category_Count[4].ToString());
                    }
                    else if (cmgDataHolding.CACSMIT_Category_Count[4].ToString() != dv1[0]["MIT_Category_Count_05"].ToString())
                        ChangeAuditValue("CACSMITCategoryCount_05", dv1[0]["MIT_Category_Count_05"].ToString(), cmgDataHolding.CACSMIT_Category_Count[4].ToString());
                    // "MIT_Category_06" char (2),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_06"].ToString()))
                    {
                        if (cmgDataHolding.CACSMIT_Category[5] != "")
                            ChangeAuditValue("CACSMITCategory_06", "", cmgDataHolding.CACSMIT_Category[5]);
                    }
                    else if (cmgDataHolding.CACSMIT_Category[5] != dv1[0]["MIT_Category_06"].ToString())
                        ChangeAuditValue("CACSMITCategory_06", dv1[0]["MIT_Category_06"].ToString(), cmgDataHolding.CACSMIT_Category[5]);
                    // "MIT_Category_Count_06" integer ),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_Count_06"].ToString()))
                    {
                        if (cmgDataHolding.CACSMIT_Category_Count[5].ToString() != "0")
                            ChangeAuditValue("CACSMITCategoryCount_06", "", cmgDataHolding.CACSMIT_Category_Count[5].ToString());
                    }
                    else if (cmgDataHolding.CACSMIT_Category_Count[5].ToString() != dv1[0]["MIT_Category_Count_06"].ToString())
                        ChangeAuditValue("CACSMITCategoryCount_06", dv1[0]["MIT_Category_Count_06"].ToString(), cmgDataHolding.CACSMIT_Category_Count[5].ToString());
                    // "MIT_Category_07" char (2),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_07"].ToString()))
                    {
                        if (cmgDataHolding.CACSMIT_Category[6] != "")
                            ChangeAuditValue("CACSMITCategory_07", "", cmgDataHolding.CACSMIT_Category[6]);
                    }
                    else if (cmgDataHolding.CACSMIT_Category[6] != dv1[0]["MIT_Category_07"].ToString())
                        ChangeAuditValue("CACSMITCategory_07", dv1[0]["MIT_Category_07"].ToString(), cmgDataHolding.CACSMIT_Category[6]);

                    // "MIT_Category_Count_07" integer ),

                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_Count_07"].ToString()))
                    {
                        // Index 6 here pairs with MIT_Category_Count_07. Counts line up with their
                        // categories by the same index, even though blank lines separate this
                        // check from its category.
                        if (cmgDataHolding.CACSMIT_Category_Count[6].ToString() != "0")
                            ChangeAuditValue("CACSMITCategoryCount_07", "", cmgDataHolding.CACSMIT_Category_Count[6].ToString());
                    }
                    else if (cmgDataHolding.CACSMIT_Category_Count[6].ToString() != dv1[0]["MIT_Category_Count_07"].ToString())
                        ChangeAuditValue("CACSMITCategoryCount_07", dv1[0]["MIT_Category_Count_07"].ToString(), cmgDataHolding.CACSMIT_Category_Count[6].ToString());
                    // "MIT_Category_08" char (2),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_08"].ToString()))
                    {
                        if (cmgDataHolding.CACSMIT_Category[7] != "")
                            ChangeAuditValue("CACSMITCategory_08", "", cmgDataHolding.CACSMIT_Category[7]);
                    }
                    else if (cmgDataHolding.CACSMIT_Category[7] != dv1[0]["MIT_Category_08"].ToString())
                        ChangeAuditValue("CACSMITCategory_08", dv1[0]["MIT_Category_08"].ToString(), cmgDataHolding.CACSMIT_Category[7]);
                    // "MIT_Category_Count_08" integer ),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_Count_08"].ToString()))
                    {
                        if (cmgDataHolding.CACSMIT_Category_Count[7].ToString() != "0")
                            ChangeAuditValue("CACSMITCategoryCount_08", "", cmgDataHolding.CACSMIT_Category_Count[7].ToString());
                    }
                    else if (cmgDataHolding.CACSMIT_Category_Count[7].ToString() != dv1[0]["MIT_Category_Count_08"].ToString())
                        ChangeAuditValue("CACSMITCategoryCount_08", dv1[0]["MIT_Category_Count_08"].ToString(), cmgDataHolding.CACSMIT_Category_Count[7].ToString());
                    // "MIT_Category_09" char (2),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_09"].ToString()))
                    {
                        if (cmgDataHolding.CACSMIT_Category[8] != "")
                            ChangeAuditValue("CACSMITCategory_09", "", cmgDataHolding.CACSMIT_Category[8]);
                    }
                    else if (cmgDataHolding.CACSMIT_Category[8] != dv1[0]["MIT_Category_09"].ToString())
                        ChangeAuditValue("CACSMITCategory_09", dv1[0]["MIT_Category_09"].ToString(), cmgDataHolding.CACSMIT_Category[8]);
                    // "MIT_Category_Count_09" integer ),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_Count_09"].ToString()))
                    {
                        if (cmgDataHolding.CACSMIT_Category_Count[8].ToString() != "0")
                            ChangeAuditValue("CACSMITCategoryCount_09", "", cmgDataHolding.CACSMIT_Category_Count[8].ToString());
                    }
                    else if (cmgDataHolding.CACSMIT_Category_Count[8].ToString() != dv1[0]["MIT_Category_Count_09"].ToString())
                        ChangeAuditValue("CACSMITCategoryCount_09", dv1[0]["MIT_Category_Count_09"].ToString(), cmgDataHolding.CACSMIT_Category_Count[8].ToString());
                    // "MIT_Category_10" char (2),
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_10"].ToString()))
                    {
                        // Slot 10 is the last one compared, so entries past index 9 in either
                        // array are never audited.
                        if (cmgDataHolding.CACSMIT_Category[9] != "")
                            ChangeAuditValue("CACSMITCategory_10", "", cmgDataHolding.CACSMIT_Category[9]);
                    }
                    else if (cmgDataHolding.CACSMIT_Category[9] != dv1[0]["MIT_Category_10"].ToString())
                        ChangeAuditValue("CACSMITCategory_10", dv1[0]["MIT_Category_10"].ToString(), cmgDataHolding.CACSMIT_Category[9]);
                    //* "MIT_Category_Count_10" integer )
                    if (string.IsNullOrEmpty(dv1[0]["MIT_Category_Count_10"].ToString()))
                    {
                        if (cmgDataHolding.CACSMIT_Category_Count[9].ToString() != "0")
                            ChangeAuditValue("CACSMITCategoryCount_10", "", cmgDataHolding.CACSMIT_Category_Count[9].ToString());
                    }
                    else if (cmgDataHolding.CACSMIT_Category_Count[9].ToString() != dv1[0]["MIT_Category_Count_10"].ToString())
                        ChangeAuditValue("CACSMITCategoryCount_10", dv1[0]["MIT_Category_Count_10"].ToString(), cmgDataHolding.CACSMIT_Category_Count[9].ToString());
                }
                else
                    GrouperChange = true;
                // Once the MIT view is disposed, GrouperChange holds the combined result of the
                // CACS-row and MIT-row checks.
                dv1.Dispose();
                dv1 = null;
            }
            // When OptimizeOccurrence isn't 1, neither view is read and GrouperChange stays false,
            // so only the save and PAC10 steps below run.
            if (GrouperChange)
            {
                // Level "3" records, and every record on the DAD path where DADCACS is true, use
                // the plain status and validation calls. Any other LevelCode, such as "2" or
                // blank, uses the _Level2 variants. The | on two bools evaluates both sides but
                // gives the same result as ||.
                if (cmgDataHolding.LevelCode == "3" | DADCACS)
                {
                    // As on the CMG path, the status update needs FlagRecord "Y", while validation
                    // runs for every changed record.
                    if (cmgDataHolding.FlagRecord == "Y")
                        cmgDataAccess.UpdateRecordStatus(cmgDataHolding.UID, cmgDataHolding.GrouperYear);
                    cmgDataAccess.UpdateValidation(cmgDataHolding.UID);
                }
                else
                {
                    // The Level2 pair mirrors the pair above and follows the same FlagRecord rule.
                    if (cmgDataHolding.FlagRecord == "Y")
                        cmgDataAccess.UpdateRecordStatus_Level2(cmgDataHolding.UID, cmgDataHolding.GrouperYear);
                    cmgDataAccess.UpdateValidation_Level2(cmgDataHolding.UID);
                }
            }
            // Saving and the PAC10 step run after any status and validation calls, and they run
            // whether or not anything changed.
            DoCACSSave();
            // DoPAC10DPG is the last step of every CACS run, including the DAD path for InstType
            // "A".
            DoPAC10DPG();
        }

        /// <summary>
        /// Update the CACS Audit records
        /// </summary>
        private void DoCACSSave()
        {
            //* 2010 edit for CIHI version 1
            if (int.Parse(cmgDataHolding.GrouperYear) < 2011)
            {
                // This block runs only for years before 2011. For InstType "A" such years take the
                // DPG path instead, so here the block applies to InstType "5" records. The first
                // intervention code must be longer than one character after trimming, so " A" is
                // treated as missing here, though DoDPGSave, which doesn't trim, would look it up.
                string[] INs = cmgDataHolding.GetinterventionCodes;
                if (INs[0] != null && INs[0].Trim().Length > 1)
                {
                    // When Is30 is true, no lookup is made and InterventionCodeDPG is set to "0",
                    // the same value used for a missing or unmatched code.
                    if (!cmgDataHolding.Is30)
                    {
                        System.Data.DataView dv1 = cmgDataAccess.FindIntervention10(INs[0].ToString());
                        // Only the first matching row's Code is used, and an unmatched code falls
                        // back to "0".
                        if (dv1.Count > 0)
                        {
                            cmgDataHolding.InterventionCodeDPG = dv1[0]["Code"].ToString();
                        }
                        else
                            cmgDataHolding.InterventionCodeDPG = "0";
                    }
                    else
                        cmgDataHolding.InterventionCodeDPG = "0";
                }
                else
                    cmgDataHolding.InterventionCodeDPG = "0";

            }
            //* update the cacs data.
            cmgDataAccess.UpdateCACSData();
            // The CACS row and the MIT row are both written on every run, after any
            // InterventionCodeDPG assignment above.
            cmgDataAccess.UpdateCACSData_MIT();
        }

        /// <summary>
        /// Used to determine the pac10 type.
        /// </summary>
        private void DoPAC10DPG()
        {
            // The DPGPAC10 instance is not stored. Only what its constructor does with the shared
            // data access and holder takes effect, and it runs after the CACS save.
            DPGPAC10 dpcpac = new DPGPAC10(cmgDataAccess, cmgDataHolding);
        }

        /// <summary>
        /// Initilize the DPG Audit Records for the Grouper data changes.
        /// </summary>
        private void DoDPGAuditAdd()
        {

            // A blank stored DPG_RIW counts as a change, as a blank RIW does in the CMG path.
            System.Data.DataView dv1 = cmgDataAccess.FindDPGData(cmgDataHolding.UID, cmgDataHolding.GrouperYear);
            // On this path a missing DPG row writes nothing and, unlike the CMG and CACS paths,
            // does not set GrouperChange. OptimizeOccurrence is also not checked here.
            if (dv1.Count > 0)
            {
                //* All the data checks here maybe less data checks
                if (cmgDataHolding.DPG != dv1[0]["DPG"].ToString())
                {
                    // DPG is compared as an exact string with no blank check, so a blank stored
                    // DPG and a blank current DPG write nothing.
                    ChangeAuditValue("DPG", dv1[0]["DPG"].ToString(), cmgDataHolding.DPG);
                    GrouperChange = true;
                }
                if (string.IsNullOrEmpty(dv1[0]["DPG_RIW"].ToString()) || System.Convert.ToDecimal(cmgDataHolding.DPGRIW) != System.Convert.ToDecimal(dv1[0]["DPG_RIW"].ToString()))
                {
                    // As with RIW on the CMG path, the new value is logged as the decimal's
                    // ToString of DPGRIW, keeping the scale of the parsed string.
                    ChangeAuditValue("DPGRIW", dv1[0]["DPG_RIW"].ToString(), System.Convert.ToDecimal(cmgDataHolding.DPGRIW).ToString());
                    GrouperChange = true;
                }
            }

            //* track if the record needs status changed.
            if (GrouperChange && cmgDataHolding.FlagRecord == "Y")
                cmgDataAccess.UpdateRecordStatus(cmgDataHolding.UID, cmgDataHolding.GrouperYear);
            //* change the cmg, dpg data 
            DoDPGSave();
            // This path saves DPG first and then CMG, the reverse of DoCMGAuditAdd for early
            // years. UpdateValidation is never called here; only the flagged status update above
            // can run.
            DoCMGSave();
        }

        /// <summary>
        /// Update the DPG Audit Records for the Grouper data changes.
        /// </summary>
        private void DoDPGSave()
        {
            //* determine the intervention code
            string[] INs = cmgDataHolding.GetinterventionCodes;
            // Unlike DoCACSSave, the code length is tested without trimming, so a padded
            // one-character code such as "A " counts as long enough to look up.
            if (INs[0] != null && INs[0].Length > 1)
            {
                // Is30 skips the lookup and sets "0", matching the unmatched and missing cases.
                // Every branch assigns InterventionCodeDPG before UpdateDPGData runs.
                if (!cmgDataHolding.Is30)
                {
                    System.Data.DataView dv1 = cmgDataAccess.FindIntervention10(INs[0].ToString());
                    if (dv1.Count > 0)
                    {
                        cmgDataHolding.InterventionCodeDPG = dv1[0]["Code"].ToString();
                    }
                    else
                        cmgDataHolding.InterventionCodeDPG = "0";
                }
                else
                    cmgDataHolding.InterventionCodeDPG = "0";
            }
            else
                cmgDataHolding.InterventionCodeDPG = "0";
            //* update the dpg data.
            cmgDataAccess.UpdateDPGData();
        }

        /// <summary>
        /// Is the value numeric ?
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        bool IsNumeric(string s)
        {
            // int.Parse accepts a sign and leading or trailing spaces, so " 42 " and "-7" count as
            // numeric. "12.5", an empty string, null and "99999999999" (outside the int range)
            // throw; any exception is caught and returns false.
            try { int.Parse(s); }

            catch { return false; }

            return true;
        }
    }
}
