namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The "Submit Clinic Lite" flag of a MIS code (LookUpMISCodesRow.ClinicLite): the MIS code
    /// maintenance screen stores "1" or "2" when it is set (MaintLookUpMIS, the MS - 43 rule), and
    /// cMenuActionNACRS counts both as Clinic Lite. Written from its caller only.
    /// </summary>
    internal enum eMISCodeClinicLite
    {
        Yes = 1,
        Default = 2
    }
}
