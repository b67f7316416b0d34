using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    partial class EMTLogicList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.valueInput1 = new LORLANIX.WinRecs.EMTLogicInput();
            this.gridControl = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // valueInput1
            // 
            this.valueInput1.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueInput1.Location = new System.Drawing.Point(0, 0);
            this.valueInput1.Margin = new System.Windows.Forms.Padding(0);
            this.valueInput1.MultipleIndex = "";
            this.valueInput1.Name = "valueInput1";
            this.valueInput1.Size = new System.Drawing.Size(303, 26);
            this.valueInput1.TabIndex = 0;
            // 
            // gridControl
            // 
            this.gridControl.BackgroundColor = System.Drawing.Color.White;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 26);
            this.gridControl.Margin = new System.Windows.Forms.Padding(0);
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(303, 115);
            this.gridControl.TabIndex = 1;
            // 
            // EMTLogicList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.valueInput1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EMTLogicList";
            this.Size = new System.Drawing.Size(303, 141);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private EMTLogicInput valueInput1;
        private DataGridView gridControl;
    }
}
