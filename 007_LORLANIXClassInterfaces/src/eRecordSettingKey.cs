namespace LORLANIX.ClassInterfaces {
    /// <summary>
    /// Members are numbered implicitly by position, so inserting a key shifts the numbers of all
    /// keys after it.
    /// </summary>
    public enum eRecordSettingKey {
        SubmitProvince,
        RecordType,
        AssessmentType,
        OperationType,
        AA7,
        AA8,
        AA9,
        InstitutionType,
        InstitutionFromType,
        InstitutionToType,
        InstHospitalType,
        InstFromHospitalType,
        InstToHospitalType,
        InstitutionSubmitLevel,
        ReproductiveCare,
        MentalHealthFlag,
        CJRRFlag,
        CJRRFlagInstitution,
        AmbulatoryModuleLevel,
        AmbulatoryCareGroup,
        AmCareTypeCode,
        EDLevel,
        /// <summary>
        /// The los and Age members start with lower-case and upper-case letters as written. Any
        /// lookup that uses the member name as text sees exactly this casing.
        /// </summary>
        losDays,
        losHours,
        losMinutes,
        losTotal,
        AgeDays,
        AgeMonths,
        AgeYears,
        AgeICD,
        BirthDate,
        Gender,
    }
}
