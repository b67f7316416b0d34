/*
 * Defines the file-creation contract: IFile exposes checks, load, verify, create and close steps
 * plus status events, and the enums report each step's outcome.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

/// <summary>
/// NoElements starts at 1, so the enum's default value 0 names no member;
/// cSetFileCreateStatus.Execute chooses among these values.
/// </summary>
public enum eCanCreateFile
{
    NoElements = 1,
    Verify,
    LORLANIXCoder,
    No,
    Yes,
    YesError
}

/// <summary>
/// Included is 4002, so it does not follow No, NoRecords and Yes (0, 1, 2) in sequence.
/// </summary>
public enum eFileCreate
{
    No,
    NoRecords,
    Yes,
    Included = 4002
}

/// <summary>
/// Retired and RetiredZero take negative values, which keeps them apart from the usable types 0 to
/// 4.
/// </summary>
public enum eFileElementDataType
{
    RetiredZero = -2,
    Retired = -1,
    AlphaNumeric = 0,
    Alpha = 1,
    Numeric = 2,
    Date = 3,
    Time = 4
}

public enum eFileElementFormat
{
    None = -1,
    Space = 0,
    Zero = 1,
    NoZero = 2,
    Decimal = 3
}

public enum eFileElementJustification
{
    None,
    Left,
    Right
}

public enum eFileLoad
{
    No,
    CloseFile,
    Yes,
    Grouper,
    Count999,
    Ignore
}

public interface IFile
{
    eFileCreateType FileCreateType { get; }

    ICoreController CoreController { get; }

    IModule Module { get; }

    bool IsBatchVerifyOnly { get; }

    IMessagesBatch MessagesBatch { get; }

    IFileLayouts FileLayouts { get; }

    /// <summary>
    /// Records come out as strings, and cCreateFile writes each one as a line of the output file.
    /// </summary>
    cFileRecords FileRecords { get; }

    eCanCreateFile CanCreateFile { get; set; }

    bool CanCreateCloseFile { get; }

    string ProfileFolder { get; }

    string FolderName { get; }

    string FileName { get; }

    string FullPath { get; }

    string PreFileSummary { get; }

    string PostFileSummary { get; }

    event UpdateFileStatusHandler UpdateFileStatus;

    event UpdateRecordProgressCountHandler UpdateRecordProgressCount;

    event UpdateRecordProgressHandler UpdateRecordProgress;

    bool CheckReverifyOption();

    bool CheckBatchYear();

    bool CheckFacilityFile();

    bool CheckHasBatchLocks();

    bool CheckHasBatchRecordLocks();

    bool CheckEarlierDateRange();

    bool CheckModuleAccess();

    bool CheckModuleWriteAccess();

    bool CheckFolderExists(string folder);

    bool CreateFolder(string folder);

    bool CheckFolderPermission(string folder);

    void SyncCounts();

    void Close();

    eFileLoad Load();

    bool Verify(Guid batchKey);

    void Cancel();

    eFileCreate Create();

    bool CreateCloseFile();
}
