/*
 * Callback that reports a verify count against a total record count.
 */
namespace LORLANIX.FileCreate;

public delegate void UpdateRecordProgressCountHandler(int verifyCount, int totalCount);
