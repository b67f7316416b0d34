// Stand-in (stubs/CrystalReports): Crystal Reports is a report renderer that can't be had here; this viewer shows the
// loaded report's description as text (ReportDocument.Describe) instead of rendered pages.
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class ViewerEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public delegate void RefreshEventHandler(object source, ViewerEventArgs e);

    public class CrystalReportViewer : Control
    {
        public object ReportSource { get; set; }
        public int ActiveViewIndex { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public bool ShowParameterPanelButton { get; set; }
        public bool ShowExportButton { get; set; } = true;

        /// <summary>Raised by a refresh button, which the stand-in does not have.</summary>
        public event RefreshEventHandler ReportRefresh;

        public void PrintReport()
        {
            (ReportSource as ReportDocument)?.PrintToPrinter(1, false, 0, 0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ReportSource is ReportDocument document)
            {
                e.Graphics.DrawString(document.Describe("Screen"), Font, SystemBrushes.ControlText, ClientRectangle);
            }
        }
    }
}
