namespace LORLANIX.WinRecs
{
    partial class FindCriteriaInput
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.wckShow = new Xceed.Editors.WinCheckBox();
            this.wckExact = new Xceed.Editors.WinCheckBox();
            this.wbtnSearch = new Xceed.Editors.WinButton();
            this.fieldEntryBox1 = new LORLANIX.WinRecs.FieldInputBox();
            this.lblExact = new System.Windows.Forms.Label();
            this.lblShow = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.wckShow.Checked = false;
            this.wckShow.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.wckShow.Location = new System.Drawing.Point(404, 17);
            this.wckShow.Name = "wckShow";
            this.wckShow.Size = new System.Drawing.Size(17, 15);
            this.wckShow.TabIndex = 3;
            this.wckShow.TabStop = false;
            this.wckExact.Checked = false;
            this.wckExact.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.wckExact.Location = new System.Drawing.Point(404, 2);
            this.wckExact.Name = "wckExact";
            this.wckExact.Size = new System.Drawing.Size(17, 15);
            this.wckExact.TabIndex = 2;
            this.wckExact.TabStop = false;
            this.wbtnSearch.BackColor = System.Drawing.SystemColors.Control;
            this.wbtnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wbtnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.wbtnSearch.Location = new System.Drawing.Point(3, 2);
            this.wbtnSearch.Margins = new Xceed.Editors.Margins(5, 5, 0, 0);
            this.wbtnSearch.Name = "wbtnSearch";
            this.wbtnSearch.Size = new System.Drawing.Size(259, 26);
            this.wbtnSearch.TabIndex = 0;
            this.wbtnSearch.TabStop = false;
            this.wbtnSearch.Text = "Select Search Field";
            this.fieldEntryBox1.FakeText = null;
            this.fieldEntryBox1.Location = new System.Drawing.Point(268, 2);
            this.fieldEntryBox1.Name = "fieldEntryBox1";
            this.fieldEntryBox1.ShowFieldHeader = true;
            this.fieldEntryBox1.Size = new System.Drawing.Size(130, 26);
            this.fieldEntryBox1.TabIndex = 1;
            this.fieldEntryBox1.UnLock = true;
            this.lblExact.AutoSize = true;
            this.lblExact.Location = new System.Drawing.Point(419, 3);
            this.lblExact.Name = "lblExact";
            this.lblExact.Size = new System.Drawing.Size(67, 13);
            this.lblExact.TabIndex = 4;
            this.lblExact.Text = "Exact Match";
            this.lblShow.AutoSize = true;
            this.lblShow.Location = new System.Drawing.Point(420, 17);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new System.Drawing.Size(72, 13);
            this.lblShow.TabIndex = 5;
            this.lblShow.Text = "Show Results";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblShow);
            this.Controls.Add(this.lblExact);
            this.Controls.Add(this.wbtnSearch);
            this.Controls.Add(this.wckExact);
            this.Controls.Add(this.wckShow);
            this.Controls.Add(this.fieldEntryBox1);
            this.Name = "FindCriteriaInput";
            this.Size = new System.Drawing.Size(500, 32);
            this.Load += new System.EventHandler(this.FindCriteriaEntry_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private LORLANIX.WinRecs.FieldInputBox fieldEntryBox1;
        private Xceed.Editors.WinCheckBox wckShow;
        private Xceed.Editors.WinCheckBox wckExact;
        private Xceed.Editors.WinButton wbtnSearch;
        private System.Windows.Forms.Label lblExact;
        private System.Windows.Forms.Label lblShow;
    }
}
