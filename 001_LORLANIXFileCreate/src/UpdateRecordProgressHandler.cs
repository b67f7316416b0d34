/*
 * Callback that reports a single integer progress value.
 */
namespace LORLANIX.FileCreate;

public delegate void UpdateRecordProgressHandler(int progress);
