namespace LORLANIX.WinRecs
{
    partial class fEditEngineModuleSelect
    {
        private System.ComponentModel.IContainer components = null;
        private ModuleList findModuleList1;
        private System.Windows.Forms.Button btnSelect;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEditEngineModuleSelect));
            btnSelect = new System.Windows.Forms.Button();
            findModuleList1 = new ModuleList();
            SuspendLayout();
            // 
            // btnSelect
            // 
            btnSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            btnSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSelect.Image = (System.Drawing.Image)resources.GetObject("btnSelect.Image");
            btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSelect.Location = new System.Drawing.Point(378, 353);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new System.Drawing.Size(180, 57);
            btnSelect.TabIndex = 1;
            btnSelect.Text = "Select Module";
            btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSelect.UseVisualStyleBackColor = true;
            btnSelect.Click += new System.EventHandler(btnSelect_Click);
            // 
            // findModuleList1
            // 
            findModuleList1.Location = new System.Drawing.Point(2, 2);
            findModuleList1.Name = "findModuleList1";
            findModuleList1.Size = new System.Drawing.Size(370, 408);
            findModuleList1.TabIndex = 0;
            findModuleList1.TabStop = false;
            // 
            // fEditEngineModuleSelect
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(560, 414);
            Controls.Add(findModuleList1);
            Controls.Add(btnSelect);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fEditEngineModuleSelect";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = " LORLANIX";
            Load += new System.EventHandler(fModuleActionSelect_Load);
            Shown += new System.EventHandler(fModuleListSelect_Shown);
            ResumeLayout(false);
        }        

    }

}
