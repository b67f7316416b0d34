/*
 * Defines a file layout, which loads and counts records, verifies a batch, builds records and
 * reports progress through events.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

/// <summary>
/// Values are explicit and have gaps (for example 144 and 147 are absent), so converting an integer
/// to this enum must use these exact numbers.
/// </summary>
public enum eFileLayoutType
{
    None = 0,
    DAD_CIHI_Institution = 131,
    DAD_CIHI_Submit = 132,
    DAD_CIHI_Correct = 133,
    NACRS_CIHI_Facility = 134,
    NACRS1_CIHI_Submit = 135,
    NACRS1_CIHI_Correct = 136,
    NACRS2_CIHI_Submit = 137,
    NACRS2_CIHI_Correct = 138,
    NACRS3_CIHI_Submit = 139,
    NACRS3_CIHI_Correct = 140,
    DAD_CIHI_Delete = 141,
    CJRRK_CIHI_Insert = 142,
    CJRRK_CIHI_Update = 143,
    CJRRH_CIHI_Insert = 145,
    CJRRH_CIHI_Update = 146,
    DAD_CIHI_Separation = 148,
    NACRS1_CIHI_PeriodClosure = 149,
    NACRS2_CIHI_PeriodClosure = 150,
    NACRS3_CIHI_PeriodClosure = 151,
    NACRS1_CIHI_Delete = 152,
    NACRS2_CIHI_Delete = 153,
    NACRS3_CIHI_Delete = 154,
    NACRS0_CIHI_Submit = 155,
    NACRS0_CIHI_Correct = 156,
    NACRS0_CIHI_Delete = 157,
    NACRS0_CIHI_PeriodClosure = 158,
    NACRS_CJRR3_CIHI_Submit = 159,
    NACRS_CJRR3_CIHI_Correct = 160,
    SDS_CIHI_Institution = 161,
    SDS_CIHI_Submit = 162,
    SDS_CIHI_Correct = 163,
    SDS_CIHI_Delete = 164,
    SDS_CIHI_Separation = 165,
    NACRS_CJRR3_CIHI_Delete = 166,
    MADE_DAD_Institution = 171,
    MADE_DAD_Submit = 172,
    MADE_DAD_Correct = 173,
    MADE_DAD_Delete = 174,
    MADE_DAD_Separation = 175,
    MADE_SDS_Institution = 181,
    MADE_SDS_Submit = 182,
    MADE_SDS_Correct = 183,
    MADE_SDS_Delete = 184,
    MADE_SDS_Separation = 185,
    VALREFEN_CIHI_Facility = 191,
    VALREFEN_CIHI_File = 192,
    MHRS_CIHI_Facility = 196,
    MHRS_CIHI_File = 197,
    CCRS_CIHI_Facility = 199,
    CCRS_CIHI_File = 200,
    MHRS_IAR_File = 211,
    OCAN_File = 221
}

public interface IFileLayout
{
    eFileLayoutType FileLayoutType { get; }

    int ContentRecordCount { get; }

    int TotalRecordCount { get; }

    int RequireVerifyCount { get; }

    int VerifyRecordCount { get; }

    int GrouperCount { get; }

    string PreFileSummary { get; }

    string PostFileSummary { get; }

    event UpdateFileStatusHandler UpdateFileStatus;

    event UpdateRecordProgressCountHandler UpdateRecordProgressCount;

    /// <summary>
    /// The three events use the same delegate types as the events on IFile.
    /// </summary>
    event UpdateRecordProgressHandler UpdateRecordProgress;

    bool Load();

    /// <summary>
    /// Unlike IFile.Verify, which returns bool, this returns the batch messages produced for the
    /// given batch key.
    /// </summary>
    IMessagesBatch Verify(Guid batchKey);

    void Cancel();

    /// <summary>
    /// Receives the same cFileRecords type that IFile.FileRecords exposes and returns an ICommands
    /// result.
    /// </summary>
    ICommands Create(cFileRecords fileRecords);

    void PostCreate();
}
