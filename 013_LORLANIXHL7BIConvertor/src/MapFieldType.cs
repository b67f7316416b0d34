/*
 * Numbered kinds of mapped field.
 */
namespace LORLANIX.HL7.BIConvertor
{
    public enum MapFieldType
    {
        /// <summary>
        /// None is zero, the default of an unset field of this type.
        /// </summary>
        None = 0,
        /// <summary>
        /// Values 1 to 24 run without gaps.
        /// </summary>
        RegionID = 1,
        HospitalID = 2,
        Institution = 3,
        ChartNumber = 4,
        EncounterNumber = 5,
        AdmissionDate = 6,
        AdmissionTime = 7,
        DischargeDate = 8,
        DischargeTime = 9,
        ChartNumberSource = 10,
        RegionPatientID = 11,
        ServiceNurseArea = 12,
        PatientService = 13,
        TransferInDate = 14,
        TransferInTime = 15,
        TransferOutDate = 16,
        TransferOutTime = 17,
        EncounterNumberSource = 18,
        ServiceNurseUnits = 19,
        SCUNumber = 20,
        SCUAdmitDate = 21,
        SCUAdmitTime = 22,
        SCUDischargeDate = 23,
        SCUDischargeTime = 24,
        /// <summary>
        /// The numbering jumps to 100 here, leaving 25 to 99 unused. Code that casts integers to
        /// this type must not assume a continuous range.
        /// </summary>
        ProviderNumber = 100,
        DeficiencyCode = 101,
        JobNumber = 102,
    }
}
