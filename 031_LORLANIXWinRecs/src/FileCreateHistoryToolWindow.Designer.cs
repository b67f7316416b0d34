namespace LORLANIX.WinRecs
{
    partial class FileCreateHistoryToolWindow 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FileCreateHistoryToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FileCreateHistoryToolWindow";
            this.Size = new System.Drawing.Size(261, 289);
            this.Load += new System.EventHandler(this.FileCreateHistoryToolWindow_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
