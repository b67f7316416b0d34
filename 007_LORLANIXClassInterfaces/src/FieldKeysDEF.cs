/*
 * Holds a fixed set of string keys as named constants so that code can refer to a field by name
 * rather than by its raw key text. Each key is "FK207" followed by four digits, where the first
 * two digits group related fields. Every value in the class is distinct.
 */
namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// Because these are const fields, their values are compiled into any code that reads them.
    /// Changing a value therefore takes effect in other assemblies only after those assemblies are
    /// rebuilt.
    /// </summary>
    public static class FieldKeysDEF
    {
        /// <summary>
        /// Group 00 holds the record identity and save flag. Group 01 starts at 02, with no 0101
        /// key.
        /// </summary>
        public const string RecordID = "FK2070001";
        public const string IsUserSave = "FK2070002";
        public const string RegionalLink = "FK2070102";
        public const string HospitalLink = "FK2070103";
        public const string SiteNumber = "FK2070104";
        public const string DeficiencyNumber = "FK2070105";

        /// <summary>
        /// Group 02 also starts at 02. A blank line splits it after VisitHistoryLink, but 0207 to
        /// 0209 still continue the same number run.
        /// </summary>
        public const string ChartNumber = "FK2070202";
        public const string LastName = "FK2070203";
        public const string FirstName = "FK2070204";
        public const string BirthDate = "FK2070205";
        public const string VisitHistoryLink = "FK2070206";

        public const string VolumeID = "FK2070207";
        public const string InstitutionNumber = "FK2070208";
        public const string EncounterNumber = "FK2070209";

        public const string ProviderNumber = "FK2070302";
        public const string ProviderService = "FK2070303";
        public const string ProviderStatus = "FK2070304";
        public const string ProviderResident = "FK2070305";

        /// <summary>
        /// In this detail group, 0409 is skipped between DeficiencyCode and DeficiencyCodeType.
        /// </summary>
        public const string DetailTitle = "FK2070401";
        public const string DetailOccurrenceCount = "FK2070402";
        public const string DetailOccurrence = "FK2070403";
        public const string DetailNumber = "FK2070404";
        public const string DetailStartDate = "FK2070405";
        public const string DetailEndDate = "FK2070406";
        public const string DetailDays = "FK2070407";
        public const string DeficiencyCode = "FK2070408";
        public const string DeficiencyCodeType = "FK2070410";
        public const string Message = "FK2070411";
        public const string Resident = "FK2070412";
        public const string CompletedBy = "FK2070413";
        public const string DetailStatus = "FK2070414";
        public const string JobNumber = "FK2070415";
        public const string DetailNote = "FK2070416";

        /// <summary>
        /// Header group 05 has no 0501 or 0513 key.
        /// </summary>
        public const string Colour = "FK2070502";
        public const string HeaderStatus = "FK2070503";
        public const string HeaderStartDate = "FK2070504";
        public const string HeaderEndDate = "FK2070505";
        public const string DeficiencyTotalDays = "FK2070506";
        public const string DeficiencyDays = "FK2070507";
        public const string HoldStartDate = "FK2070508";
        public const string HoldEndDate = "FK2070509";
        public const string HoldDays = "FK2070510";
        public const string ManualDays = "FK2070511";
        public const string VacationDays = "FK2070512";
        public const string HeaderNote = "FK2070514";
    }
}
