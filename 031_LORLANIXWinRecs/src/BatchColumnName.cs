namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Column names of the NACRS correction (C) and deletion (D) batch rows read by
    /// fFileCreateCorrectDeleteNACRS1 (row[BatchColumnNameC.RecordID.ToString()]). Declared nowhere;
    /// written from that caller: only the names matter (they are the batch query's column names).
    /// </summary>
    public enum BatchColumnNameC
    {
        RecordID,
        IsValid,
        IsCustomValid
    }

    public enum BatchColumnNameD
    {
        RecordID
    }
}
