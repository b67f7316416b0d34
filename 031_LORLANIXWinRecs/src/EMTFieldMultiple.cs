/*
 * A Windows Forms user control with a fixed 267 by 286 designer size and font-based auto-scaling,
 * holding a reference to a core controller. Its Dispose override releases designer components and
 * then drops the controller reference before handing off to the base class.
 */
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.WinRecs
{
    public class EMTFieldMultiple : UserControl
    {
        public EMTFieldMultiple()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set to null in Dispose when disposing is true, so a disposed control no longer holds the
        /// controller.
        /// </summary>
        private ICoreController CoreController { get; set; }



        public void Build(
            ICoreController coreController,
            eEngineRuleType ruleType,
            eOperation operation,
            long recordID,
            eModuleID moduleID)
        {
           
        }



        public void SetFontSize(int font)
        {
        }

        public void KeepSettings()
        {
        }

#region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer code creates it, so the check guards the
            // Dispose call.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }

            // Runs only on explicit disposal; during finalization, when disposing is false,
            // managed references are left as they are.
            if (disposing)
                CoreController = null;

            // The base call comes last so this control's own cleanup runs before the underlying
            // window resources are released.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "EMTFieldMultiple";
            Size = new System.Drawing.Size(267, 286);
            ResumeLayout(false);
        }
#endregion
    }
}
