using LORLANIX.ClassInterfaces;
using Xceed.SmartUI.Controls.StatusBar;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Fills a record screen's field status bar (fCJRR's ssbFieldInformation) with the current
    /// field's details: key, CIHI header, data type and size, and status. Written from its caller
    /// (constructor, Refresh, Clear).
    /// </summary>
    internal class cFieldSmartStatusBarProcessor
    {
        public cFieldSmartStatusBarProcessor(IStringResource stringResource, SmartStatusBar statusBar)
        {
            this.StringResource = stringResource;
            this.StatusBar = statusBar;
        }

        private IStringResource StringResource { get; set; }

        private SmartStatusBar StatusBar { get; set; }

        public void Refresh(IFieldElement fieldElement)
        {
            this.Clear();
            if (fieldElement == null || fieldElement.FieldDetail == null) { return; }
            IFieldDetail detail = fieldElement.FieldDetail;
            this.StatusBar.Items.Add(new Panel(detail.FieldKey));
            this.StatusBar.Items.Add(new Panel(detail.CIHI_Header));
            this.StatusBar.Items.Add(new Panel(detail.FieldDataType + " (" + detail.FieldSize + ")"));
            this.StatusBar.Items.Add(new Panel(fieldElement.FieldStatus.ToString()));
        }

        public void Clear()
        {
            this.StatusBar.Items.Clear();
        }
    }
}
