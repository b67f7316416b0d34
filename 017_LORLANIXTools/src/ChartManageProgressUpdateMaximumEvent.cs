namespace LORLANIX.Tools;

/// <summary>A callback for updating a progress bar tht has an unknown maximum value but knows the progress</summary>
public delegate void ChartManageProgressUpdateMaximumEvent(int maximum);
