/*
 * Extends the Xceed grid to take over keyboard handling for a data-entry grid. Tab and Shift+Tab
 * are claimed as input keys and then dropped in OnKeyDown, so they neither leave the control nor
 * move between cells. Escape and Enter are caught in ProcessCmdKey before normal key processing
 * and re-raised as this class's own events with a shift flag. Each key handled here is marked as
 * consumed, so the base grid never acts on it.
 */
#region Using Directives
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
#endregion
namespace LORLANIX.WinRecs
{
    public class InputXceedGrid : GridControl
    {
        #region Events
        public event InputXceedGridEscapeKeyPressEvent InputXceedGridEscapeKeyPress;
        public event InputXceedGridEnterKeyPressEvent InputXceedGridEnterKeyPress;
        #endregion
        #region Attributes
        private IContainer components;
        #endregion
        #region Constructors and Destructors
        public InputXceedGrid()
        {
            // The licence key is assigned before InitializeComponent, ahead of any grid setup in
            // the constructor.
            Xceed.Grid.Licenser.LicenseKey = "YOUR-XCEED-GRID-LICENSE-KEY";
            InitializeComponent();
        }
        #endregion
        #region Overridden Methods
        /// <summary>
        ///     temporary register for listening for tab keys
        ///     http://stackoverflow.com/questions/12269578/intercepting-the-tab-key-in-a-win-forms-datagridview-control/38014092
        /// </summary>
        protected override bool IsInputKey(Keys k)
        {
            // Returning true keeps Tab from being used for focus navigation, so the key reaches
            // OnKeyDown where it is discarded.
            if (k == Keys.Tab || k == (Keys.Shift | Keys.Tab))
            {
                return true;
            }

            return base.IsInputKey(k);
        }

        /// <summary>
        ///     stop the tab key from changing the cell focus
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyCode ignores modifiers, so this also drops Shift+Tab; without this guard the base
            // grid would move cell focus on Tab.
            if (e.KeyCode != Keys.Tab)
            {
                base.OnKeyDown(e);
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // The comparison is against the whole keyData, so any modifier combined with Escape or
            // Enter fails these checks and falls through to the base handling.
            if (keyData == Keys.Escape)
            {
                OnInputXceedGridEscapeKeyPressEvent(keyData.HasFlag(Keys.Shift));
                // Returning true marks the key as handled, even when no subscriber exists.
                return true;
            }

            if (keyData == Keys.Enter)
            {
                OnInputXceedGridEnterKeyPressEvent(keyData.HasFlag(Keys.Shift));
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void OnInputXceedGridEscapeKeyPressEvent(bool shiftKey)
        {
            // With no subscribers nothing is raised, yet the key stays consumed by ProcessCmdKey.
            if (InputXceedGridEscapeKeyPress != null)
            {
                InputXceedGridEscapeKeyPress(shiftKey);
            }
        }

        private void OnInputXceedGridEnterKeyPressEvent(bool shiftKey)
        {
            if (InputXceedGridEnterKeyPress != null)
            {
                InputXceedGridEnterKeyPress(shiftKey);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "InputXceedGrid";
            Size = new System.Drawing.Size(388, 314);
            ResumeLayout(false);
        }
        #endregion
    }
}
