namespace LORLANIX.Tools;

/// <summary>A callback for updating a progress bar that has a known maximum value.</summary>
public delegate void ChartManageProgressUpdateValueEvent(int value);
