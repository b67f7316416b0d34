/*
 * Callback that carries a status text for the current file step.
 */
namespace LORLANIX.FileCreate;

public delegate void UpdateFileStatusHandler(string status);
