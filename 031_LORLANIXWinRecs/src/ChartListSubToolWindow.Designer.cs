namespace LORLANIX.WinRecs
{
	partial class ChartListSubToolWindow
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	}
}
