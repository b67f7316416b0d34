/*
 * Declares three enums whose members all carry explicit integer values, with the zero members
 * None, Default and NotFound.
 */
namespace LORLANIX.HL7.BIConvertor
{
    /// <summary>
    /// Values run contiguously from 0 to 33, then jump to 100 through 102; because every value is
    /// explicit, adding a member cannot renumber the others.
    /// </summary>
    public enum MapFieldType
    {
        None = 0, RegionID = 1, HospitalID = 2, Institution = 3,
        ChartNumber = 4, EncounterNumber = 5, AdmissionDate = 6, AdmissionTime = 7,
        DischargeDate = 8, DischargeTime = 9, ChartNumberSource = 10, RegionPatientID = 11,
        ServiceNurseArea = 12, PatientService = 13, TransferInDate = 14, TransferInTime = 15,
        TransferOutDate = 16, TransferOutTime = 17, EncounterNumberSource = 18, ServiceNurseUnits = 19,
        SCUNumber = 20, SCUAdmitDate = 21, SCUAdmitTime = 22, SCUDischargeDate = 23, SCUDischargeTime = 24,
        VisitNumber = 25,
        HealthCardNumber = 26,
        Site = 27,
        ProductionArea = 28,
        ModuleID = 29,
        ModuleType = 30,
        SourceHospital = 31,
        DEF_RESOLUTION_TEXT = 32,
        TRN_PREV_SET = 33,
        ProviderNumber = 100,
        DeficiencyCode = 101,
        JobNumber = 102
    }
    /// <summary>
    /// Members 0 through 9 are contiguous, and ConditionOnly stands apart at 999.
    /// </summary>
    public enum MappingCheckID 
    { 
        Default = 0,
        Chart = 1, 
        GALNEVIK = 2,
        VH = 3, 
        DEF = 4, 
        ModuleCondition = 5,
        CPI_Only_Talverix = 6,
        NACRS_Level3_Elmenia = 7,
        NACRS_QuameRix_ER = 8,
        NACRS_QuameRix_Clinic = 9,
        ConditionOnly = 999
    }
    /// <summary>
    /// An unassigned MappingType field is NotFound, because a C# enum defaults to 0.
    /// </summary>
    public enum MappingType
    { 
        NotFound = 0,
        Chart = 1,
        Visit = 2,
        DEF = 3
    }
}
